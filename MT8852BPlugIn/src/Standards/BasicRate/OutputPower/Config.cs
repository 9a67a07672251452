/*
 * Holds the basic rate output power test settings: hopping, hop test mode, packet count, test type
 * and packet type, on top of the channel settings from BaseChannelsConfig. The constructor calls
 * Initialise, which first sets up the base for a transmitter test and then sets this class's
 * defaults. InstrumentSetCommands turns the settings into header-prefixed command strings that end
 * with an OPC query. WriteXml writes the base elements first and then one element per setting.
 */
namespace MT8852BPlugIn.Standards.BasicRate.OutputPower
{
    using System;
    using System.Collections.ObjectModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using MT8852BPlugIn.TypesAndExtensions;

    [Serializable]
    public class Config : BaseChannelsConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable 
    {
        private Hopping hopping;
        private HoppingTestMode hopTestMode;
        private TestType testType;
        private PacketType packetType;
        /// <summary>
        /// Created once, when the field is initialised. Initialise only changes its Value, so a
        /// reference obtained through NumberOfPackets stays valid after a reset.
        /// </summary>
        private NumberOfPackets numberOfPackets = new NumberOfPackets();

        public Config() : base()
        {
            Initialise();
        }

        public override int GetHashCode()
        {
            // XOR combines the base hash with every setting, so a change to any of them changes
            // the hash in most cases.
            return base.GetHashCode() ^
                this.hopping.GetHashCode() ^
                this.hopTestMode.GetHashCode() ^
                this.numberOfPackets.GetHashCode() ^
                this.testType.GetHashCode() ^
                this.packetType.GetHashCode();
        }

        #region IInitialisable Members

        public void Initialise()
        {
            // The base channel settings are reset for a transmitter test before the test-specific
            // defaults below are applied.
            base.Initialise(TXorRXTestType.Transmitter);

            hopping = Hopping.On;
            hopTestMode = HoppingTestMode.Defined;
            
            // Defaults after a reset are hopping on, the Defined hop mode, 10 packets, a Loopback
            // test and the Longest packet type.
            this.numberOfPackets.Value = 10;

            this.testType = MT8852BPlugIn.TestType.Loopback;
            this.packetType = MT8852BPlugIn.PacketType.Longest;
        }

        #endregion

        #region Public Properties

        public Hopping Hopping
        {
            get { return hopping; }
            set { hopping = value; }
        }

        public HoppingTestMode HopMode
        {
            get { return hopTestMode; }
            set { hopTestMode = value; }
        }

        public NumberOfPackets NumberOfPackets
        {
            get { return numberOfPackets; }
        }

        public TestType TestType
        {
            get { return testType; }
            set { testType = value; }
        }

        public PacketType PacketType
        {
            get { return packetType; }
            set { packetType = value; }
        }

        #endregion

        #region Public Methods

        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            Collection<string> cmds;

            // When the settings are locked, an empty collection is returned and no commands are
            // sent for this test.
            if (!locked)
            {
                // The channel commands depend on the test type and come first. The test-specific
                // commands are then appended to that same collection.
                cmds = this.ChannelSetCommands(testType, header);
                cmds.Add(header + HopModeCmd.ToCommandString(this.HopMode));
                cmds.Add(header + HoppingCmd.ToCommandString(this.Hopping));
                cmds.Add(header + this.NumberOfPackets.ToCommandString());
                cmds.Add(header + PacketTypeCmd.ToCommandString(this.PacketType));
                cmds.Add(header + TestTypeCmd.ToCommandString(this.TestType));
                // The OPC query closes the sequence, so it must stay after every setting command.
                cmds.Add(CMD_OPC_Quest);
            }
            else
            {
                cmds = new Collection<string>();
            }

            return cmds;
        }

        #endregion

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
            // Write out the base params
            base.WriteXml(writer);

            // The elements follow the base elements in a fixed order: Hopping, HopTestMode,
            // NumberOfPackets, TestType, PacketType.
            writer.WriteElementString("Hopping", this.Hopping.ToString());
            writer.WriteElementString("HopTestMode", this.HopMode.ToString());
            writer.WriteElementString("NumberOfPackets", numberOfPackets.ToString());
            writer.WriteElementString("TestType", this.TestType.ToString());
            writer.WriteElementString("PacketType", this.PacketType.ToString());
        }

        #endregion
    }
}
