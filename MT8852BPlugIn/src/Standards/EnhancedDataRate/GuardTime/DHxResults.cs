/*
 * Parses one guard-time result reply into maximum and minimum guard time, packets in error and
 * percent of packets passed, exposed as read-only properties. The constructor calls the
 * BaseResults helpers in a fixed order: Parse, then ParseBeginningParts, then four GetNext reads,
 * then ParsePassedPart. WriteXml emits the base elements followed by these four values.
 */
namespace MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [Serializable]
    public class DHxResults : BaseResults, IXmlSerializable
    {
        double maxGuardTime;
        double minGuardTime;
        int packetsInError;
        double pctPacketsPassed;

        public DHxResults(string result) 
        {
            // The reply holds 4 numeric fields: maximum and minimum guard time, packets in error
            // and the percentage of packets passed.
            base.Parse(result, 4);

            // If the leading fields fail to parse, all four values keep their default of zero.
            if (this.ParseBeginningParts())
            {
                // Read in reply order.
                GetNext(out maxGuardTime); 
                GetNext(out minGuardTime); 
                GetNext(out packetsInError); 
                GetNext(out pctPacketsPassed); 

                // The pass flag follows the four values in the reply.
                this.ParsePassedPart();
            }
        }

        public double MaxGuardTime
        {
            get { return this.maxGuardTime; }
        }

        public double MinGuardTime
        {
            get { return this.minGuardTime; }
        }

        public int PacketsInError
        {
            get { return this.packetsInError; }
        }

        public double PctPacketsPassed
        {
            get { return this.pctPacketsPassed; }
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            // Returning null is the usual value for IXmlSerializable.GetSchema when no schema is
            // provided.
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new System.NotImplementedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);
            // ToString uses the current culture, so the decimal separator written to the XML
            // follows the machine's locale.
            writer.WriteElementString("MaxGuardTime", this.maxGuardTime.ToString());
            writer.WriteElementString("MinGuardTime", this.minGuardTime.ToString());
            writer.WriteElementString("PacketsInError", this.packetsInError.ToString());
            writer.WriteElementString("PctPacketsPassed", this.pctPacketsPassed.ToString());
        }

        #endregion
    }
}
