namespace MT8852BPlugIn.Units
{
    using System;

    /// <summary>
    /// Class to describe time
    /// </summary>
    [Serializable]
    public class Time : BaseUnits
    {
        /// <summary>
        /// Construct the time with a unit and a multiplier.
        /// </summary>
        /// <param name="name">Unit name</param>
        /// <param name="multiplier">Unit Multiplier</param>
        public Time(string name, double multiplier)
            : base(name, multiplier)
        {
        }

        /// <summary>
        /// Return a new class of seconds.
        /// </summary>
        /// <returns></returns>
        public static BaseUnits Seconds()
        {
            // Returns a new instance on every call, so callers never share one object.
            return new Times.Seconds();
        }
    }

    namespace Times
    {
        [Serializable]
        public class Seconds : Time
        {
            /// <summary>
            /// Seconds is the base time unit, so its multiplier is 1.
            /// </summary>
            public Seconds()
                : base("s", 1d)
            {
            }           
        }
    }
}
