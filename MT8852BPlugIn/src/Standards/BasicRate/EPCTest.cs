/*
 * Defines the enhanced power control test, which runs at the three hopping-off stages L, M and H
 * with extension code 2. It builds the instrument queries that fetch its results for each stage
 * and each extension code.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.ObjectModel;

namespace MT8852BPlugIn.Standards.BasicRate
{
    [Serializable]
    public sealed class EPCTest : BaseTest<EnhancedPowerControl.Config, EnhancedPowerControl.Limits, EnhancedPowerControl.Results>
    {
        private EPCTest()
            : base()
        {
        }

        public EPCTest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.EPC, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH })
        {
            Initialise();
            this.ExtensionCode = 2;
        }

        public override void Initialise()
        {
            base.Initialise();
        }

        public override string ToString()
        {
            return String.Empty;
        }

        public override IEnumerable<string> GetAllHopStagesResultsCommands()
        {
            Collection<string> cmds = new Collection<string>();

            foreach (HopStage hoppping in this.Stages)
            {
                // Codes run from 0 up to ExtensionCode inclusive. With the constructor's three
                // stages and ExtensionCode 2, the loops yield 3 × 3 = 9 queries; for example, the
                // second stage with code 1 gives 'XResult <test name>,<stage>,1'.
                for (int extensionCode = 0; extensionCode <= this.ExtensionCode; extensionCode++)
                {
                    cmds.Add(String.Format("XResult {0},{1},{2}", 
                        this.AbrivatedTestName.ToString(),
                        hoppping.ToString(), extensionCode));
                }
            }

            return cmds;
        }
    }
}
