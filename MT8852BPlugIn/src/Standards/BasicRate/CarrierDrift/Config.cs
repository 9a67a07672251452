using System;
using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.BasicRate.CarrierDrift
{
    /// <summary>
    /// Configuration for measurement of Carrier Drift
    /// </summary>
    [Serializable]
    public class Config : BaseChannelsConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        private Hopping hopping;
        private HoppingTestMode hopTestMode;
        private NumberOfPackets numberOfPackets = new NumberOfPackets();
        private TestType testType;
        private PacketSizesTested packetSizes = new PacketSizesTested();

        /// <summary>
        /// Constructor for Carrier Drift Config
        /// </summary>
        public Config()
        {
            // Every new config starts with the Initialise defaults.
            Initialise();
        }

        /// <summary>
        /// Gets the hashcode for myself
        /// </summary>
        public override int GetHashCode()
        {
            // Combines the base channel hash with every drift setting using XOR.
            return base.GetHashCode() ^ hopping.GetHashCode() ^ hopTestMode.GetHashCode() ^ numberOfPackets.GetHashCode() 
                ^ packetSizes.GetHashCode() ^ testType.GetHashCode();
        }

        /// <summary>
        /// Initialises with sensible values
        /// </summary>
        public void Initialise()
        {
            // The base is set up as a transmitter test before the drift settings are assigned.
            Initialise(TypesAndExtensions.TXorRXTestType.Transmitter);
            hopping = Hopping.On;
            hopTestMode = HoppingTestMode.Defined;
            numberOfPackets.Value = 10;
            testType = TestType.Loopback;
        }

        /// <summary>
        /// Gets or sets whether hopping is on or off
        /// </summary>
        public Hopping Hopping
        {
            get { return hopping; }
            set { hopping = value; }
        }

        /// <summary>
        /// Gets or sets the hopping test mode
        /// </summary>
        public HoppingTestMode HopMode
        {
            get { return hopTestMode; }
            set { hopTestMode = value; }
        }

        /// <summary>
        /// Gets the number of packets
        /// </summary>
        public NumberOfPackets NumberOfPackets
        {
            get { return numberOfPackets; }
        }

        /// <summary>
        /// Gets the Test Type
        /// </summary>
        public TestType TestType
        {
            get { return testType; }
            set { testType = value; }
        }

        /// <summary>
        /// Gets the packet sizes used in testing Into Carrier Drift
        /// </summary>
        public PacketSizesTested PacketSizes
        {
            get { return packetSizes; }
        }
        
        /// <summary>
        /// Generates a list of commands used to set all parameters on instrument
        /// </summary>
        /// <param name="header">Header for instrument task</param>
        /// <param name="locked">Whether the test fixture can be used</param>
        /// <returns>collection of commands to be sent</returns>
        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            Collection<string> setupCommands;
            // When locked, the collection is empty and does not even contain *OPC?.
            if (!locked)
            {
                setupCommands = ChannelSetCommands(testType, header);
                setupCommands.Add(header + HopModeCmd.ToCommandString(HopMode));
                setupCommands.Add(header + HoppingCmd.ToCommandString(hopping));
                
                setupCommands.Add(header + NumberOfPackets.ToCommandString());
                setupCommands.Add(header + TestTypeCmd.ToCommandString(testType));

                // One command is sent per PacketSize enum value, so adding a member to the enum
                // adds a command.
                foreach (PacketSize ps in Enum.GetValues(typeof(PacketSize)))
                {
                    setupCommands.Add(header + PacketSizeCmd.ToCommandString(packetSizes, ps));
                }
                // *OPC? comes last so that the instrument reports completion after all the
                // settings above.
                setupCommands.Add("*OPC?");
            }
            else
            {
                setupCommands = new Collection<string>();
            }
            return setupCommands;
        }

        /// <summary>
        /// The IXmlSerializable class is used for serialisation between class Results.
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// The IXmlSerializable class is used for serialisation between class Results.
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The ISerializable class is used for serialisation between class Results.
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(XmlWriter writer)
        {
            // Base channel elements are written before the drift elements.
            base.WriteXml(writer);

            writer.WriteElementString("Hopping", hopping.ToString());
            writer.WriteElementString("HopTestMode", HopMode.ToString());
            writer.WriteElementString("NumberOfPackets", numberOfPackets.ToString());
            writer.WriteElementString("TestType", TestType.ToString());
            writer.WriteElementString("OneSlot", packetSizes[PacketSize.OneSlot].ToString());
            writer.WriteElementString("ThreeSlot", packetSizes[PacketSize.ThreeSlot].ToString());
            writer.WriteElementString("FiveSlot", packetSizes[PacketSize.FiveSlot].ToString());
        }
    }
}
