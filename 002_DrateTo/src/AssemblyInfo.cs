using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General information
[assembly: AssemblyTitle("CyneRo")]
[assembly: AssemblyDescription("CyneRo GUI for Sample Test Lab")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCopyright("Copyright ©  2022")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.41.25.212")]
[assembly: AssemblyFileVersion("1.41.25.212")]
