using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using log4net;

namespace DrateTo.Util
{
    /// <summary>
    /// Levels for CaUtil.StdOut_Content, as int constants so they pass where it takes an int.
    /// </summary>
    public static class StdOut_Level
    {
        public const int Info = (int)CaUtil.Content.Information;
    }

    /// <summary>
    /// Program-wide helpers: folders, configuration, output to the console (Console_Mode, the
    /// command-line tool) or to the log pane (GUI), message boxes, file dialogs, recent-file
    /// combo boxes, command-line option parsing and XML files.
    /// </summary>
    public static partial class CaUtil
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Output level of StdOut_Content: Detail lines are indented under Information lines.
        /// </summary>
        public enum Content
        {
            Normal = 0,
            Information = 1,
            Detail = 2,
        }

        #region State, folders, configuration
        public static bool Console_Mode = false;
        /// <summary>
        /// Set before a StdOut_Content call: that line replaces the current console line (progress
        /// text) instead of starting a new one. Cleared by the call.
        /// </summary>
        public static bool Console_CurLine = false;
        /// <summary>
        /// Set before an output call: a console line left open by Console_CurLine is ended first.
        /// </summary>
        public static bool Console_ForceNewLine = false;

        private static bool bLineOpen = false;
        private static int nOpenLineLen = 0;
        private static CfgCyneRo cfgCyneRo = null;

        public static readonly string InstallPath = WithSeparator(AppDomain.CurrentDomain.BaseDirectory);
        public static readonly string ProfileDirectory = InstallPath + "Profile" + Path.DirectorySeparatorChar;
        public static readonly string LogDirectory = InstallPath + "Logs" + Path.DirectorySeparatorChar;
        public static readonly string TmpDirectory = InstallPath + "Tmp" + Path.DirectorySeparatorChar;

        public static string Version
        {
            get { return typeof(CaUtil).Assembly.GetName().Version.ToString(); }
        }

        public static bool Is64BitOs
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        public static bool Is64BitProcess
        {
            get { return Environment.Is64BitProcess; }
        }

        /// <summary>
        /// The configuration shared by the program (loaded on first use or by Initiate; FConfig
        /// publishes its edits here).
        /// </summary>
        public static CfgCyneRo CfgCyneRo
        {
            get
            {
                if (cfgCyneRo == null) cfgCyneRo = CfgCyneRo.Load();
                return cfgCyneRo;
            }
            set { cfgCyneRo = value; }
        }

        private static string WithSeparator(string strPath)
        {
            return strPath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? strPath : strPath + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Creates the Profile, Logs and Tmp folders and loads the configuration.
        /// </summary>
        public static void Initiate()
        {
            try
            {
                Directory.CreateDirectory(ProfileDirectory);
                Directory.CreateDirectory(LogDirectory);
                Directory.CreateDirectory(TmpDirectory);
                cfgCyneRo = CfgCyneRo.Load();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        /// <summary>
        /// Ends a console line left open by progress output.
        /// </summary>
        public static void Final()
        {
            if (Console_Mode && bLineOpen) Console.WriteLine();
            bLineOpen = false;
        }

        /// <summary>
        /// subPath as a full path; a relative one is taken from basePath.
        /// </summary>
        public static string GetFullPathWithSubDir(string basePath, string subPath)
        {
            return Path.GetFullPath(Path.IsPathRooted(subPath) ? subPath : Path.Combine(basePath, subPath));
        }

        /// <summary>
        /// Empties the folder (files and sub-folders), creating it when missing.
        /// </summary>
        public static void ClearDirectory(string strDir)
        {
            DirectoryInfo dir = new DirectoryInfo(strDir);
            if (!dir.Exists)
            {
                dir.Create();
                return;
            }
            foreach (FileInfo file in dir.GetFiles()) file.Delete();
            foreach (DirectoryInfo sub in dir.GetDirectories()) sub.Delete(true);
        }
        #endregion

        #region Output
        private static string Format(string strFormat, object[] args)
        {
            return (args == null || args.Length == 0) ? strFormat : string.Format(strFormat, args);
        }

        public static string MsgTitle(string strTitle)
        {
            return string.Format("======== {0} ========", strTitle);
        }

        /// <summary>
        /// A line written after progress text continues that console line (an empty one just ends
        /// it) unless Console_ForceNewLine is set.
        /// </summary>
        private static void ConsoleWrite(string strText, bool bCurLine, ConsoleColor? color)
        {
            if (Console_ForceNewLine && bLineOpen)
            {
                Console.WriteLine();
                bLineOpen = false;
            }
            Console_ForceNewLine = false;

            bool bColor = color.HasValue && !Console.IsOutputRedirected;
            if (bColor) Console.ForegroundColor = color.Value;
            if (bCurLine)
            {
                // "\r" returns to the start of the line; padding hides the rest of a longer line.
                Console.Write("\r" + strText.PadRight(nOpenLineLen));
                bLineOpen = true;
                nOpenLineLen = strText.Length;
            }
            else
            {
                Console.WriteLine(strText);
                bLineOpen = false;
            }
            if (bColor) Console.ResetColor();
        }

        private static void StdOut(string strText, Color guiColor, ConsoleColor? color)
        {
            bool bCurLine = Console_CurLine;
            Console_CurLine = false;
            log.Info(strText);
            if (Console_Mode)
                ConsoleWrite(strText, bCurLine, color);
            else
                MsgView.Invoke_UpdateLog(guiColor, strText, null);
        }

        public static void StdOut_Title(string strTitle)
        {
            StdOut(MsgTitle(strTitle), Color.DarkBlue, null);
        }

        /// <summary>
        /// One line of output; level 2 and up are indented under level 1.
        /// </summary>
        public static void StdOut_Content(int nLevel, string strFormat, params object[] args)
        {
            StdOut(new string(' ', 2 * Math.Max(0, nLevel - 1)) + Format(strFormat, args), Color.Black, null);
        }

        /// <summary>
        /// Like StdOut_Content, highlighted.
        /// </summary>
        public static void StdOut_Content_Color(int nLevel, string strFormat, params object[] args)
        {
            StdOut(new string(' ', 2 * Math.Max(0, nLevel - 1)) + Format(strFormat, args), Color.Blue, ConsoleColor.Cyan);
        }

        public static void StdOut_Error(string strFormat, params object[] args)
        {
            Console_ForceNewLine = true;
            StdOut(Format(strFormat, args), Color.Red, ConsoleColor.Red);
        }

        /// <summary>
        /// A message box in the GUI; in console mode the text goes to the console.
        /// </summary>
        public static void ShowMsgBox_Ok(string strFormat, params object[] args)
        {
            string strMsg = Format(strFormat, args);
            if (Console_Mode)
                StdOut_Content(1, strMsg);
            else
                ShowMsgBox(strMsg, MessageBoxIcon.Information);
        }

        public static void ShowMsgBox_Failed(string strFormat, params object[] args)
        {
            string strMsg = Format(strFormat, args);
            log.Error(strMsg);
            if (Console_Mode)
                StdOut_Error(strMsg);
            else
                ShowMsgBox(strMsg, MessageBoxIcon.Error);
        }

        /// <summary>
        /// A box asked for by a worker thread (a job's engine) is shown on the UI thread, which the
        /// worker waits on: under Mono a second thread running the box's message loop can hang the
        /// window.
        /// </summary>
        private static void ShowMsgBox(string strMsg, MessageBoxIcon icon)
        {
            Form form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (form != null && form.InvokeRequired)
                form.Invoke((MethodInvoker)delegate { MessageBox.Show(form, strMsg, "CyneRo", MessageBoxButtons.OK, icon); });
            else
                MessageBox.Show(strMsg, "CyneRo", MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Progress of a job over total bytes, shown every nUnit bytes: on the console as a
        /// percentage on one line; in the GUI on the main window's progress bar (hidden again at
        /// the end), with the log noting the start and the end.
        /// </summary>
        public static void Flash_ShowProgress(string strOp, ushort nUnit, bool bFinished, uint val, uint total)
        {
            if (bFinished)
            {
                Console_CurLine = Console_Mode;
                StdOut_Content(1, "{0}   100%", strOp);
                Console_ForceNewLine = true;
                if (!Console_Mode) FMain.Invoke_Progress_Disable();
                return;
            }
            if (nUnit == 0 || (val % nUnit) != 0) return;
            if (Console_Mode)
            {
                Console_CurLine = true;
                StdOut_Content(1, "{0}   {1}%", strOp, Math_GetPercentage((int)val, (int)total));
            }
            else
            {
                if (val == 0) StdOut_Content(1, "{0}   0%", strOp);
                FMain.Invoke_Progress_Update(Math_GetPercentage((int)val, (int)total));
            }
        }
        #endregion

        #region File dialogs
        /// <summary>
        /// Start folder of the file dialogs, from the "default folder" option.
        /// </summary>
        private static void SetDialogFolder(FileDialog dlg)
        {
            try
            {
                BasicConfig cfg = CfgCyneRo.BasicConfig;
                if (cfg.DefaultDir == BasicConfigDefaultDir.RestoreDirectory) dlg.RestoreDirectory = true;
                else if (cfg.DefaultDir == BasicConfigDefaultDir.CyneRo) dlg.InitialDirectory = InstallPath;
                else if (cfg.DefaultDir == BasicConfigDefaultDir.Desktop) dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                else if (cfg.DefaultDir == BasicConfigDefaultDir.UserDefine) dlg.InitialDirectory = cfg.DefaultDir_UserDef;
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        /// <summary>
        /// The chosen file, or "" when cancelled.
        /// </summary>
        public static string File_GetOpenFileName(string strFilter)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = strFilter;
                SetDialogFolder(dlg);
                return (dlg.ShowDialog() == DialogResult.OK) ? dlg.FileName : "";
            }
        }

        /// <summary>
        /// The chosen files, or null when cancelled.
        /// </summary>
        public static string[] File_GetOpenFileNameList(string strFilter)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = strFilter;
                dlg.Multiselect = true;
                SetDialogFolder(dlg);
                return (dlg.ShowDialog() == DialogResult.OK) ? dlg.FileNames : null;
            }
        }

        /// <summary>
        /// The file to write (proposed name strFileName), or "" when cancelled.
        /// </summary>
        public static string File_GetSaveFileName(string strFilter, string strFileName = "")
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = strFilter;
                dlg.FileName = strFileName;
                SetDialogFolder(dlg);
                return (dlg.ShowDialog() == DialogResult.OK) ? dlg.FileName : "";
            }
        }

        /// <summary>
        /// The chosen folder, or "" when cancelled.
        /// </summary>
        public static string File_GetFolder()
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                return (dlg.ShowDialog() == DialogResult.OK) ? dlg.SelectedPath : "";
            }
        }

        public static byte[] File_GetData(string strFileName)
        {
            return File.ReadAllBytes(strFileName);
        }
        #endregion

        #region UI helpers
        /// <summary>
        /// Fills the combo box with the description texts of value's enum type and selects value.
        /// </summary>
        public static void AdjUI_ComboBox_FillEnum(Enum value, ComboBox cboBox, bool bAppend = false)
        {
            if (!bAppend) cboBox.Items.Clear();
            foreach (Enum item in Enum.GetValues(value.GetType()))
            {
                cboBox.Items.Add(item.ToDescription());
            }
            cboBox.SelectedItem = value.ToDescription();
        }

        private static FilePaths FindFilePaths(List<FilePaths> list, string strID)
        {
            return (list == null) ? null : list.Find(r => r.ID == strID);
        }

        /// <summary>
        /// Fills the combo box with the recent files of strID, newest first, and selects the newest.
        /// </summary>
        public static void AdjUI_FilesLocationList(List<FilePaths> list, string strID, ComboBox cboBox)
        {
            cboBox.Items.Clear();
            FilePaths filePaths = FindFilePaths(list, strID);
            if (filePaths == null || filePaths.FilePath == null) return;

            foreach (FilePath item in filePaths.FilePath)
            {
                cboBox.Items.Add(item.Value);
            }
            if (cboBox.Items.Count > 0) cboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Stores the combo box text as the newest file of strID, followed by its other entries, up
        /// to the entry's Count (10 for a new entry).
        /// </summary>
        public static void AdjUI_FilesLocationList_Save(List<FilePaths> list, string strID, ComboBox cboBox)
        {
            if (list == null) return;
            FilePaths filePaths = FindFilePaths(list, strID);
            if (filePaths == null)
            {
                filePaths = new FilePaths() { ID = strID, Count = 10 };
                list.Add(filePaths);
            }

            List<string> names = new List<string>();
            if (cboBox.Text.Trim().Length > 0) names.Add(cboBox.Text.Trim());
            foreach (object item in cboBox.Items)
            {
                string strName = item.ToString();
                if (!names.Exists(r => string.Compare(r, strName, true) == 0)) names.Add(strName);
            }

            filePaths.FilePath = new List<FilePath>();
            for (int i = 0; i < names.Count && i < Math.Max(1, filePaths.Count); i++)
            {
                filePaths.FilePath.Add(new FilePath() { Value = names[i] });
            }
        }

        /// <summary>
        /// The newest file of strID, or null when there is none.
        /// </summary>
        public static FileInfo Profile_GetFilePath(List<FilePaths> list, string strID)
        {
            FilePaths filePaths = FindFilePaths(list, strID);
            if (filePaths == null || filePaths.FilePath == null || filePaths.FilePath.Count == 0) return null;
            return new FileInfo(filePaths.FilePath[0].Value);
        }

        private static void AdjUI_SetFile(string strFileName, ComboBox cboBox)
        {
            if (strFileName.Length == 0) return;
            cboBox.Items.Remove(strFileName);
            cboBox.Items.Insert(0, strFileName);
            cboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Asks for a file to read and puts it first in the combo box.
        /// </summary>
        public static void AdjUI_OpenFile(string strFilter, ComboBox cboBox)
        {
            AdjUI_SetFile(File_GetOpenFileName(strFilter), cboBox);
        }

        /// <summary>
        /// Asks for a file to write and puts it first in the combo box.
        /// </summary>
        public static void AdjUI_SaveFile(string strFilter, ComboBox cboBox)
        {
            AdjUI_SetFile(File_GetSaveFileName(strFilter, Path.GetFileName(cboBox.Text)), cboBox);
        }
        #endregion

        #region Command-line options
        /// <summary>
        /// Index of the option in args (ignoring case), or -1.
        /// </summary>
        public static int Args_Find_Options(string[] args, string strOption)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (string.Compare(args[i], strOption, true) == 0) return i;
            }
            return -1;
        }

        // Each parser reads args[nIndex]; false when nIndex is past the end or the text does not
        // parse. The ref form leaves the value unchanged on failure; the out form (its extra
        // parameter only tells it apart) sets 0, "" or null.

        /// <summary>
        /// A value that is not an option (does not start with '-').
        /// </summary>
        public static bool Args_Find_Options_String(string[] args, int nIndex, out string strValue, bool _ = false)
        {
            strValue = "";
            if (nIndex < 0 || nIndex >= args.Length || args[nIndex].Length == 0 || args[nIndex].StartsWith("-")) return false;
            strValue = args[nIndex];
            return true;
        }

        public static bool Args_Find_Options_String(string[] args, int nIndex, ref string strValue)
        {
            string str;
            if (!Args_Find_Options_String(args, nIndex, out str)) return false;
            strValue = str;
            return true;
        }

        public static bool Args_Find_Options_Int(string[] args, int nIndex, out int nValue, bool _ = false)
        {
            nValue = 0;
            return nIndex >= 0 && nIndex < args.Length && int.TryParse(args[nIndex], NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue);
        }

        public static bool Args_Find_Options_Int(string[] args, int nIndex, ref int nValue)
        {
            int n;
            if (!Args_Find_Options_Int(args, nIndex, out n)) return false;
            nValue = n;
            return true;
        }

        public static bool Args_Find_Options_Short(string[] args, int nIndex, out ushort usValue, bool _ = false)
        {
            usValue = 0;
            return nIndex >= 0 && nIndex < args.Length && ushort.TryParse(args[nIndex], NumberStyles.Integer, CultureInfo.InvariantCulture, out usValue);
        }

        public static bool Args_Find_Options_Short(string[] args, int nIndex, ref ushort usValue)
        {
            ushort us;
            if (!Args_Find_Options_Short(args, nIndex, out us)) return false;
            usValue = us;
            return true;
        }

        private static string HexText(string[] args, int nIndex)
        {
            if (nIndex < 0 || nIndex >= args.Length) return null;
            string str = args[nIndex];
            return str.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? str.Substring(2) : str;
        }

        /// <summary>
        /// Hex, with or without "0x", e.g. "C0".
        /// </summary>
        public static bool Args_Find_Options_HexByte(string[] args, int nIndex, out byte bValue, bool _ = false)
        {
            bValue = 0;
            string str = HexText(args, nIndex);
            return str != null && byte.TryParse(str, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out bValue);
        }

        public static bool Args_Find_Options_HexByte(string[] args, int nIndex, ref byte bValue)
        {
            byte b;
            if (!Args_Find_Options_HexByte(args, nIndex, out b)) return false;
            bValue = b;
            return true;
        }

        public static bool Args_Find_Options_HexUint32(string[] args, int nIndex, out uint uValue, bool _ = false)
        {
            uValue = 0;
            string str = HexText(args, nIndex);
            return str != null && uint.TryParse(str, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out uValue);
        }

        public static bool Args_Find_Options_HexUint32(string[] args, int nIndex, ref uint uValue)
        {
            uint u;
            if (!Args_Find_Options_HexUint32(args, nIndex, out u)) return false;
            uValue = u;
            return true;
        }

        /// <summary>
        /// Hex digits, two per byte, e.g. "010203" gives {01, 02, 03}.
        /// </summary>
        public static bool Args_Find_Options_HexString(string[] args, int nIndex, out byte[] bValue, bool _ = false)
        {
            // Try_HexToByteArray drops blanks, so a value holding one is refused here.
            string str = HexText(args, nIndex);
            bValue = (str == null || str.Length == 0 || str.Contains(" ")) ? null : CaConverter.Try_HexToByteArray(str);
            return bValue != null;
        }

        public static bool Args_Find_Options_HexString(string[] args, int nIndex, ref byte[] bValue)
        {
            byte[] b;
            if (!Args_Find_Options_HexString(args, nIndex, out b)) return false;
            bValue = b;
            return true;
        }
        #endregion

        #region XML files
        public static void Serialize_Save(string strFileName, Type type, object obj)
        {
            using (StreamWriter writer = new StreamWriter(strFileName, false))
            {
                new XmlSerializer(type).Serialize(writer, obj);
            }
        }

        /// <summary>
        /// The object read from the file, or null when it cannot be read.
        /// </summary>
        public static object Deserialize_Load(string strFileName, Type type)
        {
            try
            {
                return Import(strFileName, type);
            }
            catch (Exception err)
            {
                log.Error(err);
                return null;
            }
        }

        /// <summary>
        /// Reads an XML file as an object of type; throws when it cannot.
        /// </summary>
        public static object Import(string strFileName, Type type)
        {
            using (StreamReader reader = new StreamReader(strFileName))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }

        public static void Export(string strFileName, Type type, object obj)
        {
            Serialize_Save(strFileName, type, obj);
        }
        #endregion

        #region Data
        /// <summary>
        /// Variant 2 is standard Base64 (RFC 4648) on one line; it is the only one in use.
        /// </summary>
        public static string Base64_Encode(byte[] bData, int nVariant)
        {
            if (nVariant != 2) throw new ArgumentOutOfRangeException("nVariant");
            return Convert.ToBase64String(bData);
        }

        public static byte[] Base64_Decode(string strData, int nVariant)
        {
            if (nVariant != 2) throw new ArgumentOutOfRangeException("nVariant");
            return Convert.FromBase64String(strData.Trim());
        }

        /// <summary>
        /// The configured flash whose JEDEC id starts jedecId, with its name; null when unknown.
        /// </summary>
        public static FlashInfo FindSpiFlashInfo(byte[] jedecId, ref string strName)
        {
            if (CfgCyneRo.FlashInfos == null) return null;
            foreach (FlashInfo info in CfgCyneRo.FlashInfos)
            {
                if (info.JEDEC == null || info.JEDEC.Length == 0 || info.JEDEC.Length > jedecId.Length) continue;

                int i = 0;
                while (i < info.JEDEC.Length && info.JEDEC[i] == jedecId[i]) i++;
                if (i == info.JEDEC.Length)
                {
                    strName = info.Name;
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// val as a whole percentage of total (0 when total is 0).
        /// </summary>
        public static int Math_GetPercentage(int val, int total)
        {
            return (total == 0) ? 0 : (int)((long)val * 100 / total);
        }

        /// <summary>
        /// val rounded up to a multiple of nAlign (a power of two), e.g. 1918 / 16 gives 1920.
        /// </summary>
        public static float Stride(uint val, int nAlign)
        {
            return CaConverter.Stride(val, (uint)nAlign);
        }

        /// <summary>
        /// A clock given in kHz as text, e.g. 4000 gives "4 MHz", 500 gives "500 kHz".
        /// </summary>
        public static string GetHz_K(uint uKHz)
        {
            if (uKHz >= 1000 && (uKHz % 1000) == 0) return string.Format("{0} MHz", uKHz / 1000);
            return string.Format("{0} kHz", uKHz);
        }

        /// <summary>
        /// A byte count as text, e.g. 0x2000 gives "8K", 0x100000 gives "1M", 100 gives "100".
        /// </summary>
        public static string Unit_GetDesc(uint uSize)
        {
            if (uSize != 0 && (uSize % 0x100000) == 0) return string.Format("{0}M", uSize / 0x100000);
            if (uSize != 0 && (uSize % 0x400) == 0) return string.Format("{0}K", uSize / 0x400);
            return uSize.ToString();
        }

        /// <summary>
        /// Byte-array equality, compared eight bytes at a time.
        /// </summary>
        public static unsafe bool UnSafeEquals(byte[] a, byte[] b)
        {
            if (a == b) return true;
            if (a == null || b == null || a.Length != b.Length) return false;

            fixed (byte* pa = a, pb = b)
            {
                int i = 0;
                for (; i + 8 <= a.Length; i += 8)
                {
                    if (*(long*)(pa + i) != *(long*)(pb + i)) return false;
                }
                for (; i < a.Length; i++)
                {
                    if (pa[i] != pb[i]) return false;
                }
            }
            return true;
        }
        #endregion
    }
}
