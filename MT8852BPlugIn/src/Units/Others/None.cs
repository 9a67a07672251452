/*
 * A unit with no label, built from an empty string and 1.0.
 */
namespace MT8852BPlugIn.Units.Others
{
    using System;

    [Serializable]
    internal class None : Other
    {
        public None()
            : base(string.Empty, 1.0)
        {

        }
    }
}
