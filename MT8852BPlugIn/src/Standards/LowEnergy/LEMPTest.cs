/*
 * The LEMP test over three hop stages, with a set of named settings left unlocked. Its result
 * queries are split by the configured LE packet types. Queries for 2 Mbps, named with a "2M"
 * suffix, come before the 1 Mbps ones. Without a packet-type array the base naming is used.
 */
using MT8852BPlugIn.Standards.LowEnergy.Sensitivity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace MT8852BPlugIn.Standards.LowEnergy
{
    [Serializable]
    public sealed class LEMPTest : BaseTest<Sensitivity.MaxPower.Config, Limits, Results>
    {
        private LEMPTest()
        {
        }

        public LEMPTest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.LEMP, HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH)
        {
            Initialise();

            UnlockedSettings.Add("le1leCheckBox");
            UnlockedSettings.Add("le2leCheckBox");
            UnlockedSettings.Add("leblr2CheckBox");
            UnlockedSettings.Add("leblr8CheckBox");
            UnlockedSettings.Add("le1leCTECheckBox");
            UnlockedSettings.Add("le2leCTECheckBox");
        }

        public void UnlockRemoved()
        {
            // Removes the transmit power setting's name if present. Collection.Remove returns
            // false without throwing when the name is absent.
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

        public override IEnumerable<string> GetAllHopStagesResultsCommands()
        {
            if (Config.PacketTypes == null)
            {
                return base.GetAllHopStagesResultsCommands();
            }

            Collection<string> cmds = new Collection<string>();
            //2Mbps
            if (Config.PacketTypes[(int)LEPacketType.LE2Mbps])
            {
                AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString() + "2M");
            }

            //1Mbps
            if (Config.PacketTypes[(int)LEPacketType.LE1Mbps])
            {
                AddAllHopStagesResultsCommands(cmds, AbrivatedTestName.ToString());
            }

            return cmds;
        }

        private void AddAllHopStagesResultsCommands(Collection<string> cmds, string testName)
        {
            foreach (HopStage stage in Stages)
            {
                string command = string.Format("XResult {0},{1}{2}", testName, stage.ToString(), ExtensionCode > 0 ? "," + ExtensionCode : string.Empty);
                cmds.Add(command);
            }
        }
    }
}
