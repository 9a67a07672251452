// Stand-in for the host program's (CombiTest) API: not the real host. Written from the plug-in's callers
// (shared/docs/host-api.md §2).
namespace Rendalor.SELNOVAN.CombiTest.Task
{
    /// <summary>
    /// The execution state of a task.
    /// </summary>
    public enum StatusType
    {
        Idle,
        Ready,
        Active,
        Complete,
        Completed = Complete,
        Success,
        Failed,
        Aborted,
        ManualTerminated
    }
}
