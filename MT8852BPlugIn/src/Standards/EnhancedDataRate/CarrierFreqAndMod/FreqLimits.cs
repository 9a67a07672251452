namespace MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod
{
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using MT8852BPlugIn.Standards;
    using MT8852BPlugIn.TypesAndExtensions;

    /* Data Container for EDR frequency error limits
	 */
    /// <summary>
    /// Frequency error limits class for the EDR carrier frequency and modulation tests
    /// </summary>
    [System.Serializable]
    public class FreqLimits : IXmlSerializable, IInitialisable
    {
        /// <summary>Initial frequency error limit in kHz  </summary>
        private Number<int> initFreqErrorLimit;

        /// <summary>Frequency error limit in kHz  </summary>
        private Number<int> freqErrorLimit;

        /// <summary>Block frequency error limit in kHz  </summary>
        private Number<int> blockFreqErrorLimit;

        /// <summary>Multiplier to make lower limit stuff easier</summary>
        private int multiplier = 1;

        /// <summary>Initializes a new instance of the FreqLimits class.</summary>
        public FreqLimits()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FreqLimits class.
        /// </summary>
        /// <param name="gpibExtension">gpib extension</param>
        public FreqLimits(string gpibExtension)
        {
            // Only the "L" extension flips the sign. Any other value, including null, keeps +1.
            if (gpibExtension == "L")
            {
                this.multiplier = -1;
            }

            // Command names are the base mnemonic plus the extension, for example "INITFRQL" with
            // "L". The range of -100 to 100 kHz admits either sign.
            this.initFreqErrorLimit = new Number<int>("Initial frequency error", "INITFRQL" + gpibExtension, -100, 100, "0", MT8852BPlugIn.Units.Frequency.kHz());
            this.freqErrorLimit = new Number<int>("Frequency error", "FREQERL" + gpibExtension, -100, 100, "0", MT8852BPlugIn.Units.Frequency.kHz());
            this.blockFreqErrorLimit = new Number<int>("Block frequency error", "BLKFRQL" + gpibExtension, -100, 100, "0", MT8852BPlugIn.Units.Frequency.kHz());
        }

        /// <summary>
        /// Gets a hash code of this FreqLimits
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            return this.initFreqErrorLimit.GetHashCode() ^ this.freqErrorLimit.GetHashCode() ^ this.blockFreqErrorLimit.GetHashCode();
        }

        /// <summary>Initialise this Limits</summary>
        public void Initialise()
        {
            // The three limits exist only after the constructor that takes an extension. Defaults
            // are 75, 10 and 75 kHz, or -75, -10 and -75 for "L". They are not applied until
            // Initialise is called.
            this.initFreqErrorLimit.Value = 75 * this.multiplier;
            this.freqErrorLimit.Value = 10 * this.multiplier;
            this.blockFreqErrorLimit.Value = 75 * this.multiplier;
        }

        /// <summary>Gets the initial frequency error limit (kHz).  </summary>
        public Number<int> InitFreqErrorLimit
        {
            get
            {
                return this.initFreqErrorLimit;
            }
        }

        /// <summary>Gets the frequency error limit (kHz).  </summary>
        public Number<int> FreqErrorLimit
        {
            get
            {
                return this.freqErrorLimit;
            }
        }

        /// <summary>Gets the block frequency error limit (kHz).  </summary>
        public Number<int> BlockFreqErrorLimit
        {
            get
            {
                return this.blockFreqErrorLimit;
            }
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
        public void WriteXml(XmlWriter writer)
        {
            // Element names differ from the property names. Anything reading this XML depends on
            // these names and on this order.
            writer.WriteElementString("InitialFrequency", this.initFreqErrorLimit.ToString());
            writer.WriteElementString("Frequency", this.freqErrorLimit.ToString());
            writer.WriteElementString("BlockFrequency", this.blockFreqErrorLimit.ToString());
        }
    }
}
