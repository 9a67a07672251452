/*
 * Defines the EDR differential phase encoding test: it binds the test to its config, limits and
 * results types, fixes its hop stages, and applies defaults by script number.
 */
using System;
using MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding;

namespace MT8852BPlugIn.Standards.EnhancedDataRate
{
    /// <summary>
    /// Enhanced Data Rate differential phase encoding test
    /// </summary>
    [Serializable]
    public sealed class EDPTest : BaseTest<DiffPhaseEncoding.Config, DiffPhaseEncoding.Limits, DiffPhaseEncoding.Results>
    {
        /// <summary>
        /// Private constructor
        /// </summary>
        private EDPTest() { }

        /// <summary>
        /// Passes three hopping-off stages and one hopping-on stage to the base.
        /// </summary>
        public EDPTest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.EDP, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH, HopStage.HopOnAny })
        {
            this.Initialise();
			this.ExtensionCode = 1;
        }

        public override void Initialise()
        {
            base.Initialise();
            // Only script 1 changes the base defaults, enabling the low channel alone; other
            // script numbers keep the base settings.
            switch (this.ScriptNumber)
            {
                case 1:
                    this.Config.Low.Enabled = true;
                    this.Config.Medium.Enabled = false;
                    this.Config.High.Enabled = false;
                    break;
            }
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
