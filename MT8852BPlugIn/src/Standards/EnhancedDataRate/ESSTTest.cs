namespace MT8852BPlugIn.Standards.EnhancedDataRate
{
    [System.Serializable]
    public sealed class ESSTTest : BaseTest<SyncSeqAndTrailer.Config, SyncSeqAndTrailer.Limits, SyncSeqAndTrailer.Results>
    {
        /// <summary>
		/// Creates an empty ESSTTest test
		/// </summary>
		 ESSTTest() { }

        /// <summary>
		/// Creates a new ESSTTest test given a script number
		/// </summary>
		/// <param name="scriptNumber">Script number for this test instance</param>
        public ESSTTest(int scriptNumber) : base(scriptNumber, AbrivatedTestNames.EST, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH })
        {
            // The base constructor's Initialise call is not relied on, so defaults are applied
            // here for this test.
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

            Config.NumberOfPackets.Value = 50;

            Config.PacketTypes[DataRates.MBPS2] = PacketType.DH1;

            Config.PacketTypes[DataRates.MBPS3] = PacketType.DH1;

            // Both EDR rates start on DH1 with 50 packets in loopback mode.
            Config.TestType = TestType.Loopback;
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
