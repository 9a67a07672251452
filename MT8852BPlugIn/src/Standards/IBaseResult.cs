/*
 * A test result described by its validity, abbreviated test name and pass status.
 */
namespace MT8852BPlugIn.Standards
{
    public interface IBaseResult
    {
        bool Valid
        {
            get;
        }

        AbrivatedTestNames TestName
        {
            get;
        }

        bool Passed
        {
            get;
        }
    }
}
