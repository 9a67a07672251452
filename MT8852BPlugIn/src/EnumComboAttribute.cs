namespace MT8852BPlugIn
{
    using System;

    /// <summary>
    /// Placed on an enum field to shape its text in an EnumComboBox: whether the combo's Prefix
    /// and Postfix are added, and the text shown instead of the field name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EnumComboAttribute : Attribute
    {
        private readonly bool displayPrefix;
        private readonly bool displayPostfix;
        private readonly string displayedText;

        public EnumComboAttribute(bool displayPrefix, bool displayPostfix, string displayedText)
        {
            this.displayPrefix = displayPrefix;
            this.displayPostfix = displayPostfix;
            this.displayedText = displayedText;
        }

        public bool DisplayPrefix
        {
            get { return displayPrefix; }
        }

        public bool DisplayPostfix
        {
            get { return displayPostfix; }
        }

        public string DisplayedText
        {
            get { return displayedText; }
        }
    }
}
