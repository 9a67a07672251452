using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Globalization;
using System.Xml;

namespace MT8852BPlugIn.Standards.BasicRate.EnhancedPowerControl
{
    /// <summary>Primary results for an EPC test.</summary>
    [Serializable]
    public class Results : BaseResultsWithStandardEndParts, IParsable, IXmlSerializable
    {
        /// <summary>Data rate for the Primary EPC test.</summary>
        private DataRates rate;

        /// <summary>Maximum power in the Guard period.</summary>
        private double maxPower;

        /// <summary>Minimum power in the Guard period.</summary>
        private double minPower;

        /// <summary>Maximum power step.</summary>
        private double maxStep;

        /// <summary>Minimum power step.</summary>
        private double minStep;

        /// <summary>Maximum difference in power between repeats.</summary>
        private double maxRepeatDifference;

        /// <summary>First relative power difference.</summary>
        private double relDiff1;

        /// <summary>Second relative power difference.</summary>
        private double relDiff2;

        /// <summary>Parses the results string.</summary>
        /// <param name="result">The result.</param>
        public void Parse(string result)
        {
            // Splits the reply and expects 7 measurement values after the leading parts.
            base.Parse(result, 7);

            // The rest of the parse is skipped when the leading parts are not accepted, and the
            // fields keep their previous values.
            if (ParseBeginningParts())
            {
                // Primary EPC only. Extensions handled by a seperate object.
                if (Parts[0] == "XEPC")
                {
                    // The test name in the first part selects the data rate: XEPC gives 1 Mbps,
                    // XEPC1 gives 2 Mbps and XEPC2 gives 3 Mbps.
                    this.rate = DataRates.MBPS1;
                }
                else if (Parts[0] == "XEPC1")
                {
                    this.rate = DataRates.MBPS2;
                }
                else if (Parts[0] == "XEPC2")
                {
                    this.rate = DataRates.MBPS3;
                }
                else
                {
                    // Any other name stops the parse, so unknown test replies are never stored as
                    // EPC results.
                    throw new InvalidOperationException("Unknown test name '" + Parts[0] + "' returned in XResults command.");
                }

                // The values are read in the instrument's reply order, so reordering these calls
                // would put values into the wrong fields.
                GetNext(out maxPower);
                GetNext(out minPower);
                GetNext(out maxStep);
                GetNext(out minStep);
                GetNext(out maxRepeatDifference);
                GetNext(out relDiff1);
                GetNext(out relDiff2);
                // The end parts are read only after all seven values, since they follow them in
                // the reply.
                ParseEndParts();
            }
        }

        /// <summary>Gets the data rate for these results.</summary>
        public DataRates DataRate 
        {
            get
            {
                return this.rate;
            }
        }

        /// <summary>Gets the maximum power in the Guard period.</summary>
        public double MaxPower
        {
            get 
            {
                return this.maxPower;
            }
        }

        /// <summary>Gets the minimum power in the Guard period.</summary>
        public double MinPower
        {
            get
            {
                return this.minPower;
            }
        }

        /// <summary>Gets the maximum power step.</summary>
        public double MaxStep
        {
            get
            {
                return this.maxStep;
            }
        }

        /// <summary>Gets the minimum power step.</summary>
        public double MinStep
        {
            get
            {
                return this.minStep;
            }
        }

        /// <summary>Gets the maximum difference in power measurements.</summary>
        public double MaxRepeatDifferent
        {
            get
            {
                return this.maxRepeatDifference;
            }
        }

        /// <summary>Gets the first relative power difference.</summary>
        public double RelativeDifference1
        {
            get
            {
                return this.relDiff1;
            }
        }

        /// <summary>Gets the second relative power difference.</summary>
        public double RelativeDifference2
        {
            get
            {
                return this.relDiff2;
            }
        }

        /// <summary>
        /// Returns an System.Xml.Schema.XmlSchema that describes the XML representation
        /// of the object that is produced by the System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter)
        /// method and consumed by the System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader)
        /// method.</summary>
        /// <returns>The xml schema.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>Reads an EPC results object.</summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>Writes out a power control result object.</summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(XmlWriter writer)
        {
            // Note: writes out it's attributes for the element that was opened by the calling DictionaryXMLSerializeExtension.
            writer.WriteAttributeString("DataRate", this.DataRate.ToString());

            // The DataRate attribute must be written before any child element, because XmlWriter
            // only accepts attributes while the start tag is open.
            base.WriteXml(writer);
            // Values use one decimal place and the current culture, so the separators depend on
            // the machine's locale. For example, 12.345 becomes 12.3 in an en-GB culture.
            writer.WriteElementString("MaxPower", this.maxPower.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("MinPower", this.minPower.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("MaxStep", this.maxStep.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("MinStep", this.minStep.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("MaxRepeatDiff", this.maxRepeatDifference.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("RelativeDiff1", this.relDiff1.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("RelativeDiff2", this.relDiff2.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
        }
    }
}
