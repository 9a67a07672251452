/*
 * Defines the basic rate modulation index test, run over three hop-off stages, with defaults that
 * depend on the script number.
 */
using System;
using System.Xml.Serialization;

using MT8852BPlugIn.Standards.BasicRate.ModIndex;

namespace MT8852BPlugIn.Standards.BasicRate
{
    /// <summary>
    /// Definition of the BR Modulation Index Test.
    /// The member hierarchy is defined in a sequenced version of the BaseTest class.
    /// </summary>
    [Serializable]
    public sealed class MITest : BaseTest<Config, Limits, Results>
    {
        /// <summary>
        /// This constructor never calls Initialise, so no defaults are applied through it.
        /// </summary>
        private MITest()
            : base()
        {
        }

        public MITest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.MI, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH })
        {
            Initialise();
        }

        public override void Initialise()
        {
            base.Initialise();

            // Script 1 sets ten DH1 loopback packets toggled once. Script 2 changes only the
            // toggle to continuous, and any other number keeps the base defaults.
            if (ScriptNumber == 1)
            {
                Config.NumberOfPackets.Value = 10;
                Config.TestType = TestType.Loopback;
                Config.PacketType = PacketType.DH1;
                Config.ToggleType = ToggleType.Once;
            }
            else if (ScriptNumber == 2)
            {
                Config.ToggleType = ToggleType.Continuous;               
            }
           
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
