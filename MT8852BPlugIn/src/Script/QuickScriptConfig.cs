/*
 * Builds a quick-script configuration and fills its three test lists when it is constructed. The
 * base Config gets the script number and instrument first. Then four tests are added to each of
 * the Basic Rate, Enhanced Data Rate and Low Energy lists, and every test is tagged with that same
 * script number.
 */
using System;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.BasicRate;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using MT8852BPlugIn.Standards.LowEnergy;

namespace MT8852BPlugIn.Script
{
    [Serializable]
    public class QuickScriptConfig : Config
    {
        public QuickScriptConfig(int scriptNumber, MT8852B mt8852b)
            : base(scriptNumber, mt8852b)
        {
            // Runs only after the base constructor, so the test lists and ScriptNumber it provides
            // exist before any Add.
            AddBasicRateTests();
            AddEnhancedDataRateTests();
            AddLowEnergyTests();
        }

        #region Standard Menus and Tests

        /// <summary>
        /// Adds Low Energy standard tests to TestCollection.
        /// </summary>
        private void AddLowEnergyTests()
        {
            // Each Low Energy test gets ScriptNumber, which ties it to the same script as this
            // configuration.
            LowEnergyTests.Add(new LEOPTest(ScriptNumber));
            LowEnergyTests.Add(new LEICDTest(ScriptNumber));
            LowEnergyTests.Add(new LEMITest(ScriptNumber));
            LowEnergyTests.Add(new LESSTest(ScriptNumber));
        }

        /// <summary>
        /// Adds Enhanced Data Rate standard tests to TestCollection.
        /// </summary>
        private void AddEnhancedDataRateTests()
        {
            EnhancedDataRateTests.Add(new ERPTest(ScriptNumber));
            EnhancedDataRateTests.Add(new ECMTest(ScriptNumber));
            EnhancedDataRateTests.Add(new EDPTest(ScriptNumber));
            EnhancedDataRateTests.Add(new EBSTest(ScriptNumber));
        }

        /// <summary>
        /// Adds Basic Rate standard tests to TestCollection.
        /// </summary>
        private void AddBasicRateTests()
        {
            // Four Basic Rate tests are added in a fixed order: OP, IC, MI, SS.
            BasicRateTests.Add(new OPTest(ScriptNumber));
            BasicRateTests.Add(new ICTest(ScriptNumber));
            BasicRateTests.Add(new MITest(ScriptNumber));
            BasicRateTests.Add(new SSTest(ScriptNumber));
        }

        #endregion //Standard Menus and Tests
    }
}
