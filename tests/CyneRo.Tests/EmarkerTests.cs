/*
 * Drives the eMarker page's port and debug panels against simulated hardware: each test sets up
 * device state, runs one job and checks what the panel reports. Port jobs start through
 * UC_Port.StartTask and are polled through taskRst until they leave Busy. Debug actions start by
 * calling UC_DBG's handlers by name and are awaited through its bExec_GetInfo flag. One UC_DBG
 * instance, the static UC_DBG.dev and EJ9x3.cfg are shared by all tests, so Kit and Port reset
 * them first. The CYNERO_DEVICES collection keeps these tests from running in parallel with others
 * that use the same devices.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrateTo.FunEmarker;
using DrateTo.Hardware;
using DrateTo.Util;
using XPTable.Editors;
using XPTable.Models;
using Xunit;
using static CyneRo.Tests.TestUtil;

namespace CyneRo.Tests
{
    /// <summary>
    /// The eMarker page's jobs through its port panel (UC_Port tasks) and debug panel (UC_DBG)
    /// against the simulated kit and e-marker.
    /// </summary>
    [Collection("CYNERO_DEVICES")]
    public class EmarkerTests
    {
        /// <summary>
        /// Shared by every test. Its handlers are called by name through Click and its private
        /// fields are set by reflection, so state left by one test can carry into the next unless
        /// it is reset.
        /// </summary>
        static readonly UC_DBG dbg = new UC_DBG();

        /// <summary>Opens the kit for the debug panel; returns another handle for the test's own checks.</summary>
        static DevCyneRo Kit()
        {
            // Always takes the first simulated kit; indexing throws if the list is empty.
            string strPath = DevCyneRo.GetDeviceList_Kit()[0];
            DevCyneRo dev = new DevCyneRo();
            // Closing the panel's static handle first means FindDevice reopens it, even if an
            // earlier test left it open.
            UC_DBG.dev.Close();
            Assert.True(UC_DBG.dev.FindDevice(true, strPath));
            // A second handle on the same path lets the test set and read registers without going
            // through the panel.
            Assert.True(dev.FindDevice(true, strPath));
            return dev;
        }

        /// <summary>A port with the kit, and the log settings the page gives EJ9x3 (logging off).</summary>
        static UC_Port Port(bool IsOtp = false)
        {
            // Reloads the eMarker settings from the config file into the static EJ9x3.cfg, undoing
            // log settings an earlier test changed.
            EJ9x3.cfg = CfgCyneRo.Load().Emarker;
            // IsKitExist and strDevicePath are set directly, so the port works without the page's
            // device scan.
            return new UC_Port { IsKitExist = true, strDevicePath = DevCyneRo.GetDeviceList_Kit()[0], IsOtpSelect = IsOtp };
        }

        /// <summary>
        /// Runs one port task to its end and returns its result; when no buffer is given, the
        /// buffer is MTP_LEN zero bytes.
        /// </summary>
        static TaskResult Run(UC_Port port, TaskType task, byte[] bBuf = null, bool IsPcba = false, int bankIdx = 0)
        {
            port.StartTask(task, IsPcba, bankIdx, bBuf ?? new byte[EJ9x3.MTP_LEN]);
            // WaitFor's outcome is not checked here. If the task is still Busy after 30 s, Busy is
            // returned and the caller's Assert.Equal against Pass or Fail fails.
            WaitFor(() => port.taskRst != TaskResult.Busy, 30000);
            return port.taskRst;
        }

        /// <summary>
        /// Searches the whole control tree below parent by Name and casts the first match. It
        /// throws IndexOutOfRangeException when no control has that name.
        /// </summary>
        static T Find<T>(Control parent, string strName) where T : Control
        {
            return (T)parent.Controls.Find(strName, true)[0];
        }

        static void SetField(string strName, object value)
        {
            // Writes a private instance field of the shared dbg panel; the MTP dump test uses this
            // to replay what a handler does after its file dialog.
            typeof(UC_DBG).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dbg, value);
        }

        /// <summary>
        /// The panel's message box, where Act looks for an action's closing message.
        /// </summary>
        static string DbgInfo()
        {
            return Find<TextBox>(dbg, "txtBox_Info").Text;
        }

        /// <summary>Runs a debug panel action to its end and checks its closing message.</summary>
        static void Act(Action start, string strDone)
        {
            // Clearing first makes the Contains check below match only text written by this
            // action.
            Click(dbg, "btn_Clear_Click");
            start();
            // bExec_GetInfo going false marks the end of the action; 30 s is the limit.
            Assert.True(WaitFor(() => !Field<bool>(dbg, "bExec_GetInfo"), 30000));
            Assert.Contains(strDone, DbgInfo());
        }

        static void Act(string strHandler, string strDone)
        {
            // Starts the action by calling the named click handler of the shared panel.
            Act(() => Click(dbg, strHandler), strDone);
        }

        /// <summary>Header with firmware of one sector (0x200-0x2FF); the rest as erased.</summary>
        static byte[] MtpImage()
        {
            // Starts from all 0xFF, the same value the MTP dump test expects outside 0x100-0x1FF
            // after an erase.
            byte[] bImage = Enumerable.Repeat((byte)0xFF, EJ9x3.MTP_LEN).ToArray();
            // Bytes from a fixed seed (3), so every run builds the same image; they cover
            // 0x000-0x2FF.
            byte[] bData = RandomBytes(0x300, 3);
            Array.Copy(bData, bImage, bData.Length);
            // 0x100-0x1FF is zeroed, matching the zeros the erased dump shows there.
            Array.Clear(bImage, 0x100, 0x100);
            bImage[EJ9x3.MTP_OFF_FW_EN] = 0x01;
            // Bytes 248 and 249 (0xF8, 0xF9) are fixed to 0x00 and 0x01 instead of the random
            // values.
            bImage[248] = 0x00;
            bImage[249] = 0x01;
            bImage[EJ9x3.MTP_OFF_HWSET1_VER] = EJ9x3.MTP_HWSET2_VER_A1;
            return bImage;
        }

        [Fact]
        public void PageSaysNoKitAndFindsItWhenPlugged()
        {
            // Declared outside WithDevices so the page outlives the "none" setting and can be
            // checked again once the devices return.
            EmarkerCtrl page = null;
            WithDevices("none", () =>
            {
                page = new EmarkerCtrl();
                Assert.Equal("No Kit Found", Find<ToolStrip>(page, "toolStrip").Items["tsLab_KitSts"].Text);
                Assert.All(page.Controls.Find("lab_PortSts", true), r => Assert.EndsWith("Not Found", r.Text));
                Assert.False(Find<UC_DBG>(page, "ucDbg").Enabled);
            });
            // WithDevices has restored the default devices by now, so a rescan must switch the
            // same page's labels to one kit and Ready.
            EmarkerCtrl.Invoke_CheckUsbDevice();
            Assert.Equal("Kit : 1", Find<ToolStrip>(page, "toolStrip").Items["tsLab_KitSts"].Text);
            Assert.EndsWith("Ready", page.Controls.Find("lab_PortSts", true)[0].Text);
        }

        [Fact]
        public void IdentifyReportsTheEndTheIdRegisterFlags()
        {
            DevCyneRo dev = Kit();
            UC_Port port = Port(true);
            // OTP e-marker: low nibble 0x0A of the RX ID byte is the far end.
            Assert.True(dev.Em_RegOp_Write(false, (ushort)SelOp.Reg_OtpRxIdDataByte1, 0x0000000A));

            // With 0x0A in the register, only the far-end flag comes out true.
            Assert.Equal(TaskResult.Pass, Run(port, TaskType.Identify_Sop1_Only));
            Assert.True(port.IsFEndExist);
            Assert.False(port.IsNEndExist);
            // Writes the register back to 0 so later tests see no end flagged.
            Assert.True(dev.Em_RegOp_Write(false, (ushort)SelOp.Reg_OtpRxIdDataByte1, 0));
        }

        [Fact]
        public void MtpImageIsProgrammedVerifiedAndLogged()
        {
            UC_Port port = Port();
            byte[] bImage = MtpImage();
            string strLog = Path.GetTempFileName();
            File.Delete(strLog);
            EJ9x3.cfg.LogEnable = true;
            EJ9x3.cfg.LogFileName = strLog;
            EJ9x3.strBinFileName = "EmarkerTests.bin";
            // Restarts the serial counter so the first passing job logs number 1, as checked
            // below.
            EJ9x3.Log_Reset_SN(false);
            try
            {
                Assert.Equal(TaskResult.Pass, Run(port, TaskType.BinUpdate_MTP, bImage));
                Assert.Equal(TaskResult.Pass, Run(port, TaskType.BinCheck_MTP, bImage));
                string strRow = File.ReadAllLines(strLog)[1];
                // Serial 1 appears zero-padded to ten digits, just before PASS.
                Assert.Contains("_0000000001,PASS,", strRow);
                Assert.Equal(1, EJ9x3.Log_Get_SN());

                // Flips one bit at 0x2A0, inside the firmware sector 0x200-0x2FF, so the compare
                // against the chip now fails.
                bImage[0x2A0] ^= 0x01;
                Assert.Equal(TaskResult.Fail, Run(port, TaskType.BinCheck_MTP, bImage));
            }
            finally
            {
                // Runs even when an assert fails, so later tests start with the counter reset and
                // logging off.
                EJ9x3.Log_Reset_SN(false);
                EJ9x3.cfg.LogEnable = false;
                File.Delete(strLog);
            }
        }

        [Fact]
        public void OtpAutoBankTakesTheFirstEmptyOfBanks0To2()
        {
            DevCyneRo dev = Kit();
            UC_Port port = Port(true);
            // OTP_LEN zero bytes, written to banks 0-2 first so all three count as empty.
            byte[] bImage = new byte[EJ9x3.OTP_LEN];
            for (byte bank = 0; bank < 3; bank++)
                Assert.True(dev.Em_RegOp_WriteOTP((byte)CmdOtp.OTP_CMD_MacroWritB0_, bank, 0, bImage, 0, EJ9x3.OTP_LEN, false));
            // Fixed seed 5 keeps the data the same on every run.
            new Random(5).NextBytes(bImage);
            bImage[EJ9x3.OTP_IDX_CHK] = 0x5A;
            // With auto select, each BinUpdate_OTP picks a bank itself instead of taking bankIdx.
            port.IsAutoSelectBank = true;

            // Three updates fill banks 0, 1 and 2. The fourth finds none of them empty and fails,
            // while the check still matches the written data.
            for (int i = 0; i < 3; i++) Assert.Equal(TaskResult.Pass, Run(port, TaskType.BinUpdate_OTP, bImage));
            Assert.Equal(TaskResult.Fail, Run(port, TaskType.BinUpdate_OTP, bImage));
            Assert.Equal(TaskResult.Pass, Run(port, TaskType.BinCheck_OTP, bImage));
        }

        [Fact]
        public void SerialNumbersAreWrittenAndReadBackOnBothSops()
        {
            UC_Port port = Port();
            // IsPcba picks which box a write task stores: true writes the PCBA number, false the
            // cable number.
            TextBox txtPcba = Find<TextBox>(port, "txtBox_PCBA"), txtCable = Find<TextBox>(port, "txtBox_Cable");
            txtPcba.Text = "PCBA-SN-000001";
            txtCable.Text = "CABLE";
            // The five-character "CABLE" is refused, while the 14-character numbers below are
            // written.
            Assert.Equal(TaskResult.Fail, Run(port, TaskType.WR_MTP_SN_SopDpEn, IsPcba: false));
            txtCable.Text = "CABLE-SN-00002";
            Assert.Equal(TaskResult.Pass, Run(port, TaskType.WR_MTP_SN_SopDpEn, IsPcba: true));
            Assert.Equal(TaskResult.Pass, Run(port, TaskType.WR_MTP_SN_SopDpEn, IsPcba: false));

            // One read fills both the SOP boxes and the SOP2 boxes, so each number must show up
            // twice.
            Assert.Equal(TaskResult.Pass, Run(port, TaskType.RD_MTP_SN_SopDpEn));
            Assert.Equal("PCBA-SN-000001", txtPcba.Text);
            Assert.Equal("CABLE-SN-00002", txtCable.Text);
            Assert.Equal("PCBA-SN-000001", Find<TextBox>(port, "txtBox_PCBA_SOP2").Text);
            Assert.Equal("CABLE-SN-00002", Find<TextBox>(port, "txtBox_Cable_SOP2").Text);
        }

        [Fact]
        public void DebugTableShowsAndEditsTheRegisters()
        {
            DevCyneRo dev = Kit();
            Table table = Find<Table>(dbg, "tableBin");
            // Byte 0x8035: row "30", column "05".
            Assert.True(dev.Em_RegOp_Write(false, 0x8034, 0x00007700));
            Click(dbg, "btn_Snapshot_Click");
            // Polled because the snapshot fills the table asynchronously. Rows[4].Cells[6] is
            // 0x8035 and Rows[3].Cells[5] below is 0x8024: in both, the indexes run one past
            // offset/0x10 and the column (0x30 → 3 → 4, 5 → 6).
            Assert.True(WaitFor(() => table.TableModel.Rows[4].Cells[6].Text == "77", 30000));

            // Arrow keys focus the cell of 0x8024 (row "20", column "04"); the edit writes it.
            foreach (Keys key in new[] { Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Right, Keys.Right, Keys.Right, Keys.Right, Keys.Right })
                Key(table, key);
            // EditCell opens the HexEditor on the focused cell, and StopEditing commits the typed
            // 5A.
            table.EditCell(table.FocusedCell);
            table.Controls.OfType<HexEditor>().First().Text = "5A";
            table.StopEditing();

            // Blanking the cell means the wait below passes only after a new snapshot reads 5A
            // back from the device.
            table.TableModel.Rows[3].Cells[5].Text = "";
            Click(dbg, "btn_Snapshot_Click");
            Assert.True(WaitFor(() => table.TableModel.Rows[3].Cells[5].Text == "5A", 30000));
        }

        [Fact]
        public void PdEventLoadsTheMessageAndRestoresTheSopFlags()
        {
            Kit();
            byte bData = 0;
            // Sets the two low bits of 0x8092 before sending, so the last check can show they are
            // still set afterwards.
            Assert.True(dbg.RegWrite(0x8092, 0x03));

            Assert.True(dbg.Send_PD_Message(PD_EVT.SOP_DP_D_NEAR));
            Assert.True(dbg.RegRead(0x8311, ref bData));
            Assert.Equal(0x08, bData);
            Assert.True(dbg.RegRead(0x834F, ref bData));
            Assert.Equal(0x01, bData);
            Assert.True(dbg.RegRead(0x8092, ref bData));
            // Only the low two bits are compared, so other bits of 0x8092 the event may change
            // don't matter.
            Assert.Equal(0x03, bData & 0x03);
        }

        [Fact]
        public void OtpWrittenOverI2CShowsInTheDumps()
        {
            Kit();
            // Offset 0xE8 and the four data bytes A1 B2 C3 D4 are entered as hex text.
            Find<TextBox>(dbg, "hexEdit_OTP_Offset").Text = "E8";
            Find<TextBox>(dbg, "hexEdit_OTP_Data").Text = "A1B2C3D4";

            Act("btn_EJ913D_WriteOTP_Click", "Write OTP ok");
            // The CC dump lists the bytes in order; the surrounding spaces stop a partial match
            // from passing.
            Act("btn_DumpOTP_CC_Click", " A1 B2 C3 D4 ");
            // This dump shows the same four bytes as one word in reverse order, D4C3B2A1.
            Act("btn_EJ913D_DumpOTP_Click", " D4C3B2A1 ");
        }

        [Fact]
        public void MtpDumpMatchesTheImageAndEraseClearsIt()
        {
            Kit();
            UC_Port port = Port();
            byte[] bImage = MtpImage();
            // 0xFF everywhere except 0x100-0x1FF, which reads back as zeros after the erase.
            byte[] bErased = Enumerable.Repeat((byte)0xFF, EJ9x3.MTP_LEN).ToArray();
            string strFile = Path.GetTempFileName();
            Array.Clear(bErased, 0x100, 0x100);
            // Sets the private fields the handler would set, then raises bExec_GetInfo to start
            // the dump; Act waits until the flag clears.
            Action dump = () =>
            {
                // What btn_CC_MTP_Dump_Click does once its file dialog returned a name.
                File.Delete(strFile);
                // The file was deleted first so the read below sees only this dump.
                SetField("strFileName", strFile);
                SetField("bDumpAll", false);
                SetField("action_EJ9x3", Action_EJ9x3.CC_MTP_Dump);
                Act(() => SetField("bExec_GetInfo", true), "Dump MTP ok");
            };
            try
            {
                // Erasing over I2C first gives the programming step a known starting state.
                Act("btn_I2C_MTP_Erase_Click", "Erase 1F00");
                Assert.Equal(TaskResult.Pass, Run(port, TaskType.BinUpdate_MTP, bImage));
                dump();
                // The dump must equal the programmed image byte for byte.
                Assert.Equal(bImage, File.ReadAllBytes(strFile));

                Act("btn_CC_MTP_Erase_Click", "Erase MTP ok");
                dump();
                Assert.Equal(bErased, File.ReadAllBytes(strFile));
            }
            finally
            {
                // Removes the temp file even when an assert fails.
                File.Delete(strFile);
            }
        }
    }
}
