using System;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.BERFloor
{
    /// <summary>Enhanced data Rate BER Floor Test Configuration.</summary>
    [Serializable]
    public class BERConfig : ThresholdConfig, IInitialisable
    {
        /// <summary>Initialises a new instance of the <see cref="BERConfig" /> class.</summary>
        public BERConfig() : base(8.0, 160.0)
        {
            // The values 8.0 and 160.0 are passed to the threshold base class, which handles them.
            Initialise();
        }

        /// <summary>Gets a hash code for this object.</summary>
        /// <returns>
        /// This objects hash code.
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>Resets to default settings.</summary>
        public void Initialise()
        {
            // The transmit power override must follow the base reset, or the base would set it
            // back.
            base.Initialise();
            this.TransmitPower.Value = -60;
        }
    }
}
