namespace MT8852BPlugIn
{
    using System.Globalization;

    /// <summary>
    /// Parses text into a boxed number using the given number styles.
    /// </summary>
    public interface INumberParser
    {
        object Parse(string Text, NumberStyles styles);
    }
}
