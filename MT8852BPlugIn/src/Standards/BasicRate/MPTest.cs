using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using MT8852BPlugIn.Standards.BasicRate.Sensitivity;

namespace MT8852BPlugIn.Standards.BasicRate
{
    /// <summary>
    /// Definition of the BR Max Power Test.
    /// The member hierarchy is defined in a sequenced version of the BaseTest class.
    /// </summary>
    [Serializable]
    public sealed class MPTest : BaseTest<Config, Limits, Results>
    {
        /// <summary>
        /// Parameterless constructor kept for serialization; it skips Initialise.
        /// </summary>
        private MPTest() : base()
        {
        }

        public MPTest(int scriptNumber)
            : base(scriptNumber, AbrivatedTestNames.MP, new HopStage[] { HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH })
        {
            // Sets the defaults in the constructor so a new test never runs with unset settings.
            Initialise();
        }

        /// <summary>
        /// Makes transmit power a fixed setting again, so a locked dialog disables its field.
        /// </summary>
        public void UnlockRemoved()
        {
            UnlockedSettings.Remove(Config.TransmitPower.Name);
        }

        public override void Initialise()
        {
            base.Initialise();
        }

        public override string ToString()
        {
            // Returns an empty string, so a test never shows text of its own in lists.
            return string.Empty;
        }
    }
}
