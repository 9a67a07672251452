/*
 * Gives a test type a read-write enabled flag.
 */
namespace MT8852BPlugIn.Standards
{
    public interface ITestType
    {
        bool Enabled
        {
            get;
            set;
        }
    }
}
