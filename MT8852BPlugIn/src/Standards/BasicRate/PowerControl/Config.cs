using System;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.BasicRate.PowerControl
{
    /// <summary>Configuration for a Basic rate Power Control Test.</summary>
    [Serializable]
    public class Config : BaseChannelsConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        /// <summary>The test type for the xBT command.</summary>
        private TestType testType;

        /// <summary>A packet type for the xBT command.</summary>
        private PacketType packetType;

        /// <summary>Number of cycles.</summary>
        private Number<int> numberOfCyles = new Number<int>("Number of cycles", "NUMCYC", 1, 1000, "0", Units.Other.None());

        /// <summary>Packets per measurement step.</summary>
        private Number<int> packetsPerStep = new Number<int>("Packets per step", "NUMPKTS", 1, 10000, "0", Units.Other.None());

        /// <summary>Time to delay between PNxx command and power measurement.</summary>
        private Number<double> measDelay = new Number<double>("Measurement delay", "PWRDELAY", 0.1, 100, "0.0", Units.Time.Seconds());

        /// <summary>Minimum start value for power measurement, test start at +10dBm.</summary>
        private Number<double> minTestPower = new Number<double>("Minimum test power", "MINPWR", -40, 0, "0.0", Units.Power.dBm());

        /// <summary>
        /// Initialises a new instance of the <see cref="Config" /> class.
        /// </summary>
        public Config()
        {
            Initialise();
        }

        /// <summary>Gets a hash code for this object.</summary>
        /// <returns>
        /// This objects hash code.
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^ numberOfCyles.GetHashCode() ^ packetsPerStep.GetHashCode() ^
                    this.testType.GetHashCode() ^ this.packetType.GetHashCode() ^
                    this.measDelay.GetHashCode() ^ this.minTestPower.GetHashCode();
        }

        /// <summary>Initialisations to default values.</summary>
        public void Initialise()
        {
           // Sets the base channel settings for a transmitter test before the power control
           // settings are applied.
           Initialise(TypesAndExtensions.TXorRXTestType.Transmitter);
           // Every value here must stay within the range given when its field was created, for
           // example 1 to 10000 packets per step.
           packetsPerStep.Value = 1;
           // The minimum test power must lie between -40 and 0 dBm.
           minTestPower.Value = -35.0;
           this.measDelay.Value = 0.1;
           this.numberOfCyles.Value = 1;
           this.testType = TestType.Loopback;
           this.packetType = PacketType.DH1;
        }

        /// <summary>Gets the measurement delay.</summary>
        public Number<double> MeasurementDelay
        {
            get
            {
                return measDelay;
            }
        }

        /// <summary>Gets the minimum test power.</summary>
        public Number<double> MinimumTestPower
        {
            get
            {
                return minTestPower;
            }
        }

        /// <summary>Gets the number of packets.</summary>
        public Number<int> PacketsPerStep
        {
            get
            {
                return packetsPerStep;
            }
        }

        /// <summary>Gets the number of cycles.</summary>
        public Number<int> NumberOfCycles
        {
            get
            {
                return numberOfCyles;
            }
        }

        /// <summary>Gets or sets the test type.</summary>
        public TestType TestType
        {
            get
            {
                return this.testType;
            }
            set
            {
                this.testType = value;
            }
        }

        /// <summary>Gets or sets the packet type.</summary>
        public PacketType PacketType
        {
            get
            {
                return this.packetType;
            }
            set
            {
                this.packetType = value;
            }
        }

        /// <summary>Generates the SCPI commands for all of the settings.</summary>
        /// <param name="header">The command header for the command.</param>
        /// <param name="locked">if set to <c>true</c> [locked].</param>
        /// <returns>Collection of SCPI commands to send.</returns>
        public System.Collections.ObjectModel.Collection<string> InstrumentSetCommands(string header, bool locked) 
        {
            System.Collections.ObjectModel.Collection<string> commands;

            if (!locked)
            {
                // The channel commands come first and the power control commands are appended
                // after them to the same collection.
                commands = ChannelSetCommands(testType, header);
                commands.Add(header + PacketsPerStep.ToCommandString());
                commands.Add(header + MinimumTestPower.ToCommandString());
                commands.Add(header + MeasurementDelay.ToCommandString());
                commands.Add(header + NumberOfCycles.ToCommandString());
                // The packet type and test type use their own command helpers rather than a Number
                // parameter.
                commands.Add(header + PacketTypeCmd.ToCommandString(this.PacketType));
                commands.Add(header + TestTypeCmd.ToCommandString(this.TestType));
                // The query makes the instrument answer only once all the preceding settings have
                // been applied.
                commands.Add("*OPC?"); // wait for completion
            }
            else
            {
                // When locked, no commands are sent and an empty collection is returned rather
                // than null.
                commands = new System.Collections.ObjectModel.Collection<string>();
            }

            return commands;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>Read to a PowerControlConfig object.</summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>Writes out a PowerControlConfig object.</summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(XmlWriter writer)
        {
            // The base channel elements are written first, so they come before the power control
            // elements in the output.
            base.WriteXml(writer);

            writer.WriteElementString("NumberOfCycles", this.numberOfCyles.ToString());
            writer.WriteElementString("PacketsPerStep", this.packetsPerStep.ToString());
            writer.WriteElementString("TestType", this.TestType.ToString());
            writer.WriteElementString("PacketType", this.PacketType.ToString());
            writer.WriteElementString("MeasurementDelay", this.measDelay.ToString());
            writer.WriteElementString("MinimumTestPower", this.minTestPower.ToString());
        }
    }
}
