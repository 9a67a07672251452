/*
 * Defines the Low Energy output power test, which runs on the low, middle and high hop-off stages
 * and builds the instrument commands that fetch its results. Limits are loaded from the config
 * just before the set commands are produced. Result commands are built for each enabled packet
 * type and each stage.
 */
namespace MT8852BPlugIn.Standards.LowEnergy
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    
    #endregion

    [Serializable]
    public sealed class LEOPTest : BaseTest<OutputPower.Config, OutputPower.Limits, OutputPower.Results>
    {
        #region Constructors and Destructors

        /// <summary>
        /// Calls neither Initialise nor adds any unlocked settings.
        /// </summary>
        private LEOPTest()
        {
        }

        /// <summary>
        /// Passes the three hop-off stages to the base, initialises, then adds six control names to
        /// UnlockedSettings.
        /// </summary>
        public LEOPTest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.LEOP, new[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH })
        {
            this.Initialise();

            this.UnlockedSettings.Add("le1leCheckBox");
            this.UnlockedSettings.Add("le2leCheckBox");
            this.UnlockedSettings.Add("leblr2CheckBox");
            this.UnlockedSettings.Add("leblr8CheckBox");
            this.UnlockedSettings.Add("le1leCTECheckBox");
            this.UnlockedSettings.Add("le2leCTECheckBox");
        }

        #endregion
        #region Public Methods and Operators

        public override void Initialise()
        {
            base.Initialise();
        }

        public override IEnumerable<string> InstrumentSetCommands(bool standardEnabled)
        {
            // Limits are loaded from the current config before the base builds the commands, so
            // the commands use limits that match the settings.
            this.Limits.LoadParameters(this.Config);
            return base.InstrumentSetCommands(standardEnabled);
        }

        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// When PacketTypes is set, adds one result command per stage for each enabled type, in the
        /// order LR8, 2M, plain name for 1M, BLECTE, 2LECTE. The list is returned even when no type
        /// is enabled, in which case it holds no commands. Only a null PacketTypes falls back to
        /// the base.
        /// </summary>
        public override IEnumerable<string> GetAllHopStagesResultsCommands()
        {
            if (!ReferenceEquals(this.Config.PacketTypes, null))
            {
                var outputResultsCommands = new Collection<string>();

                if (this.Config.PacketTypes[(int)LEPacketType.BLR8])
                {
                    this.AddAllHopStagesResultsCommands(outputResultsCommands, this.AbrivatedTestName + "LR8");
                }
                if (this.Config.PacketTypes[(int)LEPacketType.LE2Mbps])
                {
                    this.AddAllHopStagesResultsCommands(outputResultsCommands, this.AbrivatedTestName + "2M");
                }
                if (this.Config.PacketTypes[(int)LEPacketType.LE1Mbps])
                {
                    this.AddAllHopStagesResultsCommands(outputResultsCommands, this.AbrivatedTestName.ToString());
                }
                if (this.Config.PacketTypes[(int)LEPacketType.LE1MbpsCTE])
                {
                    this.AddAllHopStagesResultsCommands(outputResultsCommands, this.AbrivatedTestName + "BLECTE");
                }
                if (this.Config.PacketTypes[(int)LEPacketType.LE2MbpsCTE])
                {
                    this.AddAllHopStagesResultsCommands(outputResultsCommands, this.AbrivatedTestName + "2LECTE");
                }
                return outputResultsCommands;
            }

            return base.GetAllHopStagesResultsCommands();
        }

        private void AddAllHopStagesResultsCommands(Collection<string> cmds, string testName)
        {
            foreach (var hopStage in this.Stages)
            {
                // Example: test name LEOP2M, a stage that prints as HopOffM and ExtensionCode 3
                // give "XResult LEOP2M,HopOffM,3". An ExtensionCode of 0 or less drops the
                // trailing part.
                var command = string.Format("XResult {0},{1}{2}", testName, hopStage.ToString(), this.ExtensionCode > 0 ? "," + this.ExtensionCode : string.Empty);
                cmds.Add(command);
            }
        }
        #endregion
    }
}
