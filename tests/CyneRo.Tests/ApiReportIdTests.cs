/*
 * Checks that Set_HidReportId returns the smallest report length strictly greater than the command
 * length, and throws when no length is larger.
 */
using System;
using Xunit;

namespace CyneRo.Tests
{
    public class ApiReportIdTests
    {
        [Fact]
        public void ReportIdIsTheFirstWhoseLengthExceedsTheCommand()
        {
            var dev = new CyneRoAPI.DevCyneRo();
            // 15 gives 16, but 16 gives 32 because the length must exceed it.
            Assert.Equal(16, dev.Set_HidReportId(15));
            Assert.Equal(32, dev.Set_HidReportId(16));
            Assert.Equal(275, dev.Set_HidReportId(200));
            Assert.Throws<Exception>(() => dev.Set_HidReportId(275));
        }
    }
}
