/*
 * Parses one comma-separated reply of the EDR relative transmit power stage into a 2 Mbps part, a
 * 3 Mbps part and an extension part, each built from its own slice of the fields. The two leading
 * fields are copied in front of both rate slices, so each DHxResults parses the same opening
 * parts. Passed and WriteXml then look only at rates whose Valid is true.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.RelativeTransmitPower
{
    /// <summary>
    /// Results of an Enhanced Data Rate relative transmit power test stage
    /// </summary>
    [Serializable]
    public class Results : BaseResults, IParsable, IXmlSerializable
    {
        DHxResults results2mbps;
        DHxResults results3mbps;
        ExtensionResults extensionResults;

        /// <summary>
        /// Expects 28 comma-separated fields: two shared leading fields, five for 2 Mbps, five for
        /// 3 Mbps, then sixteen extension fields; fewer makes Join throw.
        /// </summary>
        public void Parse(string result)
        {
            string[] results = result.Split(',');

            string r = results[0] + "," + results[1] + ",";

            results2mbps = new DHxResults(r + string.Join(",", results, 2, 5));
            results3mbps = new DHxResults(r + string.Join(",", results, 7, 5));
            // Indices 12 to 27 go to the extension part without the shared prefix.
            extensionResults = new ExtensionResults(string.Join(",", results, 12, 16));

            // The base part gets the shared prefix plus TRUE when either rate is valid, and FALSE
            // when neither is.
            Parse(r + ((results2mbps.Valid || results3mbps.Valid) ? "TRUE" : "FALSE"), -1);
            ParseBeginningParts();
        }

        public override bool Passed
        {
            get {
                // A rate that is not valid never fails the result. For example, 2 Mbps valid and
                // passed with 3 Mbps not valid gives true, and neither rate valid also gives true.
                return ((results2mbps.Valid && results2mbps.Passed) || !results2mbps.Valid) && ((results3mbps.Valid && results3mbps.Passed) || !results3mbps.Valid);
            }
        }

        public DHxResults Results2MBPS { get { return results2mbps; } }
        public DHxResults Results3MBPS { get { return results3mbps; } }
        public ExtensionResults ExtensionResults { get { return extensionResults; } }

        #region IXmlSerializable Members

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

            // Only valid rates get a DHxPacket element, while the Extension element is written
            // every time.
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

        #endregion
    }
}
