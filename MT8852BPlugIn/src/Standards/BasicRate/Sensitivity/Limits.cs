using System;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.BasicRate.Sensitivity
{
    /// <summary>
    /// Single/Multi Slot pass criteria.
    /// </summary>
    [Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        /// <summary>Bit Error Rate measurement.</summary>
        private Number<double> bitErrorRate = new Number<double>("Bit Error Rate", "BERLIM", 0.001, 10, "0.000", Units.Other.Percent());

        /// <summary>Frame Error Rate measurement.</summary>
        private Number<double> frameErrorRate = new Number<double>("Frame Error Rate", "FERLIM", 0.001, 100, "0.000", Units.Other.Percent());

        /// <summary>Initialises a new instance of the <see cref="Limits" /> class.</summary>
        public Limits()
        {
            // Defaults are set before the parameters are registered, so the registered objects
            // already carry the default values.
            Initialise();

            // Registers both limits so the base class can build their commands from the names
            // shown, BERLIM and FERLIM.
            LoadParamaters(this.bitErrorRate, this.frameErrorRate);
        }

        /// <summary>Gets a hash code for this object.</summary>
        /// <returns> This objects hash code.</returns>
        public override int GetHashCode()
        {
            // XOR of the two limits, so swapping equal values between them gives the same hash.
            return this.bitErrorRate.GetHashCode() ^ this.frameErrorRate.GetHashCode();
        }

        /// <summary>Initialises default settings.</summary>
        public void Initialise()
        {
            // Bit error rate limit in percent, within the 0.001 to 10 range set on the field.
            this.bitErrorRate.Value = 0.1; 
            // Frame error rate limit starts at the top of its 0.001 to 100 range.
            this.frameErrorRate.Value = 100;
        }

        /// <summary>Gets the Bit Error Rate setting.</summary>
        public Number<double> BitErrorRate
        {
            get
            {
                return this.bitErrorRate;
            }
        }

        /// <summary>Gets the Frame Error Rate setting.</summary>
        public Number<double> FrameErrorRate
        {
            get
            {
                return this.frameErrorRate;
            }
        }

        /// <summary>Returns the schema.</summary>
        /// <returns>The schema.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>Reads a sensitivity limits object.</summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>Writes a sensitivity limits object.</summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(XmlWriter writer)
        {
            // Element names BER and FER are what the report reads, so renaming them changes the
            // report output.
            writer.WriteElementString("BER", this.BitErrorRate.ToString());
            writer.WriteElementString("FER", this.FrameErrorRate.ToString());
        }
    }
}
