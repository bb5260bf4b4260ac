/*
 * Checks the FindHidPid program's FindDevice against the simulated device list, calling it by
 * reflection so its static method runs in this process, while WithDevices switches the list
 * between the kit and none.
 */
using System;
using System.Reflection;
using Xunit;
using static CyneRo.Tests.TestUtil;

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
            // Loads the FindHidPid assembly by name and calls FindHidPid.Program's public static
            // FindDevice(int, int).
            MethodInfo find = Assembly.Load("FindHidPid").GetType("FindHidPid.Program").GetMethod("FindDevice");
            return (bool)find.Invoke(null, new object[] { nVid, nPid });
        }

        [Fact]
        public void KitIsFoundOnlyWhilePluggedIn()
        {
            // Same VID and PID under both settings: true only while the kit is plugged in.
            WithDevices("kit", () => Assert.True(FindDevice(0x1E4E, 0x720D)));
            WithDevices("none", () => Assert.False(FindDevice(0x1E4E, 0x720D)));
        }
    }
}
