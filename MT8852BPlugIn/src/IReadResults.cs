namespace MT8852BPlugIn
{
    using System.Collections.Generic;

    /// <summary>
    /// Lists the instrument commands that read results for every hop stage.
    /// </summary>
    public interface IReadResults
    {
        IEnumerable<string> GetAllHopStagesResultsCommands();
    }
}
