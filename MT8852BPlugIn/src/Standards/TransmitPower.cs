namespace MT8852BPlugIn.Standards
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using MT8852BPlugIn.TypesAndExtensions;

    /// <summary>
    /// Transmit power setting with an adjustable pad offset
    /// </summary>
    [Serializable]
    public class TransmitPower : Number<double>
    {
        /// <summary>
        /// pad offset in dB to be added to lower and upper limits
        /// </summary>
        private double padOffset;

        /// <summary>
        /// Initializes a new instance of the TransmitPower class.
        /// </summary>
        public TransmitPower() : base("Transmit Power", "TXPWR", -90, 0, "0.0", MT8852BPlugIn.Units.Power.dBm())
        {
            // With a zero offset the accepted range is -90 to 0 dBm.
            this.padOffset = 0;
        }

        /// <summary>
        /// Gets or sets the padding to be added to defined limits
        /// </summary>
        public double PadOffset
        {
            get
            {
                return this.padOffset;
            }

            set
            {
                this.padOffset = value;
                // A new offset moves both bounds and clamps the current value. For example, -10
                // dBm with offset -20 gives a range of -110 to -20, so the value becomes -20.
                this.ConstrainValue();
            }
        }

        /// <summary>
        /// Gets the minimum acceptable value
        /// </summary>
        public override double Minimum
        {
            get
            {
                // The offset shifts the lower bound. An offset of 5 gives -85 dBm.
                return base.Minimum + this.padOffset;
            }
        }

        /// <summary>
        /// Gets the maximum acceptable value
        /// </summary>
        public override double Maximum
        {
            get
            {
                return base.Maximum + this.padOffset;
            }
        }

        /// <summary>
        /// Gets or sets the value
        /// </summary>
        public override double Value
        {
            get
            {
                return base.Value;
            }

            set
            {
                // The check uses the offset-adjusted bounds, not the base ones.
                if (!this.IsInRange(value))
                {
                    throw new ArgumentOutOfRangeException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Value '{0}' is out of range. Min: {1}, Max: {2}", value, this.Minimum, this.Maximum));
                }

                base.Value = value;
            }
        }

        /// <summary>
        /// Returns true if the value is greater or equal to minimum and 
        /// less than or equal to maximum
        /// </summary>
        /// <param name="value">The value to check</param>
        /// <returns>Bool if in range</returns>
        public override bool IsInRange(double value)
        {
            return value.CompareTo(this.Minimum) >= 0 && value.CompareTo(this.Maximum) <= 0;
        }

        /// <summary>
        /// Gets a string representing the valid acceptable range.
        /// </summary>
        /// <returns>A string of the min and max values.</returns>
        public override string MaxMinString()
        {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} must be between {1} {3} and {2} {3} inclusive", this.Name, this.Format(this.Minimum), this.Format(this.Maximum), this.Units);
        }

        /// <summary>
        /// Constrain the value between the upper and lower bounds
        /// </summary>
        private void ConstrainValue()
        {
            // The clamped value equals a bound, and bounds are inclusive, so the range check in
            // the Value setter does not throw.
            if (this.Value.CompareTo(this.Minimum) < 0)
            {
                this.Value = this.Minimum;
            }
            else if (this.Value.CompareTo(this.Maximum) > 0)
            {
                this.Value = this.Maximum;
            }
        }
    }
}
