/*
 * Defines the LE periodic integrity error-rate test for one script, run at the low, middle and
 * high hop stages with hopping off. The constructor initialises the base test and then marks the
 * packet-type check boxes as settings that stay editable. GetAllHopStagesResultsCommands builds
 * one result query per enabled packet type, and falls back to the base commands when no
 * packet-type array is configured.
 */
using System;
using System.Collections.Generic;
using ConfigPriPerInt = MT8852BPlugIn.Standards.LowEnergy.PERIntegrity.Config;
using LimitsPriPerInt= MT8852BPlugIn.Standards.LowEnergy.PERIntegrity.Limits;
using ResultsPriPerInt = MT8852BPlugIn.Standards.LowEnergy.PERIntegrity.Results;
using System.Collections.ObjectModel;

namespace MT8852BPlugIn.Standards.LowEnergy
{
    /// <summary>
    /// LE periodic integrity error rate test
    /// </summary>
    [Serializable()]
    public sealed class LEPRITest : BaseTest<ConfigPriPerInt, LimitsPriPerInt, ResultsPriPerInt>
    {
        private LEPRITest()
        {
        }

        /// <summary>
        /// Constructor for the LE periodic integrity test instance of script.
        /// </summary>
        /// <param name="scriptNumber"></param>
        public LEPRITest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.LEPRI, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH })
        {
            // Initialise runs before the unlocked names are added.
            Initialise();

            UnlockedSettings.Add("le1leCheckBox");
            UnlockedSettings.Add("le2leCheckBox");
            UnlockedSettings.Add("leblr2CheckBox");
            UnlockedSettings.Add("leblr8CheckBox");
            UnlockedSettings.Add("le1leCTECheckBox");
            UnlockedSettings.Add("le2leCTECheckBox");
        }

        /// <summary>
        /// Remove the transmit power setting from the unlocked settings.
        /// </summary>
        public void UnlockRemoved()
        {
            // Removes the transmit power setting by its name from the editable list.
            UnlockedSettings.Remove(Config.TransmitPower.Name);
        }

        public override void Initialise()
        {
            base.Initialise();
        }

        public override string ToString()
        {
            return string.Empty;
        }

        #region IStandardTest members

        /// <summary>
        /// Commands are produced in the order LR8, LR2, 2M, then 1M, which uses the bare name. For
        /// example, with BLR2 and LE1Mbps enabled, the result is "&lt;name&gt;LR2" followed by
        /// "&lt;name&gt;". With nothing enabled the collection is empty.
        /// </summary>
        public override IEnumerable<string> GetAllHopStagesResultsCommands()
        {
            if (Config.PacketTypes == null)
            {
                return base.GetAllHopStagesResultsCommands();
            }
            Collection<string> cmds = new Collection<string>();
            if (Config.PacketTypes[(int)LEPacketType.BLR8] == true)
            {
                AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "LR8");
            }
            if (Config.PacketTypes[(int)LEPacketType.BLR2] == true)
            {
                AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "LR2");
            }
            if (Config.PacketTypes[(int)LEPacketType.LE2Mbps] == true)
            {
                AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "2M");
            }
            if (Config.PacketTypes[(int)LEPacketType.LE1Mbps] == true)
            {
                AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString());
            }
            return cmds;
        }

        private void AddAllHopStagesResultsCommands(Collection<string> cmds, string testName)
        {
            // Produces a single command of the form "OResult TEST,<extension>,<name>".
            string cmd = string.Format("OResult TEST,{0},{1}", ExtensionCode, testName);
            cmds.Add(cmd);
        }
        #endregion
    }
}
