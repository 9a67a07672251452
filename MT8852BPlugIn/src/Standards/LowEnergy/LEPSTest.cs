/*
 * Defines an LE test that runs over the low, middle and high hop-off stages, with Tx power
 * stability config, limits and results types. Construction runs Initialise, then adds a fixed list
 * of setting names to UnlockedSettings. For script number 2, Initialise clears the LE1Mbps CTE
 * flag in Config. Limits are reloaded from Config before the set commands are built. The results
 * query emits one "XResult" command for each enabled CTE packet type, each enabled slot duration
 * and each hop stage.
 */
using System;
using System.Collections.Generic;
using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn.Standards.LowEnergy
{
    [Serializable()]
    public sealed class LEPSTest : BaseTest<TxPowerStability.Config, TxPowerStability.Limits, TxPowerStability.Results>
    {
        private bool[] packetTypes;

        private LEPSTest()
        { }

        public LEPSTest(int scriptNumber)
            :
            base(scriptNumber, AbrivatedTestNames.LEPS, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH })
        {
            // Initialise is virtual and overridden below, so the script-2 packet type adjustment
            // already happens during construction.
            Initialise();
            UnlockedSettings.Add("LENumberOfAntennaeModeAutoRadioButton");
            UnlockedSettings.Add("LENumberOfAntennaeModeManualRadioButton");
            UnlockedSettings.Add(Config.LENumberofAntennaeConfig.NumberOfAntennae.Name);

            UnlockedSettings.Add("leAntennaSwitchingPatternComboBox");
            UnlockedSettings.Add("antennaSwitchingList");
            UnlockedSettings.Add("SlotDuration1usRadioButton");
            UnlockedSettings.Add("SlotDuration2usRadioButton");

            UnlockedSettings.Add("le1leCheckBox");
            UnlockedSettings.Add("le2leCheckBox");
            UnlockedSettings.Add("leblr2CheckBox");
            UnlockedSettings.Add("leblr8CheckBox");
            UnlockedSettings.Add("le1leCTECheckBox");
            UnlockedSettings.Add("le2leCTECheckBox");
        }

        public override void Initialise()
        {
            base.Initialise();

            // Only script 2 changes the packet types; for any other script Config is left as it
            // is.
            if (ScriptNumber == 2)
            {
                packetTypes = new bool[(int)LEPacketType.Max];
                packetTypes = Config.PacketTypes;

                // Config is written back only when the LE1Mbps CTE flag was actually set.
                if (packetTypes[(int)LEPacketType.LE1MbpsCTE] == true)
                {
                    packetTypes[(int)LEPacketType.LE1MbpsCTE] = false;
                    Config.PacketTypes = packetTypes;
                }
            }
        }

        public override IEnumerable<string> InstrumentSetCommands(bool standardEnabled)
        {
            // Limits are loaded from the current Config first, so the base command list uses
            // limits that match the configuration.
            Limits.LoadParameters(Config);

            return base.InstrumentSetCommands(standardEnabled);
        }

        public override string ToString()
        {
            return string.Empty;
        }

        public override IEnumerable<string> GetAllHopStagesResultsCommands()
        {
            // With no packet type array, the base result commands are used unchanged.
            if (Config.PacketTypes == null)
                return base.GetAllHopStagesResultsCommands();
            else
            {
                // Only the two CTE packet types add commands here. If neither is enabled, or no
                // slot duration is enabled, the returned collection is empty.
                System.Collections.ObjectModel.Collection<string> commands = new System.Collections.ObjectModel.Collection<string>();

                if (Config.PacketTypes[(int)LEPacketType.LE1MbpsCTE])
                {
                    if (Config.SlotDuration[(int)LESlotDuration.SLOTDURATION_1US]) //1us slot
                    {
                        // Each name is the abbreviated test name followed by the packet code and
                        // the slot duration. With both CTE types and both slots enabled, four
                        // names are produced, each giving three commands.
                        AddAllHopStagesResultsCommands(commands, AbrivatedTestName.ToString() + "BLECTE1US");
                    }
                    if (Config.SlotDuration[(int)LESlotDuration.SLOTDURATION_2US]) //2us slot
                    {
                        AddAllHopStagesResultsCommands(commands, AbrivatedTestName.ToString() + "BLECTE2US");
                    }
                }

                if (Config.PacketTypes[(int)LEPacketType.LE2MbpsCTE])
                {
                    if (Config.SlotDuration[(int)LESlotDuration.SLOTDURATION_1US]) //1us slot
                    {
                        AddAllHopStagesResultsCommands(commands, AbrivatedTestName.ToString() + "2LECTE1US");
                    }
                    if (Config.SlotDuration[(int)LESlotDuration.SLOTDURATION_2US]) //2us slot
                    {
                        AddAllHopStagesResultsCommands(commands, AbrivatedTestName.ToString() + "2LECTE2US");
                    }
                }

                return commands;
            }
        }
        
        /// <summary>
        /// Appends one command per entry in Stages, keeping the stage order.
        /// </summary>
        private void AddAllHopStagesResultsCommands(System.Collections.ObjectModel.Collection<string> cmds,
            string testName)
        {
            string result;
            foreach (var hop in Stages)
            {
                // For a testName of "T" at stage HopOffL with ExtensionCode 3, this gives "XResult
                // T,HopOffL,3". With an ExtensionCode of 0 or less, the trailing comma part is
                // left off.
                result = string.Format("XResult {0},{1}{2}",
                    testName,
                    hop.ToString(),
                    ExtensionCode > 0 ? "," + ExtensionCode : string.Empty
                    );

                cmds.Add(result);
            }
        }
    }
}
