/*
 * Checks that CalcMainProgram, given the file of the assembly that defines LoadCompareExe, throws
 * a plain Exception with a fixed message.
 */
using System;
using Xunit;

namespace compareExe.Tests
{
    public class LoadCompareExeTests
    {
        [Fact]
        public void CalcMainProgramThrowsWhenStoredValuesDoNotDecode()
        {
            string path = typeof(LoadCompareExe).Assembly.Location;
            // Assert.Throws matches the exact type, so an exception of a derived type fails this
            // test.
            var ex = Assert.Throws<Exception>(() => new LoadCompareExe().CalcMainProgram(path));
            Assert.Equal("error in calcMainProgram", ex.Message);
        }
    }
}
