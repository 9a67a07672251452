/*
 * Parses one low-energy sensitivity result line and writes it as XML. Parse hands the text to the
 * base class, and only when the leading parts are accepted does it read the frame error rate,
 * packets received and packets sent, followed by the pass part. It then decodes the packet type
 * from the first part. WriteXml writes the base elements first, then these four values.
 */
using System;
using MT8852BPlugIn.UIControls;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace MT8852BPlugIn.Standards.LowEnergy.Sensitivity
{
    [Serializable]
    public class Results : BaseResults, IParsable, IXmlSerializable
    {
        #region Private Fields

        private double overallFER;
        private int packetsReceived;
        private int packetsSent;
        private LEPacketType packetType;

        #endregion

        public void Parse(string result)
        {
            Parse(result, 3);

            // If the beginning parts fail, every field keeps its previous value, zero for a new
            // instance.
            if (ParseBeginningParts())
            {
                // The read order fixes the field order expected in the result string: FER, then
                // received, then sent.
                GetNext(out overallFER);
                GetNext(out packetsReceived);
                GetNext(out packetsSent);

                ParsePassedPart();

                packetType = LEResultPacketTypeDecoder.GetLePacketTypeFromResultName(Parts[0]);
            }
        }


        public double OverallFER
        {
            get { return overallFER; }
        }

        public int PacketsReceived
        {
            get { return packetsReceived; }
        }

        public int PacketsSent
        {
            get { return packetsSent; }
        }

        public LEPacketType PacketType
        {
            get { return packetType; }
        }

        public string PacketTypeDisplayName
        {
            get { return packetType.ToDisplayName(); }
        }

        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            // "N3" with the current culture gives three decimals and group separators, for example
            // 12.5 becomes "12.500" in en-US.
            writer.WriteElementString("FER", overallFER.ToString("N3", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("PacketsSent", packetsSent.ToString());
            writer.WriteElementString("PacketsReceived", packetsReceived.ToString());
            // Writes the display name, not the enum value.
            writer.WriteElementString("PacketType", PacketTypeDisplayName);
        }

        #endregion
    }
}
