namespace MT8852BPlugIn
{
    /// <summary>
    /// Must have a string in it to define its parameter options or submenus. e.g. "ABCTEST ON"/"BIG OFF"
    /// </summary>
    public interface IStringParameter : IToCommandString
    {
        /// <summary>
        /// Same Name and GPIBCmd members as INumber, but for string-valued options.
        /// </summary>
        string Name
        {
            get;
        }

        string GPIBCmd
        {
            get;
        }
    }
}
