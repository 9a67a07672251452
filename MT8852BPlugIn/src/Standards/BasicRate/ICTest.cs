namespace MT8852BPlugIn.Standards.BasicRate
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    using MT8852BPlugIn.Standards;
    using MT8852BPlugIn.TypesAndExtensions;

    /// <summary>
    /// Test 1.6: Initial Carrier - Basic Rate
    /// Ref: 3.3.1 Definition
    /// Test and Measurement Period: 100ms
    /// Samples 1000 Points /20MHz
    /// 	2402 + new channel
    /// 	2441 + new channel
    /// 	2480 + new channel
    /// Frequency Error
    /// </summary>
    [Serializable]
    public sealed class ICTest : BaseTest<
        Standards.BasicRate.InitialCarrier.Config, 
        Standards.BasicRate.InitialCarrier.Limits, 
        Standards.BasicRate.InitialCarrier.Results>
    {
        /// <summary>
        /// Initializes a new instance of the ICTest class.
        /// </summary>
        private ICTest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ICTest class.
        /// </summary>
        /// <param name="scriptNumber">Script number</param>
        public ICTest(int scriptNumber)
            :base(scriptNumber, AbrivatedTestNames.IC, new[] 
            {
                HopStage.HopOnL,
                HopStage.HopOnM,
                HopStage.HopOnH,
                HopStage.HopOnAll,
                HopStage.HopOnAny,
                HopStage.HopOffL,
                HopStage.HopOffM,
                HopStage.HopOffH,
            })
        {
            // Unlike the private parameterless constructor, this one loads default values straight
            // away.
            this.Initialise();
        }

        /// <summary>
        /// Initialise/reset all values to default state
        /// </summary>
        public override void Initialise()
        {
            // The base defaults go first, so the script-specific values below overwrite them.
            base.Initialise();

            // Only script 1 gets 100 packets, hopping on in Any mode and a loopback test. Other
            // script numbers keep the base defaults.
            if (this.ScriptNumber == 1)
            {
                this.Config.NumberOfPackets.Value = 100;
                this.Config.Hopping = Hopping.On;
                this.Config.HopMode = HoppingTestMode.Any;
                this.Config.TestType = TestType.Loopback;
            }
        }

        /// <summary>
        /// Used to build up custom test result outputs (final messages etc)
        /// </summary>
        /// <returns>Empty string</returns>
        /// <remarks>No test result extensions on the channel test</remarks>
        public override string ToString()
        {
            // An empty string means no extra text is added to the test's result output.
            return string.Empty;
        }
    }
}
