/*
 * Holds one test channel: an enabled flag, a channel type and a pair of bounded integer
 * frequencies for the EUT transmit and receive sides. The type supplies the GPIB command prefix.
 * WriteXml writes the channel as four plain elements.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn
{
    [Serializable]
    public class Channel : IXmlSerializable
    {
        private Number<int> euttx;
        private Number<int> eutrx;
        private bool enabled;
        private ChannelType type;

        /// <summary>
        /// Sets enabled to true but leaves type at its default and both frequency fields null.
        /// </summary>
        public Channel()
        {
            enabled = true;
        }

        public Channel(bool enabled, ChannelType type, int EUTTx, int EUTRx)
        {
            this.enabled = enabled;
            this.type = type;
            // The first character of the enum member's name becomes the command prefix, so both
            // commands share it.
            string offsetName = type.ToString().Substring(0, 1);
            // Both frequencies use the inclusive range 2402 to 2480 with format "0" in MHz. The
            // Number constructor stores EUTTx without checking it against that range.
            euttx = new Number<int>("EUT Tx", offsetName + "TXFREQ,FREQ", EUTTx, 2402, 2480, "0", Frequency.MHz());
            eutrx = new Number<int>("EUT Rx", offsetName + "RXFREQ,FREQ", EUTRx, 2402, 2480, "0", Frequency.MHz());
        }

        public override int GetHashCode()
        {
            // Combines both frequency hashes and the flag with XOR. The type is not included, so
            // two channels that differ only in type hash the same.
            return euttx.GetHashCode() ^ eutrx.GetHashCode() ^ enabled.GetHashCode();
        }

        public ChannelType ChannelType
        {
            get { return type; }
        }

        public Number<int> EUTTx
        {
            get { return euttx; }
        }

        public Number<int> EUTRx
        {
            get { return eutrx; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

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
            writer.WriteElementString("Type", type.ToString());
            writer.WriteElementString("Enabled", Enabled.ToString());
            // Number.ToString formats through the "0" layout, so 2402 is written as "2402",
            // without a unit.
            writer.WriteElementString("EUTTx", EUTTx.ToString());
            writer.WriteElementString("EUTRx", EUTRx.ToString());
        }
    }
}
