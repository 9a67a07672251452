/*
 * One runnable test: it writes its configuration commands, lists result commands per hop stage,
 * exposes channels and collects results parsed one string at a time. Enabled and ToExecute flags
 * gate whether it runs, ClearResults and Initialise reset it, and it reports a locked state along
 * with a collection of unlocked settings.
 */
namespace MT8852BPlugIn.Standards
{
    using System.Collections.ObjectModel;
    using Rendalor.SELNOVAN.CombiTest;

    public interface IBaseTest : IWriteTestConfig, IReadResults, IChannels
    {
        int ScriptNumber
        {
            get;
        }

        bool Enabled
        {
            get;

            set;
        }

        bool ToExecute
        {
            get;

            set;
        }

        AbrivatedTestNames AbrivatedTestName
        {
            get;             
        }

        ResultType OverallStatus
        {
            get;
        }

        object GetResult();

        void Initialise();
        
        void ParseAndAddResult(string result);

        void ClearResults();

        bool Locked
        {
            get;
        }

        Collection<string> UnlockedSettings 
        { 
            get; 
        }
    }
}
