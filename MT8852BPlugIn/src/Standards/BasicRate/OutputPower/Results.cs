/*
 * Parses an output power result reply into maximum, minimum, peak and average values and writes
 * them to XML. Parse first gives the string to the base parser. It reads the four values in order
 * only if the leading fields parsed, and then reads the standard trailing fields.
 */
namespace MT8852BPlugIn.Standards.BasicRate.OutputPower
{
    using System;
    using System.Globalization;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [Serializable]
    public class Results : BaseResultsWithStandardEndParts, IParsable, IXmlSerializable
    {
        private double testMax;
        private double testMin;
        private double testPeak;
        private double testAvg;

        public void Parse(string result)
        { 
            // The count passed here equals the number of GetNext calls below.
            this.Parse(result, 4);

            // If the leading fields fail to parse, the four values keep what they held before and
            // the trailing fields are not read.
            if (this.ParseBeginningParts())
            {
                // The read order must match the reply: maximum, minimum, peak, then average.
                GetNext(out testMax);
                GetNext(out testMin);
                GetNext(out testPeak);
                GetNext(out testAvg);

                ParseEndParts();
            }
        }

        public double TestMax
        {
            get { return this.testMax; }
        }

        public double TestMin
        {
            get { return this.testMin; }
        }

        public double TestPeak
        {
            get { return this.testPeak; }
        }

        public double TestAvg
        {
            get { return this.testAvg; }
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

            // N2 with the current culture gives two decimals and group separators. Under en-US,
            // 1234.5 is written as 1,234.50, so the text depends on the machine's culture.
            writer.WriteElementString("Maximum", testMax.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Minimum", testMin.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Peak", testPeak.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("Average", testAvg.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
        }

        #endregion

    }
}
