/*
 * Defines the enhanced data rate max power test over three hop-off stages plus HopOnAny, with an
 * extension code of 2.
 */
using System;

using MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.MaxPower;


namespace MT8852BPlugIn.Standards.EnhancedDataRate
{
    [Serializable]
    public sealed class EMPTest : BaseTest<MaxPowerConfig, Limits, Results>
    {
        private EMPTest()
            : base()
        {
        }

        public EMPTest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.EMP, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH,HopStage.HopOnAny })
        {
            Initialise();
            
            ExtensionCode = 2;
        }

        /// <summary>
        /// Once the transmit power name is gone from UnlockedSettings, SetLockStatus disables a
        /// control tied to that setting whenever the test is locked.
        /// </summary>
        public void UnlockRemoved()
        {
            UnlockedSettings.Remove(Config.TransmitPower.Name);
        }

        public override void Initialise()
        {
            base.Initialise();
        }

        public override string ToString()
        {
            return String.Empty;
        }
    }
}
