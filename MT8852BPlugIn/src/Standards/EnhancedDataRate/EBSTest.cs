using System.Collections.Generic;
using MT8852BPlugIn.TypesAndExtensions;
using MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.Dirty;
using Limits = MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.Dirty.Limits;
using Results = MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.Results;

namespace MT8852BPlugIn.Standards.EnhancedDataRate
{
    /// <summary>
    /// EDR Sensitivity test.
    /// </summary>
    [System.Serializable]
    public sealed class EBSTest : BaseTest<DirtyConfig, Limits, Results>
    {
        /// <summary>
        /// Private default constructor.
        /// </summary>
        private EBSTest() { }

        /// <summary>
        /// Constructor for the EDR Sensitivity test.
        /// </summary>
        /// <param name="scriptNumber">The script number for finding set commands.</param>
        public EBSTest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.EBS, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH, HopStage.HopOnAny })
        {
            // Initialise runs first, and the values below are set after it so they override its
            // defaults. A later call to Initialise, such as the Default button, does not restore
            // the two limits or ExtensionCode.
            Initialise();

            Limits.ThresholdErrorLimit.Value = 7;
            Limits.TotalTestErrorLimit.Value = 1;
            // This repeats the -70 that Initialise sets for script 1, so every script number
            // starts with this transmit power.
            Config.TransmitPower.Value = -70;
            ExtensionCode = 2;
        }

        /// <summary>
        /// Removes the transmit power from the list of settings unlocked for editing in v4.x generation BT-2
        /// script files.
        /// </summary>
        public void UnlockRemoved()
        {
            // After this call the transmit power can no longer be edited through UnlockedSettings.
            // Removing a name that is not in the list has no effect.
            UnlockedSettings.Remove(Config.TransmitPower.Name);
        }

        /// <summary>
        /// Initialises the Sensitivity test to default values.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();

            // Only script 1 gets these defaults. Every other script number keeps whatever
            // base.Initialise set.
            if (ScriptNumber == 1)
            {
                Config.PacketTypes[DataRates.MBPS2] = PacketType.DH1;
                Config.PacketTypes[DataRates.MBPS3] = PacketType.DH1;
                Config.DirtyTransmitter = true;
                Config.Hopping = Hopping.On;
                Config.PacketCountMethod = PacketCountMethodType.Transmitted;
                Config.ThresholdBitCount.Value = 0.3;
                Config.TotalTestBitCount.Value = 0.3;
                Config.TransmitPower.Value = -70;
            }
        }

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        /// <returns>An empty string.</returns>
        public override string ToString()
        {
            // The empty string is returned on purpose, so that anything displaying the test
            // through ToString shows no text for it.
            return string.Empty;
        }
    }
}
