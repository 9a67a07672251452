/*
 * Guard-time test settings on top of BaseEdrConfig: a test type and a packet count. Initialise,
 * which the constructor runs, resets to a transmitter test, 100 packets and loopback.
 * InstrumentSetCommands builds the base commands for the test type, then adds the packet count and
 * test type under the header, then *OPC?, and it returns an empty collection when locked.
 */
namespace MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime
{
    using System;
    using System.Collections.ObjectModel;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using MT8852BPlugIn.TypesAndExtensions;

    [Serializable]
    public class Config : BaseEdrConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        private TestType testType;
        private NumberOfPackets numberOfPackets = new NumberOfPackets(1, 500, "0");

        public Config()
        {
            this.Initialise();
        }

        /// <summary>
        /// XORs the base hash with the packet count and test type hashes, so both local settings
        /// feed into the result.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^ this.numberOfPackets.GetHashCode() ^ this.testType.GetHashCode();
        }

        public void Initialise()
        {
            // Resets the inherited settings for a transmitter test before the local fields are
            // set.
            this.Initialise(TXorRXTestType.Transmitter);
            this.numberOfPackets.Value = 100;
            this.testType = TestType.Loopback;
        }

        public NumberOfPackets NumberOfPackets
        {
            get
            {
                return this.numberOfPackets;
            }
        }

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

        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            Collection<string> cmds;

            // When locked, an empty collection is returned and none of this test's settings are
            // built.
            if (!locked)
            {
                cmds = this.InstrumentSetCommands(this.testType, header);
            
                cmds.Add(header + this.NumberOfPackets.ToCommandString());
                cmds.Add(header + TestTypeCmd.ToCommandString(this.TestType));

                // *OPC? is the IEEE 488.2 operation-complete query, placed last so it follows
                // every setting command.
                cmds.Add("*OPC?");
            }
            else
            {
                cmds = new Collection<string>();
            }

            return cmds;
        }

        /// <summary>
        /// Returning null is allowed by IXmlSerializable.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void WriteXml(XmlWriter writer)
        {
            // The base elements are written first, then NumberOfPackets and TestType as text
            // elements.
            base.WriteXml(writer);
            writer.WriteElementString("NumberOfPackets", this.numberOfPackets.ToString());
            writer.WriteElementString("TestType", this.testType.ToString());
        }
    }
}
