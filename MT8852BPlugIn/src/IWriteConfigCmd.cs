namespace MT8852BPlugIn
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Builds configuration commands under a header, taking a locked flag into account.
    /// </summary>
    public interface IWriteConfigCmd
    {
        Collection<string> InstrumentSetCommands(string header, bool locked);
    }
}
