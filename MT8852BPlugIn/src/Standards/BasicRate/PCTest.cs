using System;

namespace MT8852BPlugIn.Standards.BasicRate
{
    /// <summary>Power control test configuration.</summary>
    [Serializable]
    public sealed class PCTest : BaseTest<PowerControl.Config, PowerControl.Limits, PowerControl.Results>
    {
        /// <summary>
        /// Default contructor used in serialization.
        /// </summary>
        private PCTest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PCTest" /> class. Runs only the three
        /// low, mid and high hop-off stages.
        /// </summary>
        /// <param name="scriptNumber">The script number 0-9.</param>
        public PCTest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.PC, HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH)
        {
            Initialise();
        }

        /// <summary>Initialises default settings.</summary>
        public override void Initialise()
        {
            base.Initialise();
        }

        /// <summary>
        /// Returns a <see cref="String" /> that represents this instance.
        /// </summary>
        /// <returns>The string representation of this object.</returns>
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
