/*
 * Options dialog that loads the saved CfgCyneRo configuration into check boxes, list boxes and
 * radio buttons, lets the user edit it, and writes it back. The constructor builds the controls,
 * fills the quick-config combo box and then calls LoadConfig, which also publishes the loaded
 * object in CaUtil.CfgCyneRo. Only after that does bLoadOk become true, so quick-config selection
 * events take effect. Ok and Restart both go through SaveConfig, which reloads the file, overlays
 * the form's values, saves and republishes. Picking a quick-config preset instead rewrites a fixed
 * set of ISP, register map, eMarker and window settings, saves them and ends the process, while
 * the IO tab reads or writes one byte at a hex port address through DrvSys.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using XPTable.Models;
using System.Drawing;
using System.Globalization;
using System.IO;
using AForge.Video.DirectShow;
using log4net;

using DrateTo.Util;
using DrateTo.Hardware;
using DrateTo.PrinoRex;


namespace DrateTo
{
    /// <summary>
    /// Summary description for Form.
    /// </summary>
    public class FConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Logger named after the declaring type. Every catch block in this form writes its
        /// exception here instead of showing it to the user.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Stays false until the constructor has finished loading, so
        /// cboBox_QuickConfig_SelectedIndexChanged ignores any selection change raised while
        /// controls are still being filled.
        /// </summary>
        private bool bLoadOk = false;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region TabControl
        private System.Windows.Forms.TabControl tabCtrl_Config;
        #endregion


        #region Project
        private System.Windows.Forms.TabPage tabPage_Project;
        /// <summary>
        /// Each row is one FunName description, and a checked row means that function is listed in
        /// BasicConfig.DisableFun. The designer creates it disabled, so the user cannot change the
        /// checks here.
        /// </summary>
        private System.Windows.Forms.CheckedListBox chkListBox_DisFunction;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRestart;

        private XPTable.Models.ColumnModel colModelProfile;
        private XPTable.Models.TextColumn txtCol_Name;
        private XPTable.Models.ComboBoxColumn cboBox_ChipType;
        private XPTable.Models.HexColumn hexCol_ChipId;
        private XPTable.Models.ComboBoxColumn cboBox_ChipDll;
        private XPTable.Models.ComboBoxColumn cboBox_ConfigFile;
        private XPTable.Models.TableModel tableModelProfile;
        private System.Windows.Forms.CheckBox chkBoxBorderFixed;
        private System.Windows.Forms.CheckBox chkBoxHideMenuStrip;
        private System.Windows.Forms.Button btnOk;
        private DrateTo.Util.LineSeparatorH lineSeparator1;
        private CheckBox chkBoxSingleton;
        private CheckBox chkBoxHexConverter;
        private Label lab;
        private ComboBox cboBox_QuickConfig;
        #endregion

        #region File
        private System.Windows.Forms.TabPage tabPage_File;

        private System.Windows.Forms.RadioButton rdoBtnDefDir_Restore;
        private System.Windows.Forms.RadioButton rdoBtnDefDir_CyneRo;
        private System.Windows.Forms.RadioButton rdoBtnDefDir_Desktop;
        private System.Windows.Forms.GroupBox grpBox_DefDirectory;
        private System.Windows.Forms.RadioButton rdoBtnDefDir_UserDef;
        private System.Windows.Forms.TextBox txtBoxDefDir_UserDef;
        private Button btnDefDir_UserDef;
        #endregion

        #region TabPage IO
        private System.Windows.Forms.TabPage tabPage_IO;
        /// <summary>
        /// Limited to four hex digits and padded to that length, so its text always parses into the
        /// 0000–FFFF range of a UInt16 port number.
        /// </summary>
        private DrateTo.Util.HexEdit hexEdit_Port;
        private System.Windows.Forms.Label labIo_Port;
        private System.Windows.Forms.Label labIo_Data;
        private DrateTo.Util.HexEdit hexEdit_Data;
        private System.Windows.Forms.Button btnIo_Read;
        private System.Windows.Forms.Button btnIo_Write;
        private GroupBox groupBox1;
        #endregion

        #region Project
        private Label label1;
        private Label label2;
        private CheckedListBox chkListBox_DisTools;
        #endregion
        /// <summary>
        /// Hidden in the designer layout, but LoadConfig and SaveConfig still round-trip its value
        /// through BasicConfig.RemovePortIODriver.
        /// </summary>
        private CheckBox chkBoxRemovePortIODriver;

        
        /// <summary>
        /// Order matters: the controls must exist before Initiate_UI fills the combo, and the combo
        /// must be filled before LoadConfig. The load flag is set last.
        /// </summary>
        public FConfig()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Initiate UI
            //
            Initiate_UI();

            //
            // Load configure.
            //
            LoadConfig();
            
            // From here on, quick-config selections are acted on; earlier changes are dropped by
            // the guard in the selection handler.
            bLoadOk = true;
        }

        private void Initiate_UI()
        {
            try
            {
                //
                // Quick Config
                //
                cboBox_QuickConfig.Items.Clear();
                // Items are cleared first so the combo holds only what
                // CaUtil.AdjUI_ComboBox_FillEnum adds for the QuickConfig enum.
                CaUtil.AdjUI_ComboBox_FillEnum(DrateTo.QuickConfig.None, cboBox_QuickConfig, false);
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the form still opens with whatever the combo holds
                // at that point.
                log.Error(ex);
            }
            return;
        }
        private void LoadConfig()
        {
            try
            {
                // Published in CaUtil.CfgCyneRo so other code sees the same configuration the form
                // shows.
                CfgCyneRo cfg = CfgCyneRo.Load();
                CaUtil.CfgCyneRo = cfg;

                chkBoxHideMenuStrip.Checked = cfg.BasicConfig.HideMenuStrip;
                chkBoxBorderFixed.Checked = cfg.BasicConfig.BorderFixed;
                chkBoxSingleton.Checked = cfg.BasicConfig.Singleton;
                chkBoxHexConverter.Checked = cfg.BasicConfig.HexConverter;
                chkBoxRemovePortIODriver.Checked = cfg.BasicConfig.RemovePortIODriver; 

                #region Project configure
                //
                // Load function name list. (Enable List)
                //
                chkListBox_DisFunction.Items.Clear();
                // One row per FunName value, labelled with its description. AddFunction decides
                // whether the row starts checked.
                foreach (FunName ele in Enum.GetValues(typeof(FunName)))
                {
                    AddFunction(cfg.BasicConfig.DisableFun, ele.ToDescription(), ref chkListBox_DisFunction);
                }

                //
                // Load tool name list. (Enable List)
                //
                chkListBox_DisTools.Items.Clear();
                // The tool rows come from FMain.toolsItem and are checked against
                // BasicConfig.DisableTool in the same way.
                foreach (string item in FMain.toolsItem)
                {
                    AddFunction(cfg.BasicConfig.DisableTool, item, ref chkListBox_DisTools);
                }


                #endregion //Project configure

                #region File configure
                // If DefaultDir matches none of the four values, no radio button is checked.
                // SaveConfig then leaves the stored value unchanged.
                if (cfg.BasicConfig.DefaultDir == BasicConfigDefaultDir.RestoreDirectory) rdoBtnDefDir_Restore.Checked = true;
                else if (cfg.BasicConfig.DefaultDir == BasicConfigDefaultDir.CyneRo) rdoBtnDefDir_CyneRo.Checked = true;
                else if (cfg.BasicConfig.DefaultDir == BasicConfigDefaultDir.Desktop) rdoBtnDefDir_Desktop.Checked = true;
                else if (cfg.BasicConfig.DefaultDir == BasicConfigDefaultDir.UserDefine) rdoBtnDefDir_UserDef.Checked = true;
                // The user-defined path is shown whichever radio button is selected, so it is kept
                // even while another option is active.
                txtBoxDefDir_UserDef.Text = cfg.BasicConfig.DefaultDir_UserDef;
                #endregion

                this.Refresh();
            }
            catch (Exception ex)
            {
                // A failure part-way leaves the controls partly filled. CaUtil.CfgCyneRo may
                // already hold the newly loaded object, since it is assigned before any control is
                // touched.
                log.Error(ex);
                return;
            }
        }
        private bool  SaveConfig()
        {
            try
            {
                //
                // Load configure file.
                //
                CfgCyneRo cfg = CfgCyneRo.Load();

                // The configuration is reloaded instead of rebuilt, so settings this form does not
                // show (ISP, register map, eMarker, window size) are carried through unchanged.
                cfg.BasicConfig.HideMenuStrip = chkBoxHideMenuStrip.Checked;
                cfg.BasicConfig.BorderFixed = chkBoxBorderFixed.Checked;
                cfg.BasicConfig.Singleton = chkBoxSingleton.Checked;
                cfg.BasicConfig.HexConverter = chkBoxHexConverter.Checked;
                cfg.BasicConfig.RemovePortIODriver = chkBoxRemovePortIODriver.Checked;
                // FMain.bCalcHexEnable changes immediately, before cfg.Save runs, so it takes the
                // new value even if saving fails afterwards.
                FMain.bCalcHexEnable = chkBoxHexConverter.Checked;
                #region Pirject Configure
                //   
                // Save disable functions.
                //
                cfg.BasicConfig.DisableFun = "";
                // Each checked description is followed by one space. For example, checking ISP and
                // RegMap gives "ISP RegMap ", and checking nothing gives "".
                for (int cnt = 0; cnt < chkListBox_DisFunction.CheckedItems.Count; cnt++)
                {
                    cfg.BasicConfig.DisableFun += string.Format("{0} ", chkListBox_DisFunction.CheckedItems[cnt].ToString());
                }
                cfg.BasicConfig.DisableTool = "";
                for (int cnt = 0; cnt < chkListBox_DisTools.CheckedItems.Count; cnt++)
                {
                    cfg.BasicConfig.DisableTool += string.Format("{0} ", chkListBox_DisTools.CheckedItems[cnt].ToString());
                }
                #endregion Pirject Configure

                #region File Configure
                // If no radio button is checked, DefaultDir keeps the value read from the file.
                if (rdoBtnDefDir_Restore.Checked) cfg.BasicConfig.DefaultDir = BasicConfigDefaultDir.RestoreDirectory;
                else if (rdoBtnDefDir_CyneRo.Checked) cfg.BasicConfig.DefaultDir = BasicConfigDefaultDir.CyneRo;
                else if (rdoBtnDefDir_Desktop.Checked) cfg.BasicConfig.DefaultDir = BasicConfigDefaultDir.Desktop;
                else if (rdoBtnDefDir_UserDef.Checked) cfg.BasicConfig.DefaultDir = BasicConfigDefaultDir.UserDefine;
                cfg.BasicConfig.DefaultDir_UserDef = txtBoxDefDir_UserDef.Text;
                #endregion

                #region Save Configure file.
                // Writes the whole object, including the untouched sections that were reloaded
                // above.
                cfg.Save();
                #endregion

                // The shared copy is replaced only after Save returned without throwing, so other
                // code never sees unsaved values through it.
                CaUtil.CfgCyneRo = cfg;


                return true;
            }
            catch (Exception ex)
            {
                // Returning false makes both Ok and Restart stop, so the dialog stays open after a
                // failed save.
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Adds strFunName to the list and checks it when IndexOf finds the name anywhere in
        /// strDisableFun. For example, with "ISP RegMap " and the name "RegMap", IndexOf returns 4,
        /// so the row is checked.
        /// </summary>
        private void AddFunction(string strDisableFun, string strFunName, ref System.Windows.Forms.CheckedListBox checkListBox)
        {
            //
            // Add function name in chkListBox_DisFunction
            //
            if (strDisableFun.IndexOf(strFunName).Equals(-1))
            {
                // No exist
                checkListBox.Items.Add(strFunName, CheckState.Unchecked);
            }
            else
            {
                // Exist
                checkListBox.Items.Add(strFunName, CheckState.Checked);
            }
        }
        
        /// <summary>
        /// Builds a space-separated DisableFun string from the FunName enum. With IsExclude true,
        /// it keeps every description not in strFunNameList; with false, only those in it. For
        /// values A, B, C and the list {B}, true gives "A C " and false gives "B ".
        /// </summary>
        private String GetFunctionName(List<String> strFunNameList, bool IsExclude= true)
        {
            bool bExists = false;
            string strRetVal = "";
            //
            // Load FunctionName to CheckedListBox list.
            //
            foreach (FunName ele in Enum.GetValues(typeof(FunName)))
            {
                // Reset for each enum value so a match on an earlier value does not carry over.
                bExists = false;
                foreach (string strItem in strFunNameList)
                {
                    if (strItem == ele.ToDescription())
                    {
                        bExists = true;
                        break;
                    }
                }
                if (bExists)
                {
                    //
                    // includsive è∞léÇ™ì«Ç›çûÇ‹ÇÍÇÈÇÊÇ§Ç…Ç∑ÇÈÇΩÇﬂÅB
                    //
                    if (IsExclude == false)
                        strRetVal += string.Format("{0} ", ele.ToDescription());
                }
                else
                {
                    //
                    // exclusive èúÇ≠ã@î\ñº
                    //
                    if (IsExclude == true)
                        strRetVal += string.Format("{0} ", ele.ToDescription());
                }
            }
            // Every appended description ends in a space. If nothing is selected, the result is
            // "".
            return strRetVal;
        }
        
        #region MsgView 
        /// <summary>
        /// Expand follows bEnable, while word wrap and auto-scroll are always switched on. Both
        /// callers in this file pass true.
        /// </summary>
        private void MsgView_Update(ref CfgCyneRo config, bool bEnable)
        {
            config.MsgViewCfg.Expand= bEnable;
            config.MsgViewCfg.WordWrap = true;
            config.MsgViewCfg.AutoScroll = true;
        }
        #endregion

        #region Exec button action on IO area
        private void btnIo_Read_Click(object sender, System.EventArgs e)
        {
            try
            {
                Byte Data = 0x00;
                // Parsed as hex, so "03F8" becomes port 0x03F8. Text that is not hex throws and is
                // logged by the catch below.
                UInt16 IoPort = ushort.Parse(hexEdit_Port.Text, NumberStyles.HexNumber);

                // The data box is cleared before the read, so a failed read leaves it empty
                // instead of showing a stale byte.
                hexEdit_Data.Text = "";
                // DrvSys.IoRead fills Data through the ref argument and reports success with its
                // return value. The byte is then shown as two hex digits.
                if (DrvSys.IoRead(IoPort, ref Data))
                    hexEdit_Data.Text = Data.ToString("X2");
                else
                    CaUtil.StdOut_Error("IoRead failed");
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return;
            }
        }

        private void btnIo_Write_Click(object sender, EventArgs e)
        {
            try
            {
                // Both fields are parsed before any call to DrvSys. A bad value in either one
                // throws and aborts the write entirely.
                UInt16 IoPort = ushort.Parse(hexEdit_Port.Text, NumberStyles.HexNumber);
                Byte Data = byte.Parse(hexEdit_Data.Text, NumberStyles.HexNumber);

                if (DrvSys.IoWrite(IoPort, Data) == false)
                    CaUtil.StdOut_Error("IoWrite failed");
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return;
            }
        }
        #endregion //Exec button action on IO area

        #region File button action on config area
        private void btnDefDir_UserDef_Click(object sender, System.EventArgs e)
        {
            // Whatever CaUtil.File_GetFolder returns replaces the text box content. It is saved
            // only when Ok or Restart runs SaveConfig.
            txtBoxDefDir_UserDef.Text = CaUtil.File_GetFolder();
        }
        #endregion

        #region Config button action on IO area
        /// <summary>
        /// Applies a preset directly to the configuration file, without going through the form's
        /// controls, and then ends the process.
        /// </summary>
        private void cboBox_QuickConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes raised before the constructor finished loading.
            if (bLoadOk == false)
                return;

            try
            {
                CfgCyneRo cfg = CfgCyneRo.Load();
                //
                // Mapping selected feature config to CyneRo Configure
                //
                QuickConfig quickConfig = (QuickConfig)EnumUtil.GetEnumObj(typeof(QuickConfig), cboBox_QuickConfig.Text, false);

                // Choosing None ends the process at once without saving anything.
                if (quickConfig == QuickConfig.None)
                {
                    Environment.Exit(0);

                    return;
                }

                #region ãÛîíílÇÃê›íË
                //
                // Disable selected feature functions.
                // ISP
                //
                cfg.IspCfg.ChipSelect = ChipType.EJ899;
                // Everything from here to the switch runs for every preset other than None,
                // resetting ISP, register map and eMarker settings to one fixed baseline.
                cfg.IspCfg.IspEJ899.FlashSelect = FlashType.SPI;
                cfg.IspCfg.IspEJ899.SpiSize = 32;
                cfg.IspCfg.IspEJ899.AccPath = EJ899_AccPath.USB_KIT_I2C0_EJ899;
                cfg.IspCfg.IspEJ899.I2C0_Addr = EJ899_I2cAddr.C0;
                cfg.IspCfg.IspEJ899.I2C1_Addr = EJ899_I2cAddr.C0;
                cfg.IspCfg.IspEJ899.AccCfg0 = "";
                cfg.IspCfg.IspEJ899.AccCfg1 = "";
                cfg.IspCfg.IspEJ899.AccCfg2 = "";
                cfg.IspCfg.IspEJ899.ForceDisC_VCONN = false;
                cfg.IspCfg.IspEJ899.ForceDisC_CC = false;
                cfg.IspCfg.IspEJ899.ForceDisC = false;
                cfg.IspCfg.IspEJ899.I2C_Clock = 100;
                cfg.IspCfg.IspEJ899.DisableChipReset = false;
                cfg.IspCfg.IspEJ899.EnableWdt = false;
                cfg.IspCfg.IspEJ899.ProWiGenImg = false;

                // RegMap Configure
                cfg.RegMapCfg.FillWidth = false;
                cfg.RegMapCfg.DoubleHeight = false;
                cfg.RegMapCfg.RegMap.Clear();
                // The list is rebuilt with exactly one new entry, so index 0 exists for the next
                // two assignments.
                cfg.RegMapCfg.RegMap.Add(DrateTo.FunRegMap.RegMapCtrl.NewRegMap());
                cfg.RegMapCfg.RegMap[0].Chip = ChipType.EJ732;
                cfg.RegMapCfg.RegMap[0].RegMap_AccPath.Burst = true;

                // eMarker
                cfg.Emarker.FunType = 0;
                cfg.Emarker.LogEnable = false;
                cfg.Emarker.LogFileName = "";
                cfg.Emarker.LogCustomerId = "C_ID";
                cfg.Emarker.LogMachineId = "M_ID";
                cfg.Emarker.LogFactoryId = "F_ID";
                // Clears any stored eMarker bin-file entries for every preset.
                cfg.Emarker.BinFileInfos.Clear();
                #endregion
                // A preset with no case here still gets the baseline above and is saved, but its
                // BasicConfig keeps the loaded values.
                switch(quickConfig)
                {
                    case DrateTo.QuickConfig.Normal:
                        //
                        // Main Window Configure
                        //
                        cfg.BasicConfig.FormWidth = 1200;
                        cfg.BasicConfig.DefaultFunction = typeof(DrateTo.FunRegMap.RegMapCtrl).FullName;
                        // With IsExclude false, only HwSetting and AVCapture end up in DisableFun,
                        // and all other functions stay enabled.
                        cfg.BasicConfig.DisableFun = GetFunctionName(new List<string>() { FunName.HwSetting.ToDescription(),
                                                                                                                                        FunName.AVCapture.ToDescription()
                                                                                                       }, false);
                        cfg.BasicConfig.DisableTool = "";
                        cfg.BasicConfig.HideMenuStrip = false;
                        cfg.BasicConfig.BorderFixed = false;
                        cfg.BasicConfig.Singleton = true;
                        cfg.BasicConfig.HexConverter = true;
                        break;

                    case DrateTo.QuickConfig.eMarker:
                    case DrateTo.QuickConfig.Kit:
                    case DrateTo.QuickConfig.HdmiCable:
                        //
                        // Main Window Configure
                        //
                        cfg.BasicConfig.FormWidth = 1100;
                        // HdmiCable also sets the window height. eMarker and Kit keep whatever
                        // height was loaded.
                        if (quickConfig == DrateTo.QuickConfig.HdmiCable)
                        {
                            cfg.BasicConfig.FormHeight = 860;
                            cfg.BasicConfig.DefaultFunction = "DrateTo.FunP_HDMICable.HDMICable_Ctrl";
                            // With IsExclude true, every function except HdmiCable, Utility and
                            // RegMap is disabled.
                            cfg.BasicConfig.DisableFun = GetFunctionName(new List<string>() { FunName.HdmiCable.ToDescription(),
                                                                                                                                        FunName.Utility.ToDescription(),
                                                                                                                                        FunName.RegMap.ToDescription(),
                                                                                                       }, true);
                        }
                        else
                        {
                            if (quickConfig == DrateTo.QuickConfig.eMarker)
                                cfg.BasicConfig.DefaultFunction = typeof(DrateTo.FunEmarker.EmarkerCtrl).FullName;
                            else
                                cfg.BasicConfig.DefaultFunction = typeof(DrateTo.FunRegMap.RegMapCtrl).FullName;

                            // eMarker and Kit keep ISP, NORBETIX3Knl, eMarker, Utility and RegMap
                            // enabled and disable every other function. They differ only in the
                            // default function.
                            cfg.BasicConfig.DisableFun = GetFunctionName(new List<string>() { FunName.ISP.ToDescription(),
                                                                                                                                        FunName.NORBETIX3Knl.ToDescription(),
                                                                                                                                        FunName.eMarker.ToDescription(),
                                                                                                                                        FunName.Utility.ToDescription(),
                                                                                                                                        FunName.RegMap.ToDescription(),
                                                                                                       }, true);
                        }
                        cfg.BasicConfig.DisableTool = "";
                        cfg.BasicConfig.HideMenuStrip = false;
                        cfg.BasicConfig.BorderFixed = false;
                        cfg.BasicConfig.Singleton = true;
                        cfg.BasicConfig.HexConverter = true;
                        #region HexConverter
                        //
                        // Message Viwe
                        //
                        MsgView_Update(ref cfg, true);
                        #endregion

                        break;
                    // QuarkBench does not touch DisableFun, so the loaded list is saved unchanged.
                    case DrateTo.QuickConfig.QuarkBench:
                        //
                        // Main Window Configure
                        //
                        cfg.BasicConfig.DefaultFunction = typeof(DrateTo.PrinoRex.ALRATRO_UsbLinkTest).FullName;
                        cfg.BasicConfig.FormWidth = 500;
                        cfg.BasicConfig.FormHeight = 760;
                        cfg.BasicConfig.DisableTool = "";
                        cfg.BasicConfig.HideMenuStrip = true;
                        cfg.BasicConfig.BorderFixed = true;
                        cfg.BasicConfig.Singleton = false;
                        cfg.BasicConfig.HexConverter = false;
                        #region HexConverter
                        //
                        // Message Viwe
                        //
                        MsgView_Update(ref cfg, true);
                        #endregion
                        break;
                }

                // Saved without refreshing CaUtil.CfgCyneRo, because the process ends right
                // afterwards.
                cfg.Save();

                // The process exits after saving, so the preset only takes effect the next time
                // the program is started.
                Environment.Exit(0);                
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return;
            }
        }
        /// <summary>
        /// Restarts only when SaveConfig succeeded. The flag is set before Application.Restart so
        /// CyneRo_Prog can see it. The button is created disabled in the designer layout.
        /// </summary>
        private void btnRestart_Click(object sender, System.EventArgs e)
        {
            if (SaveConfig() == false)
                return;

            CyneRo_Prog.bRestartWait = true;
            Application.Restart();
        }

        /// <summary>
        /// The form closes only after a successful save, so a failure keeps the user's edits on
        /// screen.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (SaveConfig() == false)
                return;

            #region Close the configure form after write working.
            //
            // Close the configure form after write working.
            //
            this.Close();
            #endregion
        }

        /// <summary>
        /// Closes without saving form edits. IO port writes made from the IO tab have already been
        /// sent.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion //Config button action on IO area

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, and always
            // passes the call on to the base form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabCtrl_Config = new System.Windows.Forms.TabControl();
            this.tabPage_Project = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.chkListBox_DisTools = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkListBox_DisFunction = new System.Windows.Forms.CheckedListBox();
            this.tabPage_File = new System.Windows.Forms.TabPage();
            this.grpBox_DefDirectory = new System.Windows.Forms.GroupBox();
            this.btnDefDir_UserDef = new System.Windows.Forms.Button();
            this.txtBoxDefDir_UserDef = new System.Windows.Forms.TextBox();
            this.rdoBtnDefDir_UserDef = new System.Windows.Forms.RadioButton();
            this.rdoBtnDefDir_Desktop = new System.Windows.Forms.RadioButton();
            this.rdoBtnDefDir_Restore = new System.Windows.Forms.RadioButton();
            this.rdoBtnDefDir_CyneRo = new System.Windows.Forms.RadioButton();
            this.tabPage_IO = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.hexEdit_Port = new DrateTo.Util.HexEdit();
            this.btnIo_Write = new System.Windows.Forms.Button();
            this.labIo_Port = new System.Windows.Forms.Label();
            this.btnIo_Read = new System.Windows.Forms.Button();
            this.labIo_Data = new System.Windows.Forms.Label();
            this.hexEdit_Data = new DrateTo.Util.HexEdit();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRestart = new System.Windows.Forms.Button();
            this.chkBoxBorderFixed = new System.Windows.Forms.CheckBox();
            this.chkBoxHideMenuStrip = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.colModelProfile = new XPTable.Models.ColumnModel();
            this.txtCol_Name = new XPTable.Models.TextColumn();
            this.cboBox_ChipType = new XPTable.Models.ComboBoxColumn();
            this.hexCol_ChipId = new XPTable.Models.HexColumn();
            this.cboBox_ChipDll = new XPTable.Models.ComboBoxColumn();
            this.cboBox_ConfigFile = new XPTable.Models.ComboBoxColumn();
            this.tableModelProfile = new XPTable.Models.TableModel();
            this.lineSeparator1 = new DrateTo.Util.LineSeparatorH();
            this.chkBoxSingleton = new System.Windows.Forms.CheckBox();
            this.chkBoxHexConverter = new System.Windows.Forms.CheckBox();
            this.lab = new System.Windows.Forms.Label();
            this.cboBox_QuickConfig = new System.Windows.Forms.ComboBox();
            this.chkBoxRemovePortIODriver = new System.Windows.Forms.CheckBox();
            this.tabCtrl_Config.SuspendLayout();
            this.tabPage_Project.SuspendLayout();
            this.tabPage_File.SuspendLayout();
            this.grpBox_DefDirectory.SuspendLayout();
            this.tabPage_IO.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl_Config
            // 
            this.tabCtrl_Config.Controls.Add(this.tabPage_Project);
            this.tabCtrl_Config.Controls.Add(this.tabPage_File);
            this.tabCtrl_Config.Controls.Add(this.tabPage_IO);
            this.tabCtrl_Config.Location = new System.Drawing.Point(7, 30);
            this.tabCtrl_Config.Name = "tabCtrl_Config";
            this.tabCtrl_Config.SelectedIndex = 0;
            this.tabCtrl_Config.Size = new System.Drawing.Size(784, 270);
            this.tabCtrl_Config.TabIndex = 43;
            // 
            // tabPage_Project
            // 
            this.tabPage_Project.Controls.Add(this.label2);
            this.tabPage_Project.Controls.Add(this.chkListBox_DisTools);
            this.tabPage_Project.Controls.Add(this.label1);
            this.tabPage_Project.Controls.Add(this.chkListBox_DisFunction);
            this.tabPage_Project.Location = new System.Drawing.Point(4, 32);
            this.tabPage_Project.Name = "tabPage_Project";
            this.tabPage_Project.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Project.Size = new System.Drawing.Size(776, 234);
            this.tabPage_Project.TabIndex = 0;
            this.tabPage_Project.Text = "Disable Function";
            this.tabPage_Project.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 23);
            this.label2.TabIndex = 52;
            this.label2.Text = "Tools";
            // 
            // chkListBox_DisTools
            // 
            this.chkListBox_DisTools.Enabled = false;
            this.chkListBox_DisTools.FormattingEnabled = true;
            this.chkListBox_DisTools.Location = new System.Drawing.Point(174, 19);
            this.chkListBox_DisTools.Name = "chkListBox_DisTools";
            this.chkListBox_DisTools.Size = new System.Drawing.Size(160, 212);
            this.chkListBox_DisTools.TabIndex = 51;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 23);
            this.label1.TabIndex = 50;
            this.label1.Text = "Menu";
            // 
            // chkListBox_DisFunction
            // 
            this.chkListBox_DisFunction.Enabled = false;
            this.chkListBox_DisFunction.FormattingEnabled = true;
            this.chkListBox_DisFunction.Location = new System.Drawing.Point(5, 19);
            this.chkListBox_DisFunction.Name = "chkListBox_DisFunction";
            this.chkListBox_DisFunction.Size = new System.Drawing.Size(160, 212);
            this.chkListBox_DisFunction.TabIndex = 0;
            // 
            // tabPage_File
            // 
            this.tabPage_File.Controls.Add(this.grpBox_DefDirectory);
            this.tabPage_File.Location = new System.Drawing.Point(4, 29);
            this.tabPage_File.Name = "tabPage_File";
            this.tabPage_File.Size = new System.Drawing.Size(776, 237);
            this.tabPage_File.TabIndex = 1;
            this.tabPage_File.Text = "File";
            this.tabPage_File.UseVisualStyleBackColor = true;
            // 
            // grpBox_DefDirectory
            // 
            this.grpBox_DefDirectory.Controls.Add(this.btnDefDir_UserDef);
            this.grpBox_DefDirectory.Controls.Add(this.txtBoxDefDir_UserDef);
            this.grpBox_DefDirectory.Controls.Add(this.rdoBtnDefDir_UserDef);
            this.grpBox_DefDirectory.Controls.Add(this.rdoBtnDefDir_Desktop);
            this.grpBox_DefDirectory.Controls.Add(this.rdoBtnDefDir_Restore);
            this.grpBox_DefDirectory.Controls.Add(this.rdoBtnDefDir_CyneRo);
            this.grpBox_DefDirectory.Location = new System.Drawing.Point(3, 3);
            this.grpBox_DefDirectory.Name = "grpBox_DefDirectory";
            this.grpBox_DefDirectory.Size = new System.Drawing.Size(767, 118);
            this.grpBox_DefDirectory.TabIndex = 3;
            this.grpBox_DefDirectory.TabStop = false;
            this.grpBox_DefDirectory.Text = "Dialog Default Directory";
            // 
            // btnDefDir_UserDef
            // 
            this.btnDefDir_UserDef.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDefDir_UserDef.Location = new System.Drawing.Point(737, 88);
            this.btnDefDir_UserDef.Name = "btnDefDir_UserDef";
            this.btnDefDir_UserDef.Size = new System.Drawing.Size(26, 23);
            this.btnDefDir_UserDef.TabIndex = 99;
            this.btnDefDir_UserDef.Text = "...";
            this.btnDefDir_UserDef.UseVisualStyleBackColor = true;
            this.btnDefDir_UserDef.Click += new System.EventHandler(this.btnDefDir_UserDef_Click);
            // 
            // txtBoxDefDir_UserDef
            // 
            this.txtBoxDefDir_UserDef.Location = new System.Drawing.Point(94, 89);
            this.txtBoxDefDir_UserDef.Name = "txtBoxDefDir_UserDef";
            this.txtBoxDefDir_UserDef.Size = new System.Drawing.Size(641, 29);
            this.txtBoxDefDir_UserDef.TabIndex = 4;
            // 
            // rdoBtnDefDir_UserDef
            // 
            this.rdoBtnDefDir_UserDef.AutoSize = true;
            this.rdoBtnDefDir_UserDef.Location = new System.Drawing.Point(6, 90);
            this.rdoBtnDefDir_UserDef.Name = "rdoBtnDefDir_UserDef";
            this.rdoBtnDefDir_UserDef.Size = new System.Drawing.Size(123, 27);
            this.rdoBtnDefDir_UserDef.TabIndex = 3;
            this.rdoBtnDefDir_UserDef.TabStop = true;
            this.rdoBtnDefDir_UserDef.Text = "User Define";
            this.rdoBtnDefDir_UserDef.UseVisualStyleBackColor = true;
            // 
            // rdoBtnDefDir_Desktop
            // 
            this.rdoBtnDefDir_Desktop.AutoSize = true;
            this.rdoBtnDefDir_Desktop.Location = new System.Drawing.Point(6, 67);
            this.rdoBtnDefDir_Desktop.Name = "rdoBtnDefDir_Desktop";
            this.rdoBtnDefDir_Desktop.Size = new System.Drawing.Size(97, 27);
            this.rdoBtnDefDir_Desktop.TabIndex = 0;
            this.rdoBtnDefDir_Desktop.TabStop = true;
            this.rdoBtnDefDir_Desktop.Text = "Desktop";
            this.rdoBtnDefDir_Desktop.UseVisualStyleBackColor = true;
            // 
            // rdoBtnDefDir_Restore
            // 
            this.rdoBtnDefDir_Restore.AutoSize = true;
            this.rdoBtnDefDir_Restore.Location = new System.Drawing.Point(6, 21);
            this.rdoBtnDefDir_Restore.Name = "rdoBtnDefDir_Restore";
            this.rdoBtnDefDir_Restore.Size = new System.Drawing.Size(166, 27);
            this.rdoBtnDefDir_Restore.TabIndex = 2;
            this.rdoBtnDefDir_Restore.TabStop = true;
            this.rdoBtnDefDir_Restore.Text = "Restore Directory";
            this.rdoBtnDefDir_Restore.UseVisualStyleBackColor = true;
            // 
            // rdoBtnDefDir_CyneRo
            // 
            this.rdoBtnDefDir_CyneRo.AutoSize = true;
            this.rdoBtnDefDir_CyneRo.Location = new System.Drawing.Point(6, 44);
            this.rdoBtnDefDir_CyneRo.Name = "rdoBtnDefDir_CyneRo";
            this.rdoBtnDefDir_CyneRo.Size = new System.Drawing.Size(78, 27);
            this.rdoBtnDefDir_CyneRo.TabIndex = 1;
            this.rdoBtnDefDir_CyneRo.TabStop = true;
            this.rdoBtnDefDir_CyneRo.Text = "CyneRo";
            this.rdoBtnDefDir_CyneRo.UseVisualStyleBackColor = true;
            // 
            // tabPage_IO
            // 
            this.tabPage_IO.Controls.Add(this.groupBox1);
            this.tabPage_IO.Location = new System.Drawing.Point(4, 29);
            this.tabPage_IO.Name = "tabPage_IO";
            this.tabPage_IO.Size = new System.Drawing.Size(776, 237);
            this.tabPage_IO.TabIndex = 2;
            this.tabPage_IO.Text = "IO";
            this.tabPage_IO.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.hexEdit_Port);
            this.groupBox1.Controls.Add(this.btnIo_Write);
            this.groupBox1.Controls.Add(this.labIo_Port);
            this.groupBox1.Controls.Add(this.btnIo_Read);
            this.groupBox1.Controls.Add(this.labIo_Data);
            this.groupBox1.Controls.Add(this.hexEdit_Data);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(137, 94);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Port IO";
            // 
            // hexEdit_Port
            // 
            this.hexEdit_Port.Location = new System.Drawing.Point(46, 16);
            this.hexEdit_Port.MaxLength = 4;
            this.hexEdit_Port.Name = "hexEdit_Port";
            this.hexEdit_Port.PaddingToMaxLen = true;
            this.hexEdit_Port.Size = new System.Drawing.Size(84, 29);
            this.hexEdit_Port.TabIndex = 0;
            this.hexEdit_Port.Text = "0000";
            // 
            // btnIo_Write
            // 
            this.btnIo_Write.Location = new System.Drawing.Point(70, 66);
            this.btnIo_Write.Name = "btnIo_Write";
            this.btnIo_Write.Size = new System.Drawing.Size(60, 23);
            this.btnIo_Write.TabIndex = 5;
            this.btnIo_Write.Text = "Write";
            this.btnIo_Write.UseVisualStyleBackColor = true;
            this.btnIo_Write.Click += new System.EventHandler(this.btnIo_Write_Click);
            // 
            // labIo_Port
            // 
            this.labIo_Port.AutoSize = true;
            this.labIo_Port.Location = new System.Drawing.Point(8, 19);
            this.labIo_Port.Name = "labIo_Port";
            this.labIo_Port.Size = new System.Drawing.Size(41, 23);
            this.labIo_Port.TabIndex = 1;
            this.labIo_Port.Text = "Port";
            // 
            // btnIo_Read
            // 
            this.btnIo_Read.Location = new System.Drawing.Point(9, 66);
            this.btnIo_Read.Name = "btnIo_Read";
            this.btnIo_Read.Size = new System.Drawing.Size(60, 23);
            this.btnIo_Read.TabIndex = 4;
            this.btnIo_Read.Text = "Read";
            this.btnIo_Read.UseVisualStyleBackColor = true;
            this.btnIo_Read.Click += new System.EventHandler(this.btnIo_Read_Click);
            // 
            // labIo_Data
            // 
            this.labIo_Data.AutoSize = true;
            this.labIo_Data.Location = new System.Drawing.Point(8, 44);
            this.labIo_Data.Name = "labIo_Data";
            this.labIo_Data.Size = new System.Drawing.Size(46, 23);
            this.labIo_Data.TabIndex = 2;
            this.labIo_Data.Text = "Data";
            // 
            // hexEdit_Data
            // 
            this.hexEdit_Data.Location = new System.Drawing.Point(46, 41);
            this.hexEdit_Data.MaxLength = 2;
            this.hexEdit_Data.Name = "hexEdit_Data";
            this.hexEdit_Data.PaddingToMaxLen = true;
            this.hexEdit_Data.Size = new System.Drawing.Size(84, 29);
            this.hexEdit_Data.TabIndex = 3;
            this.hexEdit_Data.Text = "00";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(713, 319);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 41;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRestart
            // 
            this.btnRestart.Enabled = false;
            this.btnRestart.Location = new System.Drawing.Point(457, 319);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(161, 23);
            this.btnRestart.TabIndex = 42;
            this.btnRestart.Text = "Restart to Apply Changes";
            this.btnRestart.UseVisualStyleBackColor = true;
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // chkBoxBorderFixed
            // 
            this.chkBoxBorderFixed.AutoSize = true;
            this.chkBoxBorderFixed.Location = new System.Drawing.Point(123, 7);
            this.chkBoxBorderFixed.Name = "chkBoxBorderFixed";
            this.chkBoxBorderFixed.Size = new System.Drawing.Size(122, 27);
            this.chkBoxBorderFixed.TabIndex = 45;
            this.chkBoxBorderFixed.Text = "Fix Borderd";
            this.chkBoxBorderFixed.UseVisualStyleBackColor = true;
            // 
            // chkBoxHideMenuStrip
            // 
            this.chkBoxHideMenuStrip.AutoSize = true;
            this.chkBoxHideMenuStrip.Location = new System.Drawing.Point(7, 7);
            this.chkBoxHideMenuStrip.Name = "chkBoxHideMenuStrip";
            this.chkBoxHideMenuStrip.Size = new System.Drawing.Size(159, 27);
            this.chkBoxHideMenuStrip.TabIndex = 44;
            this.chkBoxHideMenuStrip.Text = "Hide Menu Strip";
            this.chkBoxHideMenuStrip.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(637, 319);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 40;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // colModelProfile
            // 
            this.colModelProfile.Columns.AddRange(new XPTable.Models.Column[] {
            this.txtCol_Name,
            this.cboBox_ChipType,
            this.hexCol_ChipId,
            this.cboBox_ChipDll,
            this.cboBox_ConfigFile});
            // 
            // txtCol_Name
            // 
            this.txtCol_Name.IsTextTrimmed = false;
            this.txtCol_Name.Text = "Name";
            this.txtCol_Name.Width = 255;
            // 
            // cboBox_ChipType
            // 
            this.cboBox_ChipType.IsTextTrimmed = false;
            this.cboBox_ChipType.Text = "Chip Type";
            this.cboBox_ChipType.Width = 95;
            // 
            // hexCol_ChipId
            // 
            this.hexCol_ChipId.IsTextTrimmed = false;
            this.hexCol_ChipId.Text = "Chip ID";
            this.hexCol_ChipId.Width = 55;
            // 
            // cboBox_ChipDll
            // 
            this.cboBox_ChipDll.IsTextTrimmed = false;
            this.cboBox_ChipDll.Text = "Chip DLL";
            this.cboBox_ChipDll.Width = 160;
            // 
            // cboBox_ConfigFile
            // 
            this.cboBox_ConfigFile.IsTextTrimmed = false;
            this.cboBox_ConfigFile.Text = "Config File";
            this.cboBox_ConfigFile.Width = 290;
            // 
            // tableModelProfile
            // 
            this.tableModelProfile.RowHeight = 20;
            // 
            // lineSeparator1
            // 
            this.lineSeparator1.Location = new System.Drawing.Point(0, 308);
            this.lineSeparator1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lineSeparator1.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparator1.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparator1.Name = "lineSeparator1";
            this.lineSeparator1.Size = new System.Drawing.Size(806, 2);
            this.lineSeparator1.TabIndex = 46;
            // 
            // chkBoxSingleton
            // 
            this.chkBoxSingleton.AutoSize = true;
            this.chkBoxSingleton.Location = new System.Drawing.Point(214, 7);
            this.chkBoxSingleton.Name = "chkBoxSingleton";
            this.chkBoxSingleton.Size = new System.Drawing.Size(108, 27);
            this.chkBoxSingleton.TabIndex = 47;
            this.chkBoxSingleton.Text = "Singleton";
            this.chkBoxSingleton.UseVisualStyleBackColor = true;
            // 
            // chkBoxHexConverter
            // 
            this.chkBoxHexConverter.AutoSize = true;
            this.chkBoxHexConverter.Location = new System.Drawing.Point(296, 7);
            this.chkBoxHexConverter.Name = "chkBoxHexConverter";
            this.chkBoxHexConverter.Size = new System.Drawing.Size(145, 27);
            this.chkBoxHexConverter.TabIndex = 48;
            this.chkBoxHexConverter.Text = "Hex Converter";
            this.chkBoxHexConverter.UseVisualStyleBackColor = true;
            // 
            // lab
            // 
            this.lab.AutoSize = true;
            this.lab.Location = new System.Drawing.Point(4, 324);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(108, 23);
            this.lab.TabIndex = 49;
            this.lab.Text = "Quick Config";
            // 
            // cboBox_QuickConfig
            // 
            this.cboBox_QuickConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_QuickConfig.FormattingEnabled = true;
            this.cboBox_QuickConfig.Location = new System.Drawing.Point(84, 321);
            this.cboBox_QuickConfig.Name = "cboBox_QuickConfig";
            this.cboBox_QuickConfig.Size = new System.Drawing.Size(157, 31);
            this.cboBox_QuickConfig.TabIndex = 50;
            this.cboBox_QuickConfig.SelectedIndexChanged += new System.EventHandler(this.cboBox_QuickConfig_SelectedIndexChanged);
            // 
            // chkBoxRemovePortIODriver
            // 
            this.chkBoxRemovePortIODriver.AutoSize = true;
            this.chkBoxRemovePortIODriver.Location = new System.Drawing.Point(400, 7);
            this.chkBoxRemovePortIODriver.Name = "chkBoxRemovePortIODriver";
            this.chkBoxRemovePortIODriver.Size = new System.Drawing.Size(317, 27);
            this.chkBoxRemovePortIODriver.TabIndex = 51;
            this.chkBoxRemovePortIODriver.Text = "Remove PortIO Driver when app exit.";
            this.chkBoxRemovePortIODriver.UseVisualStyleBackColor = true;
            this.chkBoxRemovePortIODriver.Visible = false;
            // 
            // FConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(795, 357);
            this.Controls.Add(this.chkBoxRemovePortIODriver);
            this.Controls.Add(this.cboBox_QuickConfig);
            this.Controls.Add(this.lab);
            this.Controls.Add(this.chkBoxHexConverter);
            this.Controls.Add(this.chkBoxSingleton);
            this.Controls.Add(this.lineSeparator1);
            this.Controls.Add(this.tabCtrl_Config);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRestart);
            this.Controls.Add(this.chkBoxBorderFixed);
            this.Controls.Add(this.chkBoxHideMenuStrip);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.tabCtrl_Config.ResumeLayout(false);
            this.tabPage_Project.ResumeLayout(false);
            this.tabPage_Project.PerformLayout();
            this.tabPage_File.ResumeLayout(false);
            this.grpBox_DefDirectory.ResumeLayout(false);
            this.grpBox_DefDirectory.PerformLayout();
            this.tabPage_IO.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion //Windows Form Designer generated code

    }
}
