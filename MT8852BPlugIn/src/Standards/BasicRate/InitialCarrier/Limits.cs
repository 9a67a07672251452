namespace MT8852BPlugIn.Standards.BasicRate.InitialCarrier
{
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The limits for Basic Rate Initial Carrier
    /// </summary>
    [Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        /// <summary>
        /// Both offsets are limited to the range -200 to 200 kHz and are shown with format "0". The
        /// second argument is the command keyword sent to the instrument.
        /// </summary>
        private Number<int> maximumPositive = new Number<int>("Max positive offset", "MXPOSLIM", -200, 200, "0", MT8852BPlugIn.Units.Frequency.kHz());
        private Number<int> maximumNegitive = new Number<int>("Max negative offset", "MXNEGLIM", -200, 200, "0", MT8852BPlugIn.Units.Frequency.kHz());

        /// <summary>
        /// Initializes a new instance of the <see cref="Limits"/> class.
        /// </summary>
        public Limits()
        {
            // Defaults are set before the parameters are registered, so the first commands built
            // carry 75 for both offsets.
            this.Initialise();
            // Only parameters registered here are turned into instrument commands.
            base.LoadParamaters(new IToCommandString[] { this.maximumPositive, this.maximumNegitive });
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
        public override int GetHashCode()
        {
            // Combines the two offset parameters, so limits holding equal parameter values hash
            // alike.
            return this.maximumPositive.GetHashCode() ^ this.maximumNegitive.GetHashCode();
        }
        /// <summary>
        /// Initialises this instance.
        /// </summary>
        public void Initialise()
        {
            // Resets both offsets to the 75 kHz default. Any values that were edited are lost.
            this.maximumNegitive.Value = 75;
            this.maximumPositive.Value = 75;
        }

        /// <summary>
        /// Gets the maximum positive offset.
        /// </summary>
        /// <value>The maximum positive offset.</value>
        public Number<int> MaxPositiveOffset
        {
            get { return this.maximumPositive; }
        }

        /// <summary>
        /// Gets the maximum negative offset.
        /// </summary>
        /// <value>The maximum negative offset.</value>
        public Number<int> MaxNegativeOffset
        {
            get { return this.maximumNegitive; }
        }

        #region IXmlSerializable Members

        /// <summary>
        /// This method is reserved and should not be used. 
        /// This method returns null.
        /// </summary>
        /// <returns>Returns <see cref="XmlSchema"/>.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }
        /// <summary>
        /// Reading from XML is not supported.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(XmlWriter writer)
        {
            // Writes only; ReadXml throws, so this XML cannot be read back into a Limits object.
            writer.WriteElementString("MaxPositiveOffset", this.MaxPositiveOffset.ToString());
            writer.WriteElementString("MaxNegativeOffset", this.MaxNegativeOffset.ToString());
        }

        #endregion
    }
}
