/*
 * A unit whose text is 'E' followed by the number, so 6 gives 'E6'.
 */
namespace MT8852BPlugIn.Units.Others
{
    using System;

    [Serializable]
    public class SiUnitEPostFix : Other
    {
        public SiUnitEPostFix(int number)
            : base("E" + number.ToString(), 1)
        {
        }
    }
}
