/*
 * Holds the EDR receiver sensitivity settings: hopping, packet count method, transmit power and a
 * loopback test type. It turns them into instrument commands, a hash code and XML. The constructor
 * calls Initialise, which sets receiver mode, loopback, hopping off, the transmitted-packet count
 * method and -70 transmit power.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using MT8852BPlugIn.TypesAndExtensions;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity
{
    [Serializable]
    public class Config: BaseEdrConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        Hopping hopping;
        PacketCountMethodType packetCountMethod;
        /// <summary>
        /// Created once; Initialise changes only its Value.
        /// </summary>
        TransmitPower transmitPower = new TransmitPower();
        /// <summary>
        /// There is no setter, and Initialise sets it to Loopback.
        /// </summary>
        TestType testType;

        public Config()
        {
            Initialise();
        }

        /// <summary>
        /// testType is not part of the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                hopping.GetHashCode() ^
                 packetCountMethod.GetHashCode() ^
                 transmitPower.GetHashCode();
        }

        public void Initialise()
        {
            // Calls the base overload with the receiver test type, which differs from the
            // parameterless Initialise declared here.
            Initialise(TXorRXTestType.Receiver);

            testType = TestType.Loopback;
            hopping = Hopping.Off;
            packetCountMethod = PacketCountMethodType.Transmitted;
            transmitPower.Value = -70;
        }

        public PacketCountMethodType PacketCountMethod
        {
            get { return packetCountMethod; }
            set { packetCountMethod = value; }
        }

        public TransmitPower TransmitPower
        {
            get { return transmitPower; }
        }

        public Hopping Hopping
        {
            get { return hopping; }
            set { hopping = value; }
        }

        public TestType TestType
        {
            get { return testType; }
        }

        /// <summary>
        /// The receiver type is set even when locked. When locked, the list holds only "*OPC?".
        /// When unlocked, it holds the Loopback channel and packet commands, then hopping, packet
        /// count and power, each with the header, and ends with "*OPC?".
        /// </summary>
        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            SetTxorRxType(TXorRXTestType.Receiver);

            Collection<string> cmds;
            if (!locked)
            {
                cmds = InstrumentSetCommands(TestType.Loopback, header);
                
                cmds.Add(header + HoppingCmd.ToCommandString(Hopping));
                cmds.Add(header + PacketCountMethodCmd.ToCommandString(PacketCountMethod));
                cmds.Add(header + TransmitPower.ToCommandString());
            }
            else
                cmds = new Collection<string>();

            cmds.Add("*OPC?");
            return cmds;
        }

        #region Serialization

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null; 
        }

        /// <summary>
        /// testType is not written.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElementString("Hopping", hopping.ToString());
            writer.WriteElementString("PacketCountMethod", packetCountMethod.ToString());
            writer.WriteElementString("TransmitPower", transmitPower.ToString());
        }
        #endregion
    }
}
