using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrateTo.FunHwSetting;
using DrateTo.FunIsp;
using DrateTo.Util;
using Xunit;
using static CyneRo.Tests.TestUtil;

namespace CyneRo.Tests
{
    /// <summary>
    /// The ISP page (IspCtrl and its chip pages) over the device stand-in: each job is started
    /// from the page's handler and runs on the IspEngine thread. The pages save their settings in
    /// CfgCyneRo.xml, so each test puts the file back; message boxes go to the console.
    /// </summary>
    [Collection("CYNERO_DEVICES")]
    public class IspTests : IDisposable
    {
        readonly string strCfg;
        readonly string strDir = TempDir("isp_");

        public IspTests()
        {
            CaUtil.Initiate();
            ErrCode.Initiate();
            CaUtil.Console_Mode = true;
            strCfg = File.ReadAllText(ConfigBase.GetFullName(CfgCyneRo.strConfigFileName));
        }

        public void Dispose()
        {
            CaUtil.Console_Mode = false;
            IspAction.BurnInTesting_Enable = false;
            File.WriteAllText(ConfigBase.GetFullName(CfgCyneRo.strConfigFileName), strCfg);
            Directory.Delete(strDir, true);
        }

        /// <summary>
        /// Clicks a button of the page and waits for the job thread; true when the job succeeded.
        /// </summary>
        static bool Run(object page, string handler)
        {
            Click(page, handler);
            Field<Thread>(IspEngine.instance, "threadIsp").Join();
            return Environment.ExitCode == 0;
        }

        /// <summary>
        /// An EJ899 MTP image made by the program's own generator (HW setting + 4 KB firmware).
        /// </summary>
        string EJ899_Image()
        {
            string strPro = File_Make(strDir, "hw.pro", "[Section_Normal]\nR_80F4=12\nR_80F9=34\nR_8100=11\nR_8101=22\n");
            string strOut = Path.Combine(strDir, "ej899.bin");
            EJ899_GenImg.GenImage_Init();
            Assert.True(EJ899_GenImg.GenImage(strPro, File_Make(strDir, "fw.bin", RandomBytes(4096, 1)), strOut));
            return strOut;
        }

        static IspUC_EJ899 EJ899_Page(string strPath, string strFlash)
        {
            IspUC_EJ899 page = new IspUC_EJ899();
            Field<ComboBox>(page, "cboBox_AccPath").Text = strPath;
            Field<ComboBox>(page, "cboBox_Flash").Text = strFlash;
            return page;
        }

        [Fact]
        public void ChipSelectShowsThatChipsPageAndKeepsTheChoice()
        {
            IspCtrl page = new IspCtrl();
            Field<ToolStripComboBox>(page, "tsComBox_ChipSelect").Text = "EJ732";

            Assert.IsType<IspUC_EJ732>(Field<Panel>(page, "ispPanel").Controls[0]);
            Assert.Equal(ChipType.EJ732, CfgCyneRo.Load().IspCfg.ChipSelect);
        }

        [Fact]
        public void GenCrcGivesTheChecksumsOfTheFile()
        {
            Assert.True(Checksum.GenerateCrc(File_Make(strDir, "check.bin", "123456789"), true));

            Assert.Equal(0xDD, Checksum.CRC_8Bit);
            Assert.Equal(0x23, Checksum.CRC_8Bit_2s);
            Assert.Equal(0xBB3Du, Checksum.CRC_16_ARC);
            Assert.Equal(0x4B37u, Checksum.CRC_16_MODBUS);
            Assert.Equal(0xCBF43926u, Checksum.CRC_32);
        }

        [Fact]
        public void ConvertSrcPutsTheSourceRegistersIntoTheProfile()
        {
            string strSrc = File_Make(strDir, "isp2.src",
                "# ISP2\nBANK_SEL 4'h8\nADDRESS 12'h100\nDATA 8'h11\nDATA 8'h22 # next\n&if DBG\nDATA 8'h55\n&endif\n" +
                "ADDRESS 12'h0F4\nDATA 8'h01\nBANK_SEL 4'hF\nADDRESS 12'h010\nDATA 8'h08\n");
            Assert.True(EJ899_GenHw.ConvertSrcToPro(strSrc));

            string[] lines = File.ReadAllLines(Path.ChangeExtension(strSrc, ".pro"));
            Assert.Equal(new[] { "R_8100=11", "R_8101=22", "R_F010=08" }, lines.SkipWhile(s => s != "[Section_Normal]").Where(s => s.StartsWith("R_")));
            Assert.Contains("//   Remove: 80F4 ", lines);
        }

        [Fact]
        public void GetRegisterListsTheRegistersOfAnImage()
        {
            string strBin = Path.Combine(strDir, "hw.bin");
            EJ899_GenImg.GenImage_Init();
            Assert.True(EJ899_GenHw.GenHwImage(File_Make(strDir, "hw.pro", "[Section_Normal]\nR_8100=11\nR_8101=22\n"), strBin, false));
            Assert.True(EJ899_GenHw.GetRegister(strBin));

            string strText = File.ReadAllText(Path.ChangeExtension(strBin, ".txt"));
            Assert.Contains("8100: 11 22 -- --", strText);
            Assert.Contains("======== Register Default Value ========", strText);
        }

        [Fact]
        public void BurnInRunsTheJobCountMoreTimes()
        {
            IspCtrl ctrl = new IspCtrl();
            Field<ToolStripTextBox>(ctrl, "tsTxtBox_BurnIn_Count").Text = "2";
            Field<ToolStripTextBox>(ctrl, "tsTxtBox_BurnIn_Interval").Text = "0";
            Field<ToolStripButton>(ctrl, "tsBtn_BurnIn_Enable").Checked = true;

            Assert.True(Run(EJ899_Page("USB_EJ899", "MTP"), "btn_GetInfoFromChip_Click"));
            Assert.Equal(3, IspAction.ispInfoList.Count);
        }

        [Fact]
        public void AlratroImagesAreBuiltFromTheirParts()
        {
            byte[] fw = RandomBytes(6000, 2);
            IspUC_ALRATRO page = new IspUC_ALRATRO();
            PickFile(page, "cboBox_Path_HwSetting", File_Make(strDir, "hw.pro", "R_40020838=0A0B0C0D\n"));
            PickFile(page, "cboBox_Path_FwImage", File_Make(strDir, "fw.bin", fw));
            PickFile(page, "cboBox_Path_DataImage", File_Make(strDir, "data.bin", RandomBytes(1024, 3)));
            Field<CheckBox>(page, "chkBox_Encode").Checked = true;
            Func<string, string, byte[]> gen = (kind, name) =>
            {
                Field<RadioButton>(page, "rdoBtn_ImgType_" + kind).Checked = true;
                PickFile(page, "cboBox_Path_ProgramImage", Path.Combine(strDir, name));
                Click(page, "btn_GenImage_Click");
                return File.ReadAllBytes(Path.Combine(strDir, name));
            };

            byte[] isp = gen("ISP", "isp.bin");
            byte[] uc = gen("UserMode", "uc.bin");
            PickFile(page, "cboBox_Path_Isp", Path.Combine(strDir, "isp.bin"));
            PickFile(page, "cboBox_Path_UserCode", Path.Combine(strDir, "uc.bin"));
            byte[] full = gen("Full", "full.bin");

            Assert.Equal(8192, isp.Length);
            Assert.Equal(new byte[] { 0x0A, 0x0B, 0x0C, 0x0D }, isp.Skip(8).Take(4));
            Assert.Contains(BitConverter.ToString(fw.Select(b => (byte)(b ^ 0xE2)).ToArray()), BitConverter.ToString(isp));
            Assert.Equal(new byte[] { 0xCA, 0xFE }, full.Take(2));
            Assert.Equal(isp.Concat(uc), full.Skip(4096));
        }

        [Fact]
        public void GetInfoShowsTheChipIds()
        {
            IspUC_EJ899 ej899 = EJ899_Page("USB_EJ899", "MTP");
            Assert.True(Run(ej899, "btn_GetInfoFromChip_Click"));
            IspUC_EJ732 ej732 = new IspUC_EJ732();
            Assert.True(Run(ej732, "btn_GetInfoFromChip_Click"));
            IspUC_ALRATRO alratro = new IspUC_ALRATRO();
            Assert.True(Run(alratro, "btn_GetInfoFromChip_Click"));

            Assert.Equal("A2", Field<TextBox>(ej899, "txtBox_ChipId").Text);
            Assert.Equal("A0", Field<TextBox>(ej732, "txtBox_ChipId").Text);
            Assert.Equal("000000A0", Field<TextBox>(alratro, "txtBoxVer_ChipVer").Text);
        }

        [Fact]
        public void ProgramCompareAndGetInfoOverKitI2C()
        {
            IspUC_EJ899 page = EJ899_Page("USB_KIT_I2C0_EJ899", "MTP");
            Field<ComboBox>(page, "cboBox_Path_Program").Text = EJ899_Image();

            Assert.True(Run(page, "btn_Program_Click"));
            Assert.True(Run(page, "btn_Compare_Click"));
            Assert.True(Run(page, "btn_GetInfoFromChip_Click"));
            Assert.StartsWith("12-00-00-00-00-34-", Field<TextBox>(page, "txtBox_Version").Text);
        }

        [Fact]
        public void DumpGivesTheProgrammedImageBack()
        {
            // RAW: the image as it is, but the CRC bytes 0B-0F, which are written as FF. Pages all
            // FF are skipped (the CC path waits 100 ms a page), so data is in HW_CFG and PD1 only.
            byte[] img = Enumerable.Repeat((byte)0xFF, 0x26000).ToArray();
            Array.Copy(RandomBytes(0x400, 4), 0, img, 0, 0x400);
            Array.Copy(RandomBytes(0x400, 5), 0, img, 0x2000, 0x400);
            img[0x0B] = 0;
            IspUC_EJ732 page = new IspUC_EJ732();
            Field<ComboBox>(page, "cboBox_AccPath").Text = "USB_KIT_CC_EJ732";
            Field<ComboBox>(page, "cboBox_Path_Program").Text = File_Make(strDir, "raw.bin", img);
            Field<ComboBox>(page, "cboBox_Path_Dump").Text = Path.Combine(strDir, "dump.bin");

            Assert.True(Run(page, "btn_Program_Click"));
            Assert.True(Run(page, "btn_Dump_Click"));
            byte[] dump = File.ReadAllBytes(Path.Combine(strDir, "dump.bin"));
            for (int i = 0x0B; i <= 0x0F; i++) img[i] = 0xFF;
            Assert.Equal(img.Take(0x14000), dump.Take(0x14000));
        }

        [Theory]
        [InlineData("USB_EJ899")]
        [InlineData("USB_KIT_CC_EJ899")]
        public void EraseThenDumpShowsTheErasedMtp(string strPath)
        {
            IspUC_EJ899 page = EJ899_Page(strPath, "MTP");
            Field<ComboBox>(page, "cboBox_Path_Program").Text = EJ899_Image();
            Field<ComboBox>(page, "cboBox_Path_Dump").Text = Path.Combine(strDir, "dump.bin");

            Assert.True(Run(page, "btn_Program_Click"));
            Assert.True(Run(page, "btn_Erase_Click"));
            Assert.True(Run(page, "btn_Dump_Click"));
            // The chip's own trim bytes (the last 6) are programmed back after the erase.
            Assert.All(File.ReadAllBytes(Path.Combine(strDir, "dump.bin")).Take(EJ899.MTP_Size - 6), b => Assert.Equal(0xFF, b));
        }

        [Fact]
        public void ChipEraseOverJLinkLeavesTheFlashErased()
        {
            IspUC_ALRATRO page = new IspUC_ALRATRO();
            Field<RadioButton>(page, "rdoBtn_AccPath_JLink").Checked = true;
            Field<RadioButton>(page, "rdoBtn_ImgType_Full").Checked = true;
            PickFile(page, "cboBox_Path_ProgramImage", File_Make(strDir, "full.bin", RandomBytes(0x8000, 5)));
            PickFile(page, "cboBox_Path_DumpImage", Path.Combine(strDir, "dump.bin"));

            Assert.True(Run(page, "btn_Program_Click"));
            Assert.True(Run(page, "btn_ChipErase_Click"));
            Assert.True(Run(page, "btn_Dump_Click"));
            Assert.All(File.ReadAllBytes(Path.Combine(strDir, "dump.bin")), b => Assert.Equal(0xFF, b));
        }

        [Fact]
        public void AlratroWithNoFileChosenErasesAndProgramSaysThePathIsEmpty()
        {
            // The shipped settings have no Program or Dump file yet.
            IspUC_ALRATRO page = new IspUC_ALRATRO();

            Assert.True(Run(page, "btn_Erase_Click"));
            Assert.False(Run(page, "btn_Program_Click"));
            Assert.Equal("Path is empty", ErrCode.Err_Description);
        }

        [Fact]
        public void MissingImageFileIsReportedByTheJob()
        {
            IspUC_EJ899 page = EJ899_Page("USB_EJ899", "MTP");
            Field<ComboBox>(page, "cboBox_Path_Program").Text = Path.Combine(strDir, "none.bin");

            Assert.False(Run(page, "btn_Program_Click"));
            Assert.Contains("none.bin", ErrCode.Err_Description);
        }

        [Fact]
        public void WithoutTheDeviceTheJobReportsDeviceNotFound()
        {
            IspUC_EJ732 page = new IspUC_EJ732();
            WithDevices("none", () => Assert.False(Run(page, "btn_GetInfoFromChip_Click")));
            Assert.Equal("Device not found. (EJ732_USB)", ErrCode.Err_Description);
        }
    }
}
