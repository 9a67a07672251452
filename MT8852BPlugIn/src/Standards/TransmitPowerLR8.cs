/*
 * Transmit power value whose inclusive dBm range of -90 to 0 is shifted by PadOffset. The
 * overridden Minimum and Maximum add the offset, and IsInRange and the Value setter check against
 * those shifted bounds. Changing PadOffset pulls the current value back inside the new range.
 */
using System;
using System.Globalization;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Standards
{
    [Serializable]
    public class TransmitPowerLR8 : Number<double>
    {
        private double padOffset;

        /// <summary>
        /// Calls the base constructor with minimum -90 and maximum 0.0, so the value starts at -90.
        /// </summary>
        public TransmitPowerLR8()
            : base("Transmit Power", "TXPWRLR8", -90, 0.0, "0.0", Power.dBm())
        {
            padOffset = 0.0;
        }

        public double PadOffset
        {
            get { return padOffset; }
            // With PadOffset 10 the range becomes -80 to 10, and a current value of -90 is clamped
            // to -80.
            set {
                padOffset = value;
                ConstrainValue();
            }
        }

        public override double Minimum
        {
            get
            {
                return base.Minimum + padOffset;
            }
        }

        public override double Maximum
        {
            get
            {
                return base.Maximum + padOffset;
            }
        }

        public override double Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                if (IsInRange(value))
                {
                    // The base setter calls the overridden IsInRange again, so it checks against
                    // the same shifted bounds.
                    base.Value = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException(string.Format(CultureInfo.CurrentCulture, "Value '{0}' is out of range. Min: {1}, Max: {2}", value, Minimum, Maximum));
                }
            }
        }

        public override bool IsInRange(double value)
        {
            return (value.CompareTo(Minimum) >= 0 && (value.CompareTo(Maximum) <= 0));
        }

        public override string MaxMinString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} must be between {1} {3} and {2} {3} inclusive", Name, Format(Minimum), Format(Maximum), this.Units);
        }

        private void ConstrainValue()
        {
            // Clamps to the nearer bound through the Value setter, which always accepts an exact
            // bound.
            if (Value.CompareTo(this.Minimum) < 0)
                this.Value = Minimum;
            else if (this.Value.CompareTo(this.Maximum) > 0)
                this.Value = Maximum;
        }
    }
}
