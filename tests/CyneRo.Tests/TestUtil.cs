using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace CyneRo.Tests
{
    /// <summary>
    /// What the test classes do alike to reach the pages: their private fields and handlers, the
    /// device setting, waits, and the files they make.
    /// </summary>
    internal static class TestUtil
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A field of o (its own or a base class's), or a dotted path of them.</summary>
        internal static T Field<T>(object o, string strPath)
        {
            foreach (string strName in strPath.Split('.'))
            {
                FieldInfo fi = null;
                for (Type t = o.GetType(); fi == null; t = t.BaseType)
                    fi = t.GetField(strName, All);
                o = fi.GetValue(o);
            }
            return (T)o;
        }

        internal static object Call(object o, string strMethod, params object[] args)
        {
            return o.GetType().GetMethod(strMethod, All).Invoke(o, args);
        }

        /// <summary>Runs an event handler of o as its control would, with no sender.</summary>
        internal static void Click(object o, string strHandler)
        {
            Call(o, strHandler, null, EventArgs.Empty);
        }

        internal static void Key(Control c, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>Puts a file into one of a page's path lists, as its "..." button does.</summary>
        internal static void PickFile(object page, string strBox, string strFile)
        {
            ComboBox cbo = Field<ComboBox>(page, strBox);
            cbo.Items.Insert(0, strFile);
            cbo.SelectedIndex = 0;
        }

        /// <summary>Runs job with CYNERO_DEVICES set ("none": nothing plugged in), then the default devices again.</summary>
        internal static T WithDevices<T>(string strDevices, Func<T> job)
        {
            try
            {
                Environment.SetEnvironmentVariable("CYNERO_DEVICES", strDevices);
                return job();
            }
            finally
            {
                Environment.SetEnvironmentVariable("CYNERO_DEVICES", null);
            }
        }

        internal static void WithDevices(string strDevices, Action job)
        {
            WithDevices(strDevices, () => { job(); return true; });
        }

        /// <summary>Waits, without running the message loop, until done() holds or ms pass; false when it never held.</summary>
        internal static bool WaitFor(Func<bool> done, int ms)
        {
            for (DateTime dt = DateTime.Now; !done() && (DateTime.Now - dt).TotalMilliseconds < ms; ) Thread.Sleep(20);
            return done();
        }

        /// <summary>Runs the message loop until done() holds or ms pass; false when it never held.</summary>
        internal static bool Pump(Func<bool> done, int ms)
        {
            for (DateTime dt = DateTime.Now; !done(); Thread.Sleep(20))
            {
                if ((DateTime.Now - dt).TotalMilliseconds >= ms) return false;
                Application.DoEvents();
            }
            return true;
        }

        /// <summary>The simulated chips keep their memory in a folder between runs: this test run starts
        /// from blank chips of its own, before any test reaches a device.</summary>
        [ModuleInitializer]
        internal static void Chips_Blank()
        {
            Environment.SetEnvironmentVariable("CYNERO_CHIPS", Path.Combine(RunDir, "chips"));
        }

        /// <summary>This run's own temp folder, for files the tests name themselves: test runs of
        /// other checkouts at the same time would otherwise write the same files.</summary>
        internal static readonly string RunDir = TempDir("cynero_run_");

        /// <summary>A new empty folder in the temp folder.</summary>
        internal static string TempDir(string strPrefix)
        {
            string strDir = Path.Combine(Path.GetTempPath(), strPrefix + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            return strDir;
        }

        internal static string File_Make(string strDir, string strName, byte[] data)
        {
            string strFile = Path.Combine(strDir, strName);
            File.WriteAllBytes(strFile, data);
            return strFile;
        }

        internal static string File_Make(string strDir, string strName, string strText)
        {
            return File_Make(strDir, strName, System.Text.Encoding.ASCII.GetBytes(strText));
        }

        internal static byte[] Pattern(int nLen, int nMul, int nAdd)
        {
            return Enumerable.Range(0, nLen).Select(i => (byte)(i * nMul + nAdd)).ToArray();
        }

        internal static byte[] RandomBytes(int nLen, int nSeed)
        {
            byte[] data = new byte[nLen];
            new Random(nSeed).NextBytes(data);
            return data;
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks a method the runtime calls when the module loads (net48 lacks the attribute).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
