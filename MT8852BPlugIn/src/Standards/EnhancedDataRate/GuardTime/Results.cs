using System;
using System.Xml;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime
{
    /// <summary>
    /// This class holds the results for the Enhanced Data Rate
    /// Guard Time test results
    /// </summary>
    [Serializable]
    public class Results : BaseResults, IParsable, IXmlSerializable
    {
        /// <summary>
        /// DHxResults for averages results when 2mbps is enabled
        /// </summary>
        private DHxResults results2mbps;

        /// <summary>
        /// DHxResults for averages results when 3mbps is enabled
        /// </summary>
        private DHxResults results3mbps;

        /// <summary>
        /// Parse the string.
        /// </summary>
        /// <param name="result">
        /// String returned from the measurement: the test name and hop stage, then for 2mbps and
        /// then for 3mbps each: valid, maximum guard time, minimum guard time, packets in error,
        /// percentage of packets passed and the pass flag (14 fields).
        /// </param>
        public void Parse(string result)
        {
            string[] list = result.Split(',');

            // The first two fields are the test name and hop stage; both halves reuse them so
            // each DHxResults sees the same leading fields.
            string tmpString = list[0] + "," + list[1] + ",";

            // Fields 2 to 7 form the 2 Mbps block and fields 8 to 13 the 3 Mbps block; with fewer
            // than 14 fields Join throws ArgumentOutOfRangeException.
            string string2MBPS = tmpString + String.Join(",", list, 2, 6);
            string string3MBPS = tmpString + String.Join(",", list, 8, 6);

            results2mbps = new DHxResults(string2MBPS);

            results3mbps = new DHxResults(string3MBPS);

            // The third field is forced to TRUE or FALSE so the base parse gets a value it can
            // read; it is TRUE when either rate produced valid results.
            string resultparse = tmpString + (results2mbps.Valid || results3mbps.Valid ? "TRUE" : "FALSE");
            Parse(resultparse, -1);

            base.ParseBeginningParts();
        }

        /// <summary>
        /// Returns if the instrument results passed.  Each of the 2mbps
        /// and 3mbps results must either be invalid or have passed.
        /// </summary>
        public override bool Passed
        {
            get
            {
                return (((results2mbps.Valid && results2mbps.Passed) || (!results2mbps.Valid)) &&
                        ((results3mbps.Valid && results3mbps.Passed) || (!results3mbps.Valid)));
            }
        }

        /// <summary>
        /// Return DHxResults for 2mbps
        /// </summary>
        public DHxResults Results2MBPS
        {
            get
            {
                return results2mbps;
            }
        }

        /// <summary>
        /// Return DHxResults for 3mbps
        /// </summary>
        public DHxResults Results3MBPS
        {
            get { return results3mbps; }
        }

        /// <summary>
        /// Implemented due to IXmlSerializable interface
        /// </summary>
        /// <returns>Returns null</returns>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Implemented due to IXmlSerializable interface
        /// </summary>
        /// <param name="reader">Ignored</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Implemented due to IXmlSerializable interface
        /// </summary>
        /// <param name="writer">Used to write data</param>
        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            // Only valid rates are written, told apart by the PacketType attribute.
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
        }
    }
}
