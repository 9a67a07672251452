/*
 * Holds the carrier drift limits for Bluetooth LE tests as five values for each of five packet
 * types: 1 Mbps, 2 Mbps, BLR8, 1 Mbps CTE and 2 Mbps CTE. Each value is a Number built with a
 * display name, an instrument command mnemonic and a kHz unit. Most per-type Numbers are created
 * lazily by their property getters from the default constants. The constructor calls Initialise,
 * which reads every property, so all fields exist afterwards. LoadParameters picks one packet type
 * from a Config, hands its values to the inherited LoadParamaters and records the type, and
 * WriteXml writes only that type's set; ReadXml throws.
 */
using MT8852BPlugIn.Standards.LowEnergy;
using MT8852BPlugIn.Units;
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MT8852BPlugIn.Standards.LowEnergy.CarrierDrift
{
    [Serializable]
    public partial class Limits : AutoCmdParameters, IXmlSerializable, IInitialisable
    {
        // Constants
        private const double defaultInitialDriftRate = 23;
        /// <summary>
        /// These defaults feed the lazy getters below. Initialise, which runs in the constructor,
        /// assigns most of the same values again as literals, so changing a constant here alone
        /// does not change what a new instance holds for that value.
        /// </summary>
        private const int defaultMaximumPositive2Le = 150;
        private const int defaultMaximumNegitive2Le = 150;
        private const double defaultInitialDriftRate2Le = 23;
        private const double defaultDriftRate2Le = 20;
        private const double defaultDrift2Le = 50;
        private const int defaultMaximumPositiveBlr8 = 150;
        private const int defaultMaximumNegitiveBlr8 = 150;
        /// <summary>
        /// The BLR8 and 1 Mbps CTE drift-rate defaults of 19.2 carry a decimal place, and their
        /// Numbers below are built with the format "0.0" rather than "0".
        /// </summary>
        private const double defaultInitialDriftRateBlr8 = 19.2;
        private const double defaultDriftRateBlr8 = 19.2;
        private const double defaultDriftBlr8 = 50;
        private const int defaultMaximumPositiveCTE = 150;
        private const int defaultMaximumNegitiveCTE = 150;
        private const double defaultInitialDriftRateCTE = 19.2;
        private const double defaultDriftRateCTE = 19.2;
        private const double defaultDriftCTE = 50;
        private const int defaultMaximumPositive2CTE = 150;
        private const int defaultMaximumNegitive2CTE = 150;
        /// <summary>
        /// This 13.6 is one of the few defaults that Initialise reads from a constant rather than a
        /// literal, so editing it here does reach a newly constructed instance.
        /// </summary>
        private const double defaultInitialDriftRate2CTE = 13.6;
        private const double defaultDriftRate2CTE = 19.2;
        private const double defaultDrift2CTE = 50;

        // Fields

        private Number<int> maximumPositive = new Number<int>("Max negative offset", "MXPOSLIM", -200, 200, "0", Frequency.kHz());
        /// <summary>
        /// maximumPositive and maximumNegitive are built eagerly by field initializers, unlike the
        /// per-type fields below, so they already exist when the constructor body calls Initialise.
        /// The int overload of Number is passed two numeric arguments, -200 and 200.
        /// </summary>
        private Number<int> maximumNegitive = new Number<int>("Max positive offset", "MXNEGLIM", -200, 200, "0", Frequency.kHz());
        /// <summary>
        /// initialDriftRate has no initializer; the InitialDriftRate getter creates it on first
        /// read, which Initialise triggers during construction.
        /// </summary>
        private Number<double> initialDriftRate;
        /// <summary>
        /// The double overload of Number is passed three numeric arguments, here 20, 1 and 90;
        /// Initialise then sets Value to 20 through defaultDriftRate2Le.
        /// </summary>
        private Number<double> driftRate = new Number<double>("Drift Rate", "DFTBLERATE", 20, 1, 90, "0", Frequency.kHz());
        /// <summary>
        /// drift is built with 25 as its first numeric argument, but Initialise sets its Value to
        /// 50 in the constructor.
        /// </summary>
        private Number<double> drift = new Number<double>("Packet Drift", "DFTBLELIM", 25, 0, 200, "0", Frequency.kHz());

        //Properteries for LE 2 Mbps and BLR8 packet type.
        private Number<int> maximumPositive2Le;
        /// <summary>
        /// The 2LE fields stay null until their getters run; every use in this class goes through
        /// the properties, so none is read while still null.
        /// </summary>
        private Number<int> maximumNegitive2Le;
        private Number<double> initialDriftRate2Le;
        private Number<double> driftRate2Le;
        private Number<double> drift2Le;

        /// <summary>
        /// The BLR8 fields are likewise read only through their properties, which create them with
        /// the LR-suffixed mnemonics on first access.
        /// </summary>
        private Number<int> maximumPositiveBlr8;
        private Number<int> maximumNegitiveBlr8;
        private Number<double> initialDriftRateBlr8;
        private Number<double> driftRateBlr8;
        private Number<double> driftBlr8;

        /// <summary>
        /// LoadParameters reads these CTE fields directly instead of through the properties, so it
        /// depends on the constructor's Initialise call having already created them.
        /// </summary>
        private Number<int> maximumPositiveCTE;
        private Number<int> maximumNegitiveCTE;
        private Number<double> initialDriftRateCTE;
        private Number<double> driftRateCTE;
        private Number<double> driftCTE;

        /// <summary>
        /// As with the 1 Mbps CTE set, the 2LE-CTE fields are created by their getters during
        /// Initialise and then read directly by LoadParameters.
        /// </summary>
        private Number<int> maximumPositive2CTE;
        private Number<int> maximumNegitive2CTE;
        private Number<double> initialDriftRate2CTE;
        private Number<double> driftRate2CTE;
        private Number<double> drift2CTE;
        /// <summary>
        /// Set only by LoadParameters and used by WriteXml to choose which set to write. Until
        /// LoadParameters matches a flag it keeps the enum's default value, and a call that matches
        /// none leaves the earlier value in place.
        /// </summary>
        private LEPacketType selectedPacketType;

        public Limits()
        {
            // Initialise must run before LoadParamaters so that every Number, eager or lazy,
            // exists and holds its default before any of them is handed on.
            Initialise();

            // The constructor loads only four 1 Mbps parameters and leaves out InitialDriftRate;
            // LoadParameters with PacketTypes[(int)LEPacketType.LE1Mbps] set adds it as a fifth.
            LoadParamaters(new IToCommandString[] { maximumPositive, maximumNegitive, driftRate, drift });
        }

        /// <summary>
        /// Checks config.PacketTypes in fixed priority order, LE1Mbps, LE2Mbps, BLR8, LE1MbpsCTE,
        /// then LE2MbpsCTE, and uses only the first flag that is true; with both LE2Mbps and BLR8
        /// set, for example, the 2LE values are loaded and BLR8 is ignored. When no flag is true
        /// nothing is loaded and selectedPacketType keeps its value. The array is indexed by the
        /// enum cast to int, so it must reach each index the checks get to.
        /// </summary>
        public void LoadParameters(Config config)
        {
            if (config.PacketTypes[(int)LEPacketType.LE1Mbps])
            {
                // Offsets, drift rate and drift come first with the initial drift rate fifth; the
                // 2LE and BLR8 branches put the initial drift rate third instead.
                LoadParamaters(new IToCommandString[] { maximumPositive, maximumNegitive, driftRate, drift, InitialDriftRate });
                selectedPacketType = LEPacketType.LE1Mbps;
            }
            else if (config.PacketTypes[(int)LEPacketType.LE2Mbps])
            {
                // LE 2 Mbps
                LoadParamaters(new IToCommandString[] { MaxPositiveOffset2Le, MaxNegativeOffset2Le, InitialDriftRate2Le, DriftRate2Le, Drift2Le });
                selectedPacketType = LEPacketType.LE2Mbps;
            }
            else if (config.PacketTypes[(int)LEPacketType.BLR8])
            {
                // BLR8 Packet Type (S=8)
                LoadParamaters(new IToCommandString[] { MaxPositiveOffsetBlr8, MaxNegativeOffsetBlr8, InitialDriftRateBlr8, DriftRateBlr8, DriftBlr8 });
                selectedPacketType = LEPacketType.BLR8;
            }
            else if (config.PacketTypes[(int)LEPacketType.LE1MbpsCTE])
            {
                // BLR CTE Packet Type
                LoadParamaters(new IToCommandString[] { maximumPositiveCTE, maximumNegitiveCTE, driftRateCTE, driftCTE, initialDriftRateCTE });
                // The 1 Mbps CTE set is passed as the raw fields, in the same order as the 1 Mbps
                // set with the initial drift rate last.
                selectedPacketType = LEPacketType.LE1MbpsCTE;
            }
            else if (config.PacketTypes[(int)LEPacketType.LE2MbpsCTE])
            {
                // 2M BLR CTE Packet Type
                LoadParamaters(new IToCommandString[] { maximumPositive2CTE, maximumNegitive2CTE, driftRate2CTE, drift2CTE, initialDriftRate2CTE });
                selectedPacketType = LEPacketType.LE2MbpsCTE;
            }
        }

         /// <summary>
         /// XORs the hash codes of all twenty-five values, covering every packet type whatever
         /// selectedPacketType holds, so the selected type has no effect on the result. Under XOR,
         /// any two members with equal hash codes cancel each other out. All fields already exist
         /// after construction, so reading the properties here creates nothing new.
         /// </summary>
         public override int GetHashCode()
        {
            return maximumPositive.GetHashCode() ^ maximumNegitive.GetHashCode() ^ InitialDriftRate.GetHashCode() ^
                   driftRate.GetHashCode() ^ drift.GetHashCode() ^ MaxPositiveOffset2Le.GetHashCode() ^ MaxNegativeOffset2Le.GetHashCode() ^
                   InitialDriftRate2Le.GetHashCode() ^ DriftRate2Le.GetHashCode() ^ Drift2Le.GetHashCode() ^ MaxPositiveOffsetBlr8.GetHashCode() ^
                   MaxNegativeOffsetBlr8.GetHashCode() ^ InitialDriftRateBlr8.GetHashCode() ^ DriftRateBlr8.GetHashCode() ^
                   DriftBlr8.GetHashCode() ^ MaxPositiveOffsetCTE.GetHashCode() ^ MaxNegativeOffsetCTE.GetHashCode() ^
                   InitialDriftRateCTE.GetHashCode() ^ DriftRateCTE.GetHashCode() ^ DriftCTE.GetHashCode() ^
                   MaxPositiveOffset2CTE.GetHashCode() ^ MaxNegativeOffset2CTE.GetHashCode() ^ InitialDriftRate2CTE.GetHashCode() ^
                   DriftRate2CTE.GetHashCode() ^ Drift2CTE.GetHashCode();
        }

        /// <summary>
        /// Resets all five packet types at once through the property getters, so each lazy field is
        /// created before its Value is set. A call after construction discards edited limits for
        /// every packet type, not only the selected one.
        /// </summary>
        public void Initialise()
        {
            maximumNegitive.Value = 150;
            maximumPositive.Value = 150;
            InitialDriftRate.Value = defaultInitialDriftRate;
            // The 1 Mbps drift rate takes its value from defaultDriftRate2Le, which is 20, the
            // same number passed when driftRate was built.
            driftRate.Value = defaultDriftRate2Le;
            drift.Value = 50;
            MaxPositiveOffset2Le.Value = 150;
            MaxNegativeOffset2Le.Value = 150;
            InitialDriftRate2Le.Value = 23;
            DriftRate2Le.Value = defaultDriftRate2Le;
            Drift2Le.Value = 50;
            MaxPositiveOffsetBlr8.Value = 150;
            MaxNegativeOffsetBlr8.Value = 150;
            InitialDriftRateBlr8.Value = 19.2;
            DriftRateBlr8.Value = 19.2;
            DriftBlr8.Value = 50;
            MaxPositiveOffsetCTE.Value = 150;
            MaxNegativeOffsetCTE.Value = 150;
            InitialDriftRateCTE.Value = 19.2;
            DriftRateCTE.Value = 19.2;
            DriftCTE.Value = 50;
            MaxPositiveOffset2CTE.Value = 150;
            MaxNegativeOffset2CTE.Value = 150;
            // The 2LE-CTE initial drift rate comes from defaultInitialDriftRate2CTE, 13.6, lower
            // than the 19.2 used for the 1 Mbps CTE initial drift rate.
            InitialDriftRate2CTE.Value = defaultInitialDriftRate2CTE;
            DriftRate2CTE.Value = 19.2;
            Drift2CTE.Value = 50;
        }

        /// <summary>
        /// The 1 Mbps offset, drift rate and drift accessors return fields built by initializers,
        /// so they never return null.
        /// </summary>
        public Number<int> MaxPositiveOffset
        {
            get
            {
                return maximumPositive;
            }
        }

        public Number<int> MaxNegativeOffset
        {
            get
            {
                return maximumNegitive;
            }
        }

        public Number<double> DriftRate
        {
            get
            {
                return driftRate;
            }
        }

        public Number<double> Drift
        {
            get
            {
                return drift;
            }
        }

        /// <summary>
        /// Creates the Number on first read with the INITDFTBLERATE mnemonic and value 23; the 2LE
        /// getter uses the same mnemonic, so both sets share it while remaining separate objects.
        /// </summary>
        public Number<double> InitialDriftRate
        {
            get
            {
                if (initialDriftRate == null)
                {
                    initialDriftRate = new Number<double>("Initial Drift Rate", "INITDFTBLERATE", 23, 1, 90, "0", Frequency.kHz());
                    initialDriftRate.Value = defaultInitialDriftRate;
                }

                return initialDriftRate;
            }
        }

        /// <summary>
        /// Shares the MXPOSLIM mnemonic with the 1 Mbps offset but is a separate Number instance,
        /// so editing one set's value leaves the other unchanged.
        /// </summary>
        public Number<int> MaxPositiveOffset2Le
        {
            get
            {
                if (maximumPositive2Le == null)
                {
                    maximumPositive2Le = new Number<int>("Max negative offset (2LE)", "MXPOSLIM", -200, 200, "0", Frequency.kHz());
                    maximumPositive2Le.Value = defaultMaximumPositive2Le;
                }

                return maximumPositive2Le;
            }
        }

        /// <summary>
        /// Shares MXNEGLIM with the 1 Mbps negative offset in the same way.
        /// </summary>
        public Number<int> MaxNegativeOffset2Le
        {
            get
            {
                if (maximumNegitive2Le == null)
                {
                    maximumNegitive2Le = new Number<int>("Max positive offset (2LE)", "MXNEGLIM", -200, 200, "0", Frequency.kHz());
                    maximumNegitive2Le.Value = defaultMaximumNegitive2Le;
                }

                return maximumNegitive2Le;
            }
        }

        public Number<double> InitialDriftRate2Le
        {
            get
            {
                if (initialDriftRate2Le == null)
                {
                    initialDriftRate2Le = new Number<double>("Initial Drift Rate (2LE)", "INITDFTBLERATE", 23, 1, 90, "0", Frequency.kHz());
                    initialDriftRate2Le.Value = defaultInitialDriftRate2Le;
                }

                return initialDriftRate2Le;
            }
        }

        public Number<double> DriftRate2Le
        {
            get
            {
                if (driftRate2Le == null)
                {
                    // The first numeric argument here is defaultDriftRate2Le rather than a
                    // literal, and the same constant sets Value right after, so both stay at 20
                    // together.
                    driftRate2Le = new Number<double>("Drift Rate (2LE)", "DFTBLERATE", defaultDriftRate2Le, 1, 90, "0", Frequency.kHz());
                    driftRate2Le.Value = defaultDriftRate2Le;
                }

                return driftRate2Le;
            }
        }

        public Number<double> Drift2Le
        {
            get
            {
                if (drift2Le == null)
                {
                    // Built with 25 as its first numeric argument but given Value 50 from
                    // defaultDrift2Le.
                    drift2Le = new Number<double>("Packet Drift (2LE)", "DFTBLELIM", 25, 0, 200, "0", Frequency.kHz());
                    drift2Le.Value = defaultDrift2Le;
                }

                return drift2Le;
            }
        }

        public Number<int> MaxPositiveOffsetBlr8
        {
            get
            {
                if (maximumPositiveBlr8 == null)
                {
                    // The BLR8 getters use LR-suffixed mnemonics such as MXPOSLRLIM, keeping them
                    // apart from the mnemonics of the 1 Mbps and 2LE sets.
                    maximumPositiveBlr8 = new Number<int>("Max negative offset (BLR8)", "MXPOSLRLIM", -200, 200, "0", Frequency.kHz());
                    maximumPositiveBlr8.Value = defaultMaximumPositiveBlr8;
                }

                return maximumPositiveBlr8;
            }
        }

        public Number<int> MaxNegativeOffsetBlr8
        {
            get
            {
                if (maximumNegitiveBlr8 == null)
                {
                    maximumNegitiveBlr8 = new Number<int>("Max positive offset (BLR8)", "MXNEGLRLIM", -200, 200, "0", Frequency.kHz());
                    maximumNegitiveBlr8.Value = defaultMaximumNegitiveBlr8;
                }

                return maximumNegitiveBlr8;
            }
        }

        public Number<double> InitialDriftRateBlr8
        {
            get
            {
                if (initialDriftRateBlr8 == null)
                {
                    // Passes the format "0.0" rather than the "0" of the 1 Mbps and 2LE rates;
                    // under .NET custom formatting "0" renders 19.2 as 19 while "0.0" keeps 19.2.
                    initialDriftRateBlr8 = new Number<double>("Initial Drift Rate (BLR8)", "INITDFTBLELRRATE", 19.2, 1, 90, "0.0", Frequency.kHz());
                    initialDriftRateBlr8.Value = defaultInitialDriftRateBlr8;
                }

                return initialDriftRateBlr8;
            }
        }

        public Number<double> DriftRateBlr8
        {
            get
            {
                if (driftRateBlr8 == null)
                {
                    driftRateBlr8 = new Number<double>("Drift Rate (BLR8)", "DFTBLELRRATE", 19.2, 1, 90, "0.0", Frequency.kHz());
                    driftRateBlr8.Value = defaultDriftRateBlr8;
                }

                return driftRateBlr8;
            }
        }

        public Number<double> DriftBlr8
        {
            get
            {
                if (driftBlr8 == null)
                {
                    // BLR8 packet drift keeps the "0" format and a first argument of 25, but its
                    // Value is 50 from defaultDriftBlr8.
                    driftBlr8 = new Number<double>("Packet Drift (BLR8)", "DFTBLELRLIM", 25, 0, 200, "0", Frequency.kHz());
                    driftBlr8.Value = defaultDriftBlr8;
                }

                return driftBlr8;
            }
        }

        /* CTE MEMBER ATTRIBUTES */

        public Number<int> MaxPositiveOffsetCTE
        {
            get
            {
                if (maximumPositiveCTE == null)
                {
                    // The CTE getters follow the same lazy pattern with CTE-suffixed mnemonics;
                    // Initialise runs them in the constructor, so the fields LoadParameters reads
                    // directly are already set.
                    maximumPositiveCTE = new Number<int>("Max negative offset (BLE-CTE)", "MXPOSCTELIM", -200, 200, "0", Frequency.kHz());
                    maximumPositiveCTE.Value = defaultMaximumPositiveCTE;
                }

                return maximumPositiveCTE;
            }
        }

        public Number<int> MaxNegativeOffsetCTE
        {
            get
            {
                if (maximumNegitiveCTE == null)
                {
                    maximumNegitiveCTE = new Number<int>("Max positive offset (BLE-CTE)", "MXNEGCTELIM", -200, 200, "0", Frequency.kHz());
                    maximumNegitiveCTE.Value = defaultMaximumNegitiveCTE;
                }

                return maximumNegitiveCTE;
            }
        }

        public Number<double> InitialDriftRateCTE
        {
            get
            {
                if (initialDriftRateCTE == null)
                {
                    initialDriftRateCTE = new Number<double>("Initial Drift Rate (BLE-CTE)", "INITDFTBLECTERATE", 19.2, 1, 90, "0.0", Frequency.kHz());
                    initialDriftRateCTE.Value = defaultInitialDriftRateCTE;
                }

                return initialDriftRateCTE;
            }
        }

        public Number<double> DriftRateCTE
        {
            get
            {
                if (driftRateCTE == null)
                {
                    driftRateCTE = new Number<double>("Drift Rate (BLE-CTE)", "DFTBLECTERATE", 19.2, 1, 90, "0.0", Frequency.kHz());
                    driftRateCTE.Value = defaultDriftRateCTE;
                }

                return driftRateCTE;
            }
        }

        public Number<double> DriftCTE
        {
            get
            {
                if (driftCTE == null)
                {
                    // The CTE and 2LE-CTE packet drifts are built with 50 as their first numeric
                    // argument, matching the Value they are given.
                    driftCTE = new Number<double>("Packet Drift (BLE-CTE)", "DFTBLECTELIM", 50, 0, 200, "0", Frequency.kHz());
                    driftCTE.Value = defaultDriftCTE;
                }

                return driftCTE;
            }
        }

        /* CTE LE 2 MBPS DRIFT RANGE */

        public Number<int> MaxPositiveOffset2CTE
        {
            get
            {
                if (maximumPositive2CTE == null)
                {
                    // The 2LE-CTE getters use mnemonics with a 2CTE suffix, distinct from the 1
                    // Mbps CTE set.
                    maximumPositive2CTE = new Number<int>("Max negative offset (2LE-CTE)", "MXPOS2CTELIM", -200, 200, "0", Frequency.kHz());
                    maximumPositive2CTE.Value = defaultMaximumPositive2CTE;
                }

                return maximumPositive2CTE;
            }
        }

        public Number<int> MaxNegativeOffset2CTE
        {
            get
            {
                if (maximumNegitive2CTE == null)
                {
                    maximumNegitive2CTE = new Number<int>("Max positive offset (2LE-CTE)", "MXNEG2CTELIM", -200, 200, "0", Frequency.kHz());
                    maximumNegitive2CTE.Value = defaultMaximumNegitive2CTE;
                }

                return maximumNegitive2CTE;
            }
        }

        public Number<double> InitialDriftRate2CTE
        {
            get
            {
                if (initialDriftRate2CTE == null)
                {
                    // Built with 13.6 as its first numeric argument and the "0.0" format, and
                    // given the same 13.6 as its Value.
                    initialDriftRate2CTE = new Number<double>("Initial Drift Rate (2LE-CTE)", "INITDFTBLE2CTERATE", 13.6, 1, 90, "0.0", Frequency.kHz());
                    initialDriftRate2CTE.Value = defaultInitialDriftRate2CTE;
                }

                return initialDriftRate2CTE;
            }
        }

        public Number<double> DriftRate2CTE
        {
            get
            {
                if (driftRate2CTE == null)
                {
                    // This drift rate stays at 19.2 like the 1 Mbps CTE rate, while the initial
                    // drift rate of this set is 13.6.
                    driftRate2CTE = new Number<double>("Drift Rate (2LE-CTE)", "DFTBLE2CTERATE", 19.2, 1, 90, "0.0", Frequency.kHz());
                    driftRate2CTE.Value = defaultDriftRate2CTE;
                }

                return driftRate2CTE;
            }
        }

        public Number<double> Drift2CTE
        {
            get
            {
                if (drift2CTE == null)
                {
                    drift2CTE = new Number<double>("Packet Drift (2LE-CTE)", "DFTBLE2CTELIM", 50, 0, 200, "0", Frequency.kHz());
                    drift2CTE.Value = defaultDrift2CTE;
                }

                return drift2CTE;
            }
        }

        /*   PUBLIC METHODS   */

        public XmlSchema GetSchema()
        {
            // Returning null from GetSchema is what IXmlSerializable implementations are expected
            // to do, so no schema is supplied for this type.
            return null;
        }

        /// <summary>
        /// Deserialising through XmlSerializer reaches ReadXml and always throws
        /// NotSupportedException, so these limits can be written out but not read back this way.
        /// </summary>
        public void ReadXml(XmlReader reader) { throw new NotSupportedException(); }

        /// <summary>
        /// Writes five elements for the packet type recorded by the last LoadParameters call.
        /// Offsets use the Number's own ToString, while rates and drift format the raw Value with
        /// "N1" in the current culture, so 19.2 becomes "19.2" under en-US but "19,2" under de-DE
        /// and the output depends on the machine's culture settings.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            // Each branch names its elements after the matching properties, so the suffix in an
            // element name, such as Blr8, 2Le, CTE or 2CTE, shows which set was written.
            if (selectedPacketType == LEPacketType.BLR8)
            {
                writer.WriteElementString("MaxPositiveOffsetBlr8", MaxPositiveOffsetBlr8.ToString());
                writer.WriteElementString("MaxNegativeOffsetBlr8", MaxNegativeOffsetBlr8.ToString());
                writer.WriteElementString("InitialDriftRateBlr8", InitialDriftRateBlr8.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftRateBlr8", DriftRateBlr8.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftBlr8", DriftBlr8.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            }
            else if (selectedPacketType == LEPacketType.LE2Mbps)
            {
                writer.WriteElementString("MaxPositiveOffset2Le", MaxPositiveOffset2Le.ToString());
                writer.WriteElementString("MaxNegativeOffset2Le", MaxNegativeOffset2Le.ToString());
                writer.WriteElementString("InitialDriftRate2Le", InitialDriftRate2Le.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftRate2Le", DriftRate2Le.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("Drift2Le", Drift2Le.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            }
            else if (selectedPacketType == LEPacketType.LE1MbpsCTE)
            {
                writer.WriteElementString("MaxPositiveOffsetCTE", MaxPositiveOffsetCTE.ToString());
                writer.WriteElementString("MaxNegativeOffsetCTE", MaxNegativeOffsetCTE.ToString());
                writer.WriteElementString("InitialDriftRateCTE", InitialDriftRateCTE.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftRateCTE", DriftRateCTE.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftCTE", DriftCTE.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            }
            else if (selectedPacketType == LEPacketType.LE2MbpsCTE)
            {
                writer.WriteElementString("MaxPositiveOffset2CTE", MaxPositiveOffset2CTE.ToString());
                writer.WriteElementString("MaxNegativeOffset2CTE", MaxNegativeOffset2CTE.ToString());
                writer.WriteElementString("InitialDriftRate2CTE", InitialDriftRate2CTE.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftRate2CTE", DriftRate2CTE.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("Drift2CTE", Drift2CTE.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            }
            else
            {
                // This branch covers LE1Mbps and any value not named above, including
                // selectedPacketType still at its starting value when LoadParameters never matched
                // a flag.
                writer.WriteElementString("MaxPositiveOffset", MaxPositiveOffset.ToString());
                writer.WriteElementString("MaxNegativeOffset", MaxNegativeOffset.ToString());
                // "N1" always gives one decimal place, so under en-US the default 23 is written as
                // "23.0" and the drift rate 20 as "20.0".
                writer.WriteElementString("InitialDriftRate", InitialDriftRate.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftRate", DriftRate.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("Drift", Drift.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            }
        }

        //gets the correct properties for the packet type given
        public void WriteXmlForLEPacketType(XmlWriter writer, LEPacketType lePacketType)
        {
            // Mirrors WriteXml branch for branch but selects by the lePacketType argument instead
            // of selectedPacketType, so a caller can write any set whatever LoadParameters chose.
            // Element names and formats match WriteXml, and a change to one method leaves the
            // other as it was unless copied.
            if (lePacketType == LEPacketType.BLR8)
            {
                writer.WriteElementString("MaxPositiveOffsetBlr8", MaxPositiveOffsetBlr8.ToString());
                writer.WriteElementString("MaxNegativeOffsetBlr8", MaxNegativeOffsetBlr8.ToString());
                writer.WriteElementString("InitialDriftRateBlr8", InitialDriftRateBlr8.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftRateBlr8", DriftRateBlr8.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftBlr8", DriftBlr8.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            }
            else if (lePacketType == LEPacketType.LE2Mbps)
            {
                writer.WriteElementString("MaxPositiveOffset2Le", MaxPositiveOffset2Le.ToString());
                writer.WriteElementString("MaxNegativeOffset2Le", MaxNegativeOffset2Le.ToString());
                writer.WriteElementString("InitialDriftRate2Le", InitialDriftRate2Le.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftRate2Le", DriftRate2Le.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("Drift2Le", Drift2Le.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            }
            else if (lePacketType == LEPacketType.LE1MbpsCTE)
            {
                writer.WriteElementString("MaxPositiveOffsetCTE", MaxPositiveOffsetCTE.ToString());
                writer.WriteElementString("MaxNegativeOffsetCTE", MaxNegativeOffsetCTE.ToString());
                writer.WriteElementString("InitialDriftRateCTE", InitialDriftRateCTE.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftRateCTE", DriftRateCTE.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftCTE", DriftCTE.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            }
            else if (lePacketType == LEPacketType.LE2MbpsCTE)
            {
                writer.WriteElementString("MaxPositiveOffset2CTE", MaxPositiveOffset2CTE.ToString());
                writer.WriteElementString("MaxNegativeOffset2CTE", MaxNegativeOffset2CTE.ToString());
                writer.WriteElementString("InitialDriftRate2CTE", InitialDriftRate2CTE.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftRate2CTE", DriftRate2CTE.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("Drift2CTE", Drift2CTE.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            }
            else
            {
                // As in WriteXml, LE1Mbps and any unlisted value both fall through to the 1 Mbps
                // elements and give the same output.
                writer.WriteElementString("MaxPositiveOffset", MaxPositiveOffset.ToString());
                writer.WriteElementString("MaxNegativeOffset", MaxNegativeOffset.ToString());
                writer.WriteElementString("InitialDriftRate", InitialDriftRate.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("DriftRate", DriftRate.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
                writer.WriteElementString("Drift", Drift.Value.ToString("N1", CultureInfo.CurrentCulture.NumberFormat));
            }
        }
    }
}
