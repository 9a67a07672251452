/*
 * Defines the LE MI test, which runs at the low, mid and high hop-off stages. The constructor
 * registers six check box names as unlocked settings. Script number 2 switches the test to
 * continuous toggling. Limits are reloaded from Config each time instrument set commands are
 * built. Result queries are produced once per hop stage for each enabled LE packet type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MT8852BPlugIn.Standards.LowEnergy.ModIndex;

namespace MT8852BPlugIn.Standards.LowEnergy
{
    /// <summary>
    /// LE MI test settings
    /// </summary>
    [Serializable]
    public sealed class LEMITest : BaseTest<Config, Limits, Results>
    {
        private LEMITest()
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="LEMITest"/> class.
        /// </summary>
        /// <param name="scriptNumber">The script number.</param>
        public LEMITest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.LEMI, HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH)
        {
            // The base constructor has already stored ScriptNumber by the time this runs, so the
            // script 2 check in Initialise sees the correct value.
            Initialise();

            // The Initialise override does not add these names, so calling it again does not
            // duplicate them.
            UnlockedSettings.Add("le1leCheckBox");
            UnlockedSettings.Add("le2leCheckBox");
            UnlockedSettings.Add("leblr2CheckBox");
            UnlockedSettings.Add("leblr8CheckBox");
            UnlockedSettings.Add("le1leCTECheckBox");
            UnlockedSettings.Add("le2leCTECheckBox");
        }

        /// <summary>
        /// Initialises the settings as appropriate for the order
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();
            // Only script 2 changes the toggle type; other scripts keep whatever base.Initialise
            // set.
            if (ScriptNumber == 2)
            {
                Config.ToggleType = ToggleType.Continuous;
            }
        }

        /// <summary>
        /// Gets the instrument set commands.
        /// </summary>
        /// <param name="standardEnabled">if set to <c>true</c> [standard enabled].</param>
        /// <returns></returns>
        public override IEnumerable<string> InstrumentSetCommands(bool standardEnabled)
        {
            // Refreshes the limits from the current Config before the base builds commands, so
            // edits made to Config since construction take effect.
            Limits.LoadParameters(Config);
            return base.InstrumentSetCommands(standardEnabled);
        }

        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets all HopStages results commands.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<string> GetAllHopStagesResultsCommands()
        {
            // Without a packet-type array, the base command list is used unchanged.
            if (null == Config.PacketTypes)
            {
                return base.GetAllHopStagesResultsCommands();
            }
            // Commands are grouped in the order LR8, then 2M, then 1M; the 1M group uses the bare
            // test name. For example, with LR8 and 1M enabled and three stages, six commands
            // result: the three LR8 commands come first.
            Collection<string> cmds = new Collection<string>();
            if (Config.PacketTypes[(int)LEPacketType.BLR8])
            {
                AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "LR8");
            }
            if (Config.PacketTypes[(int)LEPacketType.LE2Mbps])
            {
                AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "2M");
            }
            if (Config.PacketTypes[(int)LEPacketType.LE1Mbps])
            {
                AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString());
            }
            return cmds;
        }
        private void AddAllHopStagesResultsCommands(Collection<string> cmds, string testName)
        {
            string result;
            foreach (HopStage hopStage in this.Stages)
            {
                // For a test name of LEMI2M, stage HopOffL and ExtensionCode 3, this gives
                // "XResult LEMI2M,HopOffL,3". An ExtensionCode of 0 or less leaves off the
                // trailing field.
                result = string.Format("XResult {0},{1}{2}", testName, hopStage.ToString(), ExtensionCode > 0 ? "," + ExtensionCode : string.Empty);
                cmds.Add(result);
            }
        }
    }
}
