namespace MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod
{
    using System.Collections.ObjectModel;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using MT8852BPlugIn.TypesAndExtensions;

    /* Configuration of the EDR Carrier Frequency Stability and Modulation Accuracy Tests
     * Generic items for DH1/3/5
     * Tx Tests
     */

    /// <summary>
    /// A configuration class for the EDR carrier frequency stability and modulation accuracy test
    /// </summary>
    [System.Serializable]
    public class Config : BaseEdrConfig, IWriteConfigCmd, IXmlSerializable, IInitialisable
    {
        /// <summary>Hopping</summary>
        private Hopping hopping;

        /// <summary> Number of packets  </summary>
        private NumberOfPackets numberOfPackets = new NumberOfPackets();

        /// <summary>Initializes a new instance of the Config class. </summary>
        public Config()
        {
            this.Initialise();
        }

        /// <summary>
        /// Gets a hash code of this Config
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^ this.hopping.GetHashCode() ^ this.numberOfPackets.GetHashCode();
        }

        /// <summary>Initialise this Config.</summary>
        public void Initialise()
        {
            // The base state is reset as a transmitter test first, and the values below overwrite
            // it.
            this.Initialise(TXorRXTestType.Transmitter);
            this.Hopping = Hopping.Off;
            this.NumberOfPackets.Value = 100;
            // Both the 2 Mbps and 3 Mbps rates default to DH1.
            this.PacketTypes[DataRates.MBPS2] = PacketType.DH1;
            this.PacketTypes[DataRates.MBPS3] = PacketType.DH1;
        }

        /// <summary>Gets or sets the hopping.</summary>
        public Hopping Hopping
        {
            get
            {
                return this.hopping;
            }

            set
            {
                this.hopping = value;
            }
        }

        /// <summary>Gets the number of the test's packets.  </summary>
        public NumberOfPackets NumberOfPackets
        {
            get
            {
                return this.numberOfPackets;
            }
        }

        /// <summary>
        /// Returns an array of strings of commands used to set the instrument 
        /// to the state described by this config
        /// </summary>
        /// <param name="header">The header string to attach to the beginning of all commands</param>
        /// <param name="locked">Flag whether the test is locked (if locked then we don't do any communication)</param>
        /// <returns>Array of strings</returns>
        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            Collection<string> commands;
            // A locked test gets an empty collection, so nothing is sent for it.
            if (locked)
            {
                commands = new Collection<string>();
            }
            else
            {
                // The base TX mode commands go first, then hopping and packet count, each with the
                // header.
                commands = this.InstrumentSetCommands(TestType.TxMode, header);
                commands.Add(header + HoppingCmd.ToCommandString(this.Hopping));
                commands.Add(header + this.NumberOfPackets.ToCommandString());
                // Sent last and without the header, so the caller can wait for completion.
                commands.Add("*OPC?");
            }

            return commands;
        }

        /// <summary>
        /// This method is reserved and should not be used. 
        /// This method returns null.
        /// </summary>
        /// <returns>Returns System.Xml.Schema.XmlSchema.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reading from XML is not supported.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader"/> stream from which the object is deserialized. </param>
        public void ReadXml(XmlReader reader)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter"/> stream to which the object is serialized. </param>
        public new void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteElementString("NumberOfPackets", this.numberOfPackets.ToString());
            writer.WriteElementString("Hopping", this.hopping.ToString());
        }
    }
}
