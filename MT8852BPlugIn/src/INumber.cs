namespace MT8852BPlugIn
{
    /// <summary>
    /// Named setting with a GPIB command that parses text, formats itself, reports its limits as
    /// text and builds its command string.
    /// </summary>
    public interface INumber : IParsable, IToCommandString
    {
        string Name
        {
            get;
        }

        string GPIBCmd
        {
            get;
        }

        string MaxMinString();

        string Format(string text);

        string TypeText
        {
            get;
        }
    }
}
