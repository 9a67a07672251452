namespace MT8852BPlugIn
{
    using System;
    using System.Windows.Forms;
    using System.Globalization;

    /// <summary>
    /// Validation methods class
    /// </summary>
    [Serializable]
    public static class Validators
    {
        /// <summary>
        /// Error type enumeration.
        /// </summary>
        public enum InvalidNumberErrorType
        {
            NumberOk = 0,
            InvalidNumber,
            NumberNotInRange,
            UnknownNumberType
        }

        /// <summary>
        /// Validate number function.  Will indicate whether or not text can be converted into number, and whether or not that number is valid.
        /// </summary>
        /// <param name="number">Number we are validating against, contains the type of number we are validating against.</param>
        /// <param name="Text">Will contain Text we are validating.</param>
        /// <param name="displayMessage">Whether or not to display a message box if an error occurs.</param>
        /// <returns>Flag on whether or not the text is a valid number of the same type</returns>
        public static InvalidNumberErrorType ValidateNumber(object number, string Text, bool displayMessage)
        {
            // Types other than Number<int> and Number<double> return UnknownNumberType, and no
            // message is shown for them.
            InvalidNumberErrorType invalidType = InvalidNumberErrorType.NumberOk;

            if (number is Number<int>)
            {
                invalidType = ValidateNumber(number as Number<int>, Text);
            }
            else if (number is Number<double>)
            {
                invalidType = ValidateNumber(number as Number<double>, Text);
            }
            else
            {
                invalidType = InvalidNumberErrorType.UnknownNumberType;
            }

            if (displayMessage)
            {
                // For an unknown type this cast may give null. It is dereferenced only in the two
                // error branches, which an unknown type never reaches.
                INumber invalidNumber = number as INumber;

                if (invalidType == InvalidNumberErrorType.InvalidNumber)
                {
                    DisplayInvalidFormatMessage(invalidNumber.Name, "Invalid " + invalidNumber.Name, invalidNumber.TypeText);
                }
                else if (invalidType == InvalidNumberErrorType.NumberNotInRange)
                {
                    DisplayOutOfRangeMessage(invalidNumber.MaxMinString(), "Invalid " + invalidNumber.Name);
                }
            }

            return invalidType;
        }

        public static InvalidNumberErrorType ValidateNumber(Number<int> number, string text)
        {
            int result;

            // Parsing uses the number's own style and the current culture, so the accepted
            // separators depend on the locale.
            if (!int.TryParse(text, number.Style, CultureInfo.CurrentCulture, out result))
            {
                return InvalidNumberErrorType.InvalidNumber;
            }
            else if (!number.IsInRange(result))
            {
                return InvalidNumberErrorType.NumberNotInRange;
            }

            return InvalidNumberErrorType.NumberOk;
        }

        public static InvalidNumberErrorType ValidateNumber(Number<double> number, string text)
        {
            double result;

            if (!double.TryParse(text, number.Style, CultureInfo.CurrentCulture, out result))
            {
                return InvalidNumberErrorType.InvalidNumber;
            }
            else if (!number.IsInRange(result))
            {
                return InvalidNumberErrorType.NumberNotInRange;
            }

            return InvalidNumberErrorType.NumberOk;
        }

        /// <summary>
        /// Displaying error method
        /// </summary>
        /// <param name="rangeText">Range message string</param>
        /// <param name="title">Title of Message</param>
        private static void DisplayOutOfRangeMessage(string rangeText, string title)
        {
            MessageBox.Show(rangeText, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private static void DisplayInvalidFormatMessage(string name, string title, string type)
        {
            string message = string.Empty;
            // Picks "an" or "a" according to whether the name starts with a vowel, for example
            // "Address must be an integer".
            if (name.StartWithVowel())
            {
                message = "{0} must be an {1}";
            }
            else
            {
                message = "{0} must be a {1}";
            }
            MessageBox.Show(string.Format(CultureInfo.CurrentCulture, message, new object[]{name,type}), title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
