using System;

namespace MT8852BPlugIn.Standards.BasicRate
{
    /// <summary>Output power test configuration.</summary>
    [Serializable]
    public sealed class OPTest : BaseTest<OutputPower.Config, OutputPower.Limits, OutputPower.Results>
    {
        /// <summary>
        /// Default contructor used in serialization.
        /// </summary>
        OPTest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OPTest" /> class.
        /// </summary>
        /// <param name="scriptNumber">The script number 0-9.</param>
        public OPTest(int scriptNumber) : 
            base(scriptNumber, AbrivatedTestNames.OP,
            HopStage.HopOnL, HopStage.HopOnM, HopStage.HopOnH, HopStage.HopOnAll, HopStage.HopOnAny,
            HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH)
        {
            Initialise();
        }

        /// <summary>Initialises default settings.</summary>
        public override void Initialise()
        {
            // Base defaults are applied to every script first, and only script 1 gets its
            // overrides below.
            base.Initialise();

            // ScriptNumber runs from 0 to 9, so this is the second script.
            if (this.ScriptNumber == 1)
            {
                // Script 1 defaults to a hopping test with 100 DH1 loopback packets on any hop
                // mode.
                this.Config.Hopping = Hopping.On;
                this.Config.HopMode = HoppingTestMode.Any;
                this.Config.NumberOfPackets.Value = 100;
                this.Config.TestType = TestType.Loopback;
                this.Config.PacketType = PacketType.DH1;
            }
        }

        /// <summary>
        /// Returns a <see cref="String" /> that represents this instance.
        /// </summary>
        /// <returns>The string representation of this object.</returns>
        public override string ToString()
        {
            // Returns an empty string instead of a description.
            return string.Empty;
        }
    }
}
