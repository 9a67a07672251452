/*
 * Reads the instrument's enabled options once, in the constructor, and stores each as a boolean
 * flag. It sends the OPTSTATUS? query over the given comms interface and splits the reply on
 * commas. The second field gives how many option codes follow, and each code is matched against
 * OptionStatusEnum; codes not listed there are ignored. After all codes are read, a few derived
 * flags are settled from combinations of the raw ones. The flags are read-only afterwards, and
 * StandardSupported maps them to the standards a test can belong to.
 */
namespace MT8852BPlugIn.InstrSystem
{
    using System;
    using MT8852BPlugIn.GPIBComms;

    /// <summary>
    /// Class that returns the option status, I.E which bits of the test set are enabled.
    /// </summary>
    public class OptionStatus
    {
        /// <summary>
        /// Each flag stays false unless a matching code appears in the reply or a derived rule
        /// below sets it.
        /// </summary>
        private bool adaptiveFrequencyHopping;
        private bool iqDataOutput;
        private bool enhancedDataRate;
        private bool lowEnergy;
        private bool lowEnergyOnly;
        private bool lowEnergyDataLengthExtension;
        private bool lowEnergy2Mbps;
        private bool lowEnergyLongRangeLimited;
        /// <summary>
        /// Set only when both the full and the light long-range codes are present.
        /// </summary>
        private bool lowEnergyLongRange;
        /// <summary>
        /// Derived after parsing: true if long range, limited long range or 2 Mbps is set.
        /// </summary>
        private bool bt5Supported;
        private bool lowEnergyCTE;
        /// <summary>
        /// Derived after parsing from lowEnergyCTE alone.
        /// </summary>
        private bool bt5p1Supported;

        /// <summary>
        /// Values are the numeric option codes read from the reply; an integer not listed here
        /// still casts, but it falls to the default case and sets nothing.
        /// </summary>
        private enum OptionStatusEnum
        {
            BtAfhOpt = 15,
            BtIqOpt  = 17,
            BtEdrOpt = 25,
            BtLeOpt  = 27,
            BtLeOnly = 29,
            BtLeLength2ndOpt = 34,
            Bt_2Mbps_Opt = 35,
            Bt_Lr_FullOpt = 36,
            Bt_Cte_Initial = 37,
            Bt_2Mbps_UpgradeOpt = 60,
            Bt_Lr_LimOpt1 = 61,
            Bt_Lr_LimOpt3 = 62,
            Bt_Lr_LightOpt = 70
        }

        /// <summary>
        /// Construct the OptionStatus object
        /// </summary>
        public OptionStatus(IBaseComms mbs)
        {
            // Full and light long range are held in locals because neither one alone sets a public
            // flag; they are combined after the loop.
            bool btLr_FullOpt = false; bool btLr_LightOpt = false;
            int code;
            // Trim strips surrounding whitespace, so a reply of only whitespace counts as empty in
            // the check below.
            string commandResult = mbs.Query("OPTSTATUS?").Trim();

            if (string.IsNullOrEmpty(commandResult))
            {
                throw new InvalidOperationException("OPTSTATUS? request returned invalid string of 0 characters.");
            }

            string[] parts = commandResult.Split(new char[] { ',' });

            // At least two fields are needed because the count is read from parts[1]; parts[0] is
            // not used.
            if (parts.Length < 2)
            {
                throw new InvalidOperationException("Incorrect number of parts to the OptStatus GPIB command.");
            }

            // int.Parse throws FormatException if the count is not an integer. The loop reads
            // parts[2] to parts[1 + length], so a count larger than the number of fields supplied
            // throws IndexOutOfRangeException. Example: a reply X,3,15,36,70 gives length 3 and
            // the codes 15, 36 and 70.
            int length = int.Parse(parts[1]); // Number of options returned by OPTSTATUS?
            for (int i = 0; i < length; i++)
            {
                // A code that appears twice just sets the same flag again.
                code = int.Parse(parts[2 + i]);
                switch ((OptionStatusEnum)code)
                {
                    case OptionStatusEnum.BtAfhOpt:
                        this.adaptiveFrequencyHopping = true;
                        break;

                    case OptionStatusEnum.BtIqOpt:
                        this.iqDataOutput = true;
                        break;

                    case OptionStatusEnum.BtEdrOpt:
                        this.enhancedDataRate = true;
                        break;

                    case OptionStatusEnum.BtLeOpt:
                        this.lowEnergy = true;
                        break;

                    // LE-only also sets lowEnergy, so LowEnergy is true whenever LowEnergyOnly is.
                    case OptionStatusEnum.BtLeOnly:
                        this.lowEnergy = true;
                        this.lowEnergyOnly = true;
                        break;

                    case OptionStatusEnum.BtLeLength2ndOpt:
                        this.lowEnergyDataLengthExtension = true;
                        break;

                    // Either 2 Mbps code sets the same flag.
                    case OptionStatusEnum.Bt_2Mbps_Opt:
                    case OptionStatusEnum.Bt_2Mbps_UpgradeOpt:
                        this.lowEnergy2Mbps = true;
                        break;

                    case OptionStatusEnum.Bt_Lr_FullOpt:
                        btLr_FullOpt = true;
                        break;

                    // Either limited code sets the limited flag, which can be cleared after the
                    // loop.
                    case OptionStatusEnum.Bt_Lr_LimOpt1:
                    case OptionStatusEnum.Bt_Lr_LimOpt3:
                        this.lowEnergyLongRangeLimited = true;
                        break;

                    case OptionStatusEnum.Bt_Cte_Initial:
                        this.lowEnergyCTE = true;
                        break;

                    case OptionStatusEnum.Bt_Lr_LightOpt:
                        btLr_LightOpt = true;
                        break;

                    default:
                        break;
                }
            }

            // Full alone or light alone sets neither long-range flag. With the example codes 36
            // and 70, both locals are true.
            if (btLr_FullOpt)
            {
                if (btLr_LightOpt)
                {
                    // Full opt and Light opt together give full long range
                    this.lowEnergyLongRange = true;
                    // Clearing the limited flag stops a limited code in the same reply from
                    // leaving both long-range flags set.
                    this.lowEnergyLongRangeLimited = false;
                }
            }

            // This runs after the long-range combination so it sees the final values; in the
            // example, long range alone makes it true.
            if (this.lowEnergyLongRange || this.lowEnergyLongRangeLimited || this.lowEnergy2Mbps)
            {
                this.bt5Supported = true;
            }

            if (this.lowEnergyCTE)
            {
                this.bt5p1Supported = true;
            }
        }

        /// <summary>
        /// Adaptive frequency hopping option Status
        /// </summary>
        public bool AdaptiveFrequencyHopping
        {
            get { return this.adaptiveFrequencyHopping; }
        }

        /// <summary>
        /// IQ Data Output option Status
        /// </summary>
        public bool IQDataOutput
        {
            get { return this.iqDataOutput; }
        }

        /// <summary>
        /// Enhanced Data Rate option status
        /// </summary>
        public bool EnhancedDataRate
        {
            get { return this.enhancedDataRate; }
        }

        /// <summary>
        /// Low Energy option status
        /// </summary>
        public bool LowEnergy
        {
            get
            {
                return this.lowEnergy;
            }
        }

        /// <summary>
        /// Low Energy Only option status
        /// </summary>
        public bool LowEnergyOnly
        {
            get { return this.lowEnergyOnly; }
        }

        /// <summary>
        /// Low Energy Length Extension option status
        /// </summary>
        public bool LowEnergyDataLengthExtension
        {
            get { return this.lowEnergyDataLengthExtension; }
        }

        /// <summary>
        /// Low Energy Long Range option status
        /// </summary>
        public bool LowEnergyLongRange
        {
            get { return this.lowEnergyLongRange; }
        }

        /// <summary>
        /// Low Energy Long Range Limited option status
        /// </summary>
        public bool LowEnergyLongRangeLimited
        {
            get { return this.lowEnergyLongRangeLimited; }
        }

        /// <summary>
        /// Low Energy 2 Mbps option status
        /// </summary>
        public bool LowEnergy2Mbps
        {
            get
            {
                return this.lowEnergy2Mbps;
            }
        }

        /// <summary>
        /// Bluetooth 5 Support option status
        /// </summary>
        public bool Bt5Supported
        {
            get { return this.bt5Supported; }
        }

        // Not really an "option" but use as part of decision for GUI dependence on Option Key
        public bool Bt5p1Supported
        {
            // Mirrors lowEnergyCTE, since the constructor sets it from that flag only.
            get { return this.bt5p1Supported; }
        }

        /// <summary>
        /// BasicRate is supported unless the LE-only code was reported. EnhancedDataRate needs the
        /// EDR code, and LowEnergy needs either LE code. Any other StandardType returns false.
        /// BaseTask.Execute calls this to decide whether to query results for a test.
        /// </summary>
        public bool StandardSupported(StandardType standard)
        {
            bool result = false;

            switch (standard)
            {
                case StandardType.BasicRate:
                    result = !this.lowEnergyOnly;
                    break;
                case StandardType.EnhancedDataRate:
                    result = this.enhancedDataRate;
                    break;
                case StandardType.LowEnergy:
                    result = this.lowEnergy || this.lowEnergyOnly;
                    break;
                default:
                    break;
            }

            return result;
        }
    }
}
