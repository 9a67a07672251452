/*
 * Defines the EDR EFS test over BER-floor configuration, threshold limits and results. It covers
 * three hop-off channel stages and one hop-on stage. It sets its own default limits, transmit
 * power and extension code, and it can take transmit power out of the unlocked settings.
 */
using MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.BERFloor;
using MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold;

namespace MT8852BPlugIn.Standards.EnhancedDataRate
{
    using System;
    using System.Xml.Linq;
    
    using Sensitivity.Threshold.BERFloor;
    using Sensitivity.Threshold;

    [Serializable]
    public sealed class EFSTest : BaseTest<BERConfig, Limits, Results>
    {
        private EFSTest()
        {
        }

        /// <summary>
        /// The defaults are assigned after Initialise, so they are the last values set in the
        /// constructor: threshold error limit 7, total test error limit 1, transmit power -60 and
        /// extension code 2.
        /// </summary>
        public EFSTest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.EFS, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH, HopStage.HopOnAny })
        {
            this.Initialise();

            this.Limits.ThresholdErrorLimit.Value = 7;
            this.Limits.TotalTestErrorLimit.Value = 1;
            this.Config.TransmitPower.Value = -60;
            this.ExtensionCode = 2;
        }

        /// <summary>
        /// Removes the transmit power entry, found by its Name, from UnlockedSettings.
        /// </summary>
        public void UnlockRemoved()
        {
            UnlockedSettings.Remove(Config.TransmitPower.Name);
        }

        public override void Initialise()
        {
            base.Initialise();
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
