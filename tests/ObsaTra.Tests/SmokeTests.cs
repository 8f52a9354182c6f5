using ObsaTra;
using Xunit;

namespace ObsaTra.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void MessageTypeOrder() => Assert.True(MessageType.ERROR > MessageType.WARNING);
    }
}
