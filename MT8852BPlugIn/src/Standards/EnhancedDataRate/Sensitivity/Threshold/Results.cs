using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;


namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold
{
    /// <summary>
    /// Results for an instrument upon running the Threshold test
    /// </summary>
    /// 
    [Serializable]
    public class Results : BaseResults, IParsable, IXmlSerializable
    {
        private DHxResults results2mbps;
        private DHxResults results3mbps;
        private ExtensionResults extensionResults;

        /// <summary>
        /// Parses the result
        /// </summary>
        /// <param name="result">Result string</param>
        public void Parse(string result)
        {
            string[] parts;

            // Splits the parts of the result up into the different packet tyopes
            parts = result.Split(',');
            // The reply is two header fields, 7 fields for 2Mbps, 7 fields for 3Mbps, then 8
            // extension fields, so at least 24 fields are needed. Each rate's fields are parsed
            // with the shared header in front.
            string header = parts[0] + "," + parts[1] + ",";

            results2mbps = new DHxResults(header + string.Join(",", parts, 2, 7));
            results3mbps = new DHxResults(header + string.Join(",", parts, 9, 7));
            extensionResults = new ExtensionResults(string.Join(",", parts, 16, 8));

            // The overall result is marked TRUE when either rate produced a valid result.
            Parse(header + ((Results2MBPS.Valid || Results3MBPS.Valid) ? "TRUE" : "FALSE"), -1);
            base.ParseBeginningParts();
        }

        /// <summary>
        /// Gets whether or not the test for pass or failed
        /// </summary>
        public override bool Passed
        {
            get
            { 
                // A rate without a valid result counts as passing, so the result is Passed when
                // both rates are invalid.
                return ((results2mbps.Valid && results2mbps.Passed) || !results2mbps.Valid) 
                    && ((results3mbps.Valid && results3mbps.Passed) || !results3mbps.Valid); 
            }
        }

        /// <summary>
        /// Gets results for 2Mbps
        /// </summary>
        public DHxResults Results2MBPS
        {
            get { return results2mbps; }
        }

        /// <summary>
        /// Gets results for 3Mbps
        /// </summary>
        public DHxResults Results3MBPS
        {
            get { return results3mbps; }
        }

        public ExtensionResults ExtensionResults
        {
            get { return extensionResults; }
        }

        /// <summary>
        /// The IXmlSerializable class is used for serialisation between class Results.
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// The IXmlSerializable class is used for serialisation between class Results.
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The IXmlSerializable class is used for serialisation between class Results.
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            // Only rates with valid results are written. The Extension element is always written.
            if (results2mbps.Valid)
            {
                writer.WriteStartElement("DHxPacket");
                writer.WriteAttributeString("PacketType", "MBPS2");
                results2mbps.WriteXml(writer);
                writer.WriteEndElement();
            }
            if (results3mbps.Valid)
            {
                writer.WriteStartElement("DHxPacket");
                writer.WriteAttributeString("PacketType", "MBPS3");
                results3mbps.WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteStartElement("Extension");
            extensionResults.WriteXml(writer);
            writer.WriteEndElement();
        }
    }
}
