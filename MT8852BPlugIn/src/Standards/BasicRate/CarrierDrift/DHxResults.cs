/*
 * Builds one carrier-drift result from an instrument reply string. The base class parses the
 * string and its leading parts. If that succeeds, three numeric fields are read in order: maximum
 * rate, maximum drift, then average drift. Each is divided by 1000, and the base class then parses
 * the trailing parts. WriteXml appends the three values after the base elements, using
 * current-culture number formatting.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Globalization;

namespace MT8852BPlugIn.Standards.BasicRate.CarrierDrift
{
    [Serializable()]
    public class DHxResults : BaseResultsWithStandardEndParts, IXmlSerializable
    {
        double maxRate;
        double maxDrift;
        double avgDrift;

        public DHxResults(string result)
        {
            Parse(result, 3);

            // The three fields are read only when the leading parts parse. Otherwise they stay at
            // their default of 0 and the end parts are not parsed.
            if (ParseBeginningParts())
            {
                GetNext(out maxRate);
                GetNext(out maxDrift);
                GetNext(out avgDrift);

                // Each raw value is divided by 1000, so a field of 25000 becomes 25.0.
                maxRate /= 1000.0;
                maxDrift /= 1000.0;
                avgDrift /= 1000.0;

                ParseEndParts();
            }
        }

        public double MaxRate { get { return maxRate; } }
        public double MaxDrift { get { return maxDrift; } }
        public double AverageDrift { get { return avgDrift; } }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            // N0 gives no decimals with group separators, so 1234.0 writes as "1,234" in an
            // English culture. MaxDriftRate uses N2 and keeps two decimals.
            writer.WriteElementString("AverageDrift", AverageDrift.ToString("N0", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("MaximumDrift", MaxDrift.ToString("N0", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("MaxDriftRate", MaxRate.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
        }

        #endregion
    }
}
