/*
 * Parses the enhanced data rate maximum-power sensitivity result line into 2 Mbps and 3 Mbps
 * packet results and extension results, exposes them, and writes them to XML. Each packet slice
 * gets the line's first two fields as a shared prefix. The object's own validity is true when
 * either packet result is valid.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.MaxPower
{
    [Serializable]
    public class Results : BaseResults, IParsable, IXmlSerializable
    {
        private DHxResults results2mbps;
        private DHxResults results3mbps;
        private ExtensionResults extensionResults;

        public void Parse(string result)
        {
            // The line needs at least 22 fields: 2 shared, six per packet type at indexes 2–7 and
            // 8–13, and eight extension fields at 14–21. Fewer makes string.Join throw
            // ArgumentOutOfRangeException.
            string[] simpleResults = result.Split(new char[] { ',' });

            string beginningOfResults = simpleResults[0] + "," + simpleResults[1] + ",";

            this.results2mbps = new DHxResults(beginningOfResults + string.Join(",", simpleResults, 2, 6));
            this.results3mbps = new DHxResults(beginningOfResults + string.Join(",", simpleResults, 8, 6));
            this.extensionResults = new ExtensionResults(string.Join(",", simpleResults, 14, 8));

            base.Parse(beginningOfResults + (this.results2mbps.Valid || this.results3mbps.Valid ? "TRUE" : "FALSE"), -1);
            base.ParseBeginningParts();
        }

        public override bool Passed
        {
            get
            {
                // Invalid packet types count as passing. For example, a valid 2 Mbps result that
                // failed, with an invalid 3 Mbps result, gives false, while both invalid gives
                // true.
                return (this.results2mbps.Valid && this.results2mbps.Passed || !this.results2mbps.Valid) &&
                    (this.results3mbps.Valid && this.results3mbps.Passed || !this.results3mbps.Valid);
            }
        }

        public DHxResults Results2MBPS
        {
            get { return this.results2mbps; }
        }

        public DHxResults Results3MBPS
        {
            get { return this.results3mbps; }
        }

        public ExtensionResults ExtensionResults
        {
            get { return extensionResults; }
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            if (this.results2mbps.Valid)
            {
                writer.WriteStartElement("DHxPacket");
                writer.WriteAttributeString("PacketType", "MBPS2");
                results2mbps.WriteXml(writer);
                writer.WriteEndElement();
            }

            if (this.results3mbps.Valid)
            {
                writer.WriteStartElement("DHxPacket");
                writer.WriteAttributeString("PacketType", "MBPS3");
                this.results3mbps.WriteXml(writer);
                writer.WriteEndElement();
            }

            // Extension results are written even when neither packet type is valid.
            writer.WriteStartElement("Extension");
            this.ExtensionResults.WriteXml(writer);
            writer.WriteEndElement();
        }
    }
}
