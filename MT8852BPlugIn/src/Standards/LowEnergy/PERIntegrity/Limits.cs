/*
 * Holds the low and high packet-error-rate limits, as percentages, for a Low Energy integrity
 * test. The constructor sets their defaults and passes both to the inherited LoadParamaters, and
 * WriteXml writes them as two elements, while reading XML throws.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Standards.LowEnergy.PERIntegrity
{
    [Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        /// <summary>
        /// Both limits share the display name and the other arguments and differ only in their
        /// command string.
        /// </summary>
        private Number<double> lowPERLimit = new Number<double>("Frame Error Rate", "LOWPERLIM", 10, 100, "0.0", Other.Percent());
		private Number<double> highPERLimit = new Number<double>("Frame Error Rate", "HIGHPERLIM", 10, 100, "0.0", Other.Percent());

        public Limits()
        {
            // The defaults are set before the parameters are passed on.
            this.Initialise();
            this.LoadParamaters(new IToCommandString[] 
            { 
                this.lowPERLimit, 
                this.highPERLimit 
            });
        }

        /// <summary>
        /// Combines the two hashes with XOR, so equal hashes would give 0.
        /// </summary>
        public override int GetHashCode()
        {
            return this.lowPERLimit.GetHashCode()
                ^ this.highPERLimit.GetHashCode();
        }

        #region IInitialisable Members

        public void Initialise()
        {
            // The defaults are 50 for the low limit and 65.4 for the high limit.
            this.lowPERLimit.Value = 50;
            this.highPERLimit.Value = 65.4;
        }

        #endregion

        #region Parameter Accessors

        public Number<double> LowPERLimit
        {
            get { return this.lowPERLimit; }
        }
        
        public Number<double> HighPERLimit
        {
            get { return this.highPERLimit; }
        }

        #endregion

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // This class is written to XML only; reading it back throws.
            throw new NotSupportedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            // The low limit is written before the high limit.
            writer.WriteElementString("LowPERLimit", this.LowPERLimit.ToString());
            writer.WriteElementString("HighPERLimit", this.HighPERLimit.ToString());
        }

        #endregion
    }
}
