/*
 * Combines the plug-in configure, execute, result, data and progress interfaces with access to the
 * task's test.
 */
namespace MT8852BPlugIn.Standards
{
    using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;

    public interface IBaseTask : IConfigure, IExecute, IResult, IResultData, IProgress
    {
        IBaseTest Test
        {
            get;
        }
    }
}
