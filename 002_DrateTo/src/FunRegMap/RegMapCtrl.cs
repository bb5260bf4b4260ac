/*
 * Hosts a register-map page: a toolbar over a scrolling flow panel of UC_RegMap views, each with
 * its own access-path configuration. The constructor loads the saved CfgCyneRo settings. ShowItem
 * then grows or shrinks both the Map combobox and the panel until they match nItemCnt, and
 * SaveConfig writes every view back in panel order. Each device button toggles a connection, and
 * its Checked flag is the only record of whether that device is open. AccessPath_UpdateItem reads
 * those flags to enable or disable each view according to the device its access path needs. The
 * static instance lets Invoke_CheckUsbDevice rerun the device scan from outside this object.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DrateTo.FunIsp;
using DrateTo.Hardware;
using DrateTo.Util;
using System.Text;
using System.Runtime.CompilerServices;

namespace DrateTo.FunRegMap
{
    /// <summary>
    /// Feature page whose Add and Remove buttons keep the number of views between 1 and Item_Max,
    /// each view persisted as one RegMap entry.
    /// </summary>
    public class RegMapCtrl : FeatureCtrl
    {
        /// <summary>
        /// Fixed view width, used whenever Fill Width is unchecked; UpdateControlWidth overrides it
        /// when Fill Width is checked.
        /// </summary>
        private const int UC_RegMap_Width = 860;
        /// <summary>
        /// Normal view height; UpdateControlHeight uses 754, which is 2 × 377, when Double Height
        /// is checked.
        /// </summary>
        private const int UC_RegMap_Height = 377;
        public const string FilePath_Cmd = "CMD";

        /// <summary>
        /// Upper bound checked by tsBtn_Add_Click before it adds another view.
        /// </summary>
        private const int Item_Max = 6;
        private bool bLoadOk = false;

        /// <summary>
        /// Target number of views; ShowItem reconciles both the combobox and the panel with this
        /// value, and LoadConfig replaces the initial 1 with the saved entry count.
        /// </summary>
        int nItemCnt = 1;
        List<UC_RegMap> itemList = new List<UC_RegMap>();

        private ToolStrip toolStrip;
        private ToolStripButton tsBtn_EC_EnableUsb;
        private ToolStripButton tsBtn_EC_DisableUsb;
        private ToolStripButton tsBtn_Add;
        private ToolStripButton tsBtn_Remove;
        private ToolStripLabel toolStripLabel1;
        private FlowLayoutPanel flowLayoutPanel;
        private ToolStripComboBox tsCboBox_EcUsbCfg;
        private ToolStripButton tsBtn_SaveAsHex;
        private ToolStripComboBox tsCboBoxDumpIdx;
        private ToolStripButton tsBtn_Config;
        private ToolStripButton tsBtn_CyneRoDev_Open;
        private ToolStripButton tsBtn_EJ899Dev_Open;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton tsDDBtn_Options;
        private ToolStripMenuItem tsItem_WidthFill;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsItem_DoubleHeight;
        private ToolStripButton tsBtn_JLinkDev_Open;
        private ToolStripButton tsBtn_NORBETIX3Dev_Open;
        private ToolStripLabel toolStripLabel2;
        private ToolStripLabel toolStripLabel3;
        private ToolStripButton tsBtn_DumpAll;
        private ToolStripButton tsBtn_EJ732Dev_Open;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: the toolbar controls must exist before InitiateUI touches them, and
        /// instance is set before the first device scan. LoadConfig comes last, so views are built
        /// only after the device buttons hold their enabled state.
        /// </summary>
        public RegMapCtrl()
        {
            InitializeComponent();

            instance = this;
            this.title = "Register Map";

            InitiateUI();
            LoadConfig();

            bLoadOk = true;
        }

        /// <summary>
        /// Saves before closing devices, so the current view layout persists even if closing fails.
        /// </summary>
        public override void CancelAllTask()
        {
            SaveConfig();
            RegMapUtil.CloseDevice();
        }

        void InitiateUI()
        {
            try
            {
                // The EC combobox gets exactly one entry, and its text is what the Enable and
                // Disable buttons send.
                tsCboBox_EcUsbCfg.Items.Clear();
                tsCboBox_EcUsbCfg.Items.Add(DrateTo.FunIsp.EJ899_AccPathCfg.EC0_68_6C);
                tsCboBox_EcUsbCfg.SelectedIndex = 0;

                // The panel is still empty here, so this call only sets the device buttons; views
                // created later are checked again by ShowItem.
                CheckUsbDevice();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Any exception, such as a saved IndexSelect outside the rebuilt item range, is logged and
        /// leaves whatever was built so far in place.
        /// </summary>
        void LoadConfig()
        {
            try
            {
                CfgCyneRo cfgCyneRo = CfgCyneRo.Load();
                tsItem_WidthFill.Checked = cfgCyneRo.RegMapCfg.FillWidth;
                tsItem_DoubleHeight.Checked = cfgCyneRo.RegMapCfg.DoubleHeight;


                // The count comes straight from the saved list, so a file with N entries produces
                // N views.
                this.nItemCnt = cfgCyneRo.RegMapCfg.RegMap.Count;

                ShowItem(cfgCyneRo.RegMapCfg);
                AccessPath_UpdateItem();

                // Restored after ShowItem, because the combobox has no numbered items until
                // ShowItem adds them.
                tsCboBoxDumpIdx.SelectedIndex = cfgCyneRo.RegMapCfg.IndexSelect;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Reloads the file first so sections other than RegMapCfg keep their stored values, then
        /// rebuilds the RegMap list from scratch. Returns false, after logging, if anything throws.
        /// </summary>
        bool SaveConfig()
        {
            try
            {
                CfgCyneRo cfgCyneRo = CfgCyneRo.Load();
                cfgCyneRo.RegMapCfg.FillWidth = tsItem_WidthFill.Checked;
                cfgCyneRo.RegMapCfg.DoubleHeight = tsItem_DoubleHeight.Checked;
                cfgCyneRo.RegMapCfg.IndexSelect = tsCboBoxDumpIdx.SelectedIndex;
                // Cleared and refilled in panel order, so entry i always belongs to view i+1;
                // views removed by tsBtn_Remove_Click lose their settings here.
                cfgCyneRo.RegMapCfg.RegMap.Clear();

                for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                {
                    cfgCyneRo.RegMapCfg.RegMap.Add(((UC_RegMap)flowLayoutPanel.Controls[i]).GetConfig());
                }

                cfgCyneRo.Save();

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Adds and removes only at the end, so existing views keep their configuration and only
        /// new views read regMapCfg. Passing null, as Add and Remove do, gives new views the
        /// defaults from NewRegMap.
        /// </summary>
        void ShowItem(RegMapCfg regMapCfg)
        {
            try
            {
                // Combobox items are the 1-based view numbers; e.g. with 2 items and nItemCnt 4,
                // the next loop adds 3 and then 4.
                while (this.nItemCnt < tsCboBoxDumpIdx.Items.Count)
                {
                    tsCboBoxDumpIdx.Items.RemoveAt(tsCboBoxDumpIdx.Items.Count - 1);
                }

                while (this.nItemCnt > tsCboBoxDumpIdx.Items.Count)
                {
                    tsCboBoxDumpIdx.Items.Add(tsCboBoxDumpIdx.Items.Count + 1);
                }

                // Gives the combobox a valid selection whenever none is set, such as after its
                // first fill.
                if (tsCboBoxDumpIdx.SelectedIndex < 0) tsCboBoxDumpIdx.SelectedIndex = 0;


                // Trailing views are discarded first when the count shrinks.
                while (this.nItemCnt < flowLayoutPanel.Controls.Count)
                {
                    flowLayoutPanel.Controls.RemoveAt(flowLayoutPanel.Controls.Count - 1);
                }

                while (this.nItemCnt > flowLayoutPanel.Controls.Count)
                {
                    UC_RegMap uc = new UC_RegMap();
                    uc.Size = new Size(UC_RegMap_Width, UC_RegMap_Height);
                    if (regMapCfg == null)
                    {
                        uc.SetConfig(RegMapCtrl.NewRegMap());
                    }
                    else
                    {
                        // The current control count is the index the new view will take, so view k
                        // receives saved entry k-1 when the file has one.
                        if (regMapCfg.RegMap.Count > flowLayoutPanel.Controls.Count)
                        {
                            uc.SetConfig(regMapCfg.RegMap[flowLayoutPanel.Controls.Count]);
                        }
                        else
                        {
                            uc.SetConfig(RegMapCtrl.NewRegMap());
                        }
                    }
                    flowLayoutPanel.Controls.Add(uc);

                    // Called after Add, so the index passed is 1-based; the first view gets 1.
                    uc.Set_CtrlIndex(flowLayoutPanel.Controls.Count);
                }

                // New views start at the fixed width, so widths are recomputed for the current
                // Fill Width setting.
                UpdateControlWidth();

                AccessPath_UpdateItem();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Each call builds new objects, so default views never share a RegMap or its lists.
        /// </summary>
        public static RegMap NewRegMap()
        {
            // Default view: I2C access through CyneRo at address 0xC0, clock 100, interval 500, loop
            // interval 500. It has one CMD file-path entry with a count of 10 and an empty path list.
            RegMap regMap = new RegMap();
            regMap.Chip = ChipType.RegAddr_1;
            regMap.AccInterval = 500;
            regMap.LoopInterval = 500;
            regMap.RegMap_AccPath = new RegMap_AccPath();
            regMap.RegMap_AccPath.SlaveAddr = new byte[1];
            regMap.RegMap_AccPath.SlaveAddr[0] = 0xC0;
            regMap.RegMap_AccPath.Clock = 100;
            regMap.RegMap_AccPath.Item = new RegAcc_CyneRo_I2C();
            regMap.RegMap_CmdList = new List<RegMap_CmdList>();

            regMap.FilePaths = new List<FilePaths>();
            regMap.FilePaths.Add(new FilePaths());
            regMap.FilePaths[0].ID = FilePath_Cmd;
            regMap.FilePaths[0].Count = 10;
            regMap.FilePaths[0].FilePath = new List<FilePath>();

            return regMap;
        }

        /// <summary>
        /// Reapplies saved entries to the existing views without changing how many there are. It
        /// expects at least one saved entry per view; SaveConfig, called before the dialog opens,
        /// writes exactly one per view.
        /// </summary>
        void ReloadConfig()
        {
            CfgCyneRo cfgCyneRo = CfgCyneRo.Load();

            for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
            {
                ((UC_RegMap)flowLayoutPanel.Controls[i]).SetConfig(cfgCyneRo.RegMapCfg.RegMap[i]);
            }

            AccessPath_UpdateItem();
        }

        /// <summary>
        /// For each of the four scanned device kinds, a found device only enables its button. A
        /// missing one resets the button to unchecked, disabled and its Open caption, which marks
        /// the device closed for AccessPath_UpdateItem. The JLink button is not scanned here.
        /// </summary>
        void CheckUsbDevice()
        {
            try
            {
                // The boolean first argument selects between the CyneRo lookup (true) and the
                // EJ899 lookup (false), matching the buttons each result drives.
                if (RegMapUtil.FindDevice(true, false))
                {
                    tsBtn_CyneRoDev_Open.Enabled = true;
                }
                else
                {
                    tsBtn_CyneRoDev_Open.Checked = false;
                    tsBtn_CyneRoDev_Open.Enabled = false;
                    tsBtn_CyneRoDev_Open.Text = "Open CyneRo";
                }

                if (RegMapUtil.FindDevice(false, false))
                {
                    tsBtn_EJ899Dev_Open.Enabled = true;
                }
                else
                {
                    tsBtn_EJ899Dev_Open.Checked = false;
                    tsBtn_EJ899Dev_Open.Enabled = false;
                    tsBtn_EJ899Dev_Open.Text = "Open EJ899";
                }

                if (RegMapUtil.FindDevice_EJ732_NoWait(false))
                {
                    tsBtn_EJ732Dev_Open.Enabled = true;
                }
                else
                {
                    tsBtn_EJ732Dev_Open.Checked = false;
                    tsBtn_EJ732Dev_Open.Enabled = false;
                    tsBtn_EJ732Dev_Open.Text = "Open EJ732";
                }

                if (RegMapUtil.FindDevice_ALRATRO_NoWait(false))
                {
                    tsBtn_NORBETIX3Dev_Open.Enabled = true;
                }
                else
                {
                    tsBtn_NORBETIX3Dev_Open.Checked = false;
                    tsBtn_NORBETIX3Dev_Open.Enabled = false;
                    tsBtn_NORBETIX3Dev_Open.Text = "Open ALRATRO";
                }

                // Views whose device button was just reset are disabled by this call.
                AccessPath_UpdateItem();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// 依選擇的 AccessPath 設定 UI 的 Enable
        /// </summary>
        void AccessPath_UpdateItem()
        {
            // Branches compare exact runtime types, so an access-path class absent from every
            // list, including a subclass of a listed one, leaves bDeviceOk true and the view
            // enabled.
            for (int p = 0; p < flowLayoutPanel.Controls.Count; p++)
            {
                bool bDeviceOk = true;
                UC_RegMap uC_RegMap = (UC_RegMap)flowLayoutPanel.Controls[p];
                RegMap regMap = uC_RegMap.GetConfig();
                
                if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ899_USB) ||
                    regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ899_USB_I2C))
                {
                    if (!tsBtn_EJ899Dev_Open.Checked) bDeviceOk = false;
                }
                else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo) ||
                    regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_CC) ||
                    regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C) ||
                    regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C_EJ899_I2C) ||
                    regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C_EJ732_I2C) ||
                    regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL))
                {
                    if (!tsBtn_CyneRoDev_Open.Checked) bDeviceOk = false;
                }
                else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_JLink))
                {
                    if (!tsBtn_JLinkDev_Open.Checked) bDeviceOk = false;

                    // Copies the view's speed into the shared RegMapUtil.JLinkSpeed, which the
                    // JLink Open button uses; with several JLink views, the last one in panel
                    // order decides the value.
                    RegAcc_JLink i2c = (RegAcc_JLink)regMap.RegMap_AccPath.Item;
                    RegMapUtil.JLinkSpeed = (int)i2c.Speed;
                }
                else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ732_USB) ||
                    regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ732_USB_I2C) ||
                    regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ732_USB_I2C_INTERNAL))
                {
                    if (!tsBtn_EJ732Dev_Open.Checked) bDeviceOk = false;
                }
                else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_ALRATRO_USB))
                {
                    if (!tsBtn_NORBETIX3Dev_Open.Checked) bDeviceOk = false;
                }

                if (!bDeviceOk)
                {
                    // Views losing their device are reset before being disabled, so their UI does
                    // not keep showing state from the closed connection.
                    uC_RegMap.ReInitiate_UI();
                }

                flowLayoutPanel.Controls[p].Enabled = bDeviceOk;
            }
        }

        /// <summary>
        /// Resizing views can show or hide the panel's vertical scrollbar, which changes the usable
        /// width. Each pass records the scrollbar state, sizes views one by one, and starts over as
        /// soon as the state flips; the loop ends after a full pass with no flip.
        /// </summary>
        void UpdateControlWidth()
        {
            try
            {
                while (true)
                {
                    bool bDirty = flowLayoutPanel.VerticalScroll.Visible;
                    bool bRestart = false;

                    for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                    {
                        if (tsItem_WidthFill.Checked)
                        {
                            // With Fill Width on and a panel 1481 wide, views become 1475 wide
                            // without a scrollbar and 1455 with one, leaving room for the bar.
                            if (flowLayoutPanel.VerticalScroll.Visible)
                                flowLayoutPanel.Controls[i].Width = flowLayoutPanel.Width - 26;
                            else
                                flowLayoutPanel.Controls[i].Width = flowLayoutPanel.Width - 6;
                        }
                        else
                            flowLayoutPanel.Controls[i].Width = UC_RegMap_Width;

                        if (bDirty != flowLayoutPanel.VerticalScroll.Visible)
                        {
                            bRestart = true;
                            break;
                        }
                    }

                    if (bRestart) continue;
                    break;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Applies the same height to every view according to the Double Height option.
        /// </summary>
        void UpdateControlHeight()
        {
            try
            {
                for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                {
                    if (tsItem_DoubleHeight.Checked)
                        flowLayoutPanel.Controls[i].Height = 754;
                    else
                        flowLayoutPanel.Controls[i].Height = UC_RegMap_Height;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Both dimensions are recomputed because the fill width depends on the panel width and the
        /// scrollbar state.
        /// </summary>
        private void RegMapCtrl_SizeChanged(object sender, EventArgs e)
        {
            UpdateControlWidth();
            UpdateControlHeight();
        }

        /// <summary>
        /// CheckOnClick has already toggled Checked when Click fires, so UpdateControlWidth sees
        /// the new setting.
        /// </summary>
        private void tsItem_FillWidth_Click(object sender, EventArgs e)
        {
            UpdateControlWidth();
        }

        private void tsItem_DoubleHeight_Click(object sender, EventArgs e)
        {
            UpdateControlHeight();
        }

        /// <summary>
        /// Saved immediately, so the new view count survives a restart even without CancelAllTask.
        /// </summary>
        private void tsBtn_Add_Click(object sender, EventArgs e)
        {
            if (nItemCnt >= Item_Max) return;
            nItemCnt++;
            ShowItem(null);
            SaveConfig();
        }

        /// <summary>
        /// Never goes below one view; the last view in the panel is the one removed.
        /// </summary>
        private void tsBtn_Remove_Click(object sender, EventArgs e)
        {
            if (nItemCnt <= 1) return;
            nItemCnt--;
            ShowItem(null);
            SaveConfig();
        }

        /// <summary>
        /// Saving first lets the dialog start from the views as they are now. The selected map
        /// index is handed over through a static property, and the dialog's static Reload flag
        /// decides whether views are refreshed from the file afterward.
        /// </summary>
        private void tsBtn_Config_Click(object sender, EventArgs e)
        {
            try
            {
                SaveConfig();
                FRegMapConfig.RegMapIdx = tsCboBoxDumpIdx.SelectedIndex;
                FRegMapConfig fRegMapConfig = new FRegMapConfig();
                fRegMapConfig.ShowDialog();
                fRegMapConfig.Dispose();
                if (FRegMapConfig.Reload) ReloadConfig();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Checked true means the device is open, so a click closes it; otherwise a click opens it.
        /// Checked is flipped only after a successful open or a close, because every failure path
        /// returns before the flip.
        /// </summary>
        private void tsBtn_CyneRoDev_Open_Click(object sender, EventArgs e)
        {
            try
            {
                string usbDevPath = "";
                if (tsBtn_CyneRoDev_Open.Checked)
                {
                    RegMapUtil.dev_CyneRo.Close();
                    tsBtn_CyneRoDev_Open.Text = "Open CyneRo";
                }
                else
                {
                    // If the selected device is not a CyneRo, the first CyneRo in the device list is
                    // used instead.
                    usbDevPath = FMain.UsbDevPathSelected;
                    if (!DevCyneRo.IsCyneRo(FMain.UsbDevPathSelected))
                    {
                        bool bFound = false;
                        for (int i = 0; i < FMain.UsbDevicePathList.Count; i++)
                        {
                            if (DevCyneRo.IsCyneRo(FMain.UsbDevicePathList[i]))
                            {
                                usbDevPath = FMain.UsbDevicePathList[i];
                                bFound = true;
                                break;
                            }
                        }

                        if (!bFound)
                        {
                            CaUtil.ShowMsgBox_Failed("Can not find CyneRo device.");
                            return;
                        }
                    }

                    // The same ConnectDevice helper serves CyneRo (true) and EJ899 (false).
                    if (!RegMapUtil.ConnectDevice(true, usbDevPath))
                    {
                        CaUtil.ShowMsgBox_Failed("Open CyneRo Device Failed.");
                        return;
                    }

                    tsBtn_CyneRoDev_Open.Text = "Close CyneRo";
                }
                tsBtn_CyneRoDev_Open.Checked = !tsBtn_CyneRoDev_Open.Checked;
                AccessPath_UpdateItem();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Follows the same open/close toggle as the CyneRo button.
        /// </summary>
        private void tsBtn_EJ899Dev_Open_Click(object sender, EventArgs e)
        {
            try
            {
                if (tsBtn_EJ899Dev_Open.Checked)
                {
                    RegMapUtil.dev_EJ899.Close();
                    tsBtn_EJ899Dev_Open.Text = "Open EJ899";
                }
                else
                {
                    // Unlike CyneRo, EJ732 and ALRATRO, there is no fallback search. The EJ899 must
                    // be the selected device.
                    if (!DevCyneRo.IsEJ899(FMain.UsbDevPathSelected))
                    {
                        CaUtil.ShowMsgBox_Failed("Please select EJ899 HID device in the Device combobox.");
                        return;
                    }

                    if (!RegMapUtil.ConnectDevice(false, FMain.UsbDevPathSelected))
                    {
                        CaUtil.ShowMsgBox_Failed("Open EJ899 Device Failed.");
                        return;
                    }

                    tsBtn_EJ899Dev_Open.Text = "Close EJ899";
                }
                tsBtn_EJ899Dev_Open.Checked = !tsBtn_EJ899Dev_Open.Checked;
                AccessPath_UpdateItem();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Follows the same pattern as the CyneRo button: use the selected device if it qualifies,
        /// otherwise take the first EJ732 in the list, then connect through ConnectEJ732.
        /// </summary>
        private void tsBtn_EJ732Dev_Open_Click(object sender, EventArgs e)
        {
            try
            {
                string usbDevPath = "";
                if (tsBtn_EJ732Dev_Open.Checked)
                {
                    RegMapUtil.dev_EJ732.Close();
                    tsBtn_EJ732Dev_Open.Text = "Open EJ732";
                }
                else
                {
                    usbDevPath = FMain.UsbDevPathSelected;
                    if (!DevCyneRo.IsEJ732(FMain.UsbDevPathSelected))
                    {
                        bool bFound = false;
                        for (int i = 0; i < FMain.UsbDevicePathList.Count; i++)
                        {
                            if (DevCyneRo.IsEJ732(FMain.UsbDevicePathList[i]))
                            {
                                usbDevPath = FMain.UsbDevicePathList[i];
                                bFound = true;
                                break;
                            }
                        }

                        if (!bFound)
                        {
                            CaUtil.ShowMsgBox_Failed("Can not find EJ732 device.");
                            return;
                        }
                    }

                    if (!RegMapUtil.ConnectEJ732(usbDevPath))
                    {
                        CaUtil.ShowMsgBox_Failed("Open EJ732 Device Failed.");
                        return;
                    }

                    tsBtn_EJ732Dev_Open.Text = "Close EJ732";
                }
                tsBtn_EJ732Dev_Open.Checked = !tsBtn_EJ732Dev_Open.Checked;
                AccessPath_UpdateItem();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Takes no device path; opening uses RegMapUtil.JLinkSpeed as last copied from a JLink
        /// view by AccessPath_UpdateItem.
        /// </summary>
        private void tsBtn_JLinkDev_Open_Click(object sender, EventArgs e)
        {
            try
            {
                if (tsBtn_JLinkDev_Open.Checked)
                {
                    RegMapUtil.dev_JLink.Close();
                    tsBtn_JLinkDev_Open.Text = "Open JLink";
                }
                else
                {
                    if (!RegMapUtil.dev_JLink.Open(RegMapUtil.JLinkSpeed))
                    {
                        CaUtil.ShowMsgBox_Failed("Open JLink Device Failed.");
                        return;
                    }

                    tsBtn_JLinkDev_Open.Text = "Close JLink";
                }
                tsBtn_JLinkDev_Open.Checked = !tsBtn_JLinkDev_Open.Checked;
                AccessPath_UpdateItem();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// This button is the ALRATRO toggle, and it follows the same open/close pattern as the
        /// CyneRo button.
        /// </summary>
        private void tsBtn_NORBETIX3Dev_Open_Click(object sender, EventArgs e)
        {
            try
            {
                string usbDevPath = "";
                if (tsBtn_NORBETIX3Dev_Open.Checked)
                {
                    RegMapUtil.dev_ALRATRO.Close();
                    tsBtn_NORBETIX3Dev_Open.Text = "Open ALRATRO";
                }
                else
                {
                    // If the selected device is not an ALRATRO, the first ALRATRO in the device list
                    // is used.
                    usbDevPath = FMain.UsbDevPathSelected;
                    if (!DevCyneRo.IsALRATRO(FMain.UsbDevPathSelected))
                    {
                        bool bFound = false;
                        for (int i = 0; i < FMain.UsbDevicePathList.Count; i++)
                        {
                            if (DevCyneRo.IsALRATRO(FMain.UsbDevicePathList[i]))
                            {
                                usbDevPath = FMain.UsbDevicePathList[i];
                                bFound = true;
                                break;
                            }
                        }

                        if (!bFound)
                        {
                            CaUtil.ShowMsgBox_Failed("Can not find ALRATRO device.");
                            return;
                        }
                    }

                    if (!RegMapUtil.ConnectALRATRO(usbDevPath))
                    {
                        CaUtil.ShowMsgBox_Failed("Open ALRATRO Device Failed.");
                        return;
                    }

                    tsBtn_NORBETIX3Dev_Open.Text = "Close ALRATRO";
                }
                tsBtn_NORBETIX3Dev_Open.Checked = !tsBtn_NORBETIX3Dev_Open.Checked;
                AccessPath_UpdateItem();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// The 0-based combobox index matches panel order directly. A view's Enabled flag, set by
        /// AccessPath_UpdateItem, serves as the check that its device is open. A SelectedIndex of
        /// -1 makes the indexer throw, and the exception is logged.
        /// </summary>
        private void tsBtn_SaveAsHex_Click(object sender, EventArgs e)
        {
            try
            {
                UC_RegMap uC_RegMap = (UC_RegMap)flowLayoutPanel.Controls[tsCboBoxDumpIdx.SelectedIndex];
                if (uC_RegMap.Enabled)
                    uC_RegMap.SaveHex();
                else
                    CaUtil.ShowMsgBox_Failed("Please Check  'Access Path'.");
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_DumpAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Same view selection and Enabled check as Save as Hex.
                UC_RegMap uC_RegMap = (UC_RegMap)flowLayoutPanel.Controls[tsCboBoxDumpIdx.SelectedIndex];
                if (uC_RegMap.Enabled)
                {
                    // The toolbar is locked for the duration of the dump, which runs on the
                    // calling thread.
                    LockControl();
                    uC_RegMap.DumpAll();
                    UnlockControl();
                }
                else
                    CaUtil.ShowMsgBox_Failed("Please Check  'Access Path'.");
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_EC_EnableUsb_Click(object sender, EventArgs e)
        {
            // Sends the combobox text rather than the selected item; the default drop-down style
            // lets the user type a different value.
            EcIf.EC_EnableUSB(tsCboBox_EcUsbCfg.Text, true);
        }

        private void tsBtn_EC_DisableUsb_Click(object sender, EventArgs e)
        {
            EcIf.EC_EnableUSB(tsCboBox_EcUsbCfg.Text, false);
        }

        /// <summary>
        /// 解碼檔案中帶標記的 Base64 資料, 並將明文附加到檔案尾端
        /// </summary>
        private void tsBtn_Decode_Click(object sender, EventArgs e)
        {
            // Only the first line starting with the marker is used: the marker is stripped, the
            // rest is Base64-decoded through CaUtil with argument 2, and the bytes are read as
            // UTF-8. An empty path from the open dialog means the user cancelled.
            try
            {
                string line;
                string decodeLog = null;
                string openPath = CaUtil.File_GetOpenFileName("files All files (*.*)|*.*");
                if (openPath.Length == 0) return;

                StreamReader file = File.OpenText(openPath);
                while ((line = file.ReadLine()) != null)
                {
                    if (!line.StartsWith("_ENR20042_")) continue;
                    line = line.Remove(0, "_ENR20042_".Length);
                    decodeLog = Encoding.UTF8.GetString(CaUtil.Base64_Decode(line, 2));
                    break;
                }
                file.Close();

                if (decodeLog == null)
                {
                    CaUtil.ShowMsgBox_Failed("No data found.");
                    return;
                }

                // Opened in append mode, so the file keeps its original content and gains a
                // separator followed by the decoded text.
                StreamWriter sWriter = new StreamWriter(openPath, true);
                sWriter.WriteLine(System.Environment.NewLine);
                sWriter.WriteLine("------ Plaintext ------");
                sWriter.WriteLine(System.Environment.NewLine);
                sWriter.WriteLine(decodeLog);
                sWriter.Close();

                CaUtil.ShowMsgBox_Ok("ok");
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CaUtil.ShowMsgBox_Failed("Failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Static entry point for rescanning devices. It does nothing before a RegMapCtrl has been
        /// constructed, and it routes CheckUsbDevice through the control's SafeInvoke helper.
        /// </summary>
        public static void Invoke_CheckUsbDevice()
        {
            try
            {
                if (instance == null) return;
                instance.SafeInvoke(new ControlExtensions.InvokeHandler(delegate { instance.CheckUsbDevice(); }));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Disposes the designer component container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the toolbar and wires each button's Click handler. The flow panel is added before
        /// the toolbar, so the fill-docked panel takes the space left below the top strip.
        /// AutoScroll produces the vertical scrollbar that UpdateControlWidth measures.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RegMapCtrl));
            toolStrip = new ToolStrip();
            tsDDBtn_Options = new ToolStripDropDownButton();
            tsItem_WidthFill = new ToolStripMenuItem();
            tsItem_DoubleHeight = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            tsBtn_Add = new ToolStripButton();
            tsBtn_Remove = new ToolStripButton();
            toolStripSeparator15 = new ToolStripSeparator();
            tsBtn_CyneRoDev_Open = new ToolStripButton();
            tsBtn_EJ899Dev_Open = new ToolStripButton();
            tsBtn_EJ732Dev_Open = new ToolStripButton();
            tsBtn_NORBETIX3Dev_Open = new ToolStripButton();
            tsBtn_JLinkDev_Open = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripLabel2 = new ToolStripLabel();
            tsCboBoxDumpIdx = new ToolStripComboBox();
            toolStripLabel3 = new ToolStripLabel();
            tsBtn_Config = new ToolStripButton();
            tsBtn_SaveAsHex = new ToolStripButton();
            tsBtn_DumpAll = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripLabel1 = new ToolStripLabel();
            tsCboBox_EcUsbCfg = new ToolStripComboBox();
            tsBtn_EC_EnableUsb = new ToolStripButton();
            tsBtn_EC_DisableUsb = new ToolStripButton();
            toolStripSeparator9 = new ToolStripSeparator();
            flowLayoutPanel = new FlowLayoutPanel();
            toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.ImageScalingSize = new Size(24, 24);
            toolStrip.Items.AddRange(new ToolStripItem[] { tsDDBtn_Options, toolStripSeparator4, tsBtn_Add, tsBtn_Remove, toolStripSeparator15, tsBtn_CyneRoDev_Open, tsBtn_EJ899Dev_Open, tsBtn_EJ732Dev_Open, tsBtn_NORBETIX3Dev_Open, tsBtn_JLinkDev_Open, toolStripSeparator2, toolStripLabel2, tsCboBoxDumpIdx, toolStripLabel3, tsBtn_Config, tsBtn_SaveAsHex, tsBtn_DumpAll, toolStripSeparator3, toolStripLabel1, tsCboBox_EcUsbCfg, tsBtn_EC_EnableUsb, tsBtn_EC_DisableUsb, toolStripSeparator9 });
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Padding = new Padding(3, 0, 1, 0);
            toolStrip.Size = new Size(1481, 34);
            toolStrip.TabIndex = 82;
            // 
            // tsDDBtn_Options
            // 
            tsDDBtn_Options.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsDDBtn_Options.DropDownItems.AddRange(new ToolStripItem[] { tsItem_WidthFill, tsItem_DoubleHeight });
            tsDDBtn_Options.Image = (Image)resources.GetObject("tsDDBtn_Options.Image");
            tsDDBtn_Options.ImageTransparentColor = Color.Magenta;
            tsDDBtn_Options.Name = "tsDDBtn_Options";
            tsDDBtn_Options.Size = new Size(94, 29);
            tsDDBtn_Options.Text = "Options";
            // 
            // tsItem_WidthFill
            // 
            tsItem_WidthFill.CheckOnClick = true;
            tsItem_WidthFill.Name = "tsItem_WidthFill";
            tsItem_WidthFill.Size = new Size(230, 34);
            tsItem_WidthFill.Text = "Fill Width";
            tsItem_WidthFill.Click += tsItem_FillWidth_Click;
            // 
            // tsItem_DoubleHeight
            // 
            tsItem_DoubleHeight.CheckOnClick = true;
            tsItem_DoubleHeight.Name = "tsItem_DoubleHeight";
            tsItem_DoubleHeight.Size = new Size(230, 34);
            tsItem_DoubleHeight.Text = "Double Height";
            tsItem_DoubleHeight.Click += tsItem_DoubleHeight_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Margin = new Padding(3, 0, 3, 0);
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 34);
            // 
            // tsBtn_Add
            // 
            tsBtn_Add.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_Add.Image = (Image)resources.GetObject("tsBtn_Add.Image");
            tsBtn_Add.ImageTransparentColor = Color.Magenta;
            tsBtn_Add.Name = "tsBtn_Add";
            tsBtn_Add.Size = new Size(34, 29);
            tsBtn_Add.Text = "+";
            tsBtn_Add.Click += tsBtn_Add_Click;
            // 
            // tsBtn_Remove
            // 
            tsBtn_Remove.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_Remove.Image = (Image)resources.GetObject("tsBtn_Remove.Image");
            tsBtn_Remove.ImageTransparentColor = Color.Magenta;
            tsBtn_Remove.Name = "tsBtn_Remove";
            tsBtn_Remove.Size = new Size(34, 29);
            tsBtn_Remove.Text = "-";
            tsBtn_Remove.Click += tsBtn_Remove_Click;
            // 
            // toolStripSeparator15
            // 
            toolStripSeparator15.Margin = new Padding(3, 0, 3, 0);
            toolStripSeparator15.Name = "toolStripSeparator15";
            toolStripSeparator15.Size = new Size(6, 34);
            // 
            // tsBtn_CyneRoDev_Open
            // 
            tsBtn_CyneRoDev_Open.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_CyneRoDev_Open.Image = (Image)resources.GetObject("tsBtn_CyneRoDev_Open.Image");
            tsBtn_CyneRoDev_Open.ImageTransparentColor = Color.Magenta;
            tsBtn_CyneRoDev_Open.Name = "tsBtn_CyneRoDev_Open";
            tsBtn_CyneRoDev_Open.Size = new Size(110, 29);
            tsBtn_CyneRoDev_Open.Text = "Open CyneRo";
            tsBtn_CyneRoDev_Open.Click += tsBtn_CyneRoDev_Open_Click;
            // 
            // tsBtn_EJ899Dev_Open
            // 
            tsBtn_EJ899Dev_Open.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_EJ899Dev_Open.Image = (Image)resources.GetObject("tsBtn_EJ899Dev_Open.Image");
            tsBtn_EJ899Dev_Open.ImageTransparentColor = Color.Magenta;
            tsBtn_EJ899Dev_Open.Name = "tsBtn_EJ899Dev_Open";
            tsBtn_EJ899Dev_Open.Size = new Size(110, 29);
            tsBtn_EJ899Dev_Open.Text = "Open EJ899";
            tsBtn_EJ899Dev_Open.Click += tsBtn_EJ899Dev_Open_Click;
            // 
            // tsBtn_EJ732Dev_Open
            // 
            tsBtn_EJ732Dev_Open.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_EJ732Dev_Open.Image = (Image)resources.GetObject("tsBtn_EJ732Dev_Open.Image");
            tsBtn_EJ732Dev_Open.ImageTransparentColor = Color.Magenta;
            tsBtn_EJ732Dev_Open.Name = "tsBtn_EJ732Dev_Open";
            tsBtn_EJ732Dev_Open.Size = new Size(110, 29);
            tsBtn_EJ732Dev_Open.Text = "Open EJ732";
            tsBtn_EJ732Dev_Open.Click += tsBtn_EJ732Dev_Open_Click;
            // 
            // tsBtn_NORBETIX3Dev_Open
            // 
            tsBtn_NORBETIX3Dev_Open.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_NORBETIX3Dev_Open.Image = (Image)resources.GetObject("tsBtn_NORBETIX3Dev_Open.Image");
            tsBtn_NORBETIX3Dev_Open.ImageTransparentColor = Color.Magenta;
            tsBtn_NORBETIX3Dev_Open.Name = "tsBtn_NORBETIX3Dev_Open";
            tsBtn_NORBETIX3Dev_Open.Size = new Size(117, 29);
            tsBtn_NORBETIX3Dev_Open.Text = "Open ALRATRO";
            tsBtn_NORBETIX3Dev_Open.Click += tsBtn_NORBETIX3Dev_Open_Click;
            // 
            // tsBtn_JLinkDev_Open
            // 
            tsBtn_JLinkDev_Open.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_JLinkDev_Open.Image = (Image)resources.GetObject("tsBtn_JLinkDev_Open.Image");
            tsBtn_JLinkDev_Open.ImageTransparentColor = Color.Magenta;
            tsBtn_JLinkDev_Open.Name = "tsBtn_JLinkDev_Open";
            tsBtn_JLinkDev_Open.Size = new Size(102, 29);
            tsBtn_JLinkDev_Open.Text = "Open JLink";
            tsBtn_JLinkDev_Open.Click += tsBtn_JLinkDev_Open_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Margin = new Padding(6, 0, 6, 0);
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 34);
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new Size(48, 29);
            toolStripLabel2.Text = "Map";
            // 
            // tsCboBoxDumpIdx
            // 
            tsCboBoxDumpIdx.AutoSize = false;
            tsCboBoxDumpIdx.DropDownStyle = ComboBoxStyle.DropDownList;
            tsCboBoxDumpIdx.DropDownWidth = 35;
            tsCboBoxDumpIdx.Name = "tsCboBoxDumpIdx";
            tsCboBoxDumpIdx.Size = new Size(35, 33);
            // 
            // toolStripLabel3
            // 
            toolStripLabel3.Name = "toolStripLabel3";
            toolStripLabel3.Size = new Size(19, 29);
            toolStripLabel3.Text = "-";
            // 
            // tsBtn_Config
            // 
            tsBtn_Config.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_Config.Image = (Image)resources.GetObject("tsBtn_Config.Image");
            tsBtn_Config.ImageTransparentColor = Color.Magenta;
            tsBtn_Config.Name = "tsBtn_Config";
            tsBtn_Config.Size = new Size(69, 29);
            tsBtn_Config.Text = "Config";
            tsBtn_Config.Click += tsBtn_Config_Click;
            // 
            // tsBtn_SaveAsHex
            // 
            tsBtn_SaveAsHex.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_SaveAsHex.Image = (Image)resources.GetObject("tsBtn_SaveAsHex.Image");
            tsBtn_SaveAsHex.ImageTransparentColor = Color.Magenta;
            tsBtn_SaveAsHex.Name = "tsBtn_SaveAsHex";
            tsBtn_SaveAsHex.Size = new Size(110, 29);
            tsBtn_SaveAsHex.Text = "Save as Hex";
            tsBtn_SaveAsHex.Click += tsBtn_SaveAsHex_Click;
            // 
            // tsBtn_DumpAll
            // 
            tsBtn_DumpAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_DumpAll.Image = (Image)resources.GetObject("tsBtn_DumpAll.Image");
            tsBtn_DumpAll.ImageTransparentColor = Color.Magenta;
            tsBtn_DumpAll.Name = "tsBtn_DumpAll";
            tsBtn_DumpAll.Size = new Size(91, 29);
            tsBtn_DumpAll.Text = "Dump All";
            tsBtn_DumpAll.Click += tsBtn_DumpAll_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Margin = new Padding(6, 0, 6, 0);
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 34);
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new Size(81, 29);
            toolStripLabel1.Text = "EC USB -";
            // 
            // tsCboBox_EcUsbCfg
            // 
            tsCboBox_EcUsbCfg.Name = "tsCboBox_EcUsbCfg";
            tsCboBox_EcUsbCfg.Size = new Size(85, 34);
            // 
            // tsBtn_EC_EnableUsb
            // 
            tsBtn_EC_EnableUsb.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_EC_EnableUsb.Image = (Image)resources.GetObject("tsBtn_EC_EnableUsb.Image");
            tsBtn_EC_EnableUsb.ImageTransparentColor = Color.Magenta;
            tsBtn_EC_EnableUsb.Name = "tsBtn_EC_EnableUsb";
            tsBtn_EC_EnableUsb.Size = new Size(68, 29);
            tsBtn_EC_EnableUsb.Text = "Enable";
            tsBtn_EC_EnableUsb.Click += tsBtn_EC_EnableUsb_Click;
            // 
            // tsBtn_EC_DisableUsb
            // 
            tsBtn_EC_DisableUsb.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_EC_DisableUsb.Image = (Image)resources.GetObject("tsBtn_EC_DisableUsb.Image");
            tsBtn_EC_DisableUsb.ImageTransparentColor = Color.Magenta;
            tsBtn_EC_DisableUsb.Name = "tsBtn_EC_DisableUsb";
            tsBtn_EC_DisableUsb.Size = new Size(74, 29);
            tsBtn_EC_DisableUsb.Text = "Disable";
            tsBtn_EC_DisableUsb.Click += tsBtn_EC_DisableUsb_Click;
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Margin = new Padding(6, 0, 6, 0);
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new Size(6, 34);
            // 
            // flowLayoutPanel
            // 
            flowLayoutPanel.AutoScroll = true;
            flowLayoutPanel.Dock = DockStyle.Fill;
            flowLayoutPanel.Location = new Point(0, 34);
            flowLayoutPanel.Name = "flowLayoutPanel";
            flowLayoutPanel.Size = new Size(1481, 149);
            flowLayoutPanel.TabIndex = 1;
            // 
            // RegMapCtrl
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(flowLayoutPanel);
            Controls.Add(toolStrip);
            Name = "RegMapCtrl";
            Size = new Size(1481, 183);
            SizeChanged += RegMapCtrl_SizeChanged;
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Most recently constructed control; Invoke_CheckUsbDevice reaches it through this field.
        /// </summary>
        static RegMapCtrl instance = null;
        /// <summary>
        /// Shared class logger; every catch block in this class writes its exception here.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
