/*
 * Holds the slot sensitivity settings on top of the shared test configuration: hopping mode, dirty
 * transmitter and drift. The defaults are hopping off and on, both flags on and transmit power
 * -70. InstrumentSetCommands turns the settings into header-prefixed commands after the base
 * commands, and WriteXml writes them as elements after the base content.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing.Design;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.BasicRate.Sensitivity.Slot
{
    [Serializable]
    public class SlotConfig : Config, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        private Hopping hopping;
        private bool dirtyTransmitter;
        private bool drift;

        public SlotConfig()
        {
            // Initialise is not virtual, so this constructor always runs the SlotConfig version,
            // even for a derived instance.
            this.Initialise();
        }

        public override int GetHashCode()
        {
            // Folds the three settings into the base hash with XOR. Since true hashes to 1 and
            // false to 0, flipping both flags together leaves the hash unchanged.
            return base.GetHashCode() ^
                this.hopping.GetHashCode() ^
                this.dirtyTransmitter.GetHashCode() ^
                this.drift.GetHashCode();
        }

        public void Initialise()
        {
            // Base defaults are applied first, so the -70 transmit power written below takes
            // effect over any value the base assigns.
            base.Initialise();
            this.hopping = Hopping.OffAndOn;
            this.dirtyTransmitter = true;
            this.drift = true;

            this.TransmitPower.Value = -70;
        }

        public Hopping Hopping
        {
            get { return this.hopping; }
            set { this.hopping = value; }
        }

        public bool DirtyTransmitter
        {
            get { return this.dirtyTransmitter; }
            set { this.dirtyTransmitter = value; }
        }

        public bool DriftState
        {
            get { return this.drift; }
            set { this.drift = value; }
        }

        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            Collection<string> cmds = base.InstrumentSetCommands(header, locked);

            // When locked, only the base commands are returned. Otherwise each setting becomes
            // header plus command, e.g. drift on gives '<header>DRIFTS,ON', followed by the
            // standard '*OPC?' completion query.
            if (!locked)
            {
                cmds.Add(header + HoppingCmd.ToCommandString(this.Hopping));
                cmds.Add(header + "DIRTYTX," + (this.DirtyTransmitter ? "ON" : "OFF"));
                cmds.Add(header + "DRIFTS," + (this.DriftState ? "ON" : "OFF"));

                cmds.Add("*OPC?");
            }

            return cmds;
        }


        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Base elements come first, then Hopping, DirtyTransmitter and DriftState as their
            // ToString text, e.g. 'True' for a flag that is on.
            base.WriteXml(writer);
            writer.WriteElementString("Hopping", this.Hopping.ToString());
            writer.WriteElementString("DirtyTransmitter", this.DirtyTransmitter.ToString());
            writer.WriteElementString("DriftState", this.DriftState.ToString());
        }

        #endregion
    }
}
