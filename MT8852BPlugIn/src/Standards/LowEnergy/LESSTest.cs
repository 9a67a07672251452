namespace MT8852BPlugIn.Standards.LowEnergy
{
    [System.Serializable]
    public sealed class LESSTest : BaseTest<Sensitivity.Sensitivity.Config, Sensitivity.Limits, Sensitivity.Results>
    {
        /// <summary>
		/// Creates an empty LESSTest test
		/// </summary>
		 LESSTest() { }

        /// <summary>
		/// Creates a new LESSTest test given a script number
		/// </summary>
		/// <param name="scriptNumber">Script number for this test instance</param>
        public LESSTest(int scriptNumber) : base(scriptNumber, AbrivatedTestNames.LESS, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH })
		{
            Initialise();
            
            // These names are the packet type check boxes that stay editable when the test is
            // locked.
            UnlockedSettings.Add("le1leCheckBox");
            UnlockedSettings.Add("le2leCheckBox");
            UnlockedSettings.Add("leblr2CheckBox");
            UnlockedSettings.Add("leblr8CheckBox");
           
            UnlockedSettings.Add("le1leCTECheckBox");
            UnlockedSettings.Add("le2leCTECheckBox");
        }

        public void UnlockRemoved()
        {
            // Removes the transmit power setting from the unlocked list, so it follows the lock
            // state again.
            UnlockedSettings.Remove(Config.TransmitPower.Name);
        }
        
        /// <summary>
        /// Initial the condition of the test
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();

            // Only script 1 uses 500 packets; other scripts keep the base defaults.
            if (ScriptNumber == 1)
            {
                Config.NumberOfPackets.Value = 500;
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

        /// <summary>
        /// Gets all hop stages Results commands
        /// ex. "XResult DH1,Hopoffs,0" or "XResult DH1,Hopoffm,0" or "XResult DH1,Hopoffh,0"
        /// </summary>
        /// <returns>All hop stage's Results commands of Low Energy test.</returns>
        override public System.Collections.Generic.IEnumerable<string> GetAllHopStagesResultsCommands()
        {
            // Without packet types, falls back to the base command list.
            if (Config.PacketTypes == null)
            {
                return base.GetAllHopStagesResultsCommands();
            }
            else
            {
                System.Collections.ObjectModel.Collection<string> cmds = new System.Collections.ObjectModel.Collection<string>();
               
                // Order is LR8, LR2, 2M, then 1M, each adding one command per hop stage; with
                // three stages and all rates selected, 12 commands result.
                if (Config.PacketTypes[(int)LEPacketType.BLR8])
                    AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "LR8");
              
                if (Config.PacketTypes[(int)LEPacketType.BLR2])
                    AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "LR2");
            
                if (Config.PacketTypes[(int)LEPacketType.LE2Mbps])
                    AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "2M");
          
                if (Config.PacketTypes[(int)LEPacketType.LE1Mbps])
                    AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString());
           
                return cmds;
            }
        }

        // Add all hop stages results commands
        private void AddAllHopStagesResultsCommands(System.Collections.ObjectModel.Collection<string> cmds, string testName)
        {
            foreach (HopStage stage in Stages)
            {
                // For example, stage HopOffL with extension code 3 gives "XResult
                // LESSLR8,HopOffL,3"; the code is appended only when above zero.
                string cmd = string.Format("XResult {0},{1}{2}", testName,
                    stage.ToString(), ExtensionCode > 0 ? "," + ExtensionCode : string.Empty);

                cmds.Add(cmd);
            }
        }
    }
}
