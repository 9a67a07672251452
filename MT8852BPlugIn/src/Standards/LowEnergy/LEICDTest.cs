/*
 * Runs the LE initial carrier drift test with the carrier drift config, limits and results types,
 * at three hop-off stages: L, M and H. The constructor names the UI settings that stay editable
 * for this test. InstrumentSetCommands loads the limits from the current config before the base
 * builds its commands. GetAllHopStagesResultsCommands builds one XResult query per stage for each
 * enabled LE packet type.
 */
namespace MT8852BPlugIn.Standards.LowEnergy
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    [Serializable]
    public sealed class LEICDTest : BaseTest<CarrierDrift.Config, CarrierDrift.Limits, CarrierDrift.Results>
    {
        private LEICDTest() 
            : base()
        { }

        public LEICDTest(int scriptNumber):
            base(scriptNumber, AbrivatedTestNames.LEICD, new HopStage [] {HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH})
        {
            // Initialise runs before the test-specific settings are added to the unlocked list.
            this.Initialise();

            //test specific
            this.UnlockedSettings.Add("le1leCheckBox");
            this.UnlockedSettings.Add("le2leCheckBox");
            this.UnlockedSettings.Add("leblr2CheckBox");
            this.UnlockedSettings.Add("leblr8CheckBox");
            this.UnlockedSettings.Add("le1leCTECheckBox");
            this.UnlockedSettings.Add("le2leCTECheckBox");

        }

        public override void Initialise()
        {
            // From base class
            base.Initialise();
        }

        public override IEnumerable<string> InstrumentSetCommands(bool standardEnabled)
        {
            // The limits take values from the current config, so this must happen before the base
            // builds the command list.
            Limits.LoadParameters(this.Config);
            return base.InstrumentSetCommands(standardEnabled);
        }

        public override string ToString()
        {
            return string.Empty;
        }

        public override IEnumerable<string> GetAllHopStagesResultsCommands()
        {
            // With no packet type flags, the base's result commands are used unchanged.
            if (Config.PacketTypes == null)
                return base.GetAllHopStagesResultsCommands();

            // Enabled packet types are queried in this order: LR8, 2M, plain 1M, 1M CTE and 2M
            // CTE. Each one appends its suffix to the abbreviated test name.
            var cmds = new Collection<string>();

            if(Config.PacketTypes[(int)LEPacketType.BLR8])
            {
                this.AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "LR8");
            }
            
            if (Config.PacketTypes[(int)LEPacketType.LE2Mbps])
            {
                this.AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "2M");
            }

            if (Config.PacketTypes[(int)LEPacketType.LE1Mbps])
            {
                this.AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString());
            }

            if (Config.PacketTypes[(int)LEPacketType.LE1MbpsCTE])
            {
                this.AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "BLECTE");
            }

            if (Config.PacketTypes[(int)LEPacketType.LE2MbpsCTE])
            {
                this.AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "2LECTE");
            }

            return cmds;
        }

        private void AddAllHopStagesResultsCommands(Collection<string> cmds, string testName)
        {
            string xresults;

            foreach (HopStage stage in this.Stages)
            {
                // The extension code is appended only when it is above 0. For example, test name
                // N, stage S and code 3 give "XResult N,S,3". With code 0 the result is "XResult
                // N,S".
                xresults = string.Format("XResult {0},{1}{2}", testName, stage.ToString(), ExtensionCode > 0 ? "," + ExtensionCode : string.Empty);

                cmds.Add(xresults);
            }
        }
    }
}
