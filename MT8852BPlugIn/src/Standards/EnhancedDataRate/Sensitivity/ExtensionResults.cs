/*
 * Splits one comma-separated sensitivity result into frame-error details for 2 Mbps and 3 Mbps,
 * keyed by DataRates, and writes them out as XML. Reading XML back throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity
{
    [Serializable]
    public class ExtensionResults : IXmlSerializable
    {
        /// <summary>
        /// Filled once by the constructor with exactly two entries, MBPS2 and MBPS3.
        /// </summary>
        Dictionary<DataRates, ExtensionResult> frameErrorDetails = new Dictionary<DataRates, ExtensionResult>();

        /// <summary>
        /// Needs at least eight comma-separated fields. Fields 0–2 plus field 6 go to 2 Mbps, and
        /// fields 3–5 plus field 7 go to 3 Mbps, so "a,b,c,d,e,f,g,h" yields "a,b,c,g" and
        /// "d,e,f,h". Fewer fields throw an exception, and extra ones are ignored.
        /// </summary>
        public ExtensionResults(string result)
        {
            string[] results = result.Split(',');
            frameErrorDetails.Add(DataRates.MBPS2, new ExtensionResult(string.Join(",", results, 0, 3) + "," + results[6]));
            frameErrorDetails.Add(DataRates.MBPS3, new ExtensionResult(string.Join(",", results, 3, 3) + "," + results[7]));
        }        

        /// <summary>
        /// Any rate other than MBPS2 and MBPS3 throws InvalidOperationException rather than
        /// KeyNotFoundException.
        /// </summary>
        public ExtensionResult GetFrameErrorDetails(DataRates rate)
        {
            if (!frameErrorDetails.ContainsKey(rate))
                throw new InvalidOperationException("Rate not supported for these test results.");

            return frameErrorDetails[rate];
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }        

        public void ReadXml(XmlReader reader)
        {
            // Deserialising through XmlSerializer therefore fails; this type can only be written
            // as XML.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes two FrameErrors elements in a fixed order, each tagged with its PacketType
        /// attribute and filled by the matching ExtensionResult.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("FrameErrors");
            writer.WriteAttributeString("PacketType", "MBPS2");
            frameErrorDetails[DataRates.MBPS2].WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("FrameErrors");
            writer.WriteAttributeString("PacketType", "MBPS3");
            frameErrorDetails[DataRates.MBPS3].WriteXml(writer);
            writer.WriteEndElement();
        }

        #endregion
    }
}
