/*
 * Holds a named command parameter whose string value must stay within an inclusive length range.
 * The Value setter rejects lengths outside that range, and ToCommandString joins the command
 * keyword and the value with a comma.
 */
namespace MT8852BPlugIn
{
    using System;
    using System.Globalization;

    /// <summary>
    /// COntains a byte string.  The number of bytes in the string is defined by minimumLength and maximum length.
    /// </summary>
     [Serializable]
    public class StringParameter : IStringParameter, IToCommandString
    {
        string value;
        int minimumLength;
        int maximumLength;

        string name, gpibCmd;

        public StringParameter(string name, string gpibCmd, string value, int minimumLength, int maximumLength)
        {
            // The constructor stores the initial value without checking its length.
            this.value = value;
            this.minimumLength = minimumLength;
            this.maximumLength = maximumLength;

            this.name = name;
            this.gpibCmd = gpibCmd;
        }

        public string Value
        {
            get
            {
                return value;
            }

            set
            {
                // A value outside the length range throws and leaves the stored value unchanged.
                if (this.IsInRange(value))
                {
                    this.value = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException(string.Format(CultureInfo.CurrentCulture, "Value '{0}' is out of length. MinLen: {1}, MaxLen: {2}", value, this.minimumLength, this.maximumLength));
                }
            }
        }

        public string Name
        {
            get { return this.name; }
        }

        public string GPIBCmd
        {
            get { return this.gpibCmd; }
        }

        public int MinimumLength
        {
            get { return this.minimumLength; }
        }

        public int MaximumLength
        {
            get { return this.maximumLength; }
        }

        #region Public Methods

        /// <summary>
        /// Both bounds are inclusive. With a minimum of 2 and a maximum of 4, "ab" and "abcd" pass
        /// while "a" and "abcde" fail. A null value throws when its Length is read.
        /// </summary>
        public bool IsInRange(string value)
        {
            if (value.Length < this.minimumLength)
                return false;

            if (value.Length > this.maximumLength)
                return false;

            return true;
        }

        public string ToCommandString()
        {
            // For example, keyword ABC with value 12 gives "ABC,12".
            return this.GPIBCmd + "," + this.value;
        }

        public override int GetHashCode()
        {
            // Only the value is hashed. The name, the keyword and the length bounds do not affect
            // the hash.
            return this.value.GetHashCode();
        }

        #endregion
    }
}
