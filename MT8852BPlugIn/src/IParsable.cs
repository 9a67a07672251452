namespace MT8852BPlugIn
{
    /// <summary>
    /// Sets an object's value from a text string it parses.
    /// </summary>
    public interface IParsable
    {
        void Parse(string value);
    }
}
