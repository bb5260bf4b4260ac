/*
 * Runs the Utility, ROM Update and Redriver Tuning pages against the simulated kit by calling
 * their private handlers and then checking files, control contents, static results and chip
 * registers. Messages go to the console while a test runs, and Dispose resets the exit code and
 * console mode afterwards. Pages that start the ISP engine return at once, so RunIsp joins the
 * engine's thread before it reads the result. The PD tests share one static PdInfo page, whose
 * worker picks up the action that PdMsg.Initiate sets and logs to a file. The Redriver helpers set
 * a panel's values, RdrUtil.Action writes them, and ReadRedriver reads them back through a
 * separate DevCyneRo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DrateTo.FunHwSetting;
using DrateTo.FunIsp;
using DrateTo.FunRedriver;
using DrateTo.FunRomUpdate;
using DrateTo.FunUtility;
using DrateTo.Hardware;
using DrateTo.Util;
using Xunit;
using static CyneRo.Tests.TestUtil;

namespace CyneRo.Tests
{
    /// <summary>
    /// The Utility pages (device clean-up, SPI flash, I2C, PD information), the ROM Update page and
    /// the Redriver Tuning page, run through their own handlers against the simulated kit.
    /// </summary>
    [Collection("CYNERO_DEVICES")]
    public class UtilityTests : IDisposable
    {
        /// <summary>
        /// Shared by the PD tests through RunPd, which creates it on first use.
        /// </summary>
        static PdInfo pdInfo;

        public UtilityTests()
        {
            // Messages go to the console instead of message boxes.
            CaUtil.Console_Mode = true;
        }

        public void Dispose()
        {
            // The error paths set the exit code as the program does; the test host keeps 0.
            Environment.ExitCode = 0;
            // Put back to the message-box mode the other test classes expect.
            CaUtil.Console_Mode = false;
        }

        // Runs a page action that starts the ISP engine and returns its result.
        static bool RunIsp(Action action)
        {
            // The handler returns once the engine's thread is started.
            action();
            Thread t = Field<Thread>(IspEngine.instance, "threadIsp");
            // Fails the test if the engine hasn't finished within 60 s; bResult is read only after
            // the thread has ended.
            Assert.True(t.Join(60000));
            return Field<bool>(IspAction.instance, "bResult");
        }

        static string TempFile(string strName, byte[] data = null)
        {
            // In this run's own folder with a "utility_" prefix. Without data only the path is
            // returned, which is how the dump targets are named.
            string strFile = Path.Combine(RunDir, "utility_" + strName);
            if (data != null) File.WriteAllBytes(strFile, data);
            return strFile;
        }

        // An EJ899 image: HW-setting signature, the version registers 80F4-80FF as records, the
        // padding that ends the settings, then code.
        static byte[] Ej899Image(byte bVer)
        {
            // The version records take bVer..bVer+5, so 0x41 gives 41 42 43 44 45 46, the bytes
            // the version reads expect. The code is random with bVer as its seed, so images of
            // different versions differ; each image is 1037 bytes long.
            List<byte> image = new List<byte> { 0xEF, 0xBE, 0x00, 0x03, 0x8C, 0x45, 0x0F };
            for (int i = 0; i < 6; i++) image.Add((byte)(bVer + i));
            image.AddRange(new byte[] { 0xA5, 0x0F, 1, 2, 3, 4, 5, 6, 0x0D, 0, 0, 0 });
            image.AddRange(Enumerable.Repeat((byte)0xFF, 12));
            image.AddRange(RandomBytes(1000, bVer));
            return image.ToArray();
        }

        [Fact]
        public void CleanupSavesTheOptionsAndEndsInTheLoggedErrorWithoutDevcon()
        {
            Device_Util page = new Device_Util();
            // The hex text 720B is saved as the bytes 72 0B, which the config check below reads.
            Field<Control>(page, "hexEditor_PID").Text = "720B";
            Field<CheckBox>(page, "chkBox_HID").Checked = false;

            // devcon_x64.exe is not beside the program: starting it throws and the handler logs it.
            Click(page, "btn_Cleanup_Click");

            // The options are saved even though the cleanup itself fails.
            DevUtilCfg cfg = CfgCyneRo.Load().DevUtilCfg;
            Assert.Equal(new byte[] { 0x72, 0x0B }, cfg.USB_PID);
            Assert.False(cfg.EnHID);
            // Confirms the precondition the failure depends on.
            Assert.False(File.Exists(Path.Combine(CaUtil.InstallPath, "devcon_x64.exe")));
            // GetArguments(true) builds devcon's FindAll argument from the PID box.
            Assert.Equal("FindAll \"@USB\\VID_1E4E&PID_720B*\"", Call(page, "GetArguments", true));
        }

        [Fact]
        public void FlashPartialProgramDumpsBackAndEraseBlanksIt()
        {
            Flash_Utility page = new Flash_Utility();
            // 0x2000 random bytes (seed 1), the same as the partial size; the offset 0x10000 and
            // size 0x2000 are both multiples of 4K.
            byte[] data = RandomBytes(0x2000, 1);
            string strIn = TempFile("flash.bin", data), strOut = TempFile("flash_dump.bin");
            Field<RadioButton>(page, "rdoBtn_ImgType_Partial").Checked = true;
            Field<Control>(page, "hexEditor_UD_Offset").Text = "010000";
            Field<Control>(page, "hexEditor_UD_Size").Text = "002000";
            PickFile(page, "cboBox_Path_ProgramImage", strIn);
            PickFile(page, "cboBox_Path_DumpImage", strOut);

            // GetInfo reads the simulated flash's JEDEC ID into SpiFlash.JEDEC.
            Assert.True(RunIsp(() => Click(page, "btn_GetInfo_Click")));
            Assert.Equal(new byte[] { 0xEF, 0x40, 0x16 }, SpiFlash.JEDEC);
            Assert.True(RunIsp(() => Click(page, "btn_Program_Click")));
            Assert.True(RunIsp(() => Click(page, "btn_Dump_Click")));
            Assert.Equal(data, File.ReadAllBytes(strOut));
            // After the erase, the same range dumps as all 0xFF.
            Assert.True(RunIsp(() => Click(page, "btn_Erase_Click")));
            Assert.True(RunIsp(() => Click(page, "btn_Dump_Click")));
            Assert.All(File.ReadAllBytes(strOut), b => Assert.Equal(0xFF, b));
        }

        [Fact]
        public void FlashProgramWithNoFileChosenSaysThePathIsEmpty()
        {
            Flash_Utility page = new Flash_Utility();
            Field<RadioButton>(page, "rdoBtn_ImgType_Full").Checked = true;
            // Emptying both the list and the text leaves the Full image with no path.
            Field<ComboBox>(page, "cboBox_Path_ProgramImage").Items.Clear();
            Field<ComboBox>(page, "cboBox_Path_ProgramImage").Text = "";

            // The engine still runs and reports failure; the reason is left in ErrCode.
            Assert.False(RunIsp(() => Click(page, "btn_Program_Click")));
            Assert.Equal("Path is empty", ErrCode.Err_Description);
        }

        [Fact]
        public void FlashPartialRangeMustBe4KAligned()
        {
            Flash_Utility page = new Flash_Utility();
            Field<RadioButton>(page, "rdoBtn_ImgType_Partial").Checked = true;
            // 0x800 is not a multiple of 0x1000, so the erase is refused.
            Field<Control>(page, "hexEditor_UD_Offset").Text = "000800";

            Assert.False(RunIsp(() => Click(page, "btn_Erase_Click")));
            Assert.Equal("Offset / Size must be 4K alignment.", ErrCode.Err_Description);
        }

        [Fact]
        public void ScanListsTheSlavesThatAnswer()
        {
            I2C_Utility page = new I2C_Utility();
            // The provider's live byte list, taken before the scan fills it.
            List<byte> list = Field<Be.Windows.Forms.DynamicByteProvider>(page, "ProSlaveList").Bytes;

            Click(page, "btn_Scan_Click");

            // The simulated bus answers at A0, B0 and C0.
            Assert.Equal(new byte[] { 0xA0, 0xB0, 0xC0 }, list);
        }

        [Fact]
        public void ScanWithoutTheKitListsNothing()
        {
            I2C_Utility page = new I2C_Utility();
            List<byte> list = Field<Be.Windows.Forms.DynamicByteProvider>(page, "ProSlaveList").Bytes;
            // With nothing plugged in, the scan adds nothing to the list.
            WithDevices("none", () => Click(page, "btn_Scan_Click"));
            Assert.Empty(list);
        }

        [Fact]
        public void WriteThenReadBackThroughTheHexBoxes()
        {
            I2C_Utility page = new I2C_Utility();
            List<byte> tx = Field<Be.Windows.Forms.DynamicByteProvider>(page, "ProTx").Bytes;
            List<byte> rx = Field<Be.Windows.Forms.DynamicByteProvider>(page, "ProRx").Bytes;
            Field<Control>(page, "hexEditor_Addr").Text = "A0";

            // The first run sends 40 and then 11 22 33 to slave A0.
            tx.AddRange(new byte[] { 0x40, 0x11, 0x22, 0x33 });
            Field<NumericUpDown>(page, "numUD_TxCnt").Value = 4;
            Click(page, "btn_WriteReadExec_Click");
            // The second run sends only 40 and reads three bytes, which come back as the three
            // written after it.
            tx.RemoveRange(1, 3);
            Field<NumericUpDown>(page, "numUD_TxCnt").Value = 1;
            Field<NumericUpDown>(page, "numUD_RxCnt").Value = 3;
            Click(page, "btn_WriteReadExec_Click");

            Assert.Equal(new byte[] { 0x11, 0x22, 0x33 }, rx);
        }

        [Fact]
        public void CommandListRunsEachLineAndLoops()
        {
            I2C_Utility page = new I2C_Utility();
            TextBox rx = Field<TextBox>(page, "txtBox_RX");
            // Four lines: a write, a write-then-read, a delay and an X line. The expected result
            // has a line for the first three only.
            Field<TextBox>(page, "txtBox_TX").Text = "S A0 W 50 AA BB\r\nS A0 W 50 R 2\r\nD 1\r\nX A0";

            // The page's worker runs the list and shows the result.
            Click(page, "btn_CmdExec_Click");
            // Returns when any text appears; the comparison below checks the whole list's output.
            WaitFor(() => rx.Text.Length != 0, 20000);

            // Line ends are brought to CRLF before comparing.
            Assert.Equal("[S] A0  [W] 50 AA BB\r\n[S] A0  [W] 50  [R] AA BB\r\nD 1\r\n", rx.Text.Replace(Environment.NewLine, "\r\n"));
            // The interval is set before Loop is checked, so the timer starts with 200 ms.
            Field<NumericUpDown>(page, "numUD_LoopInterval").Value = 200;
            Field<CheckBox>(page, "chkBox_Loop").Checked = true;
            System.Windows.Forms.Timer timer = Field<System.Windows.Forms.Timer>(page, "timerLoop");
            Assert.True(timer.Enabled);
            Assert.Equal(200, timer.Interval);
            Field<CheckBox>(page, "chkBox_Loop").Checked = false;
            // Clearing Loop stops the timer.
            Assert.False(timer.Enabled);
        }

        [Fact]
        public void EepromDumpAfterProgramMatchesTheFileAndEraseBlanksIt()
        {
            I2C_Utility page = new I2C_Utility();
            // 512 random bytes with seed 2, chosen for the _24C04 part selected below.
            byte[] data = RandomBytes(512, 2);
            string strIn = TempFile("eeprom.bin", data), strOut = TempFile("eeprom_dump.bin");
            Field<Control>(page, "hexEditor_Addr").Text = "A0";
            Field<ComboBox>(page, "cboBox_EEPROM_Select").SelectedItem = "_24C04";
            PickFile(page, "cboBox_Path_ProgramImage", strIn);
            PickFile(page, "cboBox_Path_DumpImage", strOut);

            // These handlers run the EEPROM jobs without RunIsp, so each one is done before the
            // next starts.
            Click(page, "btn_Program_Click");
            Click(page, "btn_Dump_Click");
            Assert.Equal(data, File.ReadAllBytes(strOut));
            Click(page, "btn_Erase_Click");
            Click(page, "btn_Dump_Click");
            Assert.All(File.ReadAllBytes(strOut), b => Assert.Equal(0xFF, b));
        }

        [Fact]
        public void ShippedSettingsLoadTheI2CPagesEepromFiles()
        {
            string strCfg = ConfigBase.GetFullName(CfgCyneRo.strConfigFileName);
            // The bytes are kept and put back in finally, since the shipped copy replaces the
            // whole file.
            byte[] bKept = File.ReadAllBytes(strCfg);
            try
            {
                // The settings 002 ships (the copy beside the tests holds other tests' changes), with an EEPROM file chosen.
                File.Copy(Path.Combine(CaUtil.InstallPath, "..", "..", "..", "..", "002_DrateTo", CfgCyneRo.strConfigFileName), strCfg, true);
                CfgCyneRo cfg = CfgCyneRo.Load();
                // The EEPROM_Program path list fills the page's program-image box; its first entry
                // becomes the box text.
                cfg.I2CUtilityCfg.FilePaths = new List<FilePaths> { new FilePaths { ID = "EEPROM_Program", Count = 10, FilePath = new List<FilePath> { new FilePath { Value = "eeprom.bin" } } } };
                cfg.Save();

                Assert.Equal("eeprom.bin", Field<ComboBox>(new I2C_Utility(), "cboBox_Path_ProgramImage").Text);
            }
            finally
            {
                File.WriteAllBytes(strCfg, bKept);
            }
        }

        // One page for both PD jobs: each PdInfo runs a worker that picks up the requested action.
        static string RunPd(PdAction act, Action<PdInfo> operate)
        {
            // A single page serves both PD tests; creating another would start a second worker.
            if (pdInfo == null) pdInfo = new PdInfo();
            PdMsg.strModel = "DOCK-1";
            PdMsg.strLogFile = TempFile(act + ".txt");
            // Model and log file are set before Initiate, which requests the action for the
            // worker.
            PdMsg.Initiate(act);
            operate(pdInfo);
            // bDoAction clears when the worker has finished; the log is read only then.
            WaitFor(() => !PdInfo.bDoAction, 60000);
            Assert.False(PdInfo.bDoAction);
            return File.ReadAllText(PdMsg.strLogFile);
        }

        [Fact]
        public void PdInformationDecodesThePartner()
        {
            // Reading PD information asks for no answers, so operate does nothing.
            string strLog = RunPd(PdAction.Get_PD_Info, page => { });

            Assert.Contains("[PD Revision (P2P_REV)] 3.0", strLog);
            // The decoded values follow the units in the lines: 180 × 50 mV = 9 V and 90 × 10 mA =
            // 0.9 A.
            Assert.Contains("B19...10  Voltage in 50mV units                    180 (9 V)", strLog);
            Assert.Contains("B9...0    Operational Current in 10mA units        90 (0.9 A)", strLog);
            Assert.Contains("B15...0   16-bit unsigned integer. USB Vendor ID       1E4Eh", strLog);
            Assert.Contains("B31...16  SVID       FF01h (Display Port)", strLog);
            Assert.Contains("B1...0    Port Capability                                  1 (01 = UFP_D-capable", strLog);
            Assert.Contains("------END------ finished", strLog);
        }

        [Fact]
        public void DiscoverIdentityOfACableAfterAnAdapterUsesTheCableLayout()
        {
            // An adapter (DFP product type 4) answers first, then a passive cable (product type 3), each with one Product Type VDO.
            PdMsg.strLogFile = TempFile("identity.txt");
            // The log is opened here, without Initiate, and closed before it is read.
            PdMsg.swLog = new StreamWriter(PdMsg.strLogFile);
            foreach (uint idHeader in new uint[] { 0x02001E4E, 0x18001E4E })
            {
                PdMsg.dataObj = new PdDataObjects(new uint[] { 0xFF00A041, idHeader, 0, 0x720D0100, 0x11 }.SelectMany(BitConverter.GetBytes).ToArray());
                PdMsg.DataMessage_VendorDefined();
            }
            PdMsg.swLog.Close();

            string strLog = File.ReadAllText(PdMsg.strLogFile);
            Assert.Contains("Alternate Mode Adapter VDO 00_00_00_11", strLog);
            Assert.Contains("Passive Cable VDO 00_00_00_11", strLog);
        }

        [Fact]
        public void AudioTestFollowsThePromptsAndLogsTheAnswers()
        {
            string strLog = RunPd(PdAction.AudioTest, page =>
            {
                // Private statics of PdInfo: the step the worker is prompting for, and whether an
                // answer has already been given.
                FieldInfo step = typeof(PdInfo).GetField("Action_Step", BindingFlags.NonPublic | BindingFlags.Static);
                FieldInfo cont = typeof(PdInfo).GetField("Action_Continue", BindingFlags.NonPublic | BindingFlags.Static);
                string strSound = "rdoBtnSound_OK";
                // Step 163 is the sound prompt and comes twice: OK is answered the first time and
                // NG the second.
                foreach (int nStep in new[] { 161, 162, 163, 161, 177, 163 })
                {
                    // Waits until the worker reaches this step and is still waiting for Continue.
                    WaitFor(() => (int)step.GetValue(null) == nStep && !(bool)cont.GetValue(null), 10000);
                    Assert.Equal(nStep, (int)step.GetValue(null));
                    // Lets the prompt clear the answers before one is given: OK first, then NG.
                    Thread.Sleep(200);
                    // The radio name is changed after it is checked, so the second 163 picks NG.
                    if (nStep == 163) Field<RadioButton>(page, strSound).Checked = true;
                    if (nStep == 163) strSound = "rdoBtnSound_NG";
                    Click(page, "btnContinue_Click");
                }
            });

            // The two answers are logged with different spacing, as these strings show.
            Assert.Contains("[USER_INPUT] Sound: OK", strLog);
            Assert.Contains("[USER_INPUT] Sound:NG", strLog);
            Assert.Contains("------END------ finished", strLog);
        }

        [Fact]
        public void RomUpdateProgramsDumpsAndReadsTheVersion()
        {
            RomUpdateCtrl_ page = new RomUpdateCtrl_();
            // The page's first entry; Program, Dump and version reads work on it.
            RomUpdUC_Item item = Field<List<RomUpdUC_Item>>(page, "itemList")[0];
            byte[] image = Ej899Image(0x41);
            string strIn = TempFile("kit.bin", image), strOut = TempFile("kit_dump.bin");

            // The same option string the entry's config box takes from the user.
            item.txtBox_Config.Text = "-ej899-isp -spi 32 -path USB_KIT";
            item.txtBox_FilePath.Text = strIn;
            Assert.True(RunIsp(() => Click(item, "btn_Isp_Program_Click")));
            item.txtBox_FilePath.Text = strOut;
            Assert.True(RunIsp(() => Click(item, "btn_Isp_Dump_Click")));
            // The dump can be longer than the image, so only its first image.Length bytes are
            // compared.
            Assert.Equal(image, File.ReadAllBytes(strOut).Take(image.Length));
            Assert.True(RunIsp(() => Click(item, "btn_GetVerFromChip_Click")));
            // Reading the version from the chip gives the 0x41 image's records.
            Assert.Equal(new byte[] { 0x41, 0x42, 0x43, 0x44, 0x45, 0x46 }, EJ899.RegVal_VER_FAE);

            // An entry added, filled and removed again is not programmed by Program All.
            Click(page, "tsBtn_Online_Add_Click");
            // The added entry is the second in the list; it gets a different image, so programming
            // it would change the dump.
            RomUpdUC_Item removed = Field<List<RomUpdUC_Item>>(page, "itemList")[1];
            removed.txtBox_Config.Text = item.txtBox_Config.Text;
            removed.txtBox_FilePath.Text = TempFile("kit2.bin", Ej899Image(0x61));
            Click(page, "tsBtn_Online_Remove_Click");
            // The dump above changed the path to the output file, so it is set back before Program
            // All.
            item.txtBox_FilePath.Text = strIn;
            Assert.True(RunIsp(() => Click(page, "tsBtn_Online_ProgramAll_Click")));
            item.txtBox_FilePath.Text = strOut;
            Assert.True(RunIsp(() => Click(item, "btn_Isp_Dump_Click")));
            // The dump still equals the 0x41 image, which shows that the removed entry was not
            // programmed.
            Assert.Equal(image, File.ReadAllBytes(strOut).Take(image.Length));
        }

        [Fact]
        public void VersionFromAnImageFile()
        {
            // An entry built on its own; reading the version from a file needs no page.
            RomUpdUC_Item item = new RomUpdUC_Item();
            item.txtBox_Config.Text = "-ej899-isp -spi 32 -path USB_KIT";
            item.txtBox_FilePath.Text = TempFile("ver.bin", Ej899Image(0x21));

            Click(item, "btn_GetVerFromFile_Click");

            // The file's version records start at 0x21.
            Assert.Equal(new byte[] { 0x21, 0x22, 0x23, 0x24, 0x25, 0x26 }, EJ899.RegVal_VER_FAE);
        }

        [Fact]
        public void OfflineMergesKitAndTargetAndProgramsTheKit()
        {
            RomUpdateCtrl_ page = new RomUpdateCtrl_();
            Offline_UC offline = Field<Offline_UC>(page, "OfflineUCObj");
            byte[] kit = Ej899Image(0x31), target = Ej899Image(0x51);
            PickFile(offline, "cboBox_RomCode_Kit", TempFile("offline_kit.bin", kit));
            PickFile(offline, "cboBox_RomCode_Target", TempFile("offline_target.bin", target));

            // The update writes the merged image next to the program, named after the kit file
            // with ".tmp" added.
            Assert.True(RunIsp(() => Click(offline, "btnUpdate_Click")));

            byte[] merged = File.ReadAllBytes(CaUtil.InstallPath + "utility_offline_kit.bin.tmp");
            // The merged image begins with the kit's first 8 bytes and has four fixed bytes at
            // 0x8FF0; the target image starts at 0x9000.
            Assert.Equal(kit.Take(8), merged.Take(8));
            Assert.Equal(new byte[] { 0x77, 0x01, 0x05, 0x00 }, merged.Skip(0x8FF0).Take(4));
            Assert.Equal(target, merged.Skip(0x9000).Take(target.Length));
            RomUpdUC_Item item = Field<List<RomUpdUC_Item>>(page, "itemList")[0];
            // -spi 64 dumps enough of the flash to cover the merged image, and the whole dump must
            // equal it.
            item.txtBox_Config.Text = "-ej899-isp -spi 64 -path USB_KIT";
            item.txtBox_FilePath.Text = TempFile("offline_dump.bin");
            Assert.True(RunIsp(() => Click(item, "btn_Isp_Dump_Click")));
            Assert.Equal(merged, File.ReadAllBytes(item.txtBox_FilePath.Text));
        }

        [Fact]
        public void OfflineWithoutAKitFails()
        {
            string strKit = TempFile("offline_kit.bin", Ej899Image(0x31));
            // With nothing plugged in, the update fails when it looks for the kit, whatever the
            // images hold.
            WithDevices("none", () => Assert.False(EJ899_Isp_Offline.UpdateFW(strKit, strKit, false)));
            Assert.Equal("Find CyneRo Device fail.", ErrCode.Err_Description);
        }

        // The Redriver Tuning page's first entry with the given access path and B0..B7 set on its
        // panel; each change is saved to the profile the write reads.
        static UC_RDR_itf Redriver(string strPath, byte[] values)
        {
            TuningCtrl page = new TuningCtrl();
            // The entry with nEpIndex 0; its settings panel is the first control in panelCtrl.
            UC_RDR_EP ep = Field<Panel>(page, "panel_Item").Controls.OfType<UC_RDR_EP>().First(c => Field<int>(c, "nEpIndex") == 0);
            UC_RDR_itf panel = (UC_RDR_itf)Field<Panel>(ep, "panelCtrl").Controls[0];
            // The radio button picks the access path that RdrUtil.Action uses.
            Field<RadioButton>(ep, strPath).Checked = true;
            for (int i = 0; i < 8; i++) Field<NumericUpDown>(panel, "numUD_B" + i).Value = values[i];
            return panel;
        }

        static byte[] ReadRedriver(bool IsCC, UInt16 usMailbox)
        {
            byte[] bRead = new byte[8];
            // A separate DevCyneRo, so the read goes through the kit itself and not the page.
            DevCyneRo dev = new DevCyneRo();
            Assert.True(dev.InitiateKit());
            // The mailbox chooses the channel: 85F0 for the CC test and AC00 for the I2C test.
            dev.I2CM_Actuator_SetInfo(usMailbox);
            // Sends the single byte 0 to slave C0 and reads 8 bytes back; IsCC chooses between CC
            // and I2C.
            Assert.True(dev.I2CM_Actuator_ExecTask(0xC0, 0xC0, 1, 8, new byte[] { 0 }, bRead, IsCC));
            return bRead;
        }

        [Fact]
        public void RedriverSettingsAreWrittenOverCcAndI2c()
        {
            byte[] cc = { 1, 2, 3, 4, 5, 6, 7, 8 }, i2c = { 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18 };
            byte bVal = 0;

            Redriver("rdoBtn_Ctrl_732_SOP", cc);
            RdrUtil.Action(0);
            Assert.Equal(cc, ReadRedriver(true, 0x85F0));

            Redriver("rdoBtn_Ctrl_899_I2C", i2c);
            RdrUtil.Action(0);
            Assert.Equal(i2c, ReadRedriver(false, 0xAC00));

            // SOP' through the e-marker: each register ends with an Exit Mode the cable acknowledged.
            Redriver("rdoBtn_Ctrl_903_SOP1", cc);
            RdrUtil.Action(0);
            DevCyneRo dev = new DevCyneRo();
            Assert.True(dev.InitiateKit());
            // The e-marker's registers at 8312 and 8328 are read directly and compared with the
            // values asserted below.
            Assert.True(dev.RegRead(0x11, 0x8312, ref bVal));
            Assert.Equal(8, bVal);
            Assert.True(dev.RegRead(0x11, 0x8328, ref bVal));
            Assert.Equal(0x45, bVal);
        }

        [Fact]
        public void RedriverCsvHoldsTheRegisterSequence()
        {
            Redriver("rdoBtn_Ctrl_732_SOP", new byte[] { 0x10, 0x21, 0x32, 0x43, 0x54, 0x65, 0x76, 0x87 });
            string strFile = TempFile("redriver.csv");

            // Writes the register sequence for entry 0 in TBT mode to the file.
            RdrUtil.GenerateCSV(0, Mode_Sel.TBT, strFile);

            string[] lines = File.ReadAllLines(strFile);
            // In the first block between the ****** markers, some values appear with low bits
            // cleared: 0x21 as 0x20, 0x43 as 0x40, 0x65 as 0x64 and 0x87 as 0x84.
            Assert.Equal(new[] { "******", "0x10", "0x20", "0x32", "0x40", "0x54", "0x64", "0x76", "0x84", "******" }, lines.Take(10));
            // The next block starts with 0x10, 0x21 and 0x32 unchanged, followed by 0x41.
            Assert.Equal(new[] { "0x10", "0x21", "0x32", "0x41" }, lines.Skip(10).Take(4));
            Assert.Equal(new[] { "******", "0x81", "******" }, lines.Skip(54).Take(3));
            Assert.Equal(74, lines.Length);
        }

        [Fact]
        public void SavedRedriverConfigReloadsIntoThePanel()
        {
            byte[] values = { 9, 8, 7, 6, 5, 4, 3, 2 };
            UC_RDR_itf panel = Redriver("rdoBtn_Ctrl_732_SOP", values);
            string strFile = TempFile("redriver.xml");

            // The panel's settings object is saved as XML with its own type.
            CaUtil.Serialize_Save(strFile, panel.cfgType, panel.cfgObj);
            Field<NumericUpDown>(panel, "numUD_B0").Value = 0x7F;
            // Loading the file brings back all eight values, including B0, which was changed to
            // 0x7F after the save.
            panel.ConfigLoad(CaUtil.Deserialize_Load(strFile, panel.cfgType));

            for (int i = 0; i < 8; i++) Assert.Equal(values[i], (byte)Field<NumericUpDown>(panel, "numUD_B" + i).Value);
        }
    }
}
