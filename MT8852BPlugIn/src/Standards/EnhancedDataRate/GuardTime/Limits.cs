namespace MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime
{
#region Using directives

    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using MT8852BPlugIn.Units;

#endregion

    /// <summary>
    /// Represents the limits for Enhanced Data Rate Guard Time
    /// </summary>
    [Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        /// <summary>
        /// The property setters replace the whole Number object. Only the object passed to
        /// LoadParamaters in the constructor is sent to the instrument.
        /// </summary>
        public Number<double> PercentOfPackets
        {
            get
            {
                return percentOfPackets;
            }

            set
            {
                percentOfPackets = value;
            }
        }

        public Number<double> UpperLimit
        {
            get { return upperLimit; }
            set { upperLimit = value; }
        }


        public Number<double> LowerLimit
        {
            get { return lowerLimit; }
            set { lowerLimit = value; }
        }


        /// <summary>
        /// The lower limit must stay within 4.5 to 4.75 and the upper within 5.25 to 5.5, so the
        /// two limits cannot overlap.
        /// </summary>
        private Number<double> lowerLimit = new Number<double>("Minimum guard time", "GDTIMELL", 4.5, 4.75, "0.00", Units.Other.None());
        private Number<double> upperLimit = new Number<double>("Maximum guard time", "GDTIMELH", 5.25, 5.5, "0.00", Units.Other.None());
        /// <summary>
        /// This parameter and the guard time limits are registered for instrument commands and
        /// written to the report XML.
        /// </summary>
        private Number<double> percentOfPackets = new Number<double>("Percent of packets", "PCTPKT", 99.0, 1.0, 99.0, "0", Units.Other.Percent());

        /// <summary>
        /// Limits
        /// </summary>
        public Limits()
        {
            Initialise();
            // If PercentOfPackets is replaced through its setter, the parameter registered here is
            // still the original object.
            LoadParamaters(new IToCommandString[] { lowerLimit, upperLimit, percentOfPackets });
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
        public override int GetHashCode()
        {
            // The hash covers only the packet percentage, so limits differing only in guard time
            // hash alike.
            return percentOfPackets.GetHashCode();
        }

        /// <summary>
        /// Initialises this instance.
        /// </summary>
        public void Initialise()
        {
            lowerLimit.Value = 4.75;
            upperLimit.Value = 5.25;
            // 95 replaces the 99.0 given in the field initialiser as the default.
            percentOfPackets.Value = 95.0;
        }

        #region IXmlSerializable Members

        /// <summary>
        /// This method is reserved and should not be used. 
        /// This method returns null.
        /// </summary>
        /// <returns>XmlSchema</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reading from XML is not supported.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteElementString("LowerLimit", LowerLimit.ToString());
            writer.WriteElementString("UpperLimit", UpperLimit.ToString());
            writer.WriteElementString("PercentOfPackets", PercentOfPackets.ToString());
        }

        #endregion
    }
}
