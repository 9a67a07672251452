/*
 * Character tests: SetTo1 and SetTo0 compare against '1' and '0' through IsChar, so '1'.SetTo1()
 * is true and '0'.SetTo1() is false.
 */
using System;

namespace MT8852BPlugIn
{
    [Serializable]
    public static class charExtensions
    {

        public static bool SetTo1(this char value)
        {
            return value.IsChar('1');
        }
        public static bool SetTo0(this char value)
        {

            return value.IsChar('0');
        }

        public static bool IsChar(this char value, char character)
        {
            return value == character;
        }
    }
}
