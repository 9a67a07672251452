/*
 * Parses one LE output power result line into average, maximum, minimum and peak-to-average values
 * plus the packet type, and writes them as XML. Parse splits the text and reads the numbers in
 * that fixed order only when the leading parts parse. The trailing parts are then consumed and the
 * packet type is decoded from the first part's result name. If the leading parts fail, every value
 * keeps its previous content. WriteXml writes the base fields first and then each value to two
 * decimals using the current culture. For example, 1234.567 becomes "1,234.57" under a culture
 * that groups thousands with commas.
 */
using System;
using System.Xml.Serialization;
using MT8852BPlugIn.Standards;
using System.Xml;
using System.Xml.Schema;

namespace MT8852BPlugIn.Standards.LowEnergy.OutputPower
{
    /// <summary>
    /// Class providing the LE CW Tx pass/fail results for the OutputPower , parse LE-CW_TX
    /// </summary>
    [Serializable()]
    public class Results : BaseResultsWithStandardEndParts, IParsable, IXmlSerializable
    {

        double testMax;

        double testMin;

        double testPeakToAverage;

        double testAvg;

        LEPacketType packetType;


        public void Parse(string result)
        {
            Parse(result, 4);

            if(ParseBeginningParts())
            {
                 GetNext(out testAvg);

                 GetNext(out testMax);

                 GetNext(out testMin);

                 GetNext(out testPeakToAverage);

                 ParseEndParts();

                 // The first part carries the result name, for example a name with an LR2 or 2M
                 // suffix, from which the packet type is taken.
                 packetType = LEResultPacketTypeDecoder.GetLePacketTypeFromResultName(Parts[0]);
            }           
        }

        /// <summary>
        /// Tx maximum result
        /// </summary>
        public double TestMax
        {
            get
            {
                return testMax;
            }
        }

        /// <summary>
        /// Tx Minimum result
        /// </summary>
        public double TestMin
        {
            get
            {
                return testMin;
            }
        }

        /// <summary>
        ///  Tx Peak to average
        /// </summary>
        public double TestPeak
        {
            get
            {
                return testPeakToAverage;
            }
        }

        /// <summary>
        /// Tx average
        /// </summary>
        public double TestAvg
        {
            get
            {
                return testAvg ;
            }
        }

        public LEPacketType PacketType
        {
            get
            {
                return packetType;
            }
        }

        /// <summary>
        /// Get the LE packet type in result string
        /// </summary>
        public string PacketTypeDisplayName
        {
            get
            {
                // Uses the enum's display-name extension so XML and UI text match.
                return packetType.ToDisplayName();
            }
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
        }

        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            System.Globalization.NumberFormatInfo nfi =
                System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            writer.WriteElementString("Maximum", testMax.ToString("N2", nfi));
            writer.WriteElementString("Minimum", testMin.ToString("N2", nfi));
            writer.WriteElementString("PeakToAverage", testPeakToAverage.ToString("N2", nfi));
            writer.WriteElementString("Average", testAvg.ToString("N2", nfi));
            writer.WriteElementString("PacketType", PacketTypeDisplayName);
        }

        #endregion
    }
}
