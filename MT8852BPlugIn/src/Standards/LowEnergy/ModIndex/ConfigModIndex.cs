using System;
using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using MT8852BPlugIn.TypesAndExtensions;

namespace MT8852BPlugIn.Standards.LowEnergy.ModIndex
{
    /// <summary>
    /// Quick script settings for the Low Energy Modulation Index on MT8852B.
    /// </summary>
    [Serializable]
    public partial class Config : BaseChannelsConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        #region Private fields

        private bool[] packetTypes;

        private NumberOfPackets numberOfPackets = new NumberOfPackets();

        private bool bt52LeSupported = false;
        private bool bt5BlrSupported = false;

        private ToggleType toggleType;

        #endregion //Private fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Config class.
        /// </summary>
        public Config()
        {
            Initialise();
        }

        #endregion //Constructors

        #region Methods

        /// <summary>
        /// Gets hash code
        /// </summary>
        /// <returns>int result</returns>
        public override int GetHashCode()
        {
            // PacketTypes is read through the property so the array exists before it is hashed;
            // the hash is the array reference, not its contents.
            return base.GetHashCode() ^ numberOfPackets.GetHashCode() ^ toggleType.GetHashCode() ^ PacketTypes.GetHashCode();
        }

		/// <summary>
        /// Initialises the Low Energy Modulation Index settings.
        /// </summary>
        public void Initialise()
        {
            // The base settings are reset to transmitter mode first, so the channel value set
            // below is not overwritten by it.
            Initialise(TXorRXTestType.Transmitter);

            numberOfPackets.Value = 10;

            toggleType = ToggleType.Once;

            // The array must exist before SetPacketType, which clears all six slots and then
            // selects one.
            CreatePacketTypes();
            SetPacketType(LEPacketType.LE1Mbps);

            Medium.EUTTx.Value = 2440;

            bt52LeSupported = false;
            bt5BlrSupported = false;
        }

		/// <summary>
        /// Gets and sets quick scripts Bt52 LE Suppoted
        /// </summary>
        public bool Bt52LeSupported
        {
            get
            {
                return bt52LeSupported;
            }
            set
            {
                bt52LeSupported = value;
            }
        }

		/// <summary>
        /// Gets and sets quick scripts Bt5 Blr Suppoted
        /// </summary>
        public bool Bt5BlrSupported
        {
            get
            {
                return bt5BlrSupported;
            }
            set
            {
                bt5BlrSupported = value;
            }
        }

        /// <summary>
        /// Gets and sets the toggle type of the data packet.
        /// </summary>
        public ToggleType ToggleType
        {
            get
            {
                return toggleType;
            }
            set
            {
                toggleType = value;
            }
        }

        /// <summary>
        /// Gets number of packets.
        /// </summary>
        public NumberOfPackets NumberOfPackets
        {
            get
            {
                return numberOfPackets;
            }
        }

        /// <summary>
        /// Gets and sets packet type.
        /// </summary>
        public bool[] PacketTypes
        {
            get
            {
                // The getter creates or resizes the array on every read, so callers always get six
                // slots even after a setter assigned a shorter or null array.
                CreatePacketTypes();

                return packetTypes;
            }
            set
            {
                packetTypes = value;
            }
        }

        /// <summary>
        /// Gets the commands that configure the instrument for the Low Energy Modulation Index test.
        /// </summary>
        /// <param name="header">Header of the instrument command.</param>
        /// <param name="locked">False to send all settings, true to send only the packet type settings.</param>
        /// <returns>List of commands for the instrument.</returns>
        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            Collection<string> commands;

            // When locked, only the packet type commands are sent, and the result may be an empty
            // collection if neither option is on.
            if (!locked)
            {
                commands = ChannelSetCommands(TestType.TxMode, header);

                commands.Add(header + NumberOfPackets.ToCommandString());
                commands.Add(header + ToggleTypeCmd.ToCommandString(toggleType));

                // The *OPC? query makes the instrument report completion before the packet type
                // commands follow.
                commands.Add("*OPC?");
            }
            else
            {
                commands = new Collection<string>();
            }

			// Has an option got turned on, if not no need to send these settings
            if (bt52LeSupported || bt5BlrSupported)
            {
                // Ensures the array has six slots before indexing 0, 1 and 3.
                CreatePacketTypes();
                commands.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.LE1Mbps, packetTypes[(int)LEPacketType.LE1Mbps]));

                if (bt52LeSupported)
                {
                    commands.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.LE2Mbps, packetTypes[(int)LEPacketType.LE2Mbps]));
                }

                if (bt5BlrSupported)
                {
                    commands.Add(header + LEPacketTypeCmd.ToCommandString(LEPacketType.BLR8, packetTypes[(int)LEPacketType.BLR8]));
                }

                commands.Add("*OPC?");
            }

            return commands;
        }

        /// <summary>
        /// Gets if Bt52 LE Packets
        /// </summary>
        /// <returns>bool result</returns> 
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
        /// Gets if Bt5 Blr Packets Enabled
        /// </summary>
        /// <returns>bool result</returns> 
        public bool Bt5BlrPacketsEnabled()
        {
            CreatePacketTypes();

            if (packetTypes == null)
            {
                return false;
            }

            // Slots 2 and 3 both count as long range packets, so either one enables this.
            return packetTypes[(int)LEPacketType.BLR2] || packetTypes[(int)LEPacketType.BLR8];
        }

        /// <summary>
        /// Gets if Bt5 Packets Enabled
        /// </summary>
        /// <returns>bool result</returns> 
        public bool Bt5PacketsEnabled()
        {
            return Bt52LePacketsEnabled() || Bt5BlrPacketsEnabled();
        }

        /// <summary>
        /// Gets if Packet Type Enabled
        /// </summary>
        /// <returns>bool result</returns> 
        public bool PacketTypeEnabled(LEPacketType packetType)
        {
            CreatePacketTypes();

            if (packetTypes == null)
            {
                return false;
            }

            // The enum value is used directly as the index, so it must stay within 0 to 5.
            return packetTypes[(int)packetType];
        }

        /// <summary>
        /// Sets packet type
        /// </summary>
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

            // The two CTE types clear every slot without selecting any; use SetPacketTypeAdd to
            // turn them on.
            if (packetType != LEPacketType.LE1MbpsCTE && packetType != LEPacketType.LE2MbpsCTE)
            {
                packetTypes[(int)packetType] = true;
            }
        }

        /// <summary>
        /// Clears packet type
        /// </summary>
        public void ClearPacketType(LEPacketType packetType)
        {
            // Unlike the other members this does not create the array, so on a null array nothing
            // happens.
            if (packetTypes == null)
            {
                return;
            }

            packetTypes[(int)packetType] = false;
        }

        /// <summary>
        /// Sets packet type ad
        /// </summary>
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
        /// Creates packet types
        /// </summary>
        private void CreatePacketTypes()
        {
            // A new array selects slot 0 only, matching the LE1Mbps default in Initialise.
            if (packetTypes == null)
            {
                packetTypes = new bool[(int)LEPacketType.Max];
                packetTypes[(int)LEPacketType.LE1Mbps] = true;
                packetTypes[(int)LEPacketType.LE2Mbps] = false;
                packetTypes[(int)LEPacketType.BLR2] = false;
                packetTypes[(int)LEPacketType.BLR8] = false;
                packetTypes[(int)LEPacketType.LE1MbpsCTE] = false;
                packetTypes[(int)LEPacketType.LE2MbpsCTE] = false;
            }
            else
            {
                // Arrays of another length, such as older saved ones with four slots, are resized
                // to six; Array.Resize keeps the existing values and new slots start false.
                if (packetTypes.Length != (int)LEPacketType.Max)
                {
                    Array.Resize<bool>(ref packetTypes, (int)LEPacketType.Max);
                    packetTypes[(int)LEPacketType.LE1MbpsCTE] = false;
                    packetTypes[(int)LEPacketType.LE2MbpsCTE] = false;
                }
            }
        }

        #region IXmlSerializable members

        /// <summary>
        /// Gets schema
        /// </summary>
        /// <returns>XmlSchema</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Writes xml
        /// </summary>
        /// <param name="writer">XmlWriter</param>
        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            writer.WriteElementString("NumberOfPackets", numberOfPackets.ToString());
            writer.WriteElementString("ToggleType", toggleType.ToString());
            // Reading through PacketTypes guarantees six slots, so all six elements are always
            // written.
            writer.WriteElementString("PacketTypeBleSelected", PacketTypes[(int)LEPacketType.LE1Mbps].ToString());
            writer.WriteElementString("PacketType2leSelected", PacketTypes[(int)LEPacketType.LE2Mbps].ToString());
            writer.WriteElementString("PacketTypeBlr2Selected", PacketTypes[(int)LEPacketType.BLR2].ToString());
            writer.WriteElementString("PacketTypeBlr8Selected", PacketTypes[(int)LEPacketType.BLR8].ToString());
            writer.WriteElementString("PacketTypeBleCTESelected", PacketTypes[(int)LEPacketType.LE1MbpsCTE].ToString());
            writer.WriteElementString("PacketType2leCTESelected", PacketTypes[(int)LEPacketType.LE2MbpsCTE].ToString());
        }

        #endregion //IXmlSerializable members

        #endregion //Methods
    }
}
