namespace MT8852BPlugIn
{
    /// <summary>
    /// Produces the instrument command text for an object's current state.
    /// </summary>
    public interface IToCommandString
    {
        string ToCommandString();
    }
}
