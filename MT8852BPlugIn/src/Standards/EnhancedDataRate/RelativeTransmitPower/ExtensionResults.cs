using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.RelativeTransmitPower
{
    /// <summary>
    /// Extension of Results of a Relative Transmit Power test: the GFSK and DPSK power of each
    /// Enhanced Data Rate.
    /// </summary>
    [Serializable]
    public class ExtensionResults : IXmlSerializable
    {
        private Dictionary<DataRates, ExtensionResult> gfskResults = new Dictionary<DataRates, ExtensionResult>();
        private Dictionary<DataRates, ExtensionResult> dpskResults = new Dictionary<DataRates, ExtensionResult>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="result">Raw extension result of the test from the instrument.</param>
        public ExtensionResults(string result)
        {
            // Needs 16 fields, four (max, min, average, peak) per part: 2Mbps GFSK, 2Mbps DPSK,
            // 3Mbps GFSK, then 3Mbps DPSK.
            string[] parts = result.Split(',');
            gfskResults.Add(DataRates.MBPS2, new ExtensionResult(string.Join(",", parts, 0, 4)));
            dpskResults.Add(DataRates.MBPS2, new ExtensionResult(string.Join(",", parts, 4, 4)));
            gfskResults.Add(DataRates.MBPS3, new ExtensionResult(string.Join(",", parts, 8, 4)));
            dpskResults.Add(DataRates.MBPS3, new ExtensionResult(string.Join(",", parts, 12, 4)));
        }

        /// <summary>
        /// Get the GFSK part results of specified DataRate Type.
        /// </summary>
        /// <returns>GFSK results of the specified Data Rate</returns>
        public ExtensionResult GetGFSKResults(DataRates rate)
        {
            // Only MBPS2 and MBPS3 are ever stored.
            if (!gfskResults.ContainsKey(rate))
            {
                throw new InvalidOperationException("Rate not supported for these test results.");
            }
            return gfskResults[rate];
        }

        /// <summary>
        /// Get the DPSK part results of specified DataRate Type.
        /// </summary>
        /// <returns>DPSK results of the specified Data Rate</returns>
        public ExtensionResult GetDPSKResults(DataRates rate)
        {
            if (!dpskResults.ContainsKey(rate))
            {
                throw new InvalidOperationException("Rate not supported for these test results.");
            }
            return dpskResults[rate];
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
            writer.WriteStartElement("GFSK");
            writer.WriteAttributeString("PacketType", "MBPS2");
            gfskResults[DataRates.MBPS2].WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("DPSK");
            writer.WriteAttributeString("PacketType", "MBPS2");
            dpskResults[DataRates.MBPS2].WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("GFSK");
            writer.WriteAttributeString("PacketType", "MBPS3");
            gfskResults[DataRates.MBPS3].WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("DPSK");
            writer.WriteAttributeString("PacketType", "MBPS3");
            dpskResults[DataRates.MBPS3].WriteXml(writer);
            writer.WriteEndElement();
        }
    }
}
