using Xunit;

namespace GWOPApp.Tests
{
    public class GlowneOknoTests
    {
        [Fact]
        public void Buduje()
        {
            Assert.NotNull(typeof(GWOPApp.COperacje));
        }
    }
}
