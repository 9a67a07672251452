/*
 * Holds two error-count limits, threshold and total, as Number<int> objects with defaults of 7 and
 * 1. Construction applies those defaults through Initialise and then registers both objects with
 * LoadParamaters for command generation. The XML support writes only: it emits Threshold and Total
 * elements, and ReadXml refuses.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using MT8852BPlugIn.TypesAndExtensions;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.Dirty
{
    [Serializable]
    public partial class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        #region Private fields

        /// <summary>
        /// Tagged THERR and given 1, 999 and format "0". Its unit object differs from the one used
        /// for the total limit below.
        /// </summary>
        private Number<int> thresholdErrorLimit = new Number<int>("Threshold error limit", "THERR", 1, 999, "0", Other.Eminus5());
        private Number<int> totalTestErrorLimit = new Number<int>("Total test error limit", "TTERR", 1, 999, "0", Other.Eminus4());

        #endregion //Private fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Limits class.
        /// </summary>
        public Limits()
        {
            Initialise();
            // The array order, threshold then total, is the order in which the parameters are
            // handed over. Both are the same objects the getters expose.
            LoadParamaters(new IToCommandString[] { thresholdErrorLimit, totalTestErrorLimit });
        }

        #endregion //Constructors

        #region Methods

        /// <summary>
        /// Gets hash code
        /// </summary>
        /// <returns>int result</returns>
        public override int GetHashCode()
        {
            return thresholdErrorLimit.GetHashCode() ^ totalTestErrorLimit.GetHashCode();
        }

        /// <summary>
        /// Can be called again after construction to reset both limits. It changes Value on the
        /// registered objects in place.
        /// </summary>
        public void Initialise()
        {
            ThresholdErrorLimit.Value = 7;
            TotalTestErrorLimit.Value = 1;
        }

        /// <summary>
        /// Gets and sets Threshold Error Limit.
        /// </summary>
        public Number<int> ThresholdErrorLimit
        {
            // No setter: the Number object is fixed for the life of the instance, and only its
            // Value changes.
            get
            {
                return thresholdErrorLimit;
            }
        }

        /// <summary>
        /// Gets and sets Total Tests Error Limit.
        /// </summary>
        public Number<int> TotalTestErrorLimit
        {
            get
            {
                return totalTestErrorLimit;
            }
        }

        #region IXmlSerializable members

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Deserialization is not supported, so any attempt to read this type from XML raises
        /// NotSupportedException.
        /// </summary>
        public void ReadXml(XmlReader reader) { throw new NotSupportedException(); }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("Threshold", thresholdErrorLimit.ToString());
            // Writes each limit's ToString text under the names Threshold and Total. Readers of
            // this XML must use these element names, not the property names.
            writer.WriteElementString("Total", totalTestErrorLimit.ToString());
        }

        #endregion //IXmlSerializable members

        #endregion //Methods
    }
}
