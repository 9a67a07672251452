using System;
using System.Text;

namespace MT8852BPlugIn
{
    /// <summary>Methods that can be applied to string objects.</summary>
    [Serializable]
    internal static class StringExtensions
    {
        /// <summary>Checks to see if the supplied string starts with a vowel.</summary>
        /// <param name="str">The string to check.</param>
        /// <returns>true if it starts with a vowel; otherwise false.</returns>
        public static bool StartWithVowel(this string str)
        {
            // Only A, E, I, O and U count as vowels, so Y does not. A null string throws, while an
            // empty string returns false.
            return
                 str.ToUpper().StartsWith("A")
                 || str.ToUpper().StartsWith("E")
                 || str.ToUpper().StartsWith("I")
                 || str.ToUpper().StartsWith("O")
                 || str.ToUpper().StartsWith("U");
        }

        /// <summary>Seperates a PascalCaseString to give two words. Other words in a sequence of CamelCase will be kept together.</summary>
        /// <param name="str">The string to seperate.</param>
        /// <returns>A seperated string.</returns>
        public static string Seperate(this string str)
        {
            // Strings of 0 or 1 characters are returned unchanged; a null string throws.
            if (str.Length < 2)
            {
                return str;
            }

            StringBuilder sb = new StringBuilder();

            char[] charArray = str.ToCharArray();

            sb.Append(charArray[0]);

            // The first and last characters are copied outside the loop, so a space can only go
            // before a capital that is followed by a lowercase letter.
            for (int i = 1; i < charArray.Length - 1; i++)
            {
                char c = charArray[i];
                char nextC = charArray[i + 1];

                // For example, "PowerControl" becomes "Power Control", and "EDRTest" becomes "EDR
                // Test", which keeps the run of capitals together.
                if (Char.IsUpper(c) && Char.IsLower(nextC))
                {
                    sb.Append(' ');
                }

                sb.Append(c);
            }

            sb.Append(charArray[charArray.Length - 1]);

            // Trim removes nothing that this method added, because a space is never placed first.
            return sb.ToString().Trim();
        }

        /// <summary>Strips out text letters from a string, leaving only digits.</summary>
        /// <param name="str">The string to strip.</param>
        /// <returns>A string containing only digits .</returns>
        public static string StripOutText(this string str)
        {
            StringBuilder sb = new StringBuilder();

            char[] charArray = str.ToCharArray();

            foreach(char c in charArray)
            {
                // Char.IsDigit also accepts Unicode decimal digits outside 0 to 9. Signs and
                // decimal points are dropped, so "-1.5" gives "15".
                if (Char.IsDigit(c))
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// All words in the string start with a upper case character. Different then just doing ToUpper since
        /// that wouldn't convert any words after the first one.
        /// </summary>
        /// <param name="str">The string to manipulate.</param>
        /// <returns>A string with all its words in upper case.</returns>
        public static string AllWordsStartUpperCase(this string str)
        {
            // seperate this string into multiple words.
            StringBuilder sb = new StringBuilder();

            char[] charArray = str.ToCharArray();

            // The start value is never whitespace or '-', so only position 0 causes the first
            // character to be capitalised.
            char previousChar = char.MaxValue;
            int strPos = 0;

            // for each character in the word.
            foreach (char c in charArray)
            {
                // if the first char in the word, or after any whitespace or seperator, start w/cap.
                if (strPos == 0)
                {
                    sb.Append(char.ToUpper(c));
                }
                else if (Char.IsWhiteSpace(previousChar) || previousChar == '-')
                {
                    // For example, "carrier freq-drift" becomes "Carrier Freq-Drift". The rest of
                    // each word keeps its case.
                    sb.Append(char.ToUpper(c));
                }
                else
                {
                    // else just append the character as is.
                    sb.Append(c);
                }

                previousChar = c;
                strPos++;
            }

            return sb.ToString();
        }
    }
}
