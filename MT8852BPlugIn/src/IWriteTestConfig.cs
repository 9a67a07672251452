namespace MT8852BPlugIn
{
    using System.Collections.Generic;

    /// <summary>
    /// Lists configuration commands, given whether the standard is enabled.
    /// </summary>
    public interface IWriteTestConfig
    {
        IEnumerable<string> InstrumentSetCommands(bool standardEnabled);
    }
}
