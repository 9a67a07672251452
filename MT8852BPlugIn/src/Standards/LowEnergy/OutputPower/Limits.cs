/*
 * Holds the output-power limits for Low Energy tests as two sets of three Number parameters: one
 * set for the plain packet types and one for the CTE packet types. It also writes the set that
 * fits a packet type as XML. The constructor sets default values and passes the plain set to the
 * inherited LoadParamaters. LoadParameters then reads a Config, loads the set that matches the
 * first enabled packet type, and records that type in selectedPacketType. WriteXml writes the set
 * for the recorded type, while WriteXmlForLEPacketType takes the type as an argument. The CTE set
 * is created lazily by its properties, and reading XML is not supported.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Standards.LowEnergy.OutputPower
{
    [Serializable]
    public class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        /// <summary>
        /// The plain set is created here with its command strings. The CTE set uses the same
        /// arguments apart from its command string, and it is built only when its property is first
        /// read.
        /// </summary>
        private Number<double> minimumAverage = new Number<double>("Minimum average power", "AVGMNLIM", -80, 30, "0.0", Power.dBm());
		private Number<double> maximumAverage = new Number<double>("Maximum average power", "AVGMXLIM", -80, 30, "0.0", Power.dBm());
		private Number<double> peakToAverage = new Number<double>("Peak to average", "PEAKLIM", -80, 30, "0.0", Power.dBm());

        /// <summary>
        /// These stay null until MinimumAverageCTE, MaximumAverageCTE or PeakToAverageCTE is first
        /// read. The constructor's call to Initialise reads all three, so the fields exist once
        /// construction ends.
        /// </summary>
        private Number<double> minimumAverageCTE;
        private Number<double> maximumAverageCTE;
        private Number<double> peakToAverageCTE;

        /// <summary>
        /// These are the defaults for the CTE set. Initialise also gives the plain minimum and
        /// peak-to-average limits the -20 and 3 values, while the plain maximum gets 10.
        /// </summary>
        const double defaultMinimumAverageCTE = -20.0;
        const double defaultMaximumAverageCTE = 20.0;
        const double defaultPeakToAverageCTE = 3.0;

        /// <summary>
        /// Only LoadParameters assigns this field, and WriteXml chooses its element names from it.
        /// </summary>
        private LEPacketType selectedPacketType;
        
        public Limits()
        {
            // Initialise must run first, so that the values are set and the CTE fields have been
            // created through their properties before the plain set is loaded.
            this.Initialise();
            this.LoadParamaters(new IToCommandString[] 
            { 
                this.minimumAverage, 
                this.maximumAverage, 
                this.peakToAverage 
            });
        }

        /// <summary>
        /// The flags are checked in a fixed order: LE1Mbps, LE2Mbps, BLR8, LE1MbpsCTE, then
        /// LE2MbpsCTE, and the first one that is true wins. For example, if both LE2Mbps and
        /// LE1MbpsCTE are set, the plain set is loaded and the type becomes LE2Mbps. If no flag is
        /// set, nothing is loaded and selectedPacketType keeps its previous value.
        /// </summary>
        public void LoadParameters(Config config)
        {
            // PacketTypes is indexed by the integer value of each enum member.
            if (config.PacketTypes[(int)LEPacketType.LE1Mbps])
            {
                this.LoadParamaters(new IToCommandString[]
                {
                    this.minimumAverage,
                    this.maximumAverage,
                    this.peakToAverage
                });

                selectedPacketType = LEPacketType.LE1Mbps;
            }
            else if (config.PacketTypes[(int)LEPacketType.LE2Mbps])
            {
                this.LoadParamaters(new IToCommandString[]
                {
                    this.minimumAverage,
                    this.maximumAverage,
                    this.peakToAverage
                });

                selectedPacketType = LEPacketType.LE2Mbps;
            }
            else if (config.PacketTypes[(int)LEPacketType.BLR8])
            {
                this.LoadParamaters(new IToCommandString[]
                {
                    this.minimumAverage,
                    this.maximumAverage,
                    this.peakToAverage
                });

                selectedPacketType = LEPacketType.BLR8;
            }
            else if (config.PacketTypes[(int)LEPacketType.LE1MbpsCTE])
            {
                // This branch reads the CTE fields directly instead of through their properties.
                // They are non-null only because the constructor's Initialise has already created
                // them.
                this.LoadParamaters(new IToCommandString[]
                {
                    this.minimumAverageCTE,
                    this.maximumAverageCTE,
                    this.peakToAverageCTE
                });

                selectedPacketType = LEPacketType.LE1MbpsCTE;
            }
            else if (config.PacketTypes[(int)LEPacketType.LE2MbpsCTE])
            {
                this.LoadParamaters(new IToCommandString[]
                {
                    this.minimumAverageCTE,
                    this.maximumAverageCTE,
                    this.peakToAverageCTE
                });

                selectedPacketType = LEPacketType.LE2MbpsCTE;
            }
        }

        /// <summary>
        /// Combines all six limit hashes with XOR, so two parts with equal hashes cancel out to 0.
        /// The CTE parts are read through their properties, which create the fields if they are
        /// still null.
        /// </summary>
        public override int GetHashCode()
        {
            return this.minimumAverage.GetHashCode()
                ^ this.maximumAverage.GetHashCode()
                ^ this.peakToAverage.GetHashCode()
                ^ this.MinimumAverageCTE.GetHashCode() 
                ^ this.MaximumAverageCTE.GetHashCode()
                ^ this.PeakToAverageCTE.GetHashCode();
        }

        #region IInitialisable Members

        /// <summary>
        /// Sets the plain limits to -20, 10 and 3, and the CTE limits to -20, 20 and 3.
        /// </summary>
        public void Initialise()
        {
            this.minimumAverage.Value = defaultMinimumAverageCTE;
            this.maximumAverage.Value = 10;
            this.peakToAverage.Value = defaultPeakToAverageCTE;

            // On the first call, each CTE property creates its Number and sets the default value,
            // and this line then assigns the same default again.
            this.MinimumAverageCTE.Value = defaultMinimumAverageCTE;
            this.MaximumAverageCTE.Value = defaultMaximumAverageCTE;
            this.PeakToAverageCTE.Value = defaultPeakToAverageCTE;
        }

        #endregion

        #region Parameter Accessors
        public Number<double> MinimumAverage
        {
            get { return this.minimumAverage; }
        }

        public Number<double> MaximumAverage
        {
            get { return this.maximumAverage; }
        }

        public Number<double> PeakToAverage
        {
            get { return this.peakToAverage; }
        }

        public Number<double> MinimumAverageCTE
        {
            get
            {
                // The Number is created on first access and the same instance is returned on every
                // later access.
                if (minimumAverageCTE == null)
                {
                    minimumAverageCTE = new Number<double>("Minimum average power", "AVGMNCTELIM", -80, 30, "0.0", Power.dBm());
                    minimumAverageCTE.Value = defaultMinimumAverageCTE;
                }
                return minimumAverageCTE;
            }
        }

        public Number<double> MaximumAverageCTE
        {
            get
            {
                if (maximumAverageCTE == null)
                {
                    maximumAverageCTE = new Number<double>("Maximum average power", "AVGMXCTELIM", -80, 30, "0.0", Power.dBm());
                    maximumAverageCTE.Value = defaultMaximumAverageCTE;
                }
                return maximumAverageCTE;
            }
        }

        public Number<double> PeakToAverageCTE
        {
            get
            {
                if (peakToAverageCTE == null)
                {
                    peakToAverageCTE = new Number<double>("Peak to average", "PEAKCTELIM", -80, 30, "0.0", Power.dBm());
                    peakToAverageCTE.Value = defaultPeakToAverageCTE;
                }
                return peakToAverageCTE;
            }
        }

        #endregion

        #region IXmlSerializable Members

        /// <summary>
        /// Returns null, following the usual IXmlSerializable convention when no schema is
        /// supplied.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Serialization goes one way only: any attempt to deserialize this class from XML
            // throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes three elements in the order maximum, minimum, peak-to-average. LE1MbpsCTE and
        /// LE2MbpsCTE use the CTE values with names ending in CTE. BLR8, LE2Mbps and every other
        /// value use the plain values and names.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            if (selectedPacketType == LEPacketType.BLR8)
            {
                writer.WriteElementString("MaxAverage", this.MaximumAverage.ToString());
                writer.WriteElementString("MinAverage", this.MinimumAverage.ToString());
                writer.WriteElementString("PeakToAverage", this.PeakToAverage.ToString());

            }
            else if (selectedPacketType == LEPacketType.LE2Mbps)
            {
                writer.WriteElementString("MaxAverage", this.MaximumAverage.ToString());
                writer.WriteElementString("MinAverage", this.MinimumAverage.ToString());
                writer.WriteElementString("PeakToAverage", this.PeakToAverage.ToString());
            }
            else if (selectedPacketType == LEPacketType.LE1MbpsCTE)
            {
                writer.WriteElementString("MaxAverageCTE", this.MaximumAverageCTE.ToString());
                writer.WriteElementString("MinAverageCTE", this.MinimumAverageCTE.ToString());
                writer.WriteElementString("PeakToAverageCTE", this.PeakToAverageCTE.ToString());
            }
            else if (selectedPacketType == LEPacketType.LE2MbpsCTE)
            {
                writer.WriteElementString("MaxAverageCTE", this.MaximumAverageCTE.ToString());
                writer.WriteElementString("MinAverageCTE", this.MinimumAverageCTE.ToString());
                writer.WriteElementString("PeakToAverageCTE", this.PeakToAverageCTE.ToString());
            }
            else //everything else (LE1Mbps)
            {
                writer.WriteElementString("MaxAverage", this.MaximumAverage.ToString());
                writer.WriteElementString("MinAverage", this.MinimumAverage.ToString());
                writer.WriteElementString("PeakToAverage", this.PeakToAverage.ToString());
            }
        }

        /// <summary>
        /// Uses the same mapping as WriteXml but takes the type from the argument and neither reads
        /// nor changes selectedPacketType. This lets a caller write the limits for a type other
        /// than the one loaded from the Config.
        /// </summary>
        public void WriteXmlForLEPacketType(XmlWriter writer, LEPacketType lePacketType)
        {
            if (lePacketType == LEPacketType.BLR8)
            {
                writer.WriteElementString("MaxAverage", this.MaximumAverage.ToString());
                writer.WriteElementString("MinAverage", this.MinimumAverage.ToString());
                writer.WriteElementString("PeakToAverage", this.PeakToAverage.ToString());

            }
            else if (lePacketType == LEPacketType.LE2Mbps)
            {
                writer.WriteElementString("MaxAverage", this.MaximumAverage.ToString());
                writer.WriteElementString("MinAverage", this.MinimumAverage.ToString());
                writer.WriteElementString("PeakToAverage", this.PeakToAverage.ToString());
            }
            else if (lePacketType == LEPacketType.LE1MbpsCTE)
            {
                writer.WriteElementString("MaxAverageCTE", this.MaximumAverageCTE.ToString());
                writer.WriteElementString("MinAverageCTE", this.MinimumAverageCTE.ToString());
                writer.WriteElementString("PeakToAverageCTE", this.PeakToAverageCTE.ToString());
            }
            else if (lePacketType == LEPacketType.LE2MbpsCTE)
            {
                writer.WriteElementString("MaxAverageCTE", this.MaximumAverageCTE.ToString());
                writer.WriteElementString("MinAverageCTE", this.MinimumAverageCTE.ToString());
                writer.WriteElementString("PeakToAverageCTE", this.PeakToAverageCTE.ToString());
            }
            else //everything else (LE1Mbps)
            {
                writer.WriteElementString("MaxAverage", this.MaximumAverage.ToString());
                writer.WriteElementString("MinAverage", this.MinimumAverage.ToString());
                writer.WriteElementString("PeakToAverage", this.PeakToAverage.ToString());
            }

        }

        #endregion
    }
}
