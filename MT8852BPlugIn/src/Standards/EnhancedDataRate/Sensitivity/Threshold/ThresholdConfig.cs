/*
 * Extends the EDR sensitivity Config with a threshold bit count and a total test bit count, both
 * in Mbits. The constructor stores the two given values after the base constructor has run.
 * InstrumentSetCommands appends their commands and an OPC query to the base list, and WriteXml
 * appends two elements after the base output.
 */
namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold
{
    using System;
    using System.Collections.ObjectModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Top level configuration.  
    /// </summary>
    [Serializable] 
    public class ThresholdConfig : Config, IWriteConfigCmd, IXmlSerializable 
    {
        Number<double> thresholdBitCount = new Number<double>("Threshold bit count", "THBITCNT", 0.1, 999.0, FMT_OneDP, MT8852BPlugIn.Units.Other.Mbits());
        Number<double> totalTestBitCount = new Number<double>("Total test bit count", "TTBITCNT", 0.1, 999.0, FMT_OneDP, MT8852BPlugIn.Units.Other.Mbits());

        public ThresholdConfig(double thresholdBitCount, double totalTestBitCount)
        {
            // The base constructor runs before this body, so these values are applied on top of
            // the base defaults.
            this.thresholdBitCount.Value = thresholdBitCount;
            this.totalTestBitCount.Value = totalTestBitCount;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                this.thresholdBitCount.GetHashCode() ^
                this.totalTestBitCount.GetHashCode();
        }

        #region Public Properties
        public Number<double> ThresholdBitCount
        {
            get { return this.thresholdBitCount; }
        }

        public Number<double> TotalTestBitCount
        {
            get { return this.totalTestBitCount; }
        }
        #endregion

        /// <summary>
        /// This hides the base method rather than overriding it. Calls made through a base-typed
        /// reference reach the base version, while calls through IWriteConfigCmd reach this one,
        /// because the class lists that interface again.
        /// </summary>
        public new Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            // The base list is extended in place. When locked, it is returned as the base built
            // it.
            Collection<string> cmds = base.InstrumentSetCommands(header, locked);

            if (!locked)
            {
                cmds.Add(header + this.ThresholdBitCount.ToCommandString());
                cmds.Add(header + this.TotalTestBitCount.ToCommandString());
                // This second OPC query follows the two threshold commands, after the one the base
                // may already have added.
                cmds.Add(CMD_OPC_Quest);
            }

            return cmds;
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new System.NotImplementedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);

            writer.WriteElementString("ThresholdBitCount", thresholdBitCount.ToString());
            writer.WriteElementString("TotalBitCount", totalTestBitCount.ToString());
        }

        #endregion

    }
}
