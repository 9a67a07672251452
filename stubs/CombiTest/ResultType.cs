// Stand-in for the host program's (CombiTest) API: not the real host. Written from the plug-in's callers
// (shared/docs/host-api.md §2).
namespace Rendalor.SELNOVAN.CombiTest
{
    /// <summary>
    /// The outcome of a test or a run. The plug-in spells one meaning several ways; those names share one value.
    /// </summary>
    public enum ResultType
    {
        Undefined,
        NotRun,
        NoDecision = NotRun,
        Pass,
        Passed = Pass,
        PASS = Pass,
        Fail,
        Failed = Fail,
        FATAL
    }
}
