namespace MT8852BPlugIn
{
    /// <summary>
    /// Turns a value into display text or command text using a format.
    /// </summary>
    public interface INumberConverter
    {
        string ToString(object value, string format);

        string ToCommandString(object value, string format);
    }
}
