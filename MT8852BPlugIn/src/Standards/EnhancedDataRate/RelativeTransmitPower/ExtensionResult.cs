using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;
using System.Globalization;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.RelativeTransmitPower
{
    /// <summary>For the enhanced data rate Relative Transmit Power test extended results.</summary>
    [Serializable]
    public class ExtensionResult : ParseResultBase, IXmlSerializable
    {
        /// <summary>Maximum relative power level.</summary>
        private double max;

        /// <summary>Minimum relative power level.</summary>
        private double min;

        /// <summary>Average relative power level.</summary>
        private double avg;

        /// <summary>Peak relative power level.</summary>
        private double peak;

        /// <summary>
        /// Creates a new ExtensionResult object.
        /// </summary>
        /// <param name="result">The result.</param>
        public ExtensionResult(string result)
        {
            // The reply must carry four values, read in the order max, min, average and peak.
            Parse(result, 4);
            // Reordering these calls would swap values between fields.
            GetNext(out this.max);
            GetNext(out this.min);
            GetNext(out this.avg);
            GetNext(out this.peak);
        }

        /// <summary>Gets the maximum relative power measurement.</summary>
        public double Max
        {
            get
            {
                return this.max;
            }
        }

        /// <summary>Gets the minimum relative power measurement.</summary>
        public double Min
        {
            get
            {
                return this.min;
            }
        }

        /// <summary>Gets the average relative power measurement.</summary>
        public double Average
        {
            get
            {
                return this.avg;
            }
        }

        /// <summary>Gets the peak relative power measurement.</summary>
        public double Peak
        {
            get
            {
                return this.peak;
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

        /// <summary>Reads an EDR RPT Extension result object.</summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>Writes out a EDR RPT Extension result object.</summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(XmlWriter writer)
        {
            // Values use two decimal places in the current culture. For example, -1.005 is written
            // as -1.00 or -1.01, depending on how the binary double rounds.
            writer.WriteElementString("Maximum", this.max.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Minimum", this.min.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Average", this.avg.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Peak", this.peak.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
        }
    }
}
