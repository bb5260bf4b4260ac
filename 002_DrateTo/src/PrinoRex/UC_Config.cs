/*
 * Binds one UsbDesc's power settings, class enables and config file names to the checkboxes,
 * numeric box and two drop-down lists of this control. The constructor fills the lists from the
 * descriptor folder. LoadDesc then keeps the given object and copies its fields into the controls,
 * and SaveDesc writes the controls back into that same object. SaveDesc does nothing until
 * LoadDesc has run, and every public method logs exceptions instead of throwing them.
 */
using DrateTo.Util;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DrateTo.PrinoRex
{
    public partial class UC_Config : UserControl
    {
        /// <summary>
        /// Shared by the catch blocks below.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Null until LoadDesc runs, which turns SaveDesc into a no-op.
        /// </summary>
        private UsbDesc usbDesc = null;

        public UC_Config()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it fills combo boxes created there.
            InitiateUI();
        }

        public void LoadDesc(ref UsbDesc desc)
        {
            try
            {
                usbDesc = desc;
                groupBox.Text = usbDesc.TagType.ToDescription();

                // A value outside 0..6000 (the designer's range) makes the setter throw, so the
                // catch logs it and the fields after this line keep their old values.
                numUD_MaxPower.Value = usbDesc.MaxPower;
                chkBox_SelfPowered.Checked = usbDesc.bSelfPowered;
                chkBox_RemoteWakeup.Checked = usbDesc.bRemoteWakeup;
                chkBox_UVC.Checked = usbDesc.EnUVC;
                chkBox_UAC.Checked = usbDesc.EnUAC;
                chkBox_HID.Checked = usbDesc.EnHID;
                chkBox_WinUSB.Checked = usbDesc.EnWinUSB;
                chkBox_MSC.Checked = usbDesc.EnMSC;
                chkBox_MSC_DMA.Checked = usbDesc.EnMSC_DMA;
                chkBox_HID_HostLink.Checked = usbDesc.EnHID_HostLink;
                // Selects the stored name, adding it when the folder scan did not list it, so a
                // saved choice survives a missing file.
                FilePath_Add(cboBox_UVC, usbDesc.strPathUVC);
                FilePath_Add(cboBox_UAC, usbDesc.strPathUAC);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public void SaveDesc()
        {
            try
            {
                if (usbDesc == null) return;

                usbDesc.MaxPower = (int)numUD_MaxPower.Value;
                usbDesc.bSelfPowered = chkBox_SelfPowered.Checked;
                usbDesc.bRemoteWakeup = chkBox_RemoteWakeup.Checked;
                usbDesc.EnUVC = chkBox_UVC.Checked;
                usbDesc.EnUAC = chkBox_UAC.Checked;
                usbDesc.EnHID = chkBox_HID.Checked;
                usbDesc.EnWinUSB = chkBox_WinUSB.Checked;
                usbDesc.EnMSC = chkBox_MSC.Checked;
                usbDesc.EnMSC_DMA = chkBox_MSC_DMA.Checked;
                usbDesc.EnHID_HostLink = chkBox_HID_HostLink.Checked;
                // With DropDownList, Text is the selected item, so choosing the blank item stores
                // an empty string.
                usbDesc.strPathUVC = cboBox_UVC.Text;
                usbDesc.strPathUAC = cboBox_UAC.Text;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public void InitiateUI()
        {
            try
            {
                // 取得設定檔路徑 載入至UI
                string[] filenames = Directory.GetFiles(DescUtil.strDescPath);
                // Clearing first lets a repeat call avoid duplicates, and the blank entry at index
                // 0 means "no file".
                cboBox_UVC.Items.Clear(); cboBox_UAC.Items.Clear();
                cboBox_UVC.Items.Add(""); cboBox_UAC.Items.Add("");
                foreach (var item in filenames)
                {
                    // The comparison is exact, so "a.CFG_UVC" is not listed.
                    if (Path.GetExtension(item) == ".cfg_uvc")
                        cboBox_UVC.Items.Add(Path.GetFileName(item));
                    else if (Path.GetExtension(item) == ".cfg_uac")
                        cboBox_UAC.Items.Add(Path.GetFileName(item));
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Selects str in the list. If the folder scan did not find it, it is first added at index
        /// 1 (or 0 if the list is empty), because a DropDownList only shows text that matches an item.
        /// </summary>
        public void FilePath_Add(ComboBox cbo, string str)
        {
            // 檢查是否有同檔名，若存在則直接取出，若無則新增在列表TOP 2，並且選用此檔名
            str = str ?? "";
            foreach (var item in cbo.Items)
            {
                // A null str has become "" here, so it matches the blank item and nothing is
                // inserted.
                if (((string)item) == str) // 紀錄檔已存在，直接取用
                {
                    cbo.Text = (string)item;
                    return;
                }
            }
            // Goes after the blank item that InitiateUI puts at index 0, when it is present.
            cbo.Items.Insert(Math.Min(1, cbo.Items.Count), str); // 第一筆固定為空白
            cbo.Text = str;
        }

        private void groupBox_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Color color;
            // The colour comes from the first letter of the title set in LoadDesc: "P..." gives
            // green, "S..." gives blue, and anything else gives orange red. The title must not be
            // empty.
            if (groupBox.Text.ToLower().Substring(0, 1) == "p")
                color = System.Drawing.Color.FromArgb(20, 175, 80);
            else if (groupBox.Text.ToLower().Substring(0, 1) == "s")
                color = System.Drawing.Color.FromArgb(43, 117, 175);
            else
                color = System.Drawing.Color.OrangeRed;
            CaUI.Style_GrpBox_Paint0(sender, e, this, color);
        }
    }
}
