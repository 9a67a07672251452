/*
 * Holds the LE receiver sensitivity settings. It adds dirty transmitter and drift switches and LR2
 * and LR8 transmit powers to the parent LE sensitivity config. The constructor calls Initialise,
 * which resets the base, turns both switches on and sets the three power levels.
 * InstrumentSetCommands appends commands to the base list in two steps. The first step runs only
 * when unlocked. The second sends packet type enables whenever BT 5.2 LE or BLR is supported.
 * WriteXml adds the new settings after the base elements.
 */
namespace MT8852BPlugIn.Standards.LowEnergy.Sensitivity.Sensitivity
{
    using System;
    using System.Collections.ObjectModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [Serializable]
    public class Config : MT8852BPlugIn.Standards.LowEnergy.Sensitivity.Config, IWriteConfigCmd, IInitialisable, IXmlSerializable
    {
        private bool dirtyTransmitter;
        private bool drift;
        private TransmitPowerLR2 transmitPowerLR2 = new TransmitPowerLR2();
        private TransmitPowerLR8 transmitPowerLR8 = new TransmitPowerLR8();

        public Config()
            : base()
        {
            Initialise();
        }

        public override int GetHashCode()
        {
            // The LR2 and LR8 powers are not part of the hash, so changing them does not change
            // it.
            return base.GetHashCode() ^
                this.dirtyTransmitter.GetHashCode() ^
                this.drift.GetHashCode() ;
        }

        #region IInitialisable Members
         public void Initialise()
        {
            base.Initialise();

            // Both switches default to on, so a reset sends DIRTYTX and DRIFTS as ON.
            this.dirtyTransmitter= true;
            this.drift = true;

            // Adjust the values for some of the included configs
            this.TransmitPower.Value = -70.0;
            this.TransmitPowerLR2.Value = -75.0;
            this.TransmitPowerLR8.Value = -82.0;
        }
        #endregion

        #region Public Properties

        public bool DirtyTransmitter
        {
            get { return dirtyTransmitter; }
            set { dirtyTransmitter = value; }
        }

        public bool DriftState
        {
            get { return drift; }
            set { drift = value; }
        }

        public TransmitPowerLR2 TransmitPowerLR2
        {
            get
            {
                // If the field is null, a new parameter is created with the same -75.0 that
                // Initialise sets, so callers never get null.
                if (this.transmitPowerLR2 == null)
                {
                    this.transmitPowerLR2 = new TransmitPowerLR2();
                    this.TransmitPowerLR2.Value = -75.0;
                }
                
                return transmitPowerLR2;
            }
        }

        public TransmitPowerLR8 TransmitPowerLR8
        {
            get
            {
                
                // This does the same for LR8, using the -82.0 value that Initialise sets.
                if (this.transmitPowerLR8 == null)
                {
                    this.transmitPowerLR8 = new TransmitPowerLR8();
                    this.TransmitPowerLR8.Value = -82.0;
                }
                
                return transmitPowerLR8;
            }
        }
        #endregion

        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            // Base commands come first, and this collection is extended below.
            Collection<string> cmds = base.InstrumentSetCommands(header, locked);

            if (!locked)
            {
                // The LR2 and LR8 power commands are added only when the base reports BLR transmit
                // power support.
                if (BlrTxPowerSupported)
                {
                cmds.Add(header + this.TransmitPowerLR2.ToCommandString());
                cmds.Add(header + this.TransmitPowerLR8.ToCommandString());
                }
                // A true DirtyTransmitter yields header + "DIRTYTX," + the ON constant. A false
                // one uses OFF.
                cmds.Add(header + "DIRTYTX," + (this.DirtyTransmitter ? MT8852BCommandStrings.Commons.ON : MT8852BCommandStrings.Commons.OFF));
                cmds.Add(header + "DRIFTS," + (this.DriftState ? MT8852BCommandStrings.Commons.ON : MT8852BCommandStrings.Commons.OFF));
                cmds.Add(CMD_OPC_Quest);
            }

            // This block ignores the locked flag, so the packet type enables are sent even when
            // the settings are locked.
            if (this.Bt52LeSupported || this.Bt5BlrSupported)
            {
                // LE1Mbps is always sent in this block. With BT 5.2 supported and BLR not
                // supported, the block sends LE1Mbps and LE2Mbps and then the OPC query.
                cmds.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.LE1Mbps, PacketTypes[(int)LEPacketType.LE1Mbps]));
                if (this.Bt52LeSupported)
                {
                    cmds.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.LE2Mbps, PacketTypes[(int)LEPacketType.LE2Mbps]));
                }
                if (this.Bt5BlrSupported)
                {
                    cmds.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.BLR2, PacketTypes[(int)LEPacketType.BLR2]));
                    cmds.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.BLR8, PacketTypes[(int)LEPacketType.BLR8]));
                }
                cmds.Add(CMD_OPC_Quest);
            }

            return cmds;
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new System.NotImplementedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);

            // Reading through the properties recreates a missing LR power with its default before
            // it is written.
            writer.WriteElementString("TransmitPowerLR2", this.TransmitPowerLR2.ToString());
            writer.WriteElementString("TransmitPowerLR8", this.TransmitPowerLR8.ToString());
            writer.WriteElementString("DirtyTransmitter", this.DirtyTransmitter.ToString());
            writer.WriteElementString("DriftState", this.DriftState.ToString());
            writer.WriteElementString("BlrTxPowerSupported", this.BlrTxPowerSupported.ToString());
        }

        #endregion
    }
}
