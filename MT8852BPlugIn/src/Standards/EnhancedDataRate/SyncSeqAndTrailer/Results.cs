using System;
using System.Xml;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer
{
    /// <summary>
    /// This class holds the results for the Synchronizing Sequence
    /// And Trailer test results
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
        /// String returned from the measurement:
        /// ACP 2MBPS, 20dBm, 73.5%, PASS, -24dBm, -16dBm, -17.72dBm, PASS, -30dBm, -16dBm, -17dBm, PASS, -34.13dBm, -20dBm, -21.46dBm, PASS, -38.22dBm, -20dBm, -21.46dBm, PASS, ACP 3MBPS, -38.22dBm, -20dBm, -21.46dBm, PASS, -38.32dBm, -20dBm, -21.46dBm, PASS, -38.8dBm, -20dBm, -21.46dBm, PASS, -38.67dBm, -20dBm, -21.46dBm, PASS
        /// </param>
        public void Parse(string result)
        {
            string[] list = result.Split(',');

            // The first two fields are the packet label and the first value; both halves reuse
            // them so each DHxResults sees the same leading fields.
            string tmpString = list[0] + "," + list[1] + ",";

            // Fields 2 to 9 form the 2 Mbps block; with fewer than 18 fields Join throws
            // ArgumentOutOfRangeException.
            string string2MBPS = tmpString + String.Join(",", list, 2, 8);

            // Fields 10 to 17 form the 3 Mbps block, so the input needs at least 18
            // comma-separated fields.
            string string3MBPS = tmpString + String.Join(",", list, 10, 8);

            results2mbps = new DHxResults(string2MBPS);

            results3mbps = new DHxResults(string3MBPS);

            // The third field is forced to TRUE or FALSE so the base parse gets a value it can
            // read; it is TRUE when either rate produced valid results.
            string resultparse = tmpString + (results2mbps.Valid || results3mbps.Valid ? "TRUE" : "FALSE"); // Ensure param won't cause exception
            // An index of -1 tells the base parse that no positional fields are to be picked out.
            Parse(resultparse, -1); // No indices since this is a custom parse method

            // This runs after the base parse so the leading fields it reads are already in place.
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
                // A rate that returned no valid data does not fail the result; with both rates
                // invalid, Passed is true.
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
            // Reading back is not supported; any call to deserialize this type throws.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Implemented due to IXmlSerializable interface
        /// Whatever variables are serialized, make sure to deserialize inside Parse() as well
        /// </summary>
        /// <param name="writer">Used to write data</param>
        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            // Only valid rates are written, so the output holds zero, one or two DHxPacket
            // elements, told apart by the PacketType attribute.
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
