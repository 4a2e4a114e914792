using Xunit;

namespace CYLEVIO.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void DtmTypeLoads()
        {
            Assert.NotNull(typeof(CYLEVIO.ModDtmMain));
        }
    }
}
