using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace MT8852BPlugIn.Standards.LowEnergy.Sensitivity
{
    [Serializable]
    public class Config : BaseChannelsConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        private TestType testType;
        /// <summary>
        /// Indexed by LEPacketType with six entries. Read it through PacketTypes or after
        /// CreatePacketTypes so the length is correct.
        /// </summary>
        private bool[] packetTypes;
        private NumberOfPackets numberOfPackets = new NumberOfPackets();
        private TransmitPower transmitPower = new TransmitPower();
        bool bt52LeSupported;
        bool bt5BlrSupported;
        bool blrTxPowerSupported;

        /// <summary>
        /// Constructor for the class
        /// </summary>
        public Config()
        {
            Initialise();
        }

        /// <summary>
        /// Gets the hash code for this object type
        /// </summary>
        /// <returns>The hash code of the object</returns>
        public override int GetHashCode()
        {
            // PacketTypes hashes by array reference, not by its contents.
            return base.GetHashCode() ^ numberOfPackets.GetHashCode() ^ transmitPower.GetHashCode() ^ PacketTypes.GetHashCode();
        }
        
        /// <summary>
        /// Initialises the class with sensible values
        /// </summary>
        public void Initialise()
        {
            Initialise(TypesAndExtensions.TXorRXTestType.Receiver);
            testType = TestType.TxMode;
            numberOfPackets.Value = 1500;
            transmitPower.Value = -70;
            Medium.EUTRx.Value = 2440;
            // Creates the array before SetPacketType leaves only LE1Mbps enabled.
            CreatePacketTypes();
            SetPacketType(LEPacketType.LE1Mbps);

            bt52LeSupported = false;
            bt5BlrSupported = false;
            blrTxPowerSupported = false;
        }

        /// <summary>
        /// Gets or sets whether the Sx test can use BT 5 LE (1M, 2M, or both) packets, or not
        /// Whilst the DUT must support BT5 to run this test, which packets to test is optional
        /// </summary>
        public bool Bt52LeSupported
        {
            get { return bt52LeSupported; }
            set { bt52LeSupported = value; }
        }

        /// <summary>
        /// Gets or sets whether the Sx test can use BT5 BLR (coded) packets, or not
        /// </summary>
        public bool Bt5BlrSupported
        {
            get { return bt5BlrSupported; }
            set { bt5BlrSupported = value; }
        }

        /// <summary>
        /// Gets or sets whether the Sx test requires the ability to change the BLR (coded) packet transmit power, or not
        /// </summary>
        public bool BlrTxPowerSupported
        {
            get { return blrTxPowerSupported; }
            set { blrTxPowerSupported = value; }
        }

        /// <summary>
        /// Gets the number of packets
        /// </summary>
        public NumberOfPackets NumberOfPackets
        {
            get { return numberOfPackets; }
        }

        /// <summary>
        /// Gets the transmit power
        /// </summary>
        public TransmitPower TransmitPower
        {
            get { return transmitPower; }
        }

        /// <summary>
        /// Gets the Test Type
        /// </summary>
        public TestType TestType
        {
            get { return testType; }
        }

        /// <summary>
        /// Gets or sets the packet types for test
        /// </summary>
        public bool[] PacketTypes
        {
            get
            {
                // The getter always returns a six-entry array. It creates the array when null and
                // resizes it when it has any other length.
                CreatePacketTypes();
                return packetTypes;
            }
            set
            {
                packetTypes = value;
            }
        }

        /// <summary>
        /// Generates a list of commands used to set all parameters on instrument
        /// </summary>
        /// <param name="header">Header for instrument task</param>
        /// <param name="locked">Whether the test fixture can be used</param>
        /// <returns>collection of commands to be sent</returns>
        public System.Collections.ObjectModel.Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            // Forces the receiver type before the commands are built.
            SetTxorRxType(TypesAndExtensions.TXorRXTestType.Receiver);

            System.Collections.ObjectModel.Collection<string> setupCommands;
            if (!locked)
            {
                // Channel commands are built for TxMode regardless of other settings.
                setupCommands = ChannelSetCommands(TestType.TxMode, header);
                setupCommands.Add(header + NumberOfPackets.ToCommandString());
                setupCommands.Add(header + TransmitPower.ToCommandString());
            }
            else
            {
                setupCommands = new System.Collections.ObjectModel.Collection<string>();
            }
            // *OPC? is added even when locked, so a locked config still returns one command.
            setupCommands.Add("*OPC?");
            return setupCommands;
        }

        /// <summary>
        /// Returns true if BT5 2MLE packets are enabled in configuration, false otherwise
        /// </summary>
        /// <returns>True or False</returns>
        public bool Bt52LePacketsEnabled()
        {
            CreatePacketTypes();
            if (packetTypes == null)
            {
                return false;
            }

            return packetTypes[(int)LEPacketType.LE2Mbps];
        }

        /// <summary>
        /// Returns true if BT5 BLR packets are enabled in configuration, false otherwise
        /// </summary>
        /// <returns>True or False</returns>
        public bool Bt5BlrPacketsEnabled()
        {
            CreatePacketTypes();
            if (packetTypes == null)
            {
                return false;
            }

            // Either coded type, BLR2s or BLR8, counts as BLR.
            return packetTypes[(int)LEPacketType.BLR2] || packetTypes[(int)LEPacketType.BLR8];
        }

        /// <summary>
        /// Returns true if BT5 packets are enabled in configuration, false otherwise
        /// </summary>
        /// <returns>True or False</returns>
        public bool Bt5PacketsEnabled()
        {
            CreatePacketTypes();
            return Bt52LePacketsEnabled() || Bt5BlrPacketsEnabled();
        }

        /// <summary>
        /// Takes as input the LEPacketType and if this one is found and enabled, return true, else false. Throws exception
        /// if not found
        /// </summary>
        /// <param name="packetType">The packet which is going to be looked for</param>
        /// <returns>True or False</returns>
        public bool PacketTypeEnabled(LEPacketType packetType)
        {
            CreatePacketTypes();
            if (packetTypes == null)
            {
                return false;
            }
            // A packet type whose index is outside the array throws IndexOutOfRangeException.
            return packetTypes[(int)packetType];
        }

        /// <summary>
        /// Sets all packet types to off apart from supplied one, which is set unless it is a CTE packet type
        /// </summary>
        /// <param name="packetType">The packet type to set</param>
        public void SetPacketType(LEPacketType packetType)
        {
            CreatePacketTypes();
            if (packetTypes == null)
            {
                return;
            }
            packetTypes[(int)LEPacketType.LE1Mbps] = false;
            packetTypes[(int)LEPacketType.LE2Mbps] = false;
            packetTypes[(int)LEPacketType.BLR2] = false;
            packetTypes[(int)LEPacketType.BLR8] = false;
            packetTypes[(int)LEPacketType.LE1MbpsCTE] = false;
            packetTypes[(int)LEPacketType.LE2MbpsCTE] = false;

            // CTE types are cleared here but never set. SetPacketTypeAdd is the only way to enable
            // them.
            if(packetType != LEPacketType.LE1MbpsCTE && packetType != LEPacketType.LE2MbpsCTE)
            {
                packetTypes[(int)packetType] = true;
            }
        }

        /// <summary>
        /// Sets supplied packet type OFF
        /// </summary>
        /// <param name="packetType"></param>
        public void ClearPacketType(LEPacketType packetType)
        {
            // Unlike the other methods, this does not create or resize the array, and it does
            // nothing when the array is null.
            if (packetTypes == null)
            {
                return;
            }
            packetTypes[(int)packetType] = false;
        }

        /// <summary>
        /// Sets supplied packet types on only. Does not clear any other enabled packet types.
        /// </summary>
        /// <param name="packetType">The packet type to set</param>
        public void SetPacketTypeAdd(LEPacketType packetType)
        {
            CreatePacketTypes();
            if (packetTypes == null)
            {
                return;
            }

            packetTypes[(int)packetType] = true;
        }

        /// <summary>
        /// Creates packetTypes
        /// </summary>
        private void CreatePacketTypes()
        {
            if (packetTypes == null)
            {
                // A new array has only LE1Mbps enabled.
                packetTypes = new bool[(int)LEPacketType.Max];
                packetTypes[(int)LEPacketType.LE1Mbps] = true;
                packetTypes[(int)LEPacketType.LE2Mbps] = false;
                packetTypes[(int)LEPacketType.BLR2] = false;
                packetTypes[(int)LEPacketType.BLR8] = false;
                packetTypes[(int)LEPacketType.LE1MbpsCTE] = false;
                packetTypes[(int)LEPacketType.LE2MbpsCTE] = false;
            }
            else if (packetTypes.Length != (int)LEPacketType.Max)
            {
                // Array.Resize keeps existing entries up to six, so shorter arrays grow with the
                // CTE entries set to false and longer arrays are truncated.
                Array.Resize(ref packetTypes, (int)LEPacketType.Max);
                packetTypes[(int)LEPacketType.LE1MbpsCTE] = false;
                packetTypes[(int)LEPacketType.LE2MbpsCTE] = false;
            }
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
            base.WriteXml(writer);

            writer.WriteElementString("NumberOfPackets", numberOfPackets.ToString());
            writer.WriteElementString("TransmitPower", transmitPower.ToString());
            // Reads through PacketTypes so the array exists and has six entries before it is
            // indexed.
            writer.WriteElementString("PacketTypeBleSelected", PacketTypes[(int)LEPacketType.LE1Mbps].ToString());
            writer.WriteElementString("PacketType2leSelected", PacketTypes[(int)LEPacketType.LE2Mbps].ToString());
            writer.WriteElementString("PacketTypeBlr2Selected", PacketTypes[(int)LEPacketType.BLR2].ToString());
            writer.WriteElementString("PacketTypeBlr8Selected", PacketTypes[(int)LEPacketType.BLR8].ToString());
            writer.WriteElementString("PacketTypeBleCTESelected", PacketTypes[(int)LEPacketType.LE1MbpsCTE].ToString());
            writer.WriteElementString("PacketType2leCTESelected", PacketTypes[(int)LEPacketType.LE2MbpsCTE].ToString());
        }
    }
}
