/*
 * Holds the result of a Low Energy transmit power stability measurement, which Parse fills from
 * the instrument's response and WriteXml writes out. Parse must run before the properties or
 * WriteXml are used. Until then the three powers are zero, and the packet type and slot duration
 * hold their enum defaults.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.LowEnergy.TxPowerStability
{
    [Serializable]
    public class Results : BaseResultsWithStandardEndParts, IParsable, IXmlSerializable
    {
        private double txReferencePower;
        private double slotMaxPower;
        private double slotAveragePower;
        private LEPacketType packetType;
        private LESlotDuration slotDuration;

        // Typical Parsed Results:
        // +10.28
        // +10.28
        // -1.889
        // +0.4515
        // -0.7412
        // +9.239
        // LEP_1_250
        // PASS
        // CH0,STEP100,1250.000_TXREF_10.28
        // CH0,STEP100,1250.000_MAX_10.28
        // CH0,STEP100,1250.000_TX+19
        // CH0,STEP100,1250.000_TX-19
        // CH0,STEP100,1250.000_MAX_PAT_9.239

        public void Parse(string result)
        {
            // The base overload runs first so that ParseBeginningParts, GetNext and Parts work on
            // this response; the values below are only read when the beginning parts parse.
            Parse(result, 3);
            // These tests can't fail... so we won't check the test pass/fail and result enum.
            if (ParseBeginningParts())
            {
                // Values are taken in response order: reference power, then slot maximum, then
                // slot average; reordering these calls would swap the stored powers.
                GetNext(out this.txReferencePower);
                GetNext(out this.slotMaxPower);
                GetNext(out this.slotAveragePower);
                
                ParseEndParts();
                // Packet type and slot duration are both decoded from the name held in Parts[0],
                // after the end parts have been parsed.
                this.packetType = LEResultPacketTypeAndSlotDurationDecoder.GetLePacketTypeFromResultName(Parts[0]);
                this.slotDuration = LEResultPacketTypeAndSlotDurationDecoder.GetLeSlotDurationFromResultName(Parts[0]);
            }
        }

        public double TxReferencePower
        {
            get { return txReferencePower; }
        }
        public double SlotMaxPower
        {
            get { return slotMaxPower; }
        }
        public double SlotAveragePower
        {
            get { return slotAveragePower; }
        }
        
        public LEPacketType PacketType
        {
            get { return packetType; }
        }
        public string PacketTypeDisplayName
        {
            get { return packetType.ToDisplayName(); }
        }        
        public LESlotDuration SlotDuration
        {
            get { return slotDuration; }
        }
        public string SlotDurationDisplayName
        {
            get { return slotDuration.ToDisplayName(); }
        }         
        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // The element is skipped unread, so a Results read back from XML keeps its default
            // values.
            reader.Skip();
        }

        /// <summary>
        /// Declared with new, so it hides the base method; the base elements are written first and
        /// the power and LE fields follow them.
        /// </summary>
        public new void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            // N2 with the current culture gives two decimals and culture-specific separators, e.g.
            // 1250 becomes 1,250.00 under en-US.
            writer.WriteElementString("TxReferencePower", this.txReferencePower.ToString("N2", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("SlotMaxPower", this.slotMaxPower.ToString("N2", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("SlotAveragePower", this.slotAveragePower.ToString("N2", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));

            writer.WriteElementString("PacketType", this.PacketTypeDisplayName);
            writer.WriteElementString("SlotDuration", this.SlotDurationDisplayName);
        }

        #endregion
    }
}
