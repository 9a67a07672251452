namespace MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using MT8852BPlugIn.Units;

    /// <summary>
    /// This class wraps up the basic DHx data, including number of packets, and measurements.
    /// </summary>
    [Serializable]
    public class DHxResults : BaseResults, IXmlSerializable
    {
        /// <summary>
        /// Instance variables
        /// </summary>
        private int packetsReceived;
        private int packetsInError;
        private double goodPackets;
        /// <summary>
        /// Number of data fields expected in the result string before the trailing parts.
        /// </summary>
        private const int TotalExpectedNumberOfParts = 3; // 3 - PacketsReceived, PacketsInError, GoodPackets

        /// <summary>
        /// Constructs the DHx Measurement Results
        /// </summary>
        public DHxResults(string result)
        {
            // Parsing happens in the constructor, so a malformed string fails when the object is
            // created.
            this.Parse(result, TotalExpectedNumberOfParts);

            if (this.ParseBeginningParts())
            {
                // The reads follow the order of the fields in the result string.
                this.GetNext(out this.packetsReceived);
                this.GetNext(out this.packetsInError);
                this.GetNext(out this.goodPackets);
                this.ParsePassedPart();
            }
        }

        /// <summary>
        /// Number of packets received expected to be equal to
        /// the number you sent.
        /// </summary>
        public double PacketsReceived
        {
            get { return this.packetsReceived; }
        }

        /// <summary>
        /// Number of packets in error measured by the device.
        /// </summary>
        public double PacketsInError
        {
            get { return this.packetsInError; }
        }

        /// <summary>
        /// Number of packets error free
        /// </summary>
        public double GoodPackets
        {
            get { return this.goodPackets; }
        }
        #region XML Serialisation methods
        /// <summary>
        /// This function is required for XmlSerialization, it returns null.
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// XMl reader function.  This is declared, but not actually implemented.
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Creation of Xml. It serializes the results
        /// </summary>
        /// <param name="writer">Xml Writer</param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // The values are written with the current culture's default formatting.
            writer.WriteElementString("PacketsReceived", this.packetsReceived.ToString());
            writer.WriteElementString("PacketsInError", this.packetsInError.ToString());
            writer.WriteElementString("GoodPackets", this.goodPackets.ToString());
        }
        #endregion
    }
}
