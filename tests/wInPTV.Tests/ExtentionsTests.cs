using System;
using Xunit;

namespace wInPTV.Tests
{
    public class ExtentionsTests
    {
        [Fact]
        public void SubstringFromXToYStopsBeforeY()
        {
            Assert.Equal("2024", "20240305".SubstringFromXToY(0, 4));
            Assert.Equal("03", "20240305".SubstringFromXToY(4, 6));
        }
    }
}
