/*
 * Defines the EDR relative transmit power test. It ties the test to its config, limits and results
 * types and to sixteen hop stages, and applies script-specific defaults on top of the base ones.
 */
using System;
using MT8852BPlugIn.Standards.EnhancedDataRate.RelativeTransmitPower;

namespace MT8852BPlugIn.Standards.EnhancedDataRate
{
    /// <summary>
    /// Enhanced Data Rate relative transmit power test
    /// </summary>
    [Serializable]
    public sealed class ERPTest : BaseTest<RelativeTransmitPower.Config, RelativeTransmitPower.Limits, RelativeTransmitPower.Results>
    {
        /// <summary>
        /// Private constructor
        /// </summary>
        ERPTest() { }

        /// <summary>
        /// The sixteen stages are hopping on and off for each of L, M and H at Min and Max, which
        /// makes twelve. Then come All and Any with hopping on, at Min and at Max, which makes four
        /// more.
        /// </summary>
        public ERPTest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.ERP, new HopStage[] 
                   { HopStage.HopOnLMin, HopStage.HopOnMMin, HopStage.HopOnHMin,
                     HopStage.HopOnLMax, HopStage.HopOnMMax, HopStage.HopOnHMax,
                     HopStage.HopOffLMin, HopStage.HopOffMMin, HopStage.HopOffHMin,
                     HopStage.HopOffLMax, HopStage.HopOffMMax, HopStage.HopOffHMax,
                     HopStage.HopOnAllMin, HopStage.HopOnAllMax,
                     HopStage.HopOnAnyMin, HopStage.HopOnAnyMax })
        {
            this.Initialise();
			this.ExtensionCode = 3;
        }

        public override void Initialise()
        {
            // Base defaults are applied first, so script 1 only overrides the fields it sets.
            base.Initialise();

            switch (this.ScriptNumber)
            {
                case 1:
                    // Script 1 uses 10 loopback packets with DH1 at both 2 and 3 Mbps. The EUT
                    // runs at maximum power level only, with hopping on in Any mode and no minimum
                    // sensitivity check.
                    this.Config.NumberOfPackets.Value = 10;
                    this.Config.PacketTypes[DataRates.MBPS2] = PacketType.DH1;
                    this.Config.PacketTypes[DataRates.MBPS3] = PacketType.DH1;
                    this.Config.TestType = TestType.Loopback;
                    this.Config.EUTPowerLevelMax = true;
                    this.Config.EUTPowerLevelMin = false;
                    this.Config.Hopping = Hopping.On;
                    this.Config.HopMode = HoppingTestMode.Any;
                    this.Config.MinimumSensitivityCheck = false;
                    break;
                default:
                    // Not required as this is done in the base.Initialise();
                    break;
            }
        }

        public override string ToString()
        {
            return string.Empty;
        }

    }
}
