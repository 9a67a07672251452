using System;

namespace MT8852BPlugIn.Units
{
    /// <summary>
    /// In CombiTest GPIB is used for communication between computer and instrument.
    /// There are two situations: (1) write configuration parameters to instrument,
    /// (2) read main and sub results from instrument. Units will play the role of
    /// marks or flags.
    /// </summary>
    [Serializable]
    public abstract class BaseUnits
    {
        private string name;

        /// <summary>
        /// Factor between this unit and the next lower one, as the constructor comment states; 1.0
        /// for a unit used at its base scale.
        /// </summary>
        private double multiplier;

        /// <summary>
        /// In CombiTest GPIB is used for communication between computer and instrument.
        /// There are two situations: (1) write configuration parameters to instrument,
        /// (2) read main and sub results from instrument. Units will play the role of
        /// marks or flags.
        /// </summary>
        /// <param name="name">unit name</param>
        /// <param name="multiplier">the multiper between two different units(from lower to higher)</param>
        public BaseUnits(string name, double multiplier)
        {
            this.name = name;
            this.multiplier = multiplier;
        }

        /// <summary>
        /// Gets the unit name.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Gets the multiplier of the unit.
        /// </summary>
        public double Multiplier
        {
            get { return multiplier; }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    [Serializable]
    public class Other : BaseUnits
    {
        
        public Other(string name, double multiplier)
            : base(name, multiplier)
        {
            
        }

        /// <summary>
        /// Each factory returns a new object, so callers may keep or change the result without
        /// affecting others.
        /// </summary>
        public static BaseUnits kHzPer50us()
        {
            return new MT8852BPlugIn.Units.Others.kHzPer50us();
        }
        public static BaseUnits Eminus3()
        {
            // The argument is the exponent size, so Eminus3 passes 3 for a value scaled by 10 to
            // the minus 3.
            return new MT8852BPlugIn.Units.Others.SiUnitEPostFix(3);
        }
        public static BaseUnits Eminus4()
        {
            return new MT8852BPlugIn.Units.Others.SiUnitEPostFix(4);
        }
        public static BaseUnits Eminus5()
        {
            return new MT8852BPlugIn.Units.Others.SiUnitEPostFix(5);
        }
        public static BaseUnits Eminus6()
        {
            return new MT8852BPlugIn.Units.Others.SiUnitEPostFix(6);
        }
        public static BaseUnits None()
        {
            return new MT8852BPlugIn.Units.Others.None();
        }
        public static BaseUnits Percent()
        {
            return new MT8852BPlugIn.Units.Others.Percent();
        }
        public static BaseUnits Mbits()
        {
            return new MT8852BPlugIn.Units.Others.Mbits();
        }
    }
}
