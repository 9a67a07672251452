namespace MT8852BPlugIn.Standards.EnhancedDataRate
{
    [System.Serializable]
    public sealed class EGTTest : BaseTest<GuardTime.Config, GuardTime.Limits, GuardTime.Results>
    {
        /// <summary>
        /// Creates an empty EGTTest test
        /// </summary>
        EGTTest() { }

        /// <summary>
        /// Creates a new EGTTest test given a script number
        /// </summary>
        /// <param name="scriptNumber">Script number for this test instance</param>
        public EGTTest(int scriptNumber) : base(scriptNumber, AbrivatedTestNames.EGT, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH })
        {
            Initialise();
            // Zero leaves the extension suffix out of result commands.
            ExtensionCode = 0;
        }

        /// <summary>
        /// Initial the condition of the test
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();
        }

        /// <summary>
        /// Returns an empty name
        /// </summary>
        /// <returns>An empty string</returns>
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
