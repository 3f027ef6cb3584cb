/*
 * Checks that Program.Main returns 1 for the arguments "RoomSetup" and "Suite".
 */
using Xunit;

namespace SulUtils.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheStart_RefusesAnArgumentThatNamesNoDialog()
        {
            Assert.Equal(1, Program.Main(new[] { "RoomSetup", "Suite" }));
        }
    }
}
