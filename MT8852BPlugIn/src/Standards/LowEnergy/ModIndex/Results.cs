/*
 * Parses one Low Energy modulation index result line into numeric fields and writes them out as
 * report XML. Parse first asks the base class to split the line into 8 parts; if that throws
 * InvalidOperationException it retries with 6, and a 6-part line whose first part contains LEMI
 * followed by 'LR8' is treated as the newer BLR layout. The layout decides which values are read,
 * in order, between ParseBeginningParts and ParseEndParts, and WriteXml writes only that layout's
 * fields. Pass rates are percentages; the F2 rate is read from the line when possible, and
 * otherwise rates come from failed and total counts.
 */
namespace MT8852BPlugIn.Standards.LowEnergy.ModIndex
{
    using System;
    using System.Globalization;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [Serializable]
    public class Results : BaseResultsWithStandardEndParts, IParsable, IXmlSerializable
    {
        private double f1Average;
        private double f1Max;
        private double f2Average;
        private double f2Max;
        private double f1F2Ratio;
        private int f2MaxFailed;
        private int f2MaxCount;

        /// <summary>
        /// Gets the perf summary f2 max pass rate.
        /// </summary>
        /// <value>f2 max pass rate.</value>
        private double f2MaxPassRate;

        /// <summary>
        /// Gets the perf summary f1 max pass rate.
        /// </summary>
        /// <value>f1 max pass rate.</value>
        private double f1MaxPassRate;

        private bool newBlrFormat;
        private int f1MaxFailed;
        private int f1MaxCount;
        private double f1MaxLower;
        private LEPacketType packetType;

        /// <summary>
        /// Parses the specified result.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <exception cref="InvalidOperationException">Incorrect number of parts parsed in Modulatoin Index</exception>
        public void Parse(string result)
        {
            // Only the layout flag is reset here; fields the chosen branch does not read keep the
            // values from any earlier Parse of this instance.
            newBlrFormat = false;

            try
            {
                Parse(result, 8);
            }
            catch (InvalidOperationException)
            {
                // If the 6-part attempt also throws, the exception leaves Parse. A 6-part line
                // without LEMI plus 'LR8' in its first part still goes through the older layout
                // below.
                Parse(result, 6);
                if (Parts[0].Contains(AbrivatedTestNames.LEMI + "LR8"))
                {
                    newBlrFormat = true;
                }
            }

            // Nothing below runs when the leading parts do not parse, so the values and the packet
            // type stay as they were.
            if (ParseBeginningParts())
            {
                if (newBlrFormat)
                {
                    // The five BLR values come from successive GetNext calls in this fixed order:
                    // max, average, lower max, failed count and total count.
                    GetNext(out f1Max);
                    GetNext(out f1Average);
                    GetNext(out f1MaxLower);
                    GetNext(out f1MaxFailed);
                    GetNext(out f1MaxCount);

                    // The three f1 values are divided by 1000, so 250000 becomes 250.0; the counts
                    // are not scaled.
                    f1Average = f1Average / 1000;
                    f1Max = f1Max / 1000;
                    f1MaxLower = f1MaxLower / 1000;

                    // A zero total count gives a pass rate of 0 instead of dividing by zero. For
                    // example, 3 failed out of 200 gives (1 - 0.015) * 100 = 98.5.
                    if (f1MaxCount != 0)
                    {
                        f1MaxPassRate = (1 - ((double)f1MaxFailed / f1MaxCount)) * 100;
                    }
                    else
                    {
                        f1MaxPassRate = 0;
                    }
                }
                else
                {
                    GetNext(out f1Max);
                    GetNext(out f1Average);
                    GetNext(out f2Max);
                    GetNext(out f2Average);
                    GetNext(out f1F2Ratio);
                    GetNext(out f2MaxFailed);
                    GetNext(out f2MaxCount);

                    // The older layout scales the four f1 and f2 values by 1000, but not the ratio
                    // or the counts.
                    f1Average = f1Average / 1000;
                    f1Max = f1Max / 1000;
                    f2Average = f2Average / 1000;
                    f2Max = f2Max / 1000;
                }

                ParseEndParts();

                // In the older layout, one more part after the end parts may carry the F2 pass
                // rate with a '%' sign, which is removed before the value is parsed with
                // NumberFormat.
                if (!newBlrFormat)
                {
                    try
                    {
                        string f2MaxPassRateString = string.Empty;
                        GetNext(out f2MaxPassRateString);
                        f2MaxPassRateString = f2MaxPassRateString.Replace("%", "");
                        f2MaxPassRate = double.Parse(f2MaxPassRateString, this.NumberFormat);
                    }
                    catch (Exception)
                    {
                        if (f2MaxCount != 0)
                        {
                            f2MaxPassRate = (1 - ((double)f2MaxFailed / f2MaxCount)) * 100;
                        }
                        else
                        {
                            f2MaxPassRate = 0;
                        }
                    }
                }

                // The packet type comes from the result name in the first part and is set only
                // after the leading parts have parsed.
                packetType = LEResultPacketTypeDecoder.GetLePacketTypeFromResultName(Parts[0]);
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

        public double F1MaxLower
        {
            get { return f1MaxLower; }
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
            get { return f2MaxCount; }
        }

        public int F1MaxFailed
        {
            get { return f1MaxFailed; }
        }

        public int F1MaxCount
        {
            get { return f1MaxCount; }
        }

        /// <summary>
        /// Set only by the new BLR layout.
        /// </summary>
        public double F1MaxPassRate
        {
            get
            {
                return f1MaxPassRate;
            }
        }

        /// <summary>
        /// Set only by the older layout.
        /// </summary>
        public double F2MaxPassRate
        {
            get { return f2MaxPassRate; }
        }

        public bool IsBlrNewFormat
        {
            get { return newBlrFormat; }
        }

        public LEPacketType PacketType
        {
            get { return packetType; }
        }

        public string PacketTypeDisplayName
        {
            get { return packetType.ToDisplayName(); }
        }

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
        public new void WriteXml(System.Xml.XmlWriter writer)
        {
            // The base elements are written first. The N1 and N2 values use the current culture,
            // so 98.5 is written as 98.50 with that culture's separators.
            base.WriteXml(writer);

            if (newBlrFormat)
            {
                writer.WriteElementString("F1Average", this.f1Average.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("F1Maximum", this.f1Max.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("F1MaxLower", this.F1MaxLower.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("F1MaxPassRate", this.F1MaxPassRate.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            }
            else
            {
                writer.WriteElementString("F1Average", this.F1Average.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("F1Maximum", this.F1Max.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("F2Average", this.F2Average.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("F2Maximum", this.F2Max.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("F2MaxPassRate", this.F2MaxPassRate.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("F1F2Ratio", this.F1F2Ratio.ToString("N2", CultureInfo.CurrentCulture.NumberFormat));
            }

            // PacketType is written for both layouts, using the display name of the parsed type.
            writer.WriteElementString("PacketType", this.PacketTypeDisplayName);
        }
    }
}
