using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using DrateTo.Hardware;
using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// System Ctrl tab, file part: writes a file into the device's DDR over the USB-to-DDR path
    /// the kernel engine sets up (address registers over HID, data over the WinUSB bulk pipe).
    /// </summary>
    public partial class SysCtrl_FileXfer : UserControl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// When set, a USB device change seen while detecting sends the chosen file again.
        /// </summary>
        public static bool bAutoDetect = false;

        /// <summary>
        /// Set between DetectStart and DetectStop, that is while the engine holds the devices open.
        /// </summary>
        private bool bDetect = false;

        public SysCtrl_FileXfer()
        {
            InitializeComponent();
            btn_Xfer.Enabled = false;
        }

        public void DeviceChange()
        {
            try
            {
                DevUsb.GetDeviceList();
                lab_Device.Text = string.Format("WinUSB devices: {0}", DevUsb.devList.Count);
                if (bDetect && bAutoDetect && txt_File.Text.Length > 0)
                    FileXfer();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public void DetectStart()
        {
            bDetect = true;
            btn_Xfer.Enabled = true;
        }

        public void DetectStop()
        {
            bDetect = false;
            btn_Xfer.Enabled = false;
        }

        /// <summary>
        /// Same sequence as the engine's overlay upload: start and end address, then the trigger
        /// bit, then the bulk data. It runs under the engine lock, so it does not interleave with
        /// the engine's register traffic.
        /// </summary>
        private void FileXfer()
        {
            try
            {
                byte[] bData = File.ReadAllBytes(txt_File.Text);
                uint addr = uint.Parse(txt_Addr.Text, NumberStyles.HexNumber);
                uint written = 0;
                bool bOk;

                lock (Norbetix3KnlEngine.objLock)
                {
                    bOk = Norbetix3KnlEngine.devHid.R32_Write(0x40020700u, addr)
                        && Norbetix3KnlEngine.devHid.R32_Write(0x40020704u, addr + (uint)bData.Length - 1)
                        && Norbetix3KnlEngine.devHid.R32_Update(0x40020708u, 0x00000001u, 0x00000001u)
                        && Norbetix3KnlEngine.devBulk.SendData((uint)bData.Length, bData, ref written);
                }
                MsgView.LogMsgTime("File Xfer {0}: {1} bytes to {2:X8} {3}", Path.GetFileName(txt_File.Text), written, addr, bOk ? "ok" : "failed");
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btn_File_Click(object sender, EventArgs e)
        {
            try
            {
                string strFile = CaUtil.File_GetOpenFileName("All files (*.*)|*.*");
                if (strFile.Length > 0)
                    txt_File.Text = strFile;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btn_Xfer_Click(object sender, EventArgs e)
        {
            FileXfer();
        }
    }
}
