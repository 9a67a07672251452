/*
 * Reads one result line of the basic-rate modulation index test into f1 and f2 figures, the f1/f2
 * ratio and the f2max failure count. It derives a pass rate from these and writes them all as XML
 * elements. The properties hold values only after Parse, and they stay unchanged if the beginning
 * parts of the line fail to parse.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.BasicRate.ModIndex
{
    [Serializable]
    public class Results: BaseResultsWithStandardEndParts, IParsable, IXmlSerializable
    {
        /// <summary>
        /// Stored already divided by 1000 in Parse.
        /// </summary>
        double f1Average, f1Max;
        double f2Average, f2Max;
        double f1F2Ratio;
        int f2MaxFailed;
        int f2MaxCount;
        /// <summary>
        /// A percentage. It is left untouched when the count is zero, so it keeps 0 on a fresh
        /// object or the value from an earlier Parse.
        /// </summary>
        double f2MaxPassRate;  

        public void Parse(string result)
        {
            Parse(result, 7);     
            
            if (ParseBeginningParts())
            {
                // The reading order is fixed by the result line: maxima come before averages, then
                // the ratio, the failed count and the total count.
                GetNext(out f1Max);
                GetNext(out f1Average);
                GetNext(out f2Max);
                GetNext(out f2Average);
                GetNext(out f1F2Ratio);
                GetNext(out f2MaxFailed);
                GetNext(out f2MaxCount);

                if (f2MaxCount != 0)
                {
                    // Example: 3 failed of 20 gives (1 - 0.15) * 100 = 85.
                    f2MaxPassRate = (1 - ((double)f2MaxFailed / (double)f2MaxCount)) * 100;
                }
                
                // The four f1 and f2 figures are scaled down by 1000, so 165000 becomes 165. The
                // ratio and counts are kept as read.
                f1Average = f1Average / 1000; 
                f1Max = f1Max / 1000;

                f2Average = f2Average / 1000;
                f2Max = f2Max / 1000;

                ParseEndParts();    
            }
        }

        public double F1Average
        {
            get { return f1Average; }
        }

        public double F1Max
        {
            get { return f1Max; }
        }

        public double F2Average
        {
            get { return f2Average; }
        }

        public double F2Max
        {
            get { return f2Max; }
        }

        public double F1F2Ratio
        {
            get { return f1F2Ratio; }
        }

        public int F2MaxFailed
        {
            get { return f2MaxFailed; }
        }

        public int F2MaxCount
        {
            get { return f2MaxCount;  }
        }

        public double F2MaxPassRate
        {
            get { return f2MaxPassRate; }
        }

        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            base.WriteXml(writer);
            // Uses the current culture, so separators depend on the machine's locale. For example,
            // 1234.56 becomes "1,234.6" under en-US. The pass rate and ratio use two decimals.
            writer.WriteElementString("F1Average", f1Average.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("F1Maximum", f1Max.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("F2Average", f2Average.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("F2Maximum", f2Max.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("F2MaxPassRate", f2MaxPassRate.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("F1F2Ratio", f1F2Ratio.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            writer.WriteElementString("F2MaxFailed", f2MaxFailed.ToString());
            // The element name is F2Count even though the field is f2MaxCount.
            writer.WriteElementString("F2Count", f2MaxCount.ToString());
        }

        #endregion
    }
}
