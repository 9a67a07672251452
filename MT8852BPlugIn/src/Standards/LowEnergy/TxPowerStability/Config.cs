using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.ObjectModel;


namespace MT8852BPlugIn.Standards.LowEnergy.TxPowerStability
{
    /// <summary>
    /// The config class for the LE Tx Power Stability measurement.
	/// </summary>
    [Serializable]
	public class Config : BaseChannelsConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
	{
        /// <summary>
        /// Created in the field initialiser so it exists before the base constructor and Initialise
        /// run.
        /// </summary>
        private NumberOfPackets numberOfPackets = new NumberOfPackets();
        private bool[] packetTypes;
        private bool[] slotDuration;
        private LENumberofAntennaeConfig leNumberofAntennaeConfig;
        private LEAntennaSwitchingPattern antennaSwitchingPattern;
        private LEAntennaSwitchingPatternList antennaSwitchingPatternList;

        private bool bt52LeSupported;
        private bool bt5CTESupported;

		/// <summary>
        /// Initializes a new instance of the Config class.
		/// </summary>
        public Config()
		{
            Initialise();
		}

        /// <summary>
        /// Returns combined hash code.
        /// </summary>
        /// <returns>Hash code of this object.</returns>
        public override int GetHashCode()
        {
            // The arrays give reference hash codes, so two configs with equal contents usually
            // hash differently.
            return base.GetHashCode() ^ numberOfPackets.GetHashCode() ^ this.PacketTypes.GetHashCode() ^ slotDuration.GetHashCode() ^
                leNumberofAntennaeConfig.GetHashCode() ^ antennaSwitchingPattern.GetHashCode() ^ this.antennaSwitchingPatternList.GetHashCode();
        }

        /// <summary>
        /// Initile the config.
        /// </summary>
        public void Initialise()
        {
            // Resets the base channel settings as a transmitter test before the LE-specific
            // defaults are applied.
            base.Initialise(TypesAndExtensions.TXorRXTestType.Transmitter);
            leNumberofAntennaeConfig = new LENumberofAntennaeConfig();
            leNumberofAntennaeConfig.Initialise();
            this.numberOfPackets.Value = 10;
            // Default EUT transmit frequency; it is later sent through the channel commands.
            this.Medium.EUTTx.Value = 2440;
            // SetPacketType does nothing when the array is null, so the array must exist first.
            CreatePacketTypes();
            this.SetPacketType(LEPacketType.LE1MbpsCTE);
            CreateSlotDuration();
            // Defaults select only the 2 µs slot, matching CreateSlotDuration's new array.
            slotDuration[(int)LESlotDuration.SLOTDURATION_2US] = true;
            slotDuration[(int)LESlotDuration.SLOTDURATION_1US] = false;
            antennaSwitchingPattern = LEAntennaSwitchingPattern.PatternA;
            antennaSwitchingPatternList = new LEAntennaSwitchingPatternList();
            bt52LeSupported = false;
            bt5CTESupported = false;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Bt 52 Le is supported.
        /// </summary>
        /// <value>
        /// <c>true</c> if [BT52 le supported]; otherwise, <c>false</c>.
        /// </value>
        public bool Bt52LeSupported
        {
            get { return this.bt52LeSupported; }
            set { this.bt52LeSupported = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is BT5.1.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is BT5.1; otherwise, <c>false</c>.
        /// </value>
        public bool Bt5CTESupported
        {
            get { return this.bt5CTESupported; }
            set { this.bt5CTESupported = value; }
        }

        /// <summary>
        /// Determines whether [is BT5 CTE packets enabled].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is BT5 CTE packets enabled]; otherwise, <c>false</c>.
        /// </returns>
        public bool Bt5CTEPacketsEnabled()
        {
            if (this.packetTypes == null)
            {
                return false;
            }

            return this.packetTypes[(int)LEPacketType.LE1MbpsCTE] || this.packetTypes[(int)LEPacketType.LE2MbpsCTE];
        }
		#region Properties

        /// <summary>
        /// Gets the number of packets.
        /// </summary>
        public NumberOfPackets NumberOfPackets
        {
            get
            {
                return this.numberOfPackets;
            }
        }

        /// <summary>
        /// Gets or sets the packet types.
        /// </summary>
        public bool[] PacketTypes
        {
            get
            {
                // The getter can allocate or resize the array, so reading it can change state.
                CreatePacketTypes();
                return this.packetTypes;
            }

            set
            {
                this.packetTypes = value;
            }
        }

        /// <summary>
        /// Gets or sets the slot duration.
        /// </summary>
        public bool[] SlotDuration
        {
            get
            {
                CreateSlotDuration();
                return this.slotDuration;
            }

            set
            {
                this.slotDuration = value;
            }
        }

        /// <summary>
        /// Gets the LE Num of Antennae Config File.
        /// </summary>
        /// <remarks>Create a LENumberofAntennaeConfig if null.</remarks>
        public LENumberofAntennaeConfig LENumberofAntennaeConfig
        {
            get
            {
                if (this.leNumberofAntennaeConfig == null)
                {
                    this.leNumberofAntennaeConfig = new LENumberofAntennaeConfig();
                }

                return this.leNumberofAntennaeConfig;
            }
        }

		/// <summary>
        /// Gets or sets the antenna switching pattern.
		/// </summary>
        public LEAntennaSwitchingPattern AntennaSwitchingPattern
		{
            get { return this.antennaSwitchingPattern; }
            set { this.antennaSwitchingPattern = value; }
		}

        /// <summary>Gets or sets the antenna switching pattern list.</summary>
        /// <value>The antenna switching pattern list.</value>
        public LEAntennaSwitchingPatternList AntennaSwitchingPatternList
        {
            get { return this.antennaSwitchingPatternList; }
            set { this.antennaSwitchingPatternList = value; }
        }

		#endregion // Properties

		#region IWriteConfigCmd

		/// <summary>
		/// Serializes the configuration into instrument commands.
		/// </summary>
		/// <param name="header">A GPIB instrument connection pipe.</param>
		/// <param name="locked">A flag set to true when procedure is locked.</param>
		/// <returns>Collection of command strings.</returns>
		public Collection<string> InstrumentSetCommands(string header, bool locked)
		{
			Collection<string> cmds;

			if (!locked)
			{
				// When locked, the channel and packet-count commands are left out and only the CTE
				// commands follow.
				cmds = this.ChannelSetCommands(TestType.TxMode, header);

				cmds.Add(header + this.NumberOfPackets.ToCommandString());

				// Then get operation complete.
				cmds.Add("*OPC?");
			}
			else
			{
				cmds = new Collection<string>();
			}

			if (this.Bt5CTESupported)
			{
                // Makes sure index LE2MbpsCTE exists, because an older array may have only four
                // entries.
                CreatePacketTypes();
				cmds.Add(header + LEPacketTypeCmd.ToCommandString(MT8852BPlugIn.LEPacketType.LE1MbpsCTE, this.packetTypes[(int)MT8852BPlugIn.LEPacketType.LE1MbpsCTE]));
				// The 2 Mbps CTE packet command is sent only when BT 5.2 LE is supported.
				if (bt52LeSupported)
				{
					cmds.Add(header + LEPacketTypeCmd.ToCommandString(MT8852BPlugIn.LEPacketType.LE2MbpsCTE, this.packetTypes[(int)MT8852BPlugIn.LEPacketType.LE2MbpsCTE]));
				}
				cmds.Add(("*OPC?"));
			}

			if (this.Bt5CTESupported)
			{
                CreateSlotDuration();
				cmds.Add(header + LESlotDurationCmd.ToCommandString(LESlotDuration.SLOTDURATION_1US, slotDuration[(int)LESlotDuration.SLOTDURATION_1US]));
                cmds.Add(header + LESlotDurationCmd.ToCommandString(LESlotDuration.SLOTDURATION_2US, slotDuration[(int)LESlotDuration.SLOTDURATION_2US]));
				cmds.Add(("*OPC?"));
			}

			if (this.Bt5CTESupported)
			{
                switch (antennaSwitchingPattern)
                {
                    case LEAntennaSwitchingPattern.PatternA:
                        cmds.Add(header + "ANTSWPAT,A");
                        break;
                    case LEAntennaSwitchingPattern.PatternB:
                        cmds.Add(header + "ANTSWPAT,B");
                        break;
                    case LEAntennaSwitchingPattern.List:
                        cmds.Add(header + "ANTSWPAT,LIST");
                        break;
                    // Any unknown pattern value falls back to pattern A.
                    default:
                        cmds.Add(header + "ANTSWPAT,A");
                        break;
                }
			}

			if (this.Bt5CTESupported)
			{
                this.AntennaSwitchingPatternList.InstrumentSetCommands(cmds, header, locked);
			}

			if (this.Bt5CTESupported)
			{
                // Uses the field directly; Initialise always sets it, but a null field here would
                // throw.
                this.leNumberofAntennaeConfig.InstrumentSetCommands(cmds, header, locked);
			}

			return cmds;
		}
		#endregion // IWriteConfigCmd
 
        /// <summary>
        /// Determines whether [is BT52 le packets enabled].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is BT52 le packets enabled]; otherwise, <c>false</c>.
        /// </returns>
        public bool Bt52LePacketsEnabled()
        {
            if (this.packetTypes == null)
            {
                return false;
            }
            return this.packetTypes[(int)LEPacketType.LE2MbpsCTE];
        }

        /// <summary>
        /// Determines whether [is bt5 packets enabled].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is bt5 packets enabled]; otherwise, <c>false</c>.
        /// </returns>
        public bool Bt5PacketsEnabled()
        {
            return this.Bt52LePacketsEnabled();
        }

        /// <summary>
        /// Packet type enabled.
        /// </summary>
        /// <param name="packetType">Packet type enum.</param>
        /// <returns>True if specified packet type is enabled.</returns>
        public bool PacketTypeEnabled(LEPacketType packetType)
        {
            if (this.packetTypes == null)
            {
                return false;
            }
            return this.packetTypes[(int)packetType];
        }

        /// <summary>
        /// Set the specified packet type to true method.
        /// </summary>
        /// <param name="packetType">Packet type enum.</param>
        public void SetPacketType(LEPacketType packetType)
        {
            if (this.packetTypes == null)
            {
                return;
            }

            // Leaves exactly one type selected; an older shorter array is resized to six entries first.
            CreatePacketTypes();
            this.packetTypes[(int)LEPacketType.LE1Mbps] = false;
            this.packetTypes[(int)LEPacketType.LE2Mbps] = false;
            this.packetTypes[(int)LEPacketType.BLR2] = false;
            this.packetTypes[(int)LEPacketType.BLR8] = false;
            this.packetTypes[(int)LEPacketType.LE1MbpsCTE] = false;
            this.packetTypes[(int)LEPacketType.LE2MbpsCTE] = false;

            this.packetTypes[(int)packetType] = true;
        }

        /// <summary>
        /// Clear the specified packet type to false.
        /// </summary>
        /// <param name="packetType">Packet type enum.</param>
        public void ClearPacketType(LEPacketType packetType)
        {
            if (this.packetTypes == null)
            {
                return;
            }

            this.packetTypes[(int)packetType] = false;
        }

        /// <summary>
        /// Set the specified packet type to true.
        /// </summary>
        /// <param name="packetType">Packet type.</param>
        public void SetPacketTypeAdd(LEPacketType packetType)
        {
            CreatePacketTypes();
            // This check cannot be true after CreatePacketTypes; it only guards the indexing
            // below.
            if (this.packetTypes == null)
            {
                return;
            }

            this.packetTypes[(int)packetType] = true;
        }

        /// <summary>
        /// Create Packet Types.
        /// </summary>
        private void CreatePacketTypes()
        {
            if (this.packetTypes == null)
            {
                this.packetTypes = new bool[(int)LEPacketType.Max];
                this.packetTypes[(int)LEPacketType.LE1Mbps] = false;
                this.packetTypes[(int)LEPacketType.LE2Mbps] = false;
                this.packetTypes[(int)LEPacketType.BLR2] = false;
                this.packetTypes[(int)LEPacketType.BLR8] = false;
                this.packetTypes[(int)LEPacketType.LE1MbpsCTE] = true;
                this.packetTypes[(int)LEPacketType.LE2MbpsCTE] = false;
            }
            else if (this.packetTypes.Length != (int)LEPacketType.Max)
            {
                Array.Resize<bool>(ref this.packetTypes, (int)LEPacketType.Max);
                this.packetTypes[(int)LEPacketType.LE1MbpsCTE] = false;
                this.packetTypes[(int)LEPacketType.LE2MbpsCTE] = false;
            }
        }

        /// <summary>
        /// Create the Slot Duration.
        /// </summary>
        private void CreateSlotDuration()
        {
            // New arrays select 2 µs only; an existing array is never resized.
            if (this.slotDuration == null)
            {
                this.slotDuration = new bool[(int)LESlotDuration.Max];
                this.slotDuration[(int)LESlotDuration.SLOTDURATION_1US] = false;
                this.slotDuration[(int)LESlotDuration.SLOTDURATION_2US] = true;
            }
        }

        #region IXmlSerializable Members
		/// <summary>
		/// Gets the schema of the Xml.
		/// </summary>
		/// <returns>XmlSchema which is a null.</returns>
		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Reads the Xml.
		/// </summary>
		/// <param name="reader">XmlReader.</param>
		public void ReadXml(XmlReader reader)
		{
			// Configs are written to XML for reports only; reading them back is not supported.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Writes the Xml.
		/// </summary>
		/// <param name="writer">XmlWriter.</param>
		public void WriteXml(XmlWriter writer)
		{
			base.WriteXml(writer);
            writer.WriteElementString("NumberOfPackets", this.numberOfPackets.ToString());
            // Indexes 0 to 3 are written in fixed order, and the element names depend on that
            // order.
            writer.WriteElementString("PacketTypeBleSelected", this.PacketTypes[(int)LEPacketType.LE1Mbps].ToString());
            writer.WriteElementString("PacketType2leSelected", this.PacketTypes[(int)LEPacketType.LE2Mbps].ToString());
            writer.WriteElementString("PacketTypeBlr2Selected", this.PacketTypes[(int)LEPacketType.BLR2].ToString());
            writer.WriteElementString("PacketTypeBlr8Selected", this.PacketTypes[(int)LEPacketType.BLR8].ToString());
            writer.WriteElementString("PacketTypeBleCTESelected", this.PacketTypes[(int)LEPacketType.LE1MbpsCTE].ToString());
            writer.WriteElementString("PacketType2leCTESelected", this.PacketTypes[(int)LEPacketType.LE2MbpsCTE].ToString());
            // Reads the field directly, so slotDuration must already exist or this will throw.
            writer.WriteElementString("SlotDuration1USSelected", this.slotDuration[(int)LESlotDuration.SLOTDURATION_1US].ToString());
            writer.WriteElementString("SlotDuration2USSelected", this.slotDuration[(int)LESlotDuration.SLOTDURATION_2US].ToString());
            writer.WriteElementString("NumberOfAntennaeMode", this.leNumberofAntennaeConfig.NumberOfAntennaeMode.ToString());
            writer.WriteElementString("NumberOfAntennae", this.leNumberofAntennaeConfig.NumberOfAntennae.ToString());
            writer.WriteElementString("AntennaSwitchingPattern", this.antennaSwitchingPattern.ToString());
            writer.WriteElementString("LengthOfSwitchingPattern", this.AntennaSwitchingPatternList.LengthOfSwitchingPattern.ToString());
            writer.WriteElementString("AntennaSwitchingPatternList", this.AntennaSwitchingPatternList.AntennaSwitchingPatternList.ToString());
		}
		#endregion // IXmlSerializable Members
	}
}
