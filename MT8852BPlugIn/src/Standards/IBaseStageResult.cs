/*
 * A test result that also records the hop stage it belongs to.
 */
namespace MT8852BPlugIn.Standards
{
    public interface IBaseStageResult : IBaseResult
    {
        HopStage HopStage
        {
            get;
        }
    }
}
