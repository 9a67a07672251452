using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding
{
    /// <summary>
    /// Extension of Results of a Differential Phase Encoding test
    /// </summary>
    [Serializable]
    public class ExtensionResults : IXmlSerializable
    {
        private Dictionary<DataRates, ExtensionResult> frameErrorDetails = new Dictionary<DataRates, ExtensionResult>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="result">Raw status result of the test from the instrument.</param>
        public ExtensionResults(string result)
        {
            // Needs at least 6 fields: the first three are for 2Mbps and the next three for 3Mbps.
            // Any further fields are ignored.
            string[] parts = result.Split(',');
            frameErrorDetails.Add(DataRates.MBPS2, new ExtensionResult(string.Join(",", parts, 0, 3)));
            frameErrorDetails.Add(DataRates.MBPS3, new ExtensionResult(string.Join(",", parts, 3, 3)));
        }

        /// <summary>
        /// Get the Frame Error Rate of specified DataRate Type.
        /// </summary>
        /// <returns>FrameErrorDetails of the specified Data Rate</returns>
        public ExtensionResult GetFrameErrorDetails(DataRates rate)
        {
            // Only MBPS2 and MBPS3 are ever stored.
            if (!frameErrorDetails.ContainsKey(rate))
            {
                throw new InvalidOperationException("Rate not supported for these test results.");
            }
            return frameErrorDetails[rate];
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
            writer.WriteStartElement("FrameErrors");
            writer.WriteAttributeString("PacketType", "MBPS2");
            frameErrorDetails[DataRates.MBPS2].WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("FrameErrors");
            writer.WriteAttributeString("PacketType", "MBPS3");
            frameErrorDetails[DataRates.MBPS3].WriteXml(writer);
            writer.WriteEndElement();
        }
    }
}
