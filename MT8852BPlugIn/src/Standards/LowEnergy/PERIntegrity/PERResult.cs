/*
 * Holds one packet-error-rate result read from an instrument reply: PER, packets received, packets
 * transmitted and a pass flag. It writes these out as XML elements; reading XML is not supported.
 */
namespace MT8852BPlugIn.Standards.LowEnergy.PERIntegrity
{
    [System.Serializable]
    public class PERResult : ParseResultBase, System.Xml.Serialization.IXmlSerializable
    {
        double per;
        int packetsReceived;
        int packetsTransmitted;
        bool passed;

        public PERResult(string result)
        {
            // The GetNext calls take fields in a fixed order, so they must follow the field order
            // of the reply.
            Parse(result, 4);

            GetNext(out per);
            GetNext(out packetsReceived);
            GetNext(out packetsTransmitted);
            GetNext(out passed);
        }

        public double PER
        {
            get { return per; }
        }

        public int PacketsReceived
        {
            get { return packetsReceived; }
        }

        public int PacketsTransmitted
        {
            get { return packetsTransmitted; }
        }
        
        public bool Passed
        {
            get { return passed; }
        }

        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new System.NotSupportedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // The text depends on the current culture. In en-US, N1 turns 1234.56 into "1,234.6",
            // and N0 turns 7408 into "7,408".
            writer.WriteElementString("PER", PER.ToString("N1", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("PacketsReceived", PacketsReceived.ToString("N0", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("PacketsTransmitted", PacketsTransmitted.ToString("N0", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Passed", Passed.ToString());
        }

        #endregion
    }
}
