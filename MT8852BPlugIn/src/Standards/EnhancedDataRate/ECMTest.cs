/*
 * Defines the serializable EDR carrier frequency stability and modulation accuracy test over the
 * CarrierFreqAndMod types, run at the HopOffL, HopOffM, HopOffH and HopOnAny stages.
 */
using System;

namespace MT8852BPlugIn.Standards.EnhancedDataRate
{
    /// <summary>
    /// Enhanced Data Rate carrier frequency stability and modulation accuracy test
    /// </summary>
    [Serializable]
    public sealed class ECMTest : BaseTest<CarrierFreqAndMod.Config, CarrierFreqAndMod.Limits, CarrierFreqAndMod.Results>
    {
        /// <summary>
        /// Private constructor
        /// </summary>
        private ECMTest() { }

        public ECMTest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.ECM, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH, HopStage.HopOnAny })
        {
            // Initialise runs before ExtensionCode is set to 1; EGTTest sets 0 instead.
            this.Initialise();
            this.ExtensionCode = 1;
        }

        public override void Initialise()
        {
            base.Initialise();
        }

        public override string ToString()
        {
            // Returns an empty string, as EGTTest does.
            return string.Empty;
        }
    }
}
