namespace MT8852BPlugIn.Standards.BasicRate.Sensitivity
{
	/// <summary>
	/// Encapsulate the test configuration for BR Sensitivity test
	/// </summary>
	[System.Serializable]
	public class Config: BaseChannelsConfig, IWriteConfigCmd, System.Xml.Serialization.IXmlSerializable, IInitialisable
    {
        TestType testType;
        NumberOfPackets numberOfPackets = new NumberOfPackets();
        TransmitPower transmitPower = new TransmitPower();
        PacketCountMethodType packetCountMethod;
        
		/// <summary>
		/// Creates a new BRSensitivityConfig with default test parameters
		/// </summary>
        public Config()
		{
			Initialise();
		}

        /// <summary>
        /// Combines the base hash with the packet count, power and count method; testType is not
        /// part of it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^ numberOfPackets.GetHashCode() ^ transmitPower.GetHashCode() ^ packetCountMethod.GetHashCode();
        }

        public void Initialise()
        {
            // Sets the base channel settings up for a receiver test before the local defaults.
            Initialise(TypesAndExtensions.TXorRXTestType.Receiver);
            testType = TestType.Loopback;

            // Defaults are 7408 packets summed across channels, -20 transmit power and counting on
            // transmitted packets.
            numberOfPackets.Value = 7408;
            transmitPower.Value = -20;
            packetCountMethod = PacketCountMethodType.Transmitted;
        }

        /// <summary>
        /// Gets the Number of Packets to be transmitted (summed across channels).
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
        /// ePacketCount method type
        /// </summary>
        public PacketCountMethodType PacketCountMethod
        {
            get { return packetCountMethod; }
            set { packetCountMethod = value; }
        }

        /// <summary>
        /// Gets the Test Type for the BR test.
        /// </summary>
        public TestType TestType
        {
            get { return testType; }
        }
        
		/// <summary>
		/// Gets a collection of strings specifying the commands to be sent to the instrument to set
		/// up the BR Sensitivity configuration.
		/// </summary>
		/// <param name="header">Header indicator string</param>
		/// <param name="locked">True if the instrument is locked</param>
		/// <returns>Collection of instrument configuration commands</returns>
		public System.Collections.ObjectModel.Collection<string> InstrumentSetCommands(string header, bool locked)
		{
            // Forces receiver mode every time, whatever was set before.
            SetTxorRxType(TypesAndExtensions.TXorRXTestType.Receiver);

			System.Collections.ObjectModel.Collection<string> cmds;

            // When locked, no settings are sent and only the completion query is returned.
            if (!locked)
            {
                cmds = ChannelSetCommands(TestType, header);

                cmds.Add(header + NumberOfPackets.ToCommandString());
                cmds.Add(header + PacketCountMethodCmd.ToCommandString(PacketCountMethod));
                cmds.Add(header + TransmitPower.ToCommandString());
            }
            else
            {
                cmds = new System.Collections.ObjectModel.Collection<string>();
            }

            // Appended last in both cases, so the instrument reports completion after all earlier
            // commands.
            cmds.Add("*OPC?");
            
			return cmds;
		}

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new System.NotSupportedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // The base channel elements are written first, then this test's three elements.
            base.WriteXml(writer);

            writer.WriteElementString("NumberOfPackets", numberOfPackets.ToString());
            writer.WriteElementString("TransmitPower", transmitPower.ToString());
            writer.WriteElementString("PacketCountMethod", packetCountMethod.ToString());
        }
    }
}
