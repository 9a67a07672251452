/*
 * Wraps a comparable value with inclusive bounds, a display name, a GPIB command, a format layout
 * and units. Text reaches the value through Parse, which uses the parser that NumberHelper returns
 * for T and the NumberStyles chosen in SetStyles, then passes the result through the
 * range-checking Value setter. Output goes the other way through the converters from NumberHelper:
 * Format gives display text and CommandFormat gives instrument text. ToCommandString joins the
 * command with that instrument text. Minimum, Maximum, Value and IsInRange are virtual, so a
 * subclass can move the bounds and every range check follows them.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using MT8852BPlugIn.TypesAndExtensions;
using MT8852BPlugIn.Units;
using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn
{
    [Serializable]
    public class Number<T> : INumber, IParsable, IToCommandString
        where T : IComparable<T>
    {
        private T value;
        private T minimum;
        private T maximum;
        /// <summary>
        /// Only int and double get a style and type text. For any other T these stay
        /// NumberStyles.None and null.
        /// </summary>
        private NumberStyles style;
        private string name;
        private string gpibCmd;
        private string typeText;
        private string formatLayout;
        private BaseUnits units;

        /// <summary>
        /// The value starts at the minimum.
        /// </summary>
        public Number(string name, string gpibCmd, T minimum, T maximum, string format, BaseUnits units)
            : this(name, gpibCmd, minimum, minimum, maximum, format, units)
        { }

        /// <summary>
        /// No range check happens here, so the initial value can lie outside minimum and maximum.
        /// </summary>
        public Number(string name, string gpibCmd, T value, T minimum, T maximum, string format, BaseUnits units)
        {
            this.value = value;
            this.minimum = minimum;
            this.maximum = maximum;
            this.name = name;
            this.gpibCmd = gpibCmd;
            this.formatLayout = format;
            this.units = units;
            SetStyles(typeof(T));
        }

        public string FormatLayout
        {
            get { return formatLayout; }
        }

        public BaseUnits Units
        {
            get { return units; }
        }

        public virtual T Value
        {
            get { return value; }
            set
            {
                // Calls the virtual IsInRange, so an override decides which values are accepted.
                if (IsInRange(value))
                {
                    this.value = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException(string.Format(CultureInfo.CurrentCulture, "Value '{0}' is out of range. Min: {1}, Max: {2}", value, minimum, maximum));
                }
            }
        }

        public string Name
        {
            get { return name; }
        }

        public string GPIBCmd
        {
            get { return gpibCmd; }
        }

        public string TypeText
        {
            get { return typeText; }
        }

        public virtual T Minimum
        {
            get { return minimum; }
        }

        public virtual T Maximum
        {
            get { return maximum; }
        }

        public NumberStyles Style
        {
            get { return style; }
        }

        public virtual bool IsInRange(T value)
        {
            // Both ends are inclusive. With bounds 2402 and 2480, 2480 is accepted and 2481 is
            // rejected.
            return (value.CompareTo(minimum) >= 0 && (value.CompareTo(maximum) <= 0));
        }

        #region IToCommandString Members

        public string ToCommandString()
        {
            string postFix = string.Empty;

            // Only Frequency units append the unit name. For example, command "X" with value 2402
            // gives "X," plus the converter's text for 2402 plus units.Name; other units give just
            // "X," plus the text.
            if (this.Units is Frequency)
                postFix = units.Name;

            string cmdValue = CommandFormat(this.Value);
            return GPIBCmd + "," + cmdValue + postFix;
        }
        #endregion 

        #region IParsable Members
        public void Parse(string text)
        {
            // Goes through the Value setter, so a parsed value outside the bounds raises
            // ArgumentOutOfRangeException and the old value is kept.
            Value = ParseText(text);
        }
        #endregion

        private void SetStyles(Type type)
        {
            if (type == typeof(int))
            {
                typeText = "whole number";
                // Integer style leaves out decimal point and exponent, so text such as "1.5" is
                // not allowed under it.
                style = NumberStyles.AllowLeadingWhite | 
                        NumberStyles.AllowTrailingWhite |
                        NumberStyles.AllowLeadingSign | 
                        NumberStyles.AllowThousands;
            }
            else if (type == typeof(double))
            {
                typeText = "number";
                style = NumberStyles.AllowLeadingWhite | 
                        NumberStyles.AllowTrailingWhite | 
                        NumberStyles.AllowLeadingSign | 
                        NumberStyles.AllowDecimalPoint |
                        NumberStyles.AllowThousands |
                        NumberStyles.AllowExponent;
            }
        }

        public override string ToString()
        {
            return Format(Value);
        }

        public virtual string MaxMinString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} must be between {1} {3} and {2} {3} inclusive", name, Format(Minimum), Format(Maximum), units);
        }
        
        public string Format(object value)
        {
            // The cast needs a boxed T. Passing a boxed int to a Number<double> throws
            // InvalidCastException.
            T val = (T)value;

            INumberConverter converter = NumberHelper.Helper.GetConverter(typeof(T));
            string toRetStr = string.Empty;

            // With no converter registered for T, the result is an empty string.
            if (converter != null)
            {
                toRetStr = converter.ToString(val, formatLayout);
            }

            return toRetStr;
        }

        public string CommandFormat(T value)
        {
            INumberConverter converter = NumberHelper.Helper.GetConverter(typeof(T));
            string result = string.Empty;

            if (converter != null)
            {
                result = converter.ToCommandString(value, this.formatLayout);
            }

            return result;
        }

        /// <summary>
        /// Reformats text through parse and format without any range check. It does not touch the
        /// stored value.
        /// </summary>
        public string Format(string text)
        {
            T val = ParseText(text);

            return Format(val);
        }

        private T ParseText(string text)
        {
            INumberParser parser = NumberHelper.Helper.GetParser(typeof(T));
            // With no parser for T, default(T) is returned, for example 0 for int.
            T parseResult = default(T);

            if (parser != null)
            {
                parseResult = (T)parser.Parse(text, Style);
            }
            return parseResult;
        }            

        public override int GetHashCode()
        {
            // The hash depends only on the current value, so it changes when Value is set.
            return this.value.GetHashCode();
        }
    }
}
