/*
 * Holds the settings for an enhanced power control test and turns them into instrument commands
 * and XML. The constructor calls Initialise, so a new instance always starts from the defaults set
 * there. InstrumentSetCommands emits the channel commands for the current test type, then one
 * command per setting, each prefixed with the caller's header, and ends with an operation-complete
 * query. WriteXml writes the base class elements first, then each setting as text.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using MT8852BPlugIn.TypesAndExtensions;

namespace MT8852BPlugIn.Standards.BasicRate.EnhancedPowerControl
{
    [Serializable()]
    public class Config : BaseChannelsConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        TestType testType;
        PacketType packetType;
        Number<int> numberOfCyles = new Number<int>("Number of cycles", "NUMCYC", 1, 1000, "0", Units.Other.None());
        Number<int> packetsPerStep = new Number<int>("Packets per step", "NUMPKTS", 1, 10000, "0", Units.Other.None());
        DataRatePacketType dhxPacketTypes = new DataRatePacketType();
        Number<double> minTestPower = new Number<double>("Minimum test power", "MINPWR", -40, 0, "0.0", Units.Power.dBm());

        public Config()
        {
            Initialise();
        }

        /// <summary>
        /// Combines the base hash with every setting by XOR, so a change to any setting normally
        /// changes the result. NumberOfCycles returns the same object as the numberOfCyles field.
        /// </summary>
        public override int GetHashCode()
        {
            return (base.GetHashCode() ^ NumberOfCycles.GetHashCode() ^ packetsPerStep.GetHashCode() ^ testType.GetHashCode() ^ packetType.GetHashCode() ^ dhxPacketTypes.GetHashCode() ^ minTestPower.GetHashCode());
        }

        #region IInitialisable Members

        /// <summary>
        /// The base class is initialised for a transmitter test before the local fields are set.
        /// Defaults are 1 packet per step, -35 dBm minimum power, 1 cycle, a Loopback test, and DH1
        /// for the single packet type and for both the 2 and 3 Mbps rates.
        /// </summary>
        public void Initialise()
        {
            Initialise(TXorRXTestType.Transmitter);
            packetsPerStep.Value = 1;
            minTestPower.Value = -35;
            numberOfCyles.Value = 1;
            testType = TestType.Loopback;
            packetType = PacketType.DH1;
            dhxPacketTypes[DataRates.MBPS2] = PacketType.DH1;
            dhxPacketTypes[DataRates.MBPS3] = PacketType.DH1;
        }

        #endregion

        public Number<double> MinimumTestPower { get { return minTestPower; } }
        public Number<int> PacketsPerStep { get { return packetsPerStep; } }
        public Number<int> NumberOfCycles { get { return numberOfCyles; } }

        public TestType TestType { get { return testType; } set { testType = value; } }

        public PacketType PacketType { get { return packetType; } set { packetType = value; } }

        public DataRatePacketType DHxPacketTypes { get { return dhxPacketTypes; } }

        #region IWriteConfigCmd Members

        /// <summary>
        /// When locked is true, an empty collection is returned, so no settings are sent. When
        /// unlocked, the list starts with the channel commands for the current test type. Each
        /// setting follows with the header prepended, then the per-rate packet type commands. The
        /// final "*OPC?" is the IEEE 488.2 operation-complete query, which lets the caller wait
        /// until the instrument has applied everything.
        /// </summary>
        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            Collection<string> result;
            if (!locked)
            {
                result = ChannelSetCommands(testType, header);
                result.Add(header + PacketsPerStep.ToCommandString());
                result.Add(header + MinimumTestPower.ToCommandString());
                result.Add(header + NumberOfCycles.ToCommandString());
                result.Add(header + TestTypeCmd.ToCommandString(TestType));
                result.Add(header + PacketTypeCmd.ToCommandString(PacketType));
                DHxPacketTypes.AddCmds(result, header);
                result.Add("*OPC?");
            }
            else
            {
                result = new Collection<string>();
            }

            return result;
        }

        #endregion

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes the base elements first, then each setting as an element whose text comes from
        /// the setting's ToString. The per-rate packet types go last.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            writer.WriteElementString("NumberOfCycles", numberOfCyles.ToString());
            writer.WriteElementString("PacketsPerStep", packetsPerStep.ToString());
            writer.WriteElementString("TestType", testType.ToString());
            writer.WriteElementString("PacketType", packetType.ToString());
            writer.WriteElementString("MinimumTestPower", minTestPower.ToString());
            dhxPacketTypes.WriteXml(writer);
        }

        #endregion
    }
}
