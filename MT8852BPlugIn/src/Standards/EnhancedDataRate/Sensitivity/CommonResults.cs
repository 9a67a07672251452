namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity
{
    using System;
    using System.Xml;

    /// <summary>
    /// The result fields shared by the EDR sensitivity tests of one data rate.
    /// </summary>
    [Serializable]
    public abstract class CommonResults : BaseResults
    {
        private double overallBER;
        private int bitsInError;
        private int packetsSent;
        private int packetsInError;

        /// <summary>
        /// Parses the beginning parts and the four common values. The derived class then reads
        /// its own extra values and the passed part.
        /// </summary>
        /// <param name="result">The result string of one data rate.</param>
        /// <param name="numberOfParts">The number of values the derived class reads after the common ones.</param>
        protected new void Parse(string result, int numberOfParts)
        {
            // The four common values are added to the count of the derived class.
            base.Parse(result, numberOfParts + 4);
            ParseBeginningParts();

            // Read in reply order; the values are read whether or not the result is valid.
            GetNext(out overallBER);
            GetNext(out bitsInError);
            GetNext(out packetsSent);
            GetNext(out packetsInError);
        }

        public double OverallBER
        {
            get { return this.overallBER; }
        }

        public int BitsInError
        {
            get { return this.bitsInError; }
        }

        public int PacketsSent
        {
            get { return this.packetsSent; }
        }

        public int PacketsInError
        {
            get { return this.packetsInError; }
        }

        public new void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // The numbers are written with the default ToString, so the format follows the current
            // culture.
            writer.WriteElementString("OverallBER", overallBER.ToString());
            writer.WriteElementString("BitsInError", bitsInError.ToString());
            writer.WriteElementString("PacketsSent", packetsSent.ToString());
            writer.WriteElementString("PacketsInError", packetsInError.ToString());
        }
    }
}
