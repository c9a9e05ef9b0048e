using Common;
using Xunit;

namespace SuperAce22.Tests
{
    public class CommonRulesTests
    {
        [Fact]
        public void BoardFeetConvertToMbf()
        {
            float? bdft = 12500f;
            Assert.Equal(12.5f, bdft.Cvt2Mbf());
        }
    }
}
