/*
 * Edits EJ899 hardware-setting profiles in a WinForms page and hands the saved file to the image
 * generators. Profile_Load parses a .pro or .tpl text file into an HwSettingProfile of zones,
 * functions and registers, and Profile_Save writes one back in zone order. The page keeps that
 * object in profile, shows it as a tree of zones and functions, and shows the registers of the
 * selected function, held in funSel, in a table. Edits arrive through the context menus, label
 * edits and table edits, and each ends in SetModified(true). The generate handlers first save
 * through Profile_ForGenerate and pass the file path, not the object, to the generators. Recent
 * files and view choices are stored in the program's configuration by SaveConfig, and bUpdating
 * keeps the page's own control changes from reopening files or saving settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using log4net;
using DrateTo.Util;
using XPTable.Models;

namespace DrateTo.FunHwSetting
{
    /// <summary>
    /// HW-setting page: edits an EJ899 profile (its zones, their functions and each function's
    /// register settings), adds functions from the standard and the user template, and generates
    /// the HW-setting image and the full images from it.
    /// A profile (.pro) or template (.tpl) is the text the generators read: section lines
    /// ([Section_PreLoad], [Section_Normal], [Section_PostLoad]; [Section_NormalUpdate] is read
    /// into Normal, after its own functions) and R_AAAA=VV, R_AAAA[b]=VV, R_AAAA[s:e]=VV lines. The
    /// generators skip the page's comments: "// @Fun Name | Desc" starts a function, and
    /// "// Name | Desc" after a register names it. Other lines are not kept when the page saves.
    /// </summary>
    public partial class HwCfg_EJ899 : FeatureCtrl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Prefix that marks a function line; Profile_Load reads the rest of the line as "Name |
        /// Desc", and Profile_Save writes the prefix followed by a space.
        /// </summary>
        const string FUN_TAG = "// @Fun";
        const string PROFILE_FILTER = "profile files (*.pro)|*.pro|All files (*.*)|*.*";
        /// <summary>
        /// Group 1 is the four-digit address, 3 the single or start bit, 5 the end bit and 6 the
        /// two-digit value. The pattern is matched against the line with all white space removed
        /// and is not anchored at the end, so a trailing note is ignored. Example: "R_1A2B[5:2]=3C"
        /// gives address 0x1A2B, bits 5..2 and value 0x3C; hex digits may also be lower case.
        /// </summary>
        static readonly Regex regexReg = new Regex(@"^R_([0-9A-F]{4})(\[([0-7])(:([0-7]))?\])?=([0-9A-F]{2})", RegexOptions.IgnoreCase);

        HwSettingProfile profile = null;
        string strProfile = "";         // file of the profile, "" until it is saved
        HwCfgFun funSel = null;         // function whose registers the table shows
        /// <summary>
        /// True after an edit that has not been written yet; Profile_ForGenerate saves before
        /// generating while it is set.
        /// </summary>
        bool bModified = false;
        /// <summary>
        /// It starts true so that control events raised while the constructor restores settings are
        /// ignored.
        /// </summary>
        bool bUpdating = true;          // set while the page itself changes its controls

        public HwCfg_EJ899()
        {
            InitializeComponent();
            title = "HW Setting";
            tsCboBox_SpiSize.SelectedIndex = 0;

            // Fun_* act on the function tree, Reg_* on the register table
            foreach (OperationProfile op in Enum.GetValues(typeof(OperationProfile)))
            {
                (op < OperationProfile.Reg_Add ? cms_Fun : cms_Reg).Items.Add(new ToolStripMenuItem(op.ToString().Substring(4), null, tsmi_Profile_Click) { Tag = op });
            }
            // Export goes only into the function menu, after a separator, and Add to Profile only
            // into the template tree's menu. Both use tsmi_Template_Click, which tells them apart
            // by their OperationTemplate tag.
            cms_Fun.Items.Add(new ToolStripSeparator());
            cms_Fun.Items.Add(new ToolStripMenuItem("Export to User Template", null, tsmi_Template_Click) { Tag = OperationTemplate.Fun_Export });
            cms_Template.Items.Add(new ToolStripMenuItem("Add to Profile", null, tsmi_Template_Click) { Tag = OperationTemplate.Add_To_Profile });

            // A blank profile is made first, so profile is never null, even when the configuration
            // cannot be read or the last file is gone.
            Profile_New();
            try
            {
                // A missing HwCfg section falls back to defaults, so the page starts with an empty
                // file list and the default view.
                HwCfg cfg = CfgCyneRo.Load().HwCfg ?? new HwCfg();
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, HwSetting_FilePathId.Profile.ToString(), tsCboBox_Profile.ComboBox);
                tsBtn_Template.Checked = cfg.ShowTemplate;
                tsBtn_LargeFont.Checked = cfg.LargeFontSize;
                // A stored height of 0 or less keeps the designer's splitter position.
                if (cfg.FunPanelHeight > 0) splitContainer_Fun.SplitterDistance = cfg.FunPanelHeight;
                // The newest profile is opened again when it is still there
                if (File.Exists(tsCboBox_Profile.Text)) Profile_Open(tsCboBox_Profile.Text);
            }
            catch (Exception err)
            {
                log.Error(err);
            }
            // Control events may act only from here on; View_Apply and Template_Reload then apply
            // the restored view options and fill the template tree.
            bUpdating = false;
            View_Apply();
            Template_Reload();
        }

        #region Profile file

        /// <summary>
        /// Reads a profile or template; its functions get the zone of their section as BrgUp.
        /// </summary>
        public static HwSettingProfile Profile_Load(string strFile)
        {
            // Each section line sets the zone that the following function and register lines go
            // to. lstUpdate holds the functions of NormalUpdate until the end, so they follow all
            // of Normal's functions.
            HwSettingProfile hwSetting = new HwSettingProfile();
            hwSetting.Initial();
            List<HwCfgFun> lstUpdate = new List<HwCfgFun>();
            List<HwCfgFun> lstFun = null;
            SectionType section = SectionType.None;
            BringUp brgUp = BringUp.None;
            HwCfgFun fun = null;

            foreach (string strText in File.ReadAllLines(strFile))
            {
                // Lines are trimmed and blank ones skipped, so indentation makes no difference.
                string strLine = strText.Trim();
                if (strLine.Length == 0) continue;

                // A section line chooses the zone as in the generators; "None" or an unknown
                // section leaves the lines below it out
                object objSection = EnumUtil.GetEnumObj(typeof(SectionType), strLine.Split(' ')[0], false);
                // Only the first word of the line is tested, so any text after a space on a
                // section line is ignored.
                if (objSection != null)
                {
                    section = (SectionType)objSection;
                    // NormalUpdate maps to the Normal zone; every other section name is parsed as
                    // the BringUp value of the same name.
                    brgUp = (section == SectionType.NormalUpdate) ? BringUp.Normal : (BringUp)Enum.Parse(typeof(BringUp), section.ToString());
                    ProfileZone zone = Zone_Get(hwSetting, brgUp);
                    lstFun = (section == SectionType.NormalUpdate) ? lstUpdate : (zone == null) ? null : zone.FunList;
                    // Clearing fun makes the next register line that has no function line above it
                    // in this section start a new function.
                    fun = null;
                    continue;
                }
                // Lines before the first section, and lines under a section without a zone, are
                // skipped.
                if (lstFun == null) continue;

                if (strLine.StartsWith(FUN_TAG))
                {
                    // Example: "// @Fun Clock | PLL setup" gives a function named Clock with the
                    // description "PLL setup".
                    fun = Fun_New(strLine.Substring(FUN_TAG.Length), brgUp);
                    lstFun.Add(fun);
                    continue;
                }

                // White space is removed only for the match, so "R_0010 [3] = 01" is read as
                // "R_0010[3]=01". The note is then taken from the trimmed original line.
                Match m = regexReg.Match(Regex.Replace(strLine, @"\s+", ""));
                // Any other line, including a plain comment, is dropped.
                if (!m.Success) continue;
                // Settings ahead of any function line form a function named after the section
                if (fun == null)
                {
                    fun = Fun_New(section.ToString(), brgUp);
                    lstFun.Add(fun);
                }

                HwCfgReg reg = new HwCfgReg();
                // Seq is the register's position within its function, counting from 0.
                reg.Seq = fun.RegList.Count;
                reg.Addr = Convert.ToUInt32(m.Groups[1].Value, 16);
                // A missing bit part means the whole byte, 7..0, and a single bit b gives b..b.
                // Example: [4] gives BIT_S 4 and BIT_E 4.
                reg.BIT_S = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 7;
                reg.BIT_E = m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : m.Groups[3].Success ? reg.BIT_S : 0;
                // The larger bit is always kept in BIT_S, so [2:6] is stored as 6..2 and written
                // back as [6:2].
                if (reg.BIT_S < reg.BIT_E)
                {
                    int nTmp = reg.BIT_S;
                    reg.BIT_S = reg.BIT_E;
                    reg.BIT_E = nTmp;
                }
                reg.Value = Convert.ToByte(m.Groups[6].Value, 16);
                // The note begins at the first "//" in the line and is split at its first '|' into
                // Name and Desc.
                int nNote = strLine.IndexOf("//");
                if (nNote >= 0)
                {
                    string[] strNote = Note_Split(strLine.Substring(nNote + 2));
                    reg.Name = strNote[0];
                    reg.Desc = strNote[1];
                }
                fun.RegList.Add(reg);
            }
            // The NormalUpdate functions are appended after Normal's own, whether that section
            // came before or after Normal in the file.
            Zone_Get(hwSetting, BringUp.Normal).FunList.AddRange(lstUpdate);
            return hwSetting;
        }

        /// <summary>
        /// Writes a header comment, then for PreLoad, Normal and PostLoad: a section line, each
        /// function as a FUN_TAG line followed by its registers, and a blank line. NormalUpdate is
        /// never written, so functions read from it are saved under Normal.
        /// </summary>
        public static void Profile_Save(HwSettingProfile hwSetting, string strFile)
        {
            List<string> lstLine = new List<string>();
            lstLine.Add("// EJ899 HW setting: R_AAAA=VV, R_AAAA[b]=VV or R_AAAA[s:e]=VV under a section; \"// @Fun Name | Desc\" starts a function");
            // In the order the generators apply the zones
            foreach (BringUp brgUp in new BringUp[] { BringUp.PreLoad, BringUp.Normal, BringUp.PostLoad })
            {
                // The section line is the SectionType description of the zone with the same name,
                // which is the form Profile_Load reads back.
                lstLine.Add(((SectionType)Enum.Parse(typeof(SectionType), brgUp.ToString())).ToDescription());
                foreach (HwCfgFun fun in Zone_Get(hwSetting, brgUp).FunList)
                {
                    lstLine.Add(FUN_TAG + " " + Note_Join(fun.Name, fun.Desc));
                    lstLine.AddRange(fun.RegList.ConvertAll(Reg_ToText));
                }
                lstLine.Add("");
            }
            File.WriteAllLines(strFile, lstLine);
        }

        /// <summary>
        /// Returns null when the set has no zone with that name.
        /// </summary>
        static ProfileZone Zone_Get(HwSettingProfile hwSetting, BringUp brgUp)
        {
            // ZoneType and BringUp share their names, not their ordinals
            return hwSetting.ZoneSet.Find(it => it.ZoneSel.ToString() == brgUp.ToString());
        }

        /// <summary>
        /// Splits the note that follows the function tag into a name and a description, and builds
        /// the function through EJ899.New_HwCfgFun.
        /// </summary>
        static HwCfgFun Fun_New(string strNote, BringUp brgUp)
        {
            string[] strItem = Note_Split(strNote);
            HwCfgFun fun = EJ899.New_HwCfgFun(strItem[0]);
            fun.Desc = strItem[1];
            fun.BrgUp = brgUp;
            return fun;
        }

        /// <summary>
        /// "Name | Desc" as { Name, Desc }.
        /// </summary>
        static string[] Note_Split(string strNote)
        {
            // Only the first '|' splits, so "A | B | C" gives { "A", "B | C" }; both parts are
            // trimmed.
            int nPos = strNote.IndexOf('|');
            if (nPos < 0) return new string[] { strNote.Trim(), "" };
            return new string[] { strNote.Substring(0, nPos).Trim(), strNote.Substring(nPos + 1).Trim() };
        }

        static string Note_Join(string strName, string strDesc)
        {
            // An empty description leaves just the name, with no " | ", and Note_Split reads the
            // same pair back.
            return (strDesc.Length == 0) ? strName : strName + " | " + strDesc;
        }

        /// <summary>
        /// Formats a register as one profile line. At address 0x001A with value 5: bits 7..0 give
        /// "R_001A=05", bits 3..3 give "R_001A[3]=05" and bits 5..2 give "R_001A[5:2]=05". A name
        /// or description adds " // Name | Desc".
        /// </summary>
        static string Reg_ToText(HwCfgReg reg)
        {
            string strBits = "";
            if (reg.BIT_S == reg.BIT_E) strBits = string.Format("[{0}]", reg.BIT_S);
            else if (reg.BIT_S != 7 || reg.BIT_E != 0) strBits = string.Format("[{0}:{1}]", reg.BIT_S, reg.BIT_E);
            string strLine = string.Format("R_{0:X4}{1}={2:X2}", reg.Addr, strBits, reg.Value);
            string strNote = Note_Join(reg.Name, reg.Desc);
            return (strNote.Length == 0) ? strLine : strLine + " // " + strNote;
        }

        #endregion

        #region Page

        /// <summary>
        /// Replaces the profile with a blank one that has no file, so the next Save asks for a
        /// name. The tree is refilled with nothing selected and the modified mark is cleared.
        /// </summary>
        void Profile_New()
        {
            profile = new HwSettingProfile();
            profile.Initial();
            strProfile = "";
            Profile_Show(null);
            SetModified(false);
        }

        /// <summary>
        /// The file is loaded before any state changes, so if Profile_Load throws, the current
        /// profile and path stay as they were and the caller catches the error.
        /// </summary>
        void Profile_Open(string strFile)
        {
            profile = Profile_Load(strFile);
            Profile_SetPath(strFile);
            Profile_Show(null);
            SetModified(false);
        }

        /// <summary>
        /// Makes strFile the profile's file and the newest one of the list.
        /// </summary>
        void Profile_SetPath(string strFile)
        {
            strProfile = strFile;
            // bUpdating keeps the combo box's SelectedIndexChanged handler from opening the same
            // file again.
            bUpdating = true;
            // Removing the path first keeps each path in the list only once.
            tsCboBox_Profile.Items.Remove(strFile);
            tsCboBox_Profile.Items.Insert(0, strFile);
            tsCboBox_Profile.SelectedIndex = 0;
            bUpdating = false;
            // The reordered list is stored at once, so the next start reopens this file.
            SaveConfig();
        }

        /// <summary>
        /// Fills the tree with the zones and their functions and selects the node of objSel.
        /// </summary>
        void Profile_Show(object objSel)
        {
            // BeginUpdate and EndUpdate keep the tree from redrawing for each added node.
            treeView_Profile.BeginUpdate();
            treeView_Profile.Nodes.Clear();
            TreeNode nodeSel = null;
            foreach (ProfileZone zone in profile.ZoneSet)
            {
                TreeNode nodeZone = treeView_Profile.Nodes.Add(zone.ZoneSel.ToDescription());
                nodeZone.Tag = zone;
                // objSel may be a zone or a function. Because the tree is rebuilt, the match is
                // made by object, not by node.
                if (zone == objSel) nodeSel = nodeZone;
                foreach (HwCfgFun fun in zone.FunList)
                {
                    TreeNode node = nodeZone.Nodes.Add(fun.Name);
                    node.Tag = fun;
                    node.ToolTipText = fun.Desc;
                    if (fun == objSel) nodeSel = node;
                }
            }
            treeView_Profile.ExpandAll();
            treeView_Profile.EndUpdate();
            treeView_Profile.SelectedNode = nodeSel;
            // The table is refilled here as well, so it is emptied when nothing, or only a zone,
            // is selected.
            Reg_Show((nodeSel == null) ? null : nodeSel.Tag as HwCfgFun, -1);
        }

        void Reg_Show(HwCfgFun fun, int nSelRow)
        {
            // funSel is set even when it is null, which makes the register menu do nothing until a
            // function is chosen.
            funSel = fun;
            tableModel_Reg.Rows.Clear();
            if (fun == null) return;
            foreach (HwCfgReg reg in fun.RegList) tableModel_Reg.Rows.Add(EJ899.Gen_TableRow_FromRegister(reg));
            // A row index of -1 leaves no row selected.
            if (nSelRow >= 0) tableModel_Reg.Selections.AddCell(nSelRow, 0);
        }

        void SetModified(bool bSet)
        {
            bModified = bSet;
            if (bSet) tsBtn_Save.BackColor = EJ899.Color_NotifyWithSave;
            else tsBtn_Save.ResetBackColor();
        }

        void View_Apply()
        {
            splitContainer_Main.Panel2Collapsed = !tsBtn_Template.Checked;
            // The large font is 11 points and the normal one 8.25; the row height follows the
            // font, plus 4 pixels.
            Font font = new Font("Segoe UI", tsBtn_LargeFont.Checked ? 11F : 8.25F);
            treeView_Profile.Font = font;
            treeView_Template.Font = font;
            table_Reg.Font = font;
            tableModel_Reg.RowHeight = font.Height + 4;
        }

        void SaveConfig()
        {
            try
            {
                // The whole configuration is loaded and saved again, so only the HW-setting part
                // changes and the other settings are kept. A failure is only logged.
                CfgCyneRo cfg = CfgCyneRo.Load();
                if (cfg.HwCfg == null) cfg.HwCfg = new HwCfg();
                if (cfg.HwCfg.FilePaths == null) cfg.HwCfg.FilePaths = new List<FilePaths>();
                CaUtil.AdjUI_FilesLocationList_Save(cfg.HwCfg.FilePaths, HwSetting_FilePathId.Profile.ToString(), tsCboBox_Profile.ComboBox);
                cfg.HwCfg.ShowTemplate = tsBtn_Template.Checked;
                cfg.HwCfg.LargeFontSize = tsBtn_LargeFont.Checked;
                cfg.HwCfg.FunPanelHeight = splitContainer_Fun.SplitterDistance;
                cfg.Save();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        /// <summary>
        /// The newest template file of the id, else the one beside the program.
        /// </summary>
        static string Template_GetPath(HwSetting_FilePathId id)
        {
            HwCfg cfg = CfgCyneRo.Load().HwCfg;
            // A configuration without an HwCfg section, or without a file recorded for the id,
            // falls back to a default file in CaUtil.ProfileDirectory: EJ899_HwSetting.tpl for
            // Template and EJ899_HwSetting_User.tpl otherwise.
            FileInfo fi = (cfg == null) ? null : CaUtil.Profile_GetFilePath(cfg.FilePaths, id.ToString());
            if (fi != null) return fi.FullName;
            return CaUtil.ProfileDirectory + ((id == HwSetting_FilePathId.Template) ? "EJ899_HwSetting.tpl" : "EJ899_HwSetting_User.tpl");
        }

        void Template_Reload()
        {
            treeView_Template.BeginUpdate();
            treeView_Template.Nodes.Clear();
            foreach (HwSetting_FilePathId id in new HwSetting_FilePathId[] { HwSetting_FilePathId.Template, HwSetting_FilePathId.UserTemplate })
            {
                // Each file is read in its own try block, so a bad standard template still lets
                // the user template show; every error is only logged.
                try
                {
                    string strFile = Template_GetPath(id);
                    // The file node is added before the existence check, so a missing template
                    // still shows its name, with the full path as the tooltip.
                    TreeNode nodeFile = treeView_Template.Nodes.Add(string.Format("{0}: {1}", id, Path.GetFileName(strFile)));
                    nodeFile.ToolTipText = strFile;
                    if (!File.Exists(strFile)) continue;
                    foreach (ProfileZone zone in Profile_Load(strFile).ZoneSet)
                    {
                        foreach (HwCfgFun fun in zone.FunList)
                        {
                            // Function nodes carry their HwCfgFun in Tag, while register child
                            // nodes and file nodes carry none; tsmi_Template_Click relies on this.
                            TreeNode node = nodeFile.Nodes.Add(string.Format("{0} [{1}]", fun.Name, fun.BrgUp.ToDescription()));
                            node.Tag = fun;
                            node.ToolTipText = fun.Desc;
                            foreach (HwCfgReg reg in fun.RegList) node.Nodes.Add(Reg_ToText(reg));
                        }
                    }
                    nodeFile.Expand();
                }
                catch (Exception err)
                {
                    log.Error(err);
                }
            }
            treeView_Template.EndUpdate();
        }

        /// <summary>
        /// Add appends; Insert puts item before idx (first when there is none), Duplicate after
        /// it; Delete removes idx, MoveUp/MoveDown swap it with its neighbour. Returns the index to
        /// select.
        /// </summary>
        static int List_Operate<T>(List<T> list, int idx, string strAct, T item)
        {
            if (strAct == "Add")
            {
                list.Add(item);
                return list.Count - 1;
            }
            if (strAct == "Insert")
            {
                // A negative idx, as when a zone node is selected rather than a function, inserts
                // at the front.
                list.Insert(Math.Max(0, idx), item);
                return Math.Max(0, idx);
            }
            // The remaining actions need an existing item, so with idx -1 nothing changes and -1
            // is returned.
            if (idx < 0) return idx;
            switch (strAct)
            {
                case "Duplicate":
                    list.Insert(idx + 1, item);
                    return idx + 1;
                case "Delete":
                    list.RemoveAt(idx);
                    // Example: deleting index 2 of three items leaves two and returns 1, the new
                    // last item; deleting the only item returns -1.
                    return Math.Min(idx, list.Count - 1);
                case "MoveUp":
                case "MoveDown":
                    int nTo = idx + ((strAct == "MoveUp") ? -1 : 1);
                    // At either end the list stays unchanged and idx is returned, so MoveUp on the
                    // first item keeps it selected.
                    if (nTo < 0 || nTo >= list.Count) return idx;
                    T tmp = list[idx];
                    list[idx] = list[nTo];
                    list[nTo] = tmp;
                    return nTo;
            }
            // An action name not handled above changes nothing.
            return idx;
        }

        /// <summary>
        /// The saved profile for a generator (saving it first), or "" when it is not saved.
        /// </summary>
        string Profile_ForGenerate()
        {
            // tsBtn_Save_Click may open Save As. If that dialog is cancelled or the save fails,
            // bModified stays true or strProfile stays empty, "" is returned, and no generator
            // runs on unsaved data.
            if (bModified || strProfile.Length == 0) tsBtn_Save_Click(null, null);
            return (bModified || strProfile.Length == 0) ? "" : strProfile;
        }

        /// <summary>
        /// Asks for an input file of the kind that strWhat names, filtered to .bin; every caller
        /// treats an empty path as a cancel.
        /// </summary>
        static string File_Open(string strWhat)
        {
            return CaUtil.File_GetOpenFileName(strWhat + " (*.bin)|*.bin|All files (*.*)|*.*");
        }

        static string File_Save(string strName)
        {
            return CaUtil.File_GetSaveFileName("output image (*.bin)|*.bin|All files (*.*)|*.*", strName);
        }

        static void Generate_Result(bool bOK, string strOut)
        {
            // On failure the message shows ErrCode.Err_Description, which every generate handler
            // resets first through ErrCode.Initiate.
            if (bOK) CaUtil.ShowMsgBox_Ok("Generate OK.\n{0}", strOut);
            else CaUtil.ShowMsgBox_Failed("Generate failed.\n{0}", ErrCode.Err_Description);
        }

        #endregion

        #region Profile event

        private void tsBtn_New_Click(object sender, EventArgs e)
        {
            try
            {
                // Profile_New leaves the combo box selection as it was. Clearing it under
                // bUpdating does not trigger a reopen.
                Profile_New();
                bUpdating = true;
                tsCboBox_Profile.SelectedIndex = -1;
                bUpdating = false;
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        private void tsBtn_Open_Click(object sender, EventArgs e)
        {
            try
            {
                string strFile = CaUtil.File_GetOpenFileName(PROFILE_FILTER);
                // Nothing is opened when the dialog returns an empty path.
                if (strFile.Length > 0) Profile_Open(strFile);
            }
            catch (Exception err)
            {
                log.Error(err);
                CaUtil.ShowMsgBox_Failed("Open profile failed.\n{0}", err.Message);
            }
        }

        private void tsCboBox_Profile_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes made by the page itself, and a cleared selection, are ignored. A user's
                // pick opens that file in place of the current profile.
                if (bUpdating || tsCboBox_Profile.SelectedIndex < 0) return;
                Profile_Open(tsCboBox_Profile.Text);
            }
            catch (Exception err)
            {
                log.Error(err);
                CaUtil.ShowMsgBox_Failed("Open profile failed.\n{0}", err.Message);
            }
        }

        private void tsBtn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // A profile that was never saved has no path, so Save works as Save As.
                if (strProfile.Length == 0)
                {
                    tsBtn_SaveAs_Click(sender, e);
                    return;
                }
                Profile_Save(profile, strProfile);
                SetModified(false);
            }
            catch (Exception err)
            {
                log.Error(err);
                CaUtil.ShowMsgBox_Failed("Save profile failed.\n{0}", err.Message);
            }
        }

        private void tsBtn_SaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog offers the current file name, or no name for a new profile.
                string strFile = CaUtil.File_GetSaveFileName(PROFILE_FILTER, Path.GetFileName(strProfile));
                if (strFile.Length == 0) return;
                Profile_Save(profile, strFile);
                // The path is set only after the write succeeds, so a failed save keeps the old
                // file as the profile's file.
                Profile_SetPath(strFile);
                SetModified(false);
            }
            catch (Exception err)
            {
                log.Error(err);
                CaUtil.ShowMsgBox_Failed("Save profile failed.\n{0}", err.Message);
            }
        }

        private void treeView_Profile_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The cast turns a zone node's ProfileZone into null, so selecting a zone empties
                // the table.
                Reg_Show(e.Node.Tag as HwCfgFun, -1);
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        private void treeView_Profile_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only functions are renamed; the zones are fixed
            e.CancelEdit = !(e.Node.Tag is HwCfgFun);
        }

        private void treeView_Profile_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // A null or blank label cancels the edit, so the node keeps its old name; the
                // stored name is trimmed.
                if (e.Label == null || e.Label.Trim().Length == 0)
                {
                    e.CancelEdit = true;
                    return;
                }
                ((HwCfgFun)e.Node.Tag).Name = e.Label.Trim();
                SetModified(true);
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        private void tsmi_Profile_Click(object sender, EventArgs e)
        {
            try
            {
                OperationProfile op = (OperationProfile)((ToolStripItem)sender).Tag;
                // The action is the part after "Fun_" or "Reg_"
                string strAct = op.ToString().Substring(4);
                // Operations ordered before Reg_Add act on functions and the rest on registers,
                // the same split the constructor uses to build the menus.
                if (op < OperationProfile.Reg_Add)
                {
                    TreeNode node = treeView_Profile.SelectedNode;
                    if (node == null) return;
                    // A function node's parent is its zone, and a zone node is its own zone.
                    ProfileZone zone = (ProfileZone)((node.Parent ?? node).Tag);
                    HwCfgFun fun = node.Tag as HwCfgFun;
                    if (op == OperationProfile.Fun_Rename)
                    {
                        // Rename only starts the tree's label edit. AfterLabelEdit stores the name
                        // and marks the profile modified, so this branch returns before
                        // SetModified.
                        if (fun != null) node.BeginEdit();
                        return;
                    }
                    HwCfgFun funNew = EJ899.New_HwCfgFun("New Function");
                    // BrgUp is the zone's name parsed as BringUp, the same value Profile_Load
                    // gives functions read from that section.
                    funNew.BrgUp = (BringUp)Enum.Parse(typeof(BringUp), zone.ZoneSel.ToString());
                    // With a zone node selected, fun is null and IndexOf gives -1, so Add appends,
                    // Insert puts the function first and the other actions do nothing.
                    int idx = List_Operate(zone.FunList, zone.FunList.IndexOf(fun), strAct, funNew);
                    // After the last function is deleted, idx is -1 and the zone node is selected
                    // instead.
                    Profile_Show((idx >= 0) ? (object)zone.FunList[idx] : zone);
                }
                else
                {
                    if (funSel == null) return;
                    Row[] rows = tableModel_Reg.Selections.SelectedItems;
                    // Only the first selected row is used; with no selection, idx is -1.
                    int idx = (rows.Length > 0) ? rows[0].Index : -1;
                    // Duplicate inserts a clone of the selected register right after it. The other
                    // actions get a new blank register, which only Add and Insert put in the list.
                    HwCfgReg regNew = (op == OperationProfile.Reg_Duplicate && idx >= 0) ? funSel.RegList[idx].Clone() : new HwCfgReg();
                    Reg_Show(funSel, List_Operate(funSel.RegList, idx, strAct, regNew));
                }
                // This is reached for every action, including ones that changed nothing, such as
                // MoveUp on the first row.
                SetModified(true);
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        private void table_Reg_BeginEditing(object sender, XPTable.Events.CellEditEventArgs e)
        {
            try
            {
                // The edited cell is found from the focused row and the event's column.
                EJ899.RegisterTable_BeginEditing(tableModel_Reg.Rows[table_Reg.FocusedCell.Row].Cells[e.Column], e);
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        private void table_Reg_EditingStopped(object sender, XPTable.Events.CellEditEventArgs e)
        {
            // The row is read before the try block so that both the error message and the
            // reselection can use it.
            int nRow = table_Reg.FocusedCell.Row;
            try
            {
                // The whole list is rebuilt from the table rows, not just the edited cell. It
                // replaces funSel.RegList only when every row is valid, so any throw leaves the
                // old list in place.
                List<HwCfgReg> lstReg = new List<HwCfgReg>();
                for (int i = 0; i < tableModel_Reg.Rows.Count; i++)
                {
                    HwCfgReg reg = EJ899.Gen_Register_FromTableRow(tableModel_Reg.Rows[i], i);
                    // Example: a start bit of 8 or an end bit of -1 rejects the edit, and the
                    // message gives the row number counted from 1.
                    if (reg.BIT_S > 7 || reg.BIT_E < 0) throw new Exception("Bits are 7..0.");
                    lstReg.Add(reg);
                }
                funSel.RegList = lstReg;
                SetModified(true);
            }
            catch (Exception err)
            {
                log.Error(err);
                CaUtil.ShowMsgBox_Failed("Invalid register setting in row {0}.\n{1}", nRow + 1, err.Message);
            }
            // Shows the settings as kept: bits high first, or as they were before a bad edit
            Reg_Show(funSel, nRow);
        }

        private void splitContainer_Fun_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Moves made while bUpdating is set, such as restoring the stored height in the
            // constructor, are not saved back.
            if (!bUpdating) SaveConfig();
        }

        #endregion

        #region Template and configuration event

        private void tsmi_Template_Click(object sender, EventArgs e)
        {
            try
            {
                if ((OperationTemplate)((ToolStripItem)sender).Tag == OperationTemplate.Add_To_Profile)
                {
                    TreeNode node = treeView_Template.SelectedNode;
                    // A register line has no Tag, so its function node is used instead. A file
                    // node has no parent, which ends the click.
                    if (node != null && node.Tag == null) node = node.Parent;   // a register line
                    if (node == null || !(node.Tag is HwCfgFun)) return;

                    // A copy goes to the zone the template gives the function
                    HwCfgFun fun = (HwCfgFun)node.Tag;
                    // The copy gets its own register clones, so later edits in the profile do not
                    // change the objects the template tree shows.
                    HwCfgFun funNew = EJ899.New_HwCfgFun(fun.Name);
                    funNew.Desc = fun.Desc;
                    funNew.BrgUp = fun.BrgUp;
                    funNew.RegList = fun.RegList.ConvertAll(it => it.Clone());
                    // The function goes to the zone named by its BrgUp, which Profile_Load set
                    // from the template section it came from.
                    Zone_Get(profile, funNew.BrgUp).FunList.Add(funNew);
                    Profile_Show(funNew);
                    SetModified(true);
                }
                else
                {
                    // Fun_Export: the selected function is added to the user template
                    HwCfgFun fun = (treeView_Profile.SelectedNode == null) ? null : treeView_Profile.SelectedNode.Tag as HwCfgFun;
                    if (fun == null) return;
                    // The user template is read when it exists and otherwise started empty. The
                    // function is appended to its zone, the whole file is written again by
                    // Profile_Save, and then the tree is reloaded.
                    string strFile = Template_GetPath(HwSetting_FilePathId.UserTemplate);
                    HwSettingProfile tpl = new HwSettingProfile();
                    tpl.Initial();
                    if (File.Exists(strFile)) tpl = Profile_Load(strFile);
                    Zone_Get(tpl, fun.BrgUp).FunList.Add(fun);
                    Profile_Save(tpl, strFile);
                    Template_Reload();
                }
            }
            catch (Exception err)
            {
                log.Error(err);
                CaUtil.ShowMsgBox_Failed("Template failed.\n{0}", err.Message);
            }
        }

        private void tsBtn_View_Click(object sender, EventArgs e)
        {
            try
            {
                // Both view buttons share this handler; the options are applied first and then
                // stored.
                View_Apply();
                SaveConfig();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        private void tsBtn_Config_Click(object sender, EventArgs e)
        {
            try
            {
                using (FConfig dlg = new FConfig())
                {
                    // The template paths can change only on OK, so the tree is reloaded only then.
                    if (dlg.ShowDialog() == DialogResult.OK) Template_Reload();
                }
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        #endregion

        #region Generate event

        private void tsmi_GenHwImage_Click(object sender, EventArgs e)
        {
            try
            {
                // Profile_ForGenerate returns "" when the profile could not be saved, which ends
                // the handler.
                string strPro = Profile_ForGenerate();
                if (strPro.Length == 0) return;
                // The offered output name is the profile's name with .bin.
                string strOut = File_Save(Path.GetFileNameWithoutExtension(strPro) + ".bin");
                if (strOut.Length == 0) return;

                // ErrCode is reset before each generate, so a failure message shows only this
                // run's error.
                ErrCode.Initiate();
                EJ899_GenImg.GenImage_Init();
                EJ899_GenImg.Opts_WoCrc = tsmi_Opt_WoCrc.Checked;
                // The message shows the output path with its extension changed to .bin.
                Generate_Result(EJ899_GenHw.GenHwImage(strPro, strOut, true), Path.ChangeExtension(strOut, ".bin"));
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        private void tsmi_GenImage_Click(object sender, EventArgs e)
        {
            try
            {
                string strPro = Profile_ForGenerate();
                if (strPro.Length == 0) return;
                string strFw = File_Open("EJ899 firmware");
                if (strFw.Length == 0) return;
                string strOut = File_Save("");
                if (strOut.Length == 0) return;

                ErrCode.Initiate();
                EJ899_GenImg.GenImage_Init();
                // The flash type is SPI when the SPI option is checked and MTP otherwise.
                EJ899_GenImg.Opts_FlashType = tsmi_Opt_SPI.Checked ? FlashType.SPI : FlashType.MTP;
                // The size is the combo box number times 1024, so "512" gives 524288. A non-number
                // throws and is only logged.
                EJ899_GenImg.Opts_SpiSize = int.Parse(tsCboBox_SpiSize.Text) * 1024;
                EJ899_GenImg.Opts_WoCrc = tsmi_Opt_WoCrc.Checked;
                EJ899_GenImg.Opts_WdtEn = tsmi_Opt_Wdt.Checked;
                Generate_Result(EJ899_GenImg.GenImage(strPro, strFw, strOut, true), strOut);
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        private void tsmi_EJ732_GenImage_Click(object sender, EventArgs e)
        {
            try
            {
                string strPro = Profile_ForGenerate();
                if (strPro.Length == 0) return;
                string strFw = File_Open("EJ732 firmware");
                if (strFw.Length == 0) return;
                string strOut = File_Save("");
                if (strOut.Length == 0) return;

                ErrCode.Initiate();
                // JysEQ is always off from this page; G2 and WoEncFW come from their menu options.
                EJ732_GenImg.Opts_JysEQ = false;
                EJ732_GenImg.Opts_G2 = tsmi_Opt_G2.Checked;
                EJ732_GenImg.Opts_WoEncFW = tsmi_Opt_WoEncFW.Checked;
                Generate_Result(EJ732_GenImg.GenImage(strPro, strFw, strOut), strOut);
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        private void tsmi_EJ732_MergeImage_Click(object sender, EventArgs e)
        {
            try
            {
                // Merging takes two existing images and needs no profile, so nothing is saved
                // first.
                string strPD1 = File_Open("EJ732 PD1 image");
                if (strPD1.Length == 0) return;
                string strPD2 = File_Open("EJ732 PD2 image");
                if (strPD2.Length == 0) return;
                string strOut = File_Save("");
                if (strOut.Length == 0) return;

                ErrCode.Initiate();
                EJ732_GenImg.Opts_G2 = tsmi_Opt_G2.Checked;
                Generate_Result(EJ732_GenImg.MergeImage(strPD1, strPD2, strOut), strOut);
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        private void tsmi_EJ903_GenImage_Click(object sender, EventArgs e)
        {
            try
            {
                // This generate uses an HW-setting file the user picks instead of the current
                // profile, so nothing is saved first.
                string strHw = File_Open("EJ903 HW setting");
                if (strHw.Length == 0) return;
                string strFw = File_Open("EJ903 firmware");
                if (strFw.Length == 0) return;
                string strOut = File_Save("");
                if (strOut.Length == 0) return;

                // EJ903Hw takes the command line's arguments and reports a failure in the exit code
                ErrCode.Initiate();
                List<string> lstArg = new List<string>();
                // The optional -add-ver flag goes before the three paths, which follow in the
                // order HW setting, firmware, output.
                if (tsmi_Opt_AddVer.Checked) lstArg.Add("-add-ver");
                lstArg.AddRange(new string[] { strHw, strFw, strOut });
                EJ903Hw.GenImage(lstArg.ToArray());
                Generate_Result(Environment.ExitCode == ErrCode.Err_Success, strOut);
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        #endregion
    }
}
