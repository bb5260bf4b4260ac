using System;
using System.Reflection;
using Xunit;

namespace CyneRo.Tests
{
    /// <summary>
    /// 001's search over the device stand-in; CYNERO_DEVICES chooses what is plugged in.
    /// </summary>
    [Collection("CYNERO_DEVICES")]
    public class FindHidPidTests
    {
        private static bool FindDevice(int nVid, int nPid)
        {
            MethodInfo find = Assembly.Load("FindHidPid").GetType("FindHidPid.Program").GetMethod("FindDevice");
            return (bool)find.Invoke(null, new object[] { nVid, nPid });
        }

        [Fact]
        public void KitIsFoundOnlyWhilePluggedIn()
        {
            try
            {
                Environment.SetEnvironmentVariable("CYNERO_DEVICES", "kit");
                Assert.True(FindDevice(0x1E4E, 0x720D));
                Environment.SetEnvironmentVariable("CYNERO_DEVICES", "none");
                Assert.False(FindDevice(0x1E4E, 0x720D));
            }
            finally
            {
                Environment.SetEnvironmentVariable("CYNERO_DEVICES", null);
            }
        }
    }
}
