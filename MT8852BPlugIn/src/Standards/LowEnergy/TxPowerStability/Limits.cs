/*
 * Holds two transmit power stability ratio limits, reference power and slot power, each a
 * Number<double> with its command keyword (REFPWRLIM, SLOTPWRLIM). Both default to 0.25. The
 * constructor registers them with the base class, and WriteXml writes them out as two plain XML
 * elements.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace MT8852BPlugIn.Standards.LowEnergy.TxPowerStability
{
    [Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        Number<double> ReferencePowerLimit = new Number<double>("Reference Power Limit", "REFPWRLIM", 0.01, 1.00, "0.00", MT8852BPlugIn.Units.Other.None());
        Number<double> SlotPowerLimit = new Number<double>("Slot Power Limit", "SLOTPWRLIM", 0.01, 1.00, "0.00", MT8852BPlugIn.Units.Other.None());

        /// <summary>
        /// Defaults are set before the parameters are handed to the base LoadParamaters, so both
        /// values are 0.25 by the time it receives them.
        /// </summary>
        public Limits()
        {
            Initialise();

            LoadParamaters(new IToCommandString[] { ReferencePowerLimit, SlotPowerLimit });
        }

        /// <summary>
        /// Registers the same two parameters, in the same order, as the constructor does.
        /// </summary>
        public void LoadParameters(Config config)
        {
            LoadParamaters(new IToCommandString[] { ReferencePowerLimit, SlotPowerLimit});
        }

        /// <summary>
        /// XOR of the two limit hashes; what each one contributes depends on
        /// Number&lt;double&gt;.GetHashCode.
        /// </summary>
        public override int GetHashCode()
        {
            return ReferencePowerLimit.GetHashCode() ^ SlotPowerLimit.GetHashCode();
        }

        #region IInitialisable Members

        /// <summary>
        /// Resets both limits to 0.25; the constructor calls this before registering them.
        /// </summary>
        public void Initialise()
        {
            ReferencePowerLimit.Value = 0.25;
            SlotPowerLimit.Value = 0.25;
        }

        #endregion

        public Number<double> ReferencePowerRatioLimit { get { return ReferencePowerLimit; } }
        public Number<double> SlotPowerRatioLimit { get { return SlotPowerLimit; } }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Limits cannot be read back from XML this way.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The element names TXReferencePower and SlotPower differ from the property names; the
        /// element text comes from Number&lt;double&gt;.ToString.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("TXReferencePower", ReferencePowerRatioLimit.ToString());
            writer.WriteElementString("SlotPower", SlotPowerRatioLimit.ToString());
        }

        #endregion
    }
}
