/*
 * Holds initial carrier offset results parsed from a result string and writes them out as XML.
 * Parse hands the string to the base parser with a count of 3 and reads three values after the
 * standard beginning parts. It then scales them and lets the base read the end parts.
 * Serialization only goes one way, since ReadXml throws.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace MT8852BPlugIn.Standards.BasicRate.InitialCarrier
{
    [Serializable]
    public class Results : BaseResultsWithStandardEndParts, IParsable, IXmlSerializable
    {
        private double averageOffset;
        private double maxPositiveOffset;
        private double maxNegativeOffset;

        public void Parse(String result)
        {
            Parse(result, 3);

            // If the beginning parts do not parse, the three offsets keep their previous values
            // and the end parts are not read.
            if (ParseBeginningParts())
            {
                GetNext(out averageOffset);
                GetNext(out maxPositiveOffset);
                GetNext(out maxNegativeOffset);

                // Each reading is divided by 1000, so a raw value of 12500 is stored and reported
                // as 12.5.
                averageOffset /= 1000.0;
                maxPositiveOffset /= 1000.0;
                maxNegativeOffset /= 1000.0;

                ParseEndParts();
            }
        }

        public double AverageOffset
        {
            get { return averageOffset; }
        }

        public double MaxPositiveOffset
        {
            get { return maxPositiveOffset; }
        }

        public double MaxNegativeOffset
        {
            get { return maxNegativeOffset; }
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
            writer.WriteElementString("MaxPositiveOffset", MaxPositiveOffset.ToString());
            writer.WriteElementString("MaxNegativeOffset", MaxNegativeOffset.ToString());
            writer.WriteElementString("AverageOffset", AverageOffset.ToString());
        }

        #endregion
    }
}
