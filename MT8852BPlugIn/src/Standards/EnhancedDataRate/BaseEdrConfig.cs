/*
 * Extends the channel configuration with an EDR packet-type selection. Its commands, hash code and
 * XML are each the base version with the packet types added.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.EnhancedDataRate
{
    [Serializable]
    public class BaseEdrConfig : BaseChannelsConfig, IXmlSerializable
    {
        DataRatePacketType packetTypes = new DataRatePacketType();     

        public DataRatePacketType PacketTypes
        {
            get { return packetTypes; }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                   packetTypes.GetHashCode();
        }

        /// <summary>
        /// Channel commands come first. The packet-type commands are appended to the same
        /// collection with the same header.
        /// </summary>
        public Collection<string> InstrumentSetCommands(TestType testType, string header)
        {
            Collection<string> cmds = ChannelSetCommands(testType, header);
            
            PacketTypes.AddCmds(cmds, header);                          

            return cmds;
        }

        #region Serialization

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);
            // Packet-type elements are written after the base elements.
            packetTypes.WriteXml(writer);

        }       
        #endregion Serialization
    }
}
