namespace MT8852BPlugIn
{
    using System.Collections.Generic;

    /// <summary>
    /// Lists the instrument commands that apply an object's configuration.
    /// </summary>
    public interface IWriteConfig
    {
        IEnumerable<string> InstrumentSetCommands();
    }
}
