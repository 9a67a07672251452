namespace MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding
{
    using System.Collections.ObjectModel;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using MT8852BPlugIn.Standards;
    using MT8852BPlugIn.TypesAndExtensions;

    /* Configuration of the EDR DPSK	Tests
     * Generic items for DH1/3/5
     * Tx Tests
     */

    /// <summary>
    /// A configuration class for the EDR DPSK tests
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
            // Field initializers run before this body, so numberOfPackets already exists when
            // Initialise sets its value.
            this.Initialise();
        }

        /// <summary>
        /// Gets a hash code of this Config
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Combines the base hash with hopping and the packet count object.
            return base.GetHashCode() ^ this.hopping.GetHashCode() ^ this.numberOfPackets.GetHashCode();
        }

        /// <summary>Initialise this Config.</summary>
        public void Initialise()
        {
            // The base state is reset as a transmitter test first, and the DPSK values below
            // overwrite it.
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
            // A locked test gets an empty collection, not null, so callers can iterate without a
            // check.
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
                // *OPC? is the IEEE 488.2 query that answers once the earlier commands complete.
                // It is sent last and without the header.
                commands.Add("*OPC?");
            }

            return commands;
        }

        /// <summary>
        /// This method is reserved and should not be used. When implementing the IXmlSerializable interface, you should return null (Nothing in Visual Basic) from this method, and instead, if specifying a custom schema is required, apply the <see cref="T:System.Xml.Serialization.XmlSchemaProviderAttribute"/> to the class.
        /// </summary>
        /// <returns>Returns System.Xml.Schema.XmlSchema.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader"/> stream from which the object is deserialized. </param>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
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
            // The class lists IXmlSerializable again, so interface calls reach this method. A call
            // through a BaseEdrConfig reference runs only the base method and leaves out the two
            // elements below.
            base.WriteXml(writer);
            writer.WriteElementString("NumberOfPackets", this.numberOfPackets.ToString());
            writer.WriteElementString("Hopping", this.hopping.ToString());
        }
    }
}
