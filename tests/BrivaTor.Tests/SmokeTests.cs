using Xunit;
namespace BrivaTor.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Loads() { Assert.NotNull(typeof(BrivaTor.Database.DataAccess)); }
    }
}
