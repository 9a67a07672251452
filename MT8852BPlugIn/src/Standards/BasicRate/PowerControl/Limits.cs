namespace MT8852BPlugIn.Standards.BasicRate.PowerControl
{
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using MT8852BPlugIn.TypesAndExtensions;

    /* Data Container for Power Control Tests
     * Minimum and Maximum for power steps
     */

    /// <summary>
    /// Limits class for the power control tests
    /// </summary>
    [System.Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        /// <summary> max power steps </summary>
        private Number<double> maxPowerStep = new Number<double>("Maximum power step", "MXSTEPLIM", 1, 10, "0.0", MT8852BPlugIn.Units.Power.dB());

        /// <summary> min power steps </summary>
        private Number<double> minPowerStep = new Number<double>("Minimum power step", "MNSTEPLIM", 1, 10, "0.0", MT8852BPlugIn.Units.Power.dB());

        /// <summary>Initializes a new instance of the Limits class. </summary>
        public Limits()
        {
            // Defaults of 8 and 2 dB fall inside the 1 to 10 dB range that both limits allow.
            this.Initialise();

            // Both step limits are passed to the base as command parameters, maximum first.
            this.LoadParamaters(new IToCommandString[] 
            {
               this.maxPowerStep, this.minPowerStep,  
            });
        }

        /// <summary>
        /// Gets a hash code of this PowerControl Limits 
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            return this.maxPowerStep.GetHashCode() ^ this.minPowerStep.GetHashCode();
        }

        /// <summary>Initialise these Limits</summary>
        public void Initialise()
        {
            // Nothing here requires the minimum step to stay below the maximum. Each limit is only
            // range-checked on its own.
            this.maxPowerStep.Value = 8;
            this.minPowerStep.Value = 2;
        }

        /// <summary>
        /// Gets the min power steps limit
        /// A.K.A. Power Step 1
        /// </summary>
        public Number<double> MinimumPowerStep
        {
            get
            {
                return this.minPowerStep;
            }
        }

        /// <summary>
        /// Gets the max power steps
        /// A.K.A. Power Step 2
        /// </summary>
        public Number<double> MaximumPowerStep
        {
            get
            {
                return this.maxPowerStep;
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
            // The maximum is written before the minimum, which is the reverse of the property
            // order above.
            writer.WriteElementString("MaxStep", this.MaximumPowerStep.ToString());
            writer.WriteElementString("MinStep", this.MinimumPowerStep.ToString());
        }
    }
}
