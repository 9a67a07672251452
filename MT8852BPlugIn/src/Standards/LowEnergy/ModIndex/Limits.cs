using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Standards.LowEnergy.ModIndex
{
    /// <summary>
    /// Upper and lower limits for modulation index values to use during a test
    /// </summary>
    [System.Serializable]
    public class Limits : AutoCmdParameters, System.Xml.Serialization.IXmlSerializable, IInitialisable
    {
        /// <summary>
        /// Defaults for the LE 2Mbps limits, in kHz like the Frequency.kHz units of the 2LE
        /// numbers, except the ratio, which has no unit.
        /// </summary>
        private const int defaultF1AverageMinimum2Le = 450;
        private const int defaultF1AverageMaximum2Le = 550;
        private const int defaultF2Maximum2Le = 370;
        private const double defaultF1F2Ratio2Le = 0.8;
        
        private const int defaultF1AverageMinimumBlr8 = 225;
        private const int defaultF1AverageMaximumBlr8 = 275;
        private const int defaultF1MaximumBlr8 = 185;
        
        /// <summary>
        /// The BLE (LE1Mbps) limits are created here. The 2LE and BLR8 limits are created on first
        /// use by their properties.
        /// </summary>
        private Number<int> f1AvgMin = new Number<int>("F1 Average Minimum (BLE)", "F1AVGMIN", -350, 350, "0", Frequency.kHz());
        private Number<int> f1AvgMax = new Number<int>("F1 Average Maximum (BLE)", "F1AVGMAX", -350, 350, "0", Frequency.kHz());
        private Number<int> f2MaxLim = new Number<int>("F2 Maximum (BLE)", "F2MAXLIM", -300, 300, "0", Frequency.kHz());
        private Number<double> f1overF2Ratio = new Number<double>("F1/F2 Ratio (BLE)", "F1F2MAX", 0, 1, "0.00", Other.None());
        
        /// <summary>
        /// These stay null until first read. Always reach them through their properties, which
        /// create them with default values.
        /// </summary>
        private Number<int> f1AvgMin2Le;
        private Number<int> f1AvgMax2Le;
        private Number<int> f2MaxLim2Le;
        private Number<double> f1overF2Ratio2Le;
        
        private Number<int> f1AvgMinBlr8;
        private Number<int> f1AvgMaxBlr8;
        private Number<int> f1MaxLimBlr8;
        
        private LEPacketType selectedPacketType;

        /// <summary>
        /// Constructor for Limits
        /// </summary>
        public Limits()
        {
            // Initialise runs before LoadParamaters so that the loaded parameters already hold
            // values.
            Initialise();
            LoadParamaters(f1AvgMin,f1AvgMax,f2MaxLim, f1overF2Ratio);
            // LE1Mbps is the starting selection, so WriteXml writes the BLE set until
            // LoadParameters picks another type.
            selectedPacketType = LEPacketType.LE1Mbps;
        }

        /// <summary>
        /// Loads parameters each test from the config values, this covers the case where
        /// the test can be run with many different test-types e.g IQ covers 1/2/3MBPS
        /// </summary>
        /// <param name="config"></param>
        public void LoadParameters(Config config)
        {
            // The checks run in the order LE1Mbps, LE2Mbps, BLR8, and the first enabled type wins.
            // With several types enabled, only one set of limits is loaded. With none enabled,
            // nothing changes and the previous selection stays.
            if (config.PacketTypes[(int)LEPacketType.LE1Mbps])
            {
                LoadParamaters(f1AvgMin,f1AvgMax,f2MaxLim, f1overF2Ratio);
                selectedPacketType = LEPacketType.LE1Mbps;
            }
            else if (config.PacketTypes[(int)LEPacketType.LE2Mbps])
            {
                LoadParamaters(F1AverageMinimum2Le,F1AverageMaximum2Le,
                    F2Maximum2Le, F1F2Ratio2Le);
                selectedPacketType = LEPacketType.LE2Mbps;
            }
            else if (config.PacketTypes[(int)LEPacketType.BLR8])
            {
                // BLR8 loads only three limits. This type has no F1/F2 ratio.
                LoadParamaters(F1AverageMinimumBlr8,F1AverageMaximumBlr8,F1MaximumBlr8);
                selectedPacketType = LEPacketType.BLR8;
            }
        }
        
        /// <summary>
        /// Gets the hash code for the limits
        /// </summary>
        public override int GetHashCode()
        {
            // The 2LE and BLR8 values are read through their properties, so the lazily created
            // numbers exist before they are hashed.
            return f1AvgMin.GetHashCode() ^ 
                   f1AvgMax.GetHashCode() ^
                   f2MaxLim.GetHashCode() ^ 
                   f1overF2Ratio.GetHashCode() ^
                   F1AverageMinimum2Le.GetHashCode() ^ 
                   F1AverageMaximum2Le.GetHashCode()^ 
                   F2Maximum2Le.GetHashCode()^ 
                   F1F2Ratio2Le.GetHashCode()^ 
                   F1AverageMinimumBlr8.GetHashCode()^ 
                   F1AverageMaximumBlr8.GetHashCode()^ 
                   F1MaximumBlr8.GetHashCode();
        }

        /// <summary>
        /// Initialises with default limits values, if required
        /// </summary>
        public void Initialise()
        {
            f1AvgMin.Value = defaultF1AverageMinimumBlr8;
            f1AvgMax.Value = defaultF1AverageMaximumBlr8;
            f2MaxLim.Value = defaultF1MaximumBlr8;
            f1overF2Ratio.Value = defaultF1F2Ratio2Le;

            // Setting through the properties creates the lazy fields first, so none of them is
            // null afterwards.
            F1AverageMinimum2Le.Value = defaultF1AverageMinimum2Le;
            F1AverageMaximum2Le.Value = defaultF1AverageMaximum2Le;
            F2Maximum2Le.Value = defaultF2Maximum2Le;
            F1F2Ratio2Le.Value = defaultF1F2Ratio2Le;

            F1AverageMinimumBlr8.Value = defaultF1AverageMinimumBlr8;
            F1AverageMaximumBlr8.Value = defaultF1AverageMaximumBlr8;
            F1MaximumBlr8.Value = defaultF1MaximumBlr8;
        }
        
        /// <summary>
        /// Gets the minimum (lower) value for F1 average.
        /// </summary>
        public Number<int> F1AverageMinimum
        {
            get { return f1AvgMin; }
        }

        /// <summary>
        /// Gets the maximum (upper) value for F1 average.
        /// </summary>
        public Number<int> F1AverageMaximum
        {
            get { return f1AvgMax; }
        }

        /// <summary>
        /// Gets the maximum (upper) value for F2.
        /// </summary>
        public Number<int> F2Maximum
        {
            get { return f2MaxLim; }
        }

        /// <summary>
        /// Gets the maximum (upper) value for F1 / F2 ratio.
        /// </summary>
        public Number<double> F1F2Ratio
        {
            get { return f1overF2Ratio; }
        }
        
        // 2Le packet type limits
        
        /// <summary>
        /// Gets the minimum (lower) value for F1 average.
        /// </summary>
        public Number<int> F1AverageMinimum2Le
        {
            get
            {
                if (f1AvgMin2Le == null)
                {
                    f1AvgMin2Le = new Number<int>("F1 Average Minimum (2LE)", "F1AVG2MIN", -600, 600, "0", Frequency.kHz());
                    f1AvgMin2Le.Value = defaultF1AverageMinimum2Le;
                }
                return f1AvgMin2Le; 
            }
        }

        /// <summary>
        /// Gets the maximum (upper) value for F1 average.
        /// </summary>
        public Number<int> F1AverageMaximum2Le
        {
            get
            {
                if (f1AvgMax2Le == null)
                {
                    f1AvgMax2Le = new Number<int>("F1 Average Maximum (2LE)", "F1AVG2MAX", -600, 600, "0", Frequency.kHz());
                    f1AvgMax2Le.Value = defaultF1AverageMaximum2Le;
                }
                return f1AvgMax2Le; 
            }
        }

        /// <summary>
        /// Gets the maximum (upper) value for F2.
        /// </summary>
        public Number<int> F2Maximum2Le
        {
            get
            {
                if (f2MaxLim2Le == null)
                {
                    f2MaxLim2Le = new Number<int>("F2 Maximum (2LE)", "F2MAX2LIM", -600, 600, "0", Frequency.kHz());
                    f2MaxLim2Le.Value = defaultF2Maximum2Le;
                }
                return f2MaxLim2Le; 
            }
        }

        /// <summary>
        /// Gets the maximum (upper) value for F1 / F2 ratio.
        /// </summary>
        public Number<double> F1F2Ratio2Le
        {
            get
            {
                if (f1overF2Ratio2Le == null)
                {
                    // This uses the same command key, F1F2MAX, as the BLE ratio.
                    f1overF2Ratio2Le = new Number<double>("F1/F2 Ratio (2LE)", "F1F2MAX", 0, 1, "0.00", Other.None());
                    f1overF2Ratio2Le.Value = defaultF1F2Ratio2Le;
                }
                return f1overF2Ratio2Le; 
            }
        }
        
        // Blr8 packet type limits
        
        /// <summary>
        /// Gets the minimum (lower) value for F1 average.
        /// </summary>
        public Number<int> F1AverageMinimumBlr8
        {
            get
            {
                if (f1AvgMinBlr8 == null)
                {
                    // This uses the same command keys as the BLE minimum and maximum.
                    // LoadParameters loads only one set at a time.
                    f1AvgMinBlr8 = new Number<int>("F1 Average Minimum (BLR8)", "F1AVGMIN", -350, 350, "0", Frequency.kHz());
                    f1AvgMinBlr8.Value = defaultF1AverageMinimumBlr8;
                }
                return f1AvgMinBlr8; 
            }
        }

        /// <summary>
        /// Gets the maximum (upper) value for F1 average.
        /// </summary>
        public Number<int> F1AverageMaximumBlr8
        {
            get
            {
                if (f1AvgMaxBlr8 == null)
                {
                    f1AvgMaxBlr8 = new Number<int>("F1 Average Maximum (BLR8)", "F1AVGMAX", -350, 350, "0", Frequency.kHz());
                    f1AvgMaxBlr8.Value = defaultF1AverageMaximumBlr8;
                }
                return f1AvgMaxBlr8; 
            }
        }

        /// <summary>
        /// Gets the maximum (upper) value for F1.
        /// </summary>
        public Number<int> F1MaximumBlr8
        {
            get
            {
                if (f1MaxLimBlr8 == null)
                {
                    f1MaxLimBlr8 = new Number<int>("F1 Maximum (BLR8)", "F1MAXLIM", -300, 300, "0", Frequency.kHz());
                    f1MaxLimBlr8.Value = defaultF1MaximumBlr8;
                }
                return f1MaxLimBlr8; 
            }
        }
        
        /// <summary>
        /// The IXmlSerializable class is used for serialisation between class Resuklts.
        /// </summary>
        /// <returns></returns>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// The IXmlSerializable class is used for serialisation between class Results.
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Reading is not supported. These limits are only ever written out.
            throw new System.NotImplementedException();
        }
        
        /// <summary>
        /// The ISerializable class is used for serialisation between class Results.
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // Writes only the limits for the packet type chosen by the last LoadParameters. Any
            // type other than BLR8 or LE2Mbps writes the BLE set. BLR8 writes F1Max and has no F2
            // or ratio elements.
            if(selectedPacketType == LEPacketType.BLR8)
            {
                writer.WriteElementString("F1Max", F1MaximumBlr8.ToString());
                writer.WriteElementString("F1AvgMax", F1AverageMaximumBlr8.ToString());
                writer.WriteElementString("F1AvgMin", F1AverageMinimumBlr8.ToString());
            }
            else if (selectedPacketType == LEPacketType.LE2Mbps)
            {
                writer.WriteElementString("F1AvgMax", F1AverageMaximum2Le.ToString());
                writer.WriteElementString("F1AvgMin", F1AverageMinimum2Le.ToString());
                writer.WriteElementString("F2Max", F2Maximum2Le.ToString());
                writer.WriteElementString("F1F2Ratio", F1F2Ratio2Le.ToString());
            }
            else
            {
                //LE1Mbps
                writer.WriteElementString("F1AvgMax", F1AverageMaximum.ToString());
                writer.WriteElementString("F1AvgMin", F1AverageMinimum.ToString());
                writer.WriteElementString("F2Max", F2Maximum.ToString());
                writer.WriteElementString("F1F2Ratio", F1F2Ratio.ToString());
            }
        }

        /// <summary>
        /// Same element layout as WriteXml, but the packet type is given by the caller and
        /// selectedPacketType is ignored.
        /// </summary>
        public void WriteXmlForLEPacketType(System.Xml.XmlWriter writer, LEPacketType lePacketType)
        {
            if(lePacketType == LEPacketType.BLR8)
            {
                writer.WriteElementString("F1Max", F1MaximumBlr8.ToString());
                writer.WriteElementString("F1AvgMax", F1AverageMaximumBlr8.ToString());
                writer.WriteElementString("F1AvgMin", F1AverageMinimumBlr8.ToString());
            }
            else if (lePacketType == LEPacketType.LE2Mbps)
            {
                writer.WriteElementString("F1AvgMax", F1AverageMaximum2Le.ToString());
                writer.WriteElementString("F1AvgMin", F1AverageMinimum2Le.ToString());
                writer.WriteElementString("F2Max", F2Maximum2Le.ToString());
                writer.WriteElementString("F1F2Ratio", F1F2Ratio2Le.ToString());
            }
            else
            {
                //LE1Mbps
                writer.WriteElementString("F1AvgMax", F1AverageMaximum.ToString());
                writer.WriteElementString("F1AvgMin", F1AverageMinimum.ToString());
                writer.WriteElementString("F2Max", F2Maximum.ToString());
                writer.WriteElementString("F1F2Ratio", F1F2Ratio.ToString());
            }
        }
    }
}
