/*
 * Holds power control results parsed from a result string and writes them as XML. Parse passes the
 * string to the base parser with a count of 4. If the standard beginning parts parse, it reads
 * maximum and minimum power and then maximum and minimum step before the end parts. Unlike the
 * initial carrier results, the values are stored unscaled.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.BasicRate.PowerControl
{
    [Serializable]
    public class Results : BaseResultsWithStandardEndParts, IParsable, IXmlSerializable
    {
        private double maxPower;
        private double minPower;
        private double maxStep;
        private double minStep;

        public void Parse(String result)
        {
            Parse(result, 4);

            // If the beginning parts fail, all four values keep their previous contents.
            if (ParseBeginningParts())
            {
                GetNext(out maxPower);
                GetNext(out minPower);
                GetNext(out maxStep);
                GetNext(out minStep);

                ParseEndParts();
            }
        }

        public double MaxPower
        {
            get { return (maxPower); }
        }

        public double MinPower
        {
            get { return (minPower); }
        }

        public double MaxStep
        {
            get { return (maxStep); }
        }

        public double MinStep
        {
            get { return (minStep); }
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return (null);
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotSupportedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);
            // Values are written with one decimal and current-culture grouping, so 1234.56 becomes
            // "1,234.6" under a culture that uses comma groups and a point decimal.
            writer.WriteElementString("MaxPower", maxPower.ToString("N1", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("MinPower", minPower.ToString("N1", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("MaxStep", maxStep.ToString("N1", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("MinStep", minStep.ToString("N1", System.Globalization.CultureInfo.CurrentCulture.NumberFormat));
        }

        #endregion
    }
}
