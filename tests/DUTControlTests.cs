using Rendalor.SELNOVAN.CombiTest.PlugIns.MT8860x.DUTControl;
using Xunit;

namespace MT8852BPlugIn.Tests
{
    public class DUTControlTests
    {
        [Fact]
        public void CalStatusValuesFollowTheControlPackageProtocol()
        {
            Assert.Equal(3, (int)DUTControlInterface.CustomCalStatus.CalComplete);
        }
    }
}
