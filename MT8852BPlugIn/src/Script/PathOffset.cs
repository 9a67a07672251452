using System;
using MT8852BPlugIn.Units;

namespace MT8852BPlugIn.Script
{
    /// <summary>
    /// Stores pathloss offset settings.
    /// </summary>
    [Serializable]
    public class PathOffset
    {
        #region Private fields

        /// <summary>
        /// Frequency defaults to 2402 and is bounded from 2402 to 2480, shown with no decimals.
        /// </summary>
        private Number<int> frequency = new Number<int>("Frequency", string.Empty, 2402, 2402, 2480, "0", MT8852BPlugIn.Units.Frequency.MHz());
        /// <summary>
        /// Offset defaults to 0 and is bounded from -40 to 0, shown with one decimal.
        /// </summary>
        private Number<double> offset = new Number<double>("Offset", string.Empty, 0, -40, 0, "F1", MT8852BPlugIn.Units.Power.dB());

        #endregion //Private fields
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PathOffset class.
        /// </summary>
        public PathOffset()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PathOffset class.
        /// </summary>
        /// <param name="frequency">Frequency.</param>
        /// <param name="offset">Offset.</param>
        public PathOffset(int frequency, double offset)
        {
            // Values go through the existing Number objects so their ranges and units are kept.
            this.frequency.Value = frequency;
            this.offset.Value = offset;
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// Gets and sets the frequency.
        /// </summary>
        public Number<int> Frequency
        {
            get
            {
                return frequency;
            }
            set
            {
                frequency = value;
            }
        }

        /// <summary>
        /// Gets or sets the offset.
        /// </summary>
        public Number<double> Offset
        {
            get
            {
                return offset;
            }
            
            set
            {
                offset = value;
            }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Converts PathOffset to string.
        /// </summary>
        /// <returns>The string version of PathOffset.</returns>
        public override string ToString()
        {
            // The units are added to the text here, for example "2440 MHz : -1.5 dB".
            return Frequency.ToString() + " MHz : " + Offset.ToString() + " dB";
        }

        #endregion //Methods
    }
}
