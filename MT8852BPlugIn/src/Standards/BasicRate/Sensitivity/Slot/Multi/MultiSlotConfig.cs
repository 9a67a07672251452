/*
 * Extends the slot sensitivity configuration with a packet type, defaulting it to the longest type
 * and the packet count to 590. It appends the packet type command and its own completion query to
 * the instrument commands, and the PacketType element to the XML.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing.Design;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.BasicRate.Sensitivity.Slot.Multi
{
    [Serializable]
    public class MultiSlotConfig : SlotConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        private PacketType packetType;

        public MultiSlotConfig()
        {
            // The SlotConfig constructor has already run SlotConfig.Initialise; this call repeats
            // it through base.Initialise and then applies the multi-slot defaults.
            this.Initialise();
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                this.packetType.GetHashCode();
        }

        public new void Initialise()
        {
            base.Initialise();
            this.packetType = PacketType.Longest;

            this.NumberOfPackets.Value = 590;
        }

        public PacketType PacketType
        {
            get { return this.packetType; }
            set { this.packetType = value; }
        }

        /// <summary>
        /// This hides rather than overrides, so it only runs through a MultiSlotConfig reference.
        /// The list holds the slot commands and their '*OPC?' first, then the packet type and a
        /// second '*OPC?'; nothing is added here when locked.
        /// </summary>
        public new Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            Collection<string> cmds = base.InstrumentSetCommands(header, locked);

            if (!locked)
            {
                cmds.Add(header + PacketTypeCmd.ToCommandString(this.PacketType));
                cmds.Add("*OPC?");
            }

            return cmds;
        }


        #region IXmlSerializable Members

        public new XmlSchema GetSchema()
        {
            return null;
        }

        public new void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public new void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElementString("PacketType", this.PacketType.ToString());
        }

        #endregion
    }
}
