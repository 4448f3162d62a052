using Xunit;

namespace Platform.Tests
{
    public class PlatformTests
    {
        [Fact]
        public void GetInstanceGivesOneInitialisedInstance()
        {
            Platform platform = Platform.GetInstance();
            Assert.Same(platform, Platform.GetInstance());
            Assert.True(platform.BeInit);
        }
    }
}
