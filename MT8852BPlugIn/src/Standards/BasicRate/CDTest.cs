namespace MT8852BPlugIn.Standards.BasicRate
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    using MT8852BPlugIn.Standards;
    using MT8852BPlugIn.TypesAndExtensions;

    /// <summary>
    /// Test 1.7: Carrier Drift - Basic Rate
    /// Ref: 3.3.2 Definition
    /// Test and Measurement Period: 100ms
    /// Samples 1000 Points /20MHz
    /// 	2402 + new channel
    /// 	2441 + new channel
    /// 	2480 + new channel
    /// Frequency Error
    /// </summary>
    [Serializable]
    public sealed class CDTest : BaseTest<Standards.BasicRate.CarrierDrift.Config, Standards.BasicRate.CarrierDrift.Limits, Standards.BasicRate.CarrierDrift.Results>
    {
        /// <summary>
        /// Initializes a new instance of the CDTest class.
        /// </summary>
        private CDTest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CDTest class.
        /// </summary>
        /// <param name="scriptNumber">Script number</param>
        public CDTest(int scriptNumber)
            :base(scriptNumber, AbrivatedTestNames.CD, new[] 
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
            // Adds nothing to the base defaults, so every script number gets the same starting
            // state.
            base.Initialise();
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
