/*
 * Turns the Hopping and HoppingTestMode settings into comma-separated instrument command text
 * through extension methods, and supplies an INumberParser for whole numbers. Each conversion
 * switches on the enum value and returns a fixed string. A value that matches no case gives back
 * an empty string instead of throwing.
 */
using System;
using System.Globalization;

using MT8852BPlugIn.Units;

namespace MT8852BPlugIn
{
    [Serializable]
    public static class HoppingCmd
    {
        public static string ToCommandString(this Hopping hopping)
        {
            // Stays empty when the value matches no case, so an undefined Hopping value yields ""
            // rather than an exception.
            string result = string.Empty;
            //  Depending on the enumeration style value returned, 
            //  append an appropriate word to the command string
            switch (hopping)
            {
                case Hopping.Off:
                    result = "HOPPING,HOPOFF";
                    break;
                case Hopping.On:
                    result = "HOPPING,HOPON";
                    break;
                // The combined setting maps to the HOPBOTH keyword, not to a join of the two
                // single keywords.
                case Hopping.OffAndOn:
                    result = "HOPPING,HOPBOTH";
                    break;
            }
            return result;
        }
    }
    public static class HopModeCmd
    {
        public static string ToCommandString(this HoppingTestMode hopMode)
        {
            // Uses the same empty-string fallback for a HoppingTestMode value with no case.
            string result = string.Empty;
            switch (hopMode)
            {
                case HoppingTestMode.Defined:
                    result = "HOPMODE,DEFINED";
                    break;
                case HoppingTestMode.All:
                    result = "HOPMODE,ALL";
                    break;
                case HoppingTestMode.Any:
                    result = "HOPMODE,ANY";
                    break;
            }
            return result;
        }
    }
    [Serializable]
    public class NumberParserInt : INumberParser
    {
        public object Parse(string text, NumberStyles styles)
        {
            // Returns a boxed int because the interface returns object; text that doesn't fit the
            // styles throws FormatException, and a number outside int range throws
            // OverflowException.
            return int.Parse(text, styles);
        }
    }

}
