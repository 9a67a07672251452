using System;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.LowEnergy.Sensitivity
{
    /// <summary>
    /// Low energy sensitivity pass criteria.
    /// </summary>
    [Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        /// <summary>Frame Error Rate measurement.</summary>
        private Number<double> frameErrorRate = new Number<double>("Frame Error Rate", "FERLIM", 0.1, 100, "0.0", Units.Other.Percent());

        /// <summary>Initialises a new instance of the <see cref="Limits" /> class.</summary>
        public Limits()
        {
            // Defaults are set before the parameter is registered, so the registered object
            // already carries the default value.
            Initialise();

            LoadParamaters(this.frameErrorRate);
        }

        /// <summary>Gets a hash code for this object.</summary>
        /// <returns> This objects hash code.</returns>
        public override int GetHashCode()
        {
            return this.frameErrorRate.GetHashCode();
        }

        /// <summary>Initialises default settings.</summary>
        public void Initialise()
        {
            // Frame error rate limit in percent.
            this.frameErrorRate.Value = 30.8;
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

        /// <summary>Reading from XML is not supported.</summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>Writes a sensitivity limits object.</summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("FER", this.FrameErrorRate.ToString());
        }
    }
}
