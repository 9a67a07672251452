/*
 * Converts setting values to text in two ways. ToString formats with the current culture for
 * display. ToCommandString formats with en-GB number info whose decimal separator is forced to
 * '.', so command text does not depend on the machine's regional settings.
 */
using System;
using System.Globalization;


namespace MT8852BPlugIn
{
    #region Converters
    [Serializable]
    public class NumberConverterInt : INumberConverter
    {
        NumberFormatInfo numberFormat;

        public NumberConverterInt()
        {
            CultureInfo tmpCulture = new CultureInfo("en-GB");
            numberFormat = tmpCulture.NumberFormat;
            numberFormat.NumberDecimalSeparator = ".";
        }

        public string ToString(object value, string format)
        {
            // Convert.ToInt32 rounds a fractional value to the nearest even integer, so 2.5 with
            // format "0" gives "2".
            return Convert.ToInt32(value).ToString(format);
        }

        public string ToCommandString(object value, string format)
        {
            return Convert.ToInt32(value).ToString(format, numberFormat);
        }
    }

    [Serializable]
    public class NumberConverterDouble : INumberConverter
    {
        NumberFormatInfo numberFormat;

        public NumberConverterDouble()
        {
            CultureInfo tmpCulture = new CultureInfo("en-GB");
            numberFormat = tmpCulture.NumberFormat;
            numberFormat.NumberDecimalSeparator = ".";
        }

        public string ToString(object value, string format)
        {
            return Convert.ToDouble(value).ToString(format);
        }

        public string ToCommandString(object value, string format)
        {
            return Convert.ToDouble(value).ToString(format, numberFormat);
        }
    }

    #endregion
   
}
