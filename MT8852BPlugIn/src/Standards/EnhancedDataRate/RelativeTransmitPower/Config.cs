using System;
using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.RelativeTransmitPower
{
    /// <summary>
    /// Configuration class for the EDR Relative Transmit Power test.
    /// </summary>
    [System.Serializable]
    public class Config : BaseEdrConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        private Hopping hopping;
        private HoppingTestMode hopTestMode;
        private bool eutPowerLevelMax;
        private bool eutPowerLevelMin;
        private TestType testType;
        private bool minSensitivityCheck;
        private NumberOfPackets numberOfPackets = new NumberOfPackets();

        /// <summary>
        /// Constructor for the new Config.
        /// </summary>
        public Config()
        {
            // The constructor calls Initialise, so every new Config starts with transmit defaults,
            // hopping off, 10 packets and both power levels selected.
            Initialise();
        }

        /// <summary>
        /// Gets the hash code for the instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // The hash combines the base hash with every field by XOR. Because XOR lets equal
            // values cancel, two Configs that differ only by swapping the two power flags get the
            // same hash.
            return base.GetHashCode() ^ hopping.GetHashCode() ^ hopTestMode.GetHashCode() ^ numberOfPackets.GetHashCode()
                ^ eutPowerLevelMax.GetHashCode() ^ eutPowerLevelMin.GetHashCode() ^ testType.GetHashCode() ^ minSensitivityCheck.GetHashCode();
        }

        /// <summary>
        /// Initialises the Relative Transmit Power test to default values.
        /// </summary>
        public void Initialise()
        {
            // The base class is set up for a transmitter test before the fields of this class are
            // given their defaults.
            Initialise(MT8852BPlugIn.TypesAndExtensions.TXorRXTestType.Transmitter);
            this.hopping = MT8852BPlugIn.Hopping.Off;
            this.hopTestMode = HoppingTestMode.Defined;
            this.numberOfPackets.Value = 10;
            this.testType = MT8852BPlugIn.TestType.Loopback;
            this.minSensitivityCheck = false;
            eutPowerLevelMax = true;
            eutPowerLevelMin = true;
        }

        /// <summary>
        /// Sets and reads the Hopping state.
        /// </summary>
        public Hopping Hopping
        {
            get
            {
                return hopping;
            }
            set
            {
                hopping = value;
            }
        }

        /// <summary>
        /// Sets and reads the Hop Test Mode state.
        /// </summary>
        public HoppingTestMode HopMode
        {
            get
            {
                return hopTestMode;
            }
            set
            {
                hopTestMode = value;
            }
        }

        /// <summary>
        /// Reads the object containing the Number of packets.
        /// </summary>
        public NumberOfPackets NumberOfPackets
        {
            get
            {
                return numberOfPackets;
            }
        }

        /// <summary>
        /// Sets and reads the type of test being performed.
        /// </summary>
        public new TestType TestType
        {
            get
            {
                return testType;
            }
            set
            {
                testType = value;
            }
        }

        /// <summary>
        /// Sets and reads whether the Minimum Sensitivity Check is enabled.
        /// </summary>
        public bool MinimumSensitivityCheck
        {
            get
            {
                return minSensitivityCheck;
            }
            set
            {
                minSensitivityCheck = value;
            }
        }

        /// <summary>
        /// Sets and reads the EUT power being contirbuted.
        /// </summary>
        public bool EUTPowerLevelMax
        {
            get
            {
                return eutPowerLevelMax;
            }
            set
            {
                eutPowerLevelMax = value;
            }
        }
        /// <summary>
        /// Together with EUTPowerLevelMax, this flag decides which PTXLEV command is sent.
        /// </summary>
        public bool EUTPowerLevelMin
        {
            get
            {
                return eutPowerLevelMin;
            }
            set
            {
                eutPowerLevelMin = value;
            }
        }

        /// <summary>
        /// Returns a string that contains the GPIB or TCP/IP commands to configure the CBT.
        /// </summary>
        /// <param name="header">Header for the command beginning, either TCP/IP or GPIB.</param>
        /// <param name="locked">Used to determine if a lock exists for a particular test.</param>
        /// <returns>String that contains the GPIB command strings.</returns>
        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            Collection<string> cmds;
            // A locked test gets an empty collection, so nothing is sent to the instrument for it.
            if (!locked)
            {
                cmds = InstrumentSetCommands(testType, header);
                cmds.Add(header + HopModeCmd.ToCommandString(HopMode));
                cmds.Add(header + HoppingCmd.ToCommandString(Hopping));
                cmds.Add(header + NumberOfPackets.ToCommandString());
                cmds.Add(header + TestTypeCmd.ToCommandString(TestType));
                // bool.ToString gives "True" or "False", so that is the argument text sent with
                // MINCHECK.
                cmds.Add(header + "MINCHECK," + MinimumSensitivityCheck.ToString());
                // Both flags set sends MINMAX, Max alone sends MAX and Min alone sends MIN. With
                // both flags clear, no PTXLEV command is sent.
                if (EUTPowerLevelMax && EUTPowerLevelMin)
                {
                    cmds.Add(header + "PTXLEV,MINMAX");
                }
                else if (EUTPowerLevelMax)
                {
                    cmds.Add(header + "PTXLEV,MAX");
                }
                else if (eutPowerLevelMin)
                {
                    cmds.Add(header + "PTXLEV,MIN");
                }
                // This goes without the header and always comes last, so the instrument reports
                // completion only after every command before it.
                cmds.Add("*OPC?");
            }
            else
            {
                cmds = new Collection<string>();
            }

            return cmds;
        }

        /// <summary>
        /// Gets the schema for the XML object.
        /// </summary>
        /// <returns>Null</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Serialises the configuration into its XML constituent elements.
        /// </summary>
        /// <param name="writer">The XmlWriter that will contain the serialised data.</param>
        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElementString("Hopping", hopping.ToString());
            writer.WriteElementString("HopTestMode", hopTestMode.ToString());
            writer.WriteElementString("NumberOfPackets", numberOfPackets.ToString());
            writer.WriteElementString("EUTPowerLevelMax", eutPowerLevelMax.ToString());
            writer.WriteElementString("EUTPowerLevelMin", eutPowerLevelMin.ToString());
            writer.WriteElementString("TestType", testType.ToString());
            writer.WriteElementString("MinimumSensitivityCheck", minSensitivityCheck.ToString());
        }
    }
}
