/*
 * Computes a CRC8 over either hex text typed into the large box or the bytes of a chosen file. The
 * file button only fills the file-name box; Gen CRC reads whichever source the radio buttons
 * select, hashes it with a Crc8 built from EJ899.CRC_Polynomial and writes the result into the CRC
 * box. Hex text is the default source, since its radio button starts checked.
 */
using System;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using System.IO;
using DrateTo.Util;
using DrateTo.FunHwSetting;
using System.Reflection;
using log4net;

namespace DrateTo.FunDialog
{
    public partial class UcMisc_CRC : UserControl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public UcMisc_CRC()
        {
            InitializeComponent();
        }

        private void btn_SelFile_Click(object sender, EventArgs e)
        {
            try
            {
                string strFileName = CaUtil.File_GetOpenFileName("files All files (*.*)|*.*");
                // An empty name from the dialog leaves the previous file name untouched.
                if (strFileName.Length == 0) return;

                txtBox_FileName.Text = strFileName;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btn_GenCRC_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] bHexData;
                if (rdoBtn_Hex.Checked)
                {
                    // Strips spaces and line breaks so hex may be spaced or wrapped, e.g. "0A
                    // 1B\r\n2C" becomes "0A1B2C".
                    string sData = Regex.Replace(txtBox_HexData.Text, @"\s+", "");
                    bHexData = CaConverter.HexToByteArray(sData);
                }
                else
                {
                    // An empty or missing path throws here and ends in the catch below.
                    using (Stream oStream = File.Open(txtBox_FileName.Text, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    {
                        bHexData = new byte[oStream.Length];
                        oStream.Read(bHexData, 0, bHexData.Length);
                    }
                }
                Crc8 oCrc = new Crc8(Crc8.ComputePolynomial(EJ899.CRC_Polynomial));
                // X2 gives two uppercase hex digits, e.g. a result of 10 shows as 0A.
                txtBox_CRC.Text = oCrc.ComputeHash(bHexData, 0, bHexData.Length, 0xFF).ToString("X2");
            }
            catch (Exception ex)
            {
                // Failures are logged, the CRC box is cleared and the user is told.
                log.Error(ex);
                txtBox_CRC.Text = "";
                MessageBox.Show(ex.Message);
            }
        }
    }
}
