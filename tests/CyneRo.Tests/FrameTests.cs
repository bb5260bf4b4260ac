/*
 * Exercises the main window, Options, About, the Tools file helpers and the PD utility tabs by
 * creating forms and controls directly, setting their private fields through Field and calling
 * handlers by name through Click. FrameTests reads the config file when each instance is made and
 * writes it back in Dispose, dropping the loaded copy so the next load reads the file again. xUnit
 * makes a new instance per test, so each test starts from the same config. ToolsTests work on
 * small files in RunDir and check the byte-level results of the hex, code-text, MTP-dump and CRC
 * helpers. PdUtilityTests feed known values through the encode, decode and calculator tabs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrateTo;
using DrateTo.FunDialog;
using DrateTo.FunHwSetting;
using DrateTo.FunIsp;
using DrateTo.Util;
using Xunit;
using static CyneRo.Tests.TestUtil;

namespace CyneRo.Tests
{
    /// <summary>
    /// The main window's own jobs (device list, calculator strip, saved window, status bar, Cancel
    /// Task, pages), Options and About. They change CfgCyneRo.xml beside the program; each test
    /// puts the file back.
    /// </summary>
    [Collection("CYNERO_DEVICES")]
    public class FrameTests : IDisposable
    {
        /// <summary>
        /// The config file beside the program: install path plus the config file name.
        /// </summary>
        static readonly string strCfgFile = CaUtil.InstallPath + CfgCyneRo.strConfigFileName;
        /// <summary>
        /// Read when the instance is made, before the test changes anything.
        /// </summary>
        readonly byte[] bCfgFile = File.ReadAllBytes(strCfgFile);

        public void Dispose()
        {
            File.WriteAllBytes(strCfgFile, bCfgFile);
            // Dropping the loaded config makes the next access read the restored file.
            CaUtil.CfgCyneRo = null;
            // Undoes tests that set CYNERO_DEVICES directly, going back to the default device set.
            Environment.SetEnvironmentVariable("CYNERO_DEVICES", null);
        }

        [Fact]
        public void DeviceListNamesThePluggedDevicesAndTheChoiceSetsThePath()
        {
            using (FMain f = new FMain())
            {
                // With CYNERO_DEVICES unset, the default simulated set has four devices, all named
                // in the menu text.
                Assert.Equal("Device ( ALRATRO, CyneRo, EJ732 HW, EJ899 HID )", Field<ToolStripMenuItem>(f, "tsmiDevice").Text);
                Assert.Equal(4, FMain.UsbDevicePathList.Count);

                // Choosing entry 3 in the combo box makes that path the selected one.
                Field<ToolStripComboBox>(f, "tsCboBox_USB").SelectedIndex = 3;
                Assert.Equal(FMain.UsbDevicePathList[3], FMain.UsbDevPathSelected);
                Assert.StartsWith("VID_1E4E&PID_720B", FMain.UsbDevPathSelected);
            }
        }

        [Fact]
        public void WithoutDevicesTheListIsEmpty()
        {
            // Set directly rather than through WithDevices; Dispose clears it again.
            Environment.SetEnvironmentVariable("CYNERO_DEVICES", "none");
            using (FMain f = new FMain())
            {
                Assert.Equal("Device", Field<ToolStripMenuItem>(f, "tsmiDevice").Text);
                Assert.Empty(FMain.UsbDevicePathList);
                Assert.Empty(Field<ToolStripComboBox>(f, "tsCboBox_USB").Items);
            }
        }

        [Fact]
        public void CalculatorShowsHexAsDecimalBinaryAndSigned()
        {
            using (FMain f = new FMain())
            {
                Click(f, "tsTxtBox_Hex_Enter");
                Field<ToolStripTextBox>(f, "tsTxtBox_Hex").Text = "FF FF";
                // "FF FF" is read as one 16-bit value with the space ignored: 0xFFFF is 65535
                // unsigned and -1 signed at that width.
                Assert.Equal("65535", Field<ToolStripTextBox>(f, "tsTxtBox_Dec").Text);
                // Spaces are stripped because the binary box may group its digits.
                Assert.Equal("1111111111111111", Field<ToolStripTextBox>(f, "tsTxtBox_Bin").Text.Replace(" ", ""));
                Assert.Equal("-1", Field<ToolStripTextBox>(f, "tsTxtBox_DecSign").Text);

                // Text that is not hex leaves the other boxes empty.
                Field<ToolStripTextBox>(f, "tsTxtBox_Hex").Text = "FG";
                Assert.Equal("", Field<ToolStripTextBox>(f, "tsTxtBox_Dec").Text);
            }
        }

        [Fact]
        public void WindowSizeLogPaneAndPageComeBackAtTheNextStart()
        {
            using (FMain f = new FMain())
            {
                // The size, the unchecked log pane and the HW setting page are saved when this
                // window closes and restored by the next one.
                f.Size = new Size(900, 700);
                Field<ToolStripMenuItem>(f, "tsmiMessageView").Checked = false;
                Click(f, "tsmiMessageView_Click");
                Click(f, "tsmiHwSetting_Click");
            }
            using (FMain f = new FMain())
            {
                Assert.Equal(new Size(900, 700), f.Size);
                Assert.False(Field<ToolStripMenuItem>(f, "tsmiMessageView").Checked);
                Assert.IsType<HwCfg_EJ899>(Field<Panel>(f, "panelFun").Controls[0]);
            }
        }

        [Fact]
        public void FlashProgressDrivesTheProgressBarAndCancelTaskResetsTheStatusBar()
        {
            using (FMain f = new FMain())
            {
                // 640 of 1024 is 62.5%, shown truncated as 62 on both the label and the bar.
                CaUtil.Flash_ShowProgress("Write Data", 128, false, 640, 1024);
                Assert.Equal("62%", Field<ToolStripStatusLabel>(f, "tsLab5_ProBarValue").Text);
                Assert.Equal(62, Field<ToolStripProgressBar>(f, "tsProBar").Value);
                // Passing true clears the percentage.
                CaUtil.Flash_ShowProgress("Write Data", 128, true, 0, 0);
                Assert.Equal("", Field<ToolStripStatusLabel>(f, "tsLab5_ProBarValue").Text);

                // Label indexes skip the progress bar: 2 is tsLab6.
                FMain.Invoke_SetStatusLabel(2, "Program");
                Assert.Equal("Program", Field<ToolStripStatusLabel>(f, "tsLab6").Text);
                // Starting the timer and updating progress leave the timer running, so Cancel Task
                // has something to stop.
                FMain.Invoke_Timer_Start();
                FMain.Invoke_Progress_Update(40);
                Assert.True(Field<Timer>(f, "timer").Enabled);

                Click(f, "tsmiCancelTask_Click");
                Assert.Equal("Ready", Field<ToolStripStatusLabel>(f, "tsLab1").Text);
                Assert.Equal("", Field<ToolStripStatusLabel>(f, "tsLab6").Text);
                Assert.Equal("", Field<ToolStripStatusLabel>(f, "tsLab5_ProBarValue").Text);
                Assert.False(Field<Timer>(f, "timer").Enabled);
            }
        }

        [Fact]
        public void ProcessIndicatorCoversEachProcessWhileTheWindowIsDisabled()
        {
            using (FMain f = new FMain())
            {
                ProgressIndicator indicator = Field<ProgressIndicator>(f, "proIndicator");
                // Two rounds check that the indicator and the disabled window are set and undone
                // each time, not only once.
                for (int nRun = 0; nRun < 2; nRun++)
                {
                    FMain.Invoke_Process_Start();
                    FMain.Invoke_Process_Update("Programming", "Block 3");
                    Assert.True(indicator.Visible);
                    Assert.False(f.Enabled);

                    FMain.Invoke_Process_End();
                    Assert.False(indicator.Visible);
                    Assert.True(f.Enabled);
                }
            }
        }

        [Fact]
        public void MenuItemWithoutAPageLeavesTheWindowWorking()
        {
            using (FMain f = new FMain())
            {
                // The UCSI item has no page, yet the window must still switch to ISP afterwards,
                // with the title following that page.
                Click(f, "tsmiUcsi_Click");
                Click(f, "tsmiISP_Click");
                Assert.IsType<IspCtrl>(Field<Panel>(f, "panelFun").Controls[0]);
                Assert.Equal("CyneRo- In-System Programming", f.Text);
            }
        }

        [Fact]
        public void OptionsSavedWithOkAreShownAgain()
        {
            using (DrateTo.FConfig fc = new DrateTo.FConfig())
            {
                Field<CheckBox>(fc, "chkBoxHexConverter").Checked = false;
                Field<RadioButton>(fc, "rdoBtnDefDir_Desktop").Checked = true;
                // OK writes the settings to the config file and updates FMain.bCalcHexEnable at
                // once; a new dialog then shows them again.
                Click(fc, "btnOk_Click");
            }
            Assert.False(CfgCyneRo.Load().BasicConfig.HexConverter);
            Assert.False(FMain.bCalcHexEnable);
            using (DrateTo.FConfig fc = new DrateTo.FConfig())
            {
                Assert.False(Field<CheckBox>(fc, "chkBoxHexConverter").Checked);
                Assert.True(Field<RadioButton>(fc, "rdoBtnDefDir_Desktop").Checked);
            }
        }

        [Fact]
        public void IoTabWritesAPortAndReadsItBack()
        {
            using (DrateTo.FConfig fc = new DrateTo.FConfig())
            {
                Field<HexEdit>(fc, "hexEdit_Port").Text = "0080";
                Field<HexEdit>(fc, "hexEdit_Data").Text = "5A";
                Click(fc, "btnIo_Write_Click");
                // Data is cleared before the read, so 5A can only come back from port 0x0080.
                Field<HexEdit>(fc, "hexEdit_Data").Text = "00";
                Click(fc, "btnIo_Read_Click");
                Assert.Equal("5A", Field<HexEdit>(fc, "hexEdit_Data").Text);
            }
        }

        [Fact]
        public void AboutBoxShowsTheAssemblyInfo()
        {
            using (FAboutBox about = new FAboutBox())
            {
                Assert.Equal("CyneRo", Field<Label>(about, "lab_Title").Text);
                Assert.Equal("CyneRo GUI for Sample Test Lab", Field<Label>(about, "lab_Description").Text);
                // The version text is built from FMain's assembly version.
                Assert.Equal("Version " + typeof(FMain).Assembly.GetName().Version, Field<Label>(about, "lab_Version").Text);
                Assert.Contains("2022", Field<Label>(about, "lab_Copyright").Text);
            }
        }
    }

    /// <summary>
    /// Tools menu file jobs on small files made here.
    /// </summary>
    public class ToolsTests
    {
        static string TmpFile(string strName)
        {
            // Files go in RunDir under a shared prefix, and each test deletes its own.
            return Path.Combine(RunDir, "cynero_tools_" + strName);
        }

        [Fact]
        public void HexToBinFillsGapsAndBinToHexReadsBack()
        {
            string strHex = TmpFile("in.hex");
            // HEX records: extended address 0, sixteen bytes 00-0F at 0x0000, four bytes DE AD BE
            // EF at 0x0018, end of file. 0x10-0x17 is never written.
            File.WriteAllLines(strHex, new[] { ":020000040000FA", ":10000000000102030405060708090A0B0C0D0E0F78", ":04001800DEADBEEFAC", ":00000001FF" });
            byte[] bData = CaUtil.HexFile_Read(strHex);
            // The image runs to the last written byte: 0x18 + 4 = 0x1C.
            Assert.Equal(0x1C, bData.Length);
            // From 0x0F: the first record's last byte, eight 0xFF filling the gap, then 0xDE at
            // 0x18.
            Assert.Equal(new byte[] { 0x0F, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xDE }, bData.Skip(0x0F).Take(10).ToArray());

            // Writing back splits the image into records of up to 16 bytes. The second holds the
            // remaining 0x0C bytes from 0x10, gap 0xFFs included, with checksum B4.
            CaUtil.HexFile_Write(strHex, bData);
            Assert.Equal(":0C001000FFFFFFFFFFFFFFFFDEADBEEFB4", File.ReadAllLines(strHex)[1]);
            Assert.Equal(bData, CaUtil.HexFile_Read(strHex));
            File.Delete(strHex);
        }

        [Fact]
        public void HexRecordWithABadChecksumIsRefused()
        {
            string strHex = TmpFile("bad.hex");
            // The checksum is AD where AC is right: the record's bytes sum to 0x354, whose two's
            // complement low byte is AC.
            File.WriteAllLines(strHex, new[] { ":04001800DEADBEEFAD", ":00000001FF" });
            Assert.Throws<InvalidDataException>(() => CaUtil.HexFile_Read(strHex));
            File.Delete(strHex);
        }

        [Fact]
        public void CodeTextHasSixteenBytesALine()
        {
            string strTxt = TmpFile("code.txt");
            // Sequential bytes 0x00-0x11, 18 in all: sixteen on the first line and two on the
            // second, each followed by a comma.
            CaUtil.CodeFile_Write(strTxt, CaUtil.GenFileData(18, true));
            string[] lines = File.ReadAllLines(strTxt);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("0x00, 0x01, ", lines[0]);
            Assert.EndsWith("0x0F,", lines[0]);
            Assert.Equal("0x10, 0x11,", lines[1]);
            File.Delete(strTxt);
        }

        [Fact]
        public void GeneratedFilesHaveTheAskedSizeAndTheSequenceWraps()
        {
            Assert.Equal(1000, CaUtil.GenFileData(1000, false).Length);
            // Sequential data goes up by one per byte and wraps from 0xFF to 0x00 at 0x100.
            byte[] bSeq = CaUtil.GenFileData(0x120, true);
            Assert.Equal(0xFF, bSeq[0xFF]);
            Assert.Equal(0x00, bSeq[0x100]);
        }

        [Fact]
        public void MtpTextDumpBecomesAn8KImage()
        {
            string strTxt = TmpFile("mtp.txt");
            // The heading, the column line and the dashed rule carry no data; each "addr: bytes"
            // line puts its bytes at that hex offset.
            File.WriteAllLines(strTxt, new[] { "EJ732  AccessPath-USB  2026-01-02 03:04:05", "      00 01 02 03", "----", "0010: 10 11 12", "1FFE: FE FF" });
            byte[] bImage = CaUtil.EJ903_MtpImage(strTxt);
            // The image is always 8192 bytes. The 0x1FFE line fills the last two bytes, and bytes
            // no line names stay 0.
            Assert.Equal(8192, bImage.Length);
            Assert.Equal(new byte[] { 0x10, 0x11, 0x12 }, bImage.Skip(0x10).Take(3).ToArray());
            Assert.Equal(0xFF, bImage[0x1FFF]);
            Assert.Equal(0, bImage[0x0F]);

            // Two bytes from 0x1FFF would run past the last byte, so the file is refused.
            File.WriteAllLines(strTxt, new[] { "1FFF: FE FF" });
            Assert.Throws<InvalidDataException>(() => CaUtil.EJ903_MtpImage(strTxt));
            File.Delete(strTxt);
        }

        [Fact]
        public void PdImageCrcIsAcceptedByTheImageCheck()
        {
            byte[] bData = CaUtil.GenFileData(0x120, true);
            // Adds the CRC to the sequential image; byte 0xB becomes 0x55 instead of its sequence
            // value 0x0B.
            CaUtil.PD_Image_AddCRC(bData);
            Assert.Equal(0x55, bData[0xB]);
            Assert.True(EJ732_GenImg.Check_CRC32(new MemoryStream(bData)));
            // Flipping one bit at 0x100 makes the same check reject the stream.
            bData[0x100] ^= 1;
            Assert.False(EJ732_GenImg.Check_CRC32(new MemoryStream(bData)));
        }
    }

    /// <summary>
    /// Tools ▸ Formatter / Convert tabs, driven through their controls.
    /// </summary>
    public class PdUtilityTests
    {
        [Fact]
        public void PdoTabEncodesFixedSupplyAndDecodesIt()
        {
            using (UcPd_PDO uc = new UcPd_PDO())
            {
                // The tab's defaults encode a fixed-supply PDO 0x0001912C. Bits 19-10 hold 0x64 =
                // 100 (5 V in 50 mV) and bits 9-0 hold 0x12C = 300 (3 A in 10 mA), as the decode
                // shows.
                Click(uc, "btn_Encode_Click");
                Assert.Equal("0001912C", Field<TextBox>(uc, "txtBox_Pdo").Text);
                Click(uc, "btn_Decode_Click");
                string strResult = Field<TextBox>(uc, "txtBox_Result").Text;
                Assert.Matches(@"Voltage in 50mV units\s+100 \(5 V\)", strResult);
                Assert.Matches(@"Maximum Current in 10mA units\s+300 \(3 A\)", strResult);
            }
            // Augmented PDO for 21 V max, 3.3 V min, 3 A. Bits 31-30 are 11, bits 24-17 are 0xD2 =
            // 210 (×100 mV), bits 15-8 are 0x21 = 33 and bits 6-0 are 0x3C = 60 (×50 mA).
            Assert.Equal(0xC1A4213Cu, UcPd_PDO.Encode(PowerDataObject_Type.AugmentedPowerDataObject, 21, 3.3, 3));
            // 60 V would be 1200 in 50 mV units, past the 1023 a 10-bit field holds, and Encode
            // throws ArgumentException.
            Assert.Throws<ArgumentException>(() => UcPd_PDO.Encode(PowerDataObject_Type.FixedSupply, 60, 0, 3));
        }

        [Fact]
        public void RdoTabEncodesFlagsAndCurrentsAndDecodesThem()
        {
            using (UcPd_RDO uc = new UcPd_RDO())
            {
                Field<CheckBox>(uc, "chkBox_UsbComm").Checked = true;
                Field<CheckBox>(uc, "chkBox_Unchunked").Checked = true;
                // Gives 0x1284B12C: object position 1 in bits 31-28, bits 25 (USB communications)
                // and 23 (unchunked) set, and operating and maximum current both 0x12C = 300 (3 A)
                // in bits 19-10 and 9-0.
                Click(uc, "btn_Encode_Click");
                Assert.Equal("1284B12C", Field<TextBox>(uc, "txtBox_Rdo").Text);
                Click(uc, "btn_Decode_Click");
                string strResult = Field<TextBox>(uc, "txtBox_Result").Text;
                Assert.Matches(@"B30...28\s+Object position\s+1", strResult);
                Assert.Matches(@"B25\s+USB Communications Capable\s+1", strResult);
                Assert.Matches(@"Operating current in 10mA units\s+300 \(3 A\)", strResult);
            }
        }

        [Fact]
        public void CrcTabGivesTheCrc8OfTypedHex()
        {
            using (UcMisc_CRC uc = new UcMisc_CRC())
            {
                Field<RadioButton>(uc, "rdoBtn_Hex").Checked = true;
                // Spaces and the line break separate bytes, so the CRC runs over the nine bytes
                // 0x31-0x39.
                Field<TextBox>(uc, "txtBox_HexData").Text = "31 32 33\r\n34 35 36 37 38 39";
                Click(uc, "btn_GenCRC_Click");
                Assert.Equal("F7", Field<TextBox>(uc, "txtBox_CRC").Text);
            }
        }

        [Fact]
        public void BitCalculatorSetsTheBitsAndMasksAField()
        {
            using (UcMisc_CalcB uc = new UcMisc_CalcB())
            {
                // Typing hex sets the bit checkboxes and the decimal box: 0x12345678 = 305419896.
                Field<TextBox>(uc, "txtBox_BinData0").Text = "12345678";
                // The array holds bit 31 first, so bit n sits at 31 - n; the low nibble 8 has bit
                // 3 set and bit 0 clear.
                CheckBox[] bits = Field<CheckBox[]>(uc, "BitData0");
                Assert.True(bits[31 - 3].Checked);
                Assert.False(bits[31 - 0].Checked);
                Assert.Equal("305419896", Field<TextBox>(uc, "textBox_B").Text);

                // Bits 8 down to 3 make six bits, mask 0x3F; (0x12345678 >> 3) & 0x3F = 0x0F.
                Field<NumericUpDown>(uc, "numUD_H").Value = 8;
                Field<NumericUpDown>(uc, "numUD_L").Value = 3;
                Assert.Equal("3F", Field<TextBox>(uc, "txtBox_BinDataMsk").Text);
                Assert.Equal("F", Field<TextBox>(uc, "txtBox_BinDataVal").Text);

                // White as YUV.
                Assert.Equal(new decimal[] { 255, 128, 128 }, new[] { "numUD_Y_to", "numUD_U_to", "numUD_V_to" }.Select(s => Field<NumericUpDown>(uc, s).Value));
            }
        }

        [Fact]
        public void ClockTabShowsTheTimeToTheMillisecond()
        {
            using (FPdUtility fPd = new FPdUtility())
            {
                // Runs the timer's tick handler once so the label is filled without waiting.
                Click(fPd, "timerDateTime_Tick");
                Assert.Matches(@"^\d\d:\d\d:\d\d\.\d{3}$", Field<Label>(fPd, "lab_DateTime").Text);
            }
        }
    }
}
