using System;
using System.IO;

namespace DrateTo.Util
{
    /// <summary>
    /// XML configuration file. A relative file name is taken from the program folder
    /// (CaUtil.InstallPath), so the program finds its configuration whatever the working directory.
    /// </summary>
    public class ConfigBase
    {
        public static string GetFullName(string fileName)
        {
            return Path.IsPathRooted(fileName) ? fileName : CaUtil.InstallPath + fileName;
        }

        /// <summary>
        /// Reads fileName as an object of type; a missing or malformed file throws.
        /// </summary>
        public static object Load(string fileName, Type type)
        {
            return CaUtil.Import(GetFullName(fileName), type);
        }

        public void Save(string fileName)
        {
            CaUtil.Serialize_Save(GetFullName(fileName), GetType(), this);
        }
    }
}
