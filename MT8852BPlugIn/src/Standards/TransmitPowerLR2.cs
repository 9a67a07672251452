using System;

using MT8852BPlugIn.Units;

using System.Globalization;

namespace MT8852BPlugIn.Standards
{
    /// <summary>
    /// Class used for assigning transmit power values
    /// </summary>
    [Serializable]
    public class TransmitPowerLR2 : Number<double>
    {
        /// <summary>
        /// Shifts both range ends by the offset. With an offset of 10, the range -90 to 0 dBm
        /// becomes -80 to 10 dBm.
        /// </summary>
        private double padOffset;

        /// <summary>
        /// Constructor for TransmitPower
        /// </summary>
        public TransmitPowerLR2() 
            : base("Transmit Power", "TXPWRLR2", -90, 0, "0.0", Power.dBm()) 
        {
            padOffset = 0;
        }

        /// <summary>
        /// Gets and Sets the pad offset in dB
        /// </summary>
        public double PadOffset
        {
            get { return padOffset; } 
            set 
            {
                padOffset = value;
                // The range has moved, so the current value is clamped into it. With a value of
                // -85 and an offset of 10, the value becomes -80.
                ConstrainValue();
            }
        }

        public override double Minimum
        {
            get { return base.Minimum + padOffset; }
        }

        public override double Maximum
        {
            get { return base.Maximum + padOffset; }
        }

        /// <summary>
        /// Gets or sets the value of TransmitPower
        /// </summary>
        public override double Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // Setting the value throws when out of range rather than clamping. Only a change
                // to PadOffset clamps.
                if (IsInRange(value))
                {
                    base.Value = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException(string.Format(CultureInfo.CurrentCulture,
                                        "Value '{0}' is out of range. Min: {1}, Max: {2}", value, Minimum, Maximum));
                }
            }
        }

        /// <summary>
        /// returns whether passed value is in range
        /// </summary>
        public override bool IsInRange(double value)
        {
            // Both ends of the range are inclusive.
            return (!(value.CompareTo(Minimum) < 0) && !(value.CompareTo(Maximum) > 0));
        }

        /// <summary>
        /// Gets a string containing the maximum and minimum values
        /// </summary>
        /// <returns>A string containing the limits</returns>
        public override string MaxMinString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} must be between {1} {3} and {2} {3} inclusive",
                Name, Format(Minimum), Format(Maximum), Units);
        }

        /// <summary>
        /// Constrains the value if it is out of the max/min range.
        /// </summary>
        private void ConstrainValue()
        {
            if (Value.CompareTo(Minimum) < 0)
            {
                Value = Minimum;
            }
            else if (Value.CompareTo(Maximum) > 0)
            {
                Value = Maximum;
            }
        }
    }
}
