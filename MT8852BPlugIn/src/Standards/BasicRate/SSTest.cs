namespace MT8852BPlugIn.Standards.BasicRate
{
    [System.Serializable]
    public sealed class SSTest : BaseTest<Sensitivity.Slot.SlotConfig, Sensitivity.Limits, Sensitivity.Results>
    {
        /// <summary>
		/// Creates an empty Sensitivity test
		/// </summary>
		 SSTest() { }

        /// <summary>
		/// Creates a new Sensitivity test given a script number
		/// </summary>
		/// <param name="scriptNumber">Script number for this test instance</param>
        public SSTest(int scriptNumber) : base(scriptNumber, AbrivatedTestNames.SS, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH, HopStage.HopOnAny })
		{
            Initialise();
        }

        public void UnlockRemoved()
        {
            UnlockedSettings.Remove(Config.TransmitPower.Name);
        }

        /// <summary>
        /// Initial the condition of the test
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();

            // Script 1 uses 500 packets with hopping on; other scripts keep base defaults.
            if (ScriptNumber == 1)
            {
                Config.NumberOfPackets.Value = 500;
                // Hopping on brings in the HopOnAny stage among this test's four stages.
                Config.Hopping = Hopping.On;
            }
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
