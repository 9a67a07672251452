using System;
using System.Collections.Generic;

using MT8852BPlugIn.Standards.BasicRate.Sensitivity.Slot.Multi;

namespace MT8852BPlugIn.Standards.BasicRate
{
    /// <summary>
    /// Multi Slot test configuration.
    /// </summary>
    [Serializable]
    public sealed class MSTest : BaseTest<MultiSlotConfig, Sensitivity.Limits, Sensitivity.Results>
    {
        /// <summary>
        /// Default contructor used in serialization.
        /// </summary>
        MSTest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MSTest" /> class.
        /// </summary>
        /// <param name="scriptNumber">The script number 0-9.</param>
        public MSTest(int scriptNumber) : 
            base(scriptNumber, AbrivatedTestNames.MS, 
            HopStage.HopOffL, HopStage.HopOffM, HopStage.HopOffH,
            HopStage.HopOnAny)
        {
            // Hopping is tested off on the low, mid and high channels, and on at any channel.
            Initialise();
        }

        public void UnlockRemoved()
        { 
            // The transmit power setting is removed from the unlocked settings by its name.
            UnlockedSettings.Remove(Config.TransmitPower.Name);
        }

        /// <summary>Initialises default settings.</summary>
        public override void Initialise()
        {
            base.Initialise();
        }

        /// <summary>
        /// Returns a <see cref="String" /> that represents this instance.
        /// </summary>
        /// <returns>The string representation of this object.</returns>
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
