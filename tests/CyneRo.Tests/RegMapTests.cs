/*
 * Drives the register-map page through the TestUtil reflection helpers: handlers are called by
 * name, private controls are fetched with Field, and results are checked on control state, the
 * saved CfgCyneRo settings, script result lists and log files. The constructor takes a copy of the
 * config file's text and Dispose writes it back, so views added and dialog settings saved by one
 * test don't reach the next. Map builds a burst-access RegMap for a chip and access path, and View
 * loads it into a UC_RegMap. Several tests write registers with RegMapUtil.CmdList and then read
 * them back through a view, a dump or a script, which relies on the simulated chip keeping its
 * memory between steps. Being in the CYNERO_DEVICES collection keeps these tests from running in
 * parallel with the other classes that change that variable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrateTo;
using DrateTo.FunRegMap;
using DrateTo.Util;
using XPTable.Editors;
using XPTable.Models;
using Xunit;
using static CyneRo.Tests.TestUtil;

namespace CyneRo.Tests
{
    /// <summary>
    /// The RegMap page (RegMapCtrl, UC_RegMap, FRegMapConfig, RegMapUtil) over the device stand-in.
    /// The page saves its layout in CfgCyneRo.xml, so each test puts the file back.
    /// </summary>
    [Collection("CYNERO_DEVICES")]
    public class RegMapTests : IDisposable
    {
        /// <summary>
        /// The config file as it stood when the test started; Dispose writes it back.
        /// </summary>
        readonly string strCfg;

        public RegMapTests()
        {
            CaUtil.Initiate();
            // Taken after CaUtil.Initiate, so the copy holds the file the test starts from.
            strCfg = File.ReadAllText(ConfigBase.GetFullName(CfgCyneRo.strConfigFileName));
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, including failed ones, so the file is put back
            // either way.
            File.WriteAllText(ConfigBase.GetFullName(CfgCyneRo.strConfigFileName), strCfg);
        }

        /// <summary>
        /// A fresh RegMap from NewRegMap, with item as the access path (one of the RegAcc_* types)
        /// and burst access on.
        /// </summary>
        static RegMap Map(ChipType chip, object item)
        {
            RegMap regMap = RegMapCtrl.NewRegMap();
            regMap.Chip = chip;
            regMap.RegMap_AccPath.Item = item;
            regMap.RegMap_AccPath.Burst = true;
            return regMap;
        }

        /// <summary>
        /// The view is built on its own and is not added to any page; SetConfig loads the map into
        /// it.
        /// </summary>
        static UC_RegMap View(RegMap regMap)
        {
            UC_RegMap uc = new UC_RegMap();
            uc.SetConfig(regMap);
            return uc;
        }

        [Fact]
        public void AdaptersOpenAndCloseFromTheToolbar()
        {
            RegMapCtrl page = new RegMapCtrl();
            // The adapters the page looks for come from these lists, set before the handlers run.
            FMain.UsbDevicePathList = new List<string> { "VID_1E4E&PID_720D#7&1A2B3C00&0&0000", "VID_1E4E&PID_7401#7&1A2B3C02&0&0000", "VID_E000&PID_0002&MI_00#7&1A2B3C03&0&0000" };
            FMain.UsbDevPathSelected = "VID_1E4E&PID_720B#7&1A2B3C01&0&0000";
            string[] adapters = { "CyneRo", "EJ899", "EJ732", "NORBETIX3", "JLink" };

            // Each handler is run once to open its adapter, which turns its button text to
            // "Close…", and once more to close it.
            foreach (string s in adapters) Click(page, "tsBtn_" + s + "Dev_Open_Click");
            Assert.All(adapters, s => Assert.StartsWith("Close", Field<ToolStripButton>(page, "tsBtn_" + s + "Dev_Open").Text));
            foreach (string s in adapters) Click(page, "tsBtn_" + s + "Dev_Open_Click");
            Assert.All(adapters, s => Assert.StartsWith("Open", Field<ToolStripButton>(page, "tsBtn_" + s + "Dev_Open").Text));
        }

        [Fact]
        public void WithoutAdaptersTheirButtonsAndViewsAreDisabled()
        {
            // Only construction runs with nothing plugged in; the disabled state set then is still
            // there when the asserts run after the variable is cleared.
            RegMapCtrl page = WithDevices("none", () => new RegMapCtrl());
            Assert.False(Field<ToolStripButton>(page, "tsBtn_CyneRoDev_Open").Enabled);
            Assert.False(Field<ToolStripButton>(page, "tsBtn_EJ899Dev_Open").Enabled);
            // The first view in the panel is disabled along with the buttons.
            Assert.False(Field<FlowLayoutPanel>(page, "flowLayoutPanel").Controls[0].Enabled);
        }

        [Fact]
        public void ConfigDialogKeepsChipPathAndI2CSettings()
        {
            // Picks the RegMap entry the dialog edits, which is why the saved RegMap[0] is
            // checked.
            FRegMapConfig.RegMapIdx = 0;
            FRegMapConfig dlg = new FRegMapConfig();
            Field<ComboBox>(dlg, "cboBox_ChipSel").Text = "EJ899";
            Field<HexEdit>(dlg, "hexEdit_I2C_SlaveAddr").Text = "C4";
            Field<NumericUpDown>(dlg, "numUD_I2C_Clock").Value = 400;
            Field<CheckBox>(dlg, "chkBox_Burst").Checked = true;
            // The slider value is saved scaled: 10 is stored as AccInterval 1000.
            Field<TrackBar>(dlg, "trackBar_AccessIntrl").Value = 10;
            Field<RadioButton>(dlg, "rdoBtn_AccPath_PMIO0_EC_I2C").Checked = true;
            Click(dlg, "btnOk_Click");

            // The dialog flags that the page must reload its views.
            Assert.True(FRegMapConfig.Reload);
            RegMap regMap = CfgCyneRo.Load().RegMapCfg.RegMap[0];
            Assert.Equal(ChipType.EJ899, regMap.Chip);
            Assert.Equal(1000, regMap.AccInterval);
            // The hex text "C4" is saved as the single byte 0xC4.
            Assert.Equal(new byte[] { 0xC4 }, regMap.RegMap_AccPath.SlaveAddr);
            Assert.Equal(400, regMap.RegMap_AccPath.Clock);
            Assert.True(regMap.RegMap_AccPath.Burst);
            Assert.Equal("PMIO_020C_80_42", Assert.IsType<RegAcc_PMIO0_EC_I2C>(regMap.RegMap_AccPath.Item).Config);
        }

        [Fact]
        public void ViewsAddUpToSixRemoveDownToOneAndFillTheWidth()
        {
            RegMapCtrl page = new RegMapCtrl();
            FlowLayoutPanel panel = Field<FlowLayoutPanel>(page, "flowLayoutPanel");
            // Seven clicks still leave six views, and the saved config holds six as well; seven
            // removes stop at one.
            for (int i = 0; i < 7; i++) Click(page, "tsBtn_Add_Click");
            Assert.Equal(6, panel.Controls.Count);
            Assert.Equal(6, CfgCyneRo.Load().RegMapCfg.RegMap.Count);
            for (int i = 0; i < 7; i++) Click(page, "tsBtn_Remove_Click");
            Assert.Equal(1, panel.Controls.Count);

            // The handlers are called with no sender, so the menu item's Checked state is set
            // before each one runs.
            Field<ToolStripMenuItem>(page, "tsItem_WidthFill").Checked = true;
            Click(page, "tsItem_FillWidth_Click");
            Field<ToolStripMenuItem>(page, "tsItem_DoubleHeight").Checked = true;
            Click(page, "tsItem_DoubleHeight_Click");
            // Filling the width leaves a 6-pixel margin, and double height gives 754.
            Assert.Equal(panel.Width - 6, panel.Controls[0].Width);
            Assert.Equal(754, panel.Controls[0].Height);
        }

        [Fact]
        public void CellTypedIntoTheTableIsWrittenAndReadBack()
        {
            // EJ899 behind the EC's I2C master; the next page of the first category, 2-byte cells.
            RegMap regMap = Map(ChipType.EJ899, new RegAcc_PMIO0_EC_I2C { Config = "PMIO_020C_80_42" });
            List<string> rstList = new List<string>();
            // Written before the view exists, so its first read of the page already shows them:
            // 8120 = 34 and 8121 = 12 give the 2-byte cell 1234, low byte first.
            RegMapUtil.CmdList(regMap, "w 8120 34\nw 8121 12", rstList);
            UC_RegMap uc = View(regMap);
            // Moves to the next page, which begins at 8100.
            Click(uc, "btn_Next_Click");
            Assert.Equal("8100", Field<HexEdit>(uc, "hexEdit_ReadStartAddr").Text);
            // Index 1 is the 2-byte cell width.
            Field<ComboBox>(uc, "cboBoxDisplayDigit").SelectedIndex = 1;

            // The first key focuses the corner; Down 3 and Right 2 more reach row 20h, column 0302.
            Table table = Field<Table>(uc, "tableBin");
            // Key calls OnKeyDown directly, so the table needs no window focus.
            foreach (Keys k in new[] { Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Right, Keys.Right }) Key(table, k);
            // Opens the page's HexCellEditor on the focused cell; StopEditing commits the typed
            // text as a write.
            table.EditCell(table.FocusedCell);
            Field<HexCellEditor>(uc, "cellEditor").HexEdit.Text = "BEEF";
            table.StopEditing();

            // The write is followed by a read of the page, which also brings the cell beside it.
            Assert.True(WaitFor(() => table.TableModel.Rows[3].Cells[1].Text == "1234" && table.TableModel.Rows[3].Cells[2].Text == "BEEF", 20000));
            // Cleared so that only the two reads below are compared; a read result is "R", the
            // address and the value, separated by two spaces.
            rstList.Clear();
            RegMapUtil.CmdList(regMap, "r 8122\nr 8123", rstList);
            // BEEF was stored low byte first: EF at 8122 and BE at 8123.
            Assert.Equal(new[] { "R 8122  EF", "R 8123  BE" }, rstList);
        }

        [Fact]
        public void ScriptOfWritesAndReadsLogsTheValuesReadBack()
        {
            UC_RegMap uc = View(Map(ChipType.EJ899, new RegAcc_CyneRo_I2C()));
            // Looks for the device before the script runs through the CyneRo I2C path.
            RegMapUtil.FindDevice(true, true);
            string strFile = Path.GetTempFileName();
            File.WriteAllText(strFile, "w 8130 A5\nr 8130\n");
            // The script file is chosen as the "..." button would, then run by the Exec handler.
            PickFile(uc, "cboBox_Path", strFile);
            Click(uc, "btn_PathExec_Click");
            TextBox txtRst = Field<TextBox>(uc, "txtBox_RstData");
            // The result box is polled for up to 20 s.
            Assert.True(WaitFor(() => txtRst.Text.Contains("R 8130  A5"), 20000));

            // The tab's script, looped with the CSV log: each run adds the time and the results.
            DateTime dtStart = DateTime.Now.AddSeconds(-1);
            Field<List<TextBox>>(uc, "cmdTextList")[0].Text = "w 8131 5A\nr 8131\nr F000";
            Field<CheckBox>(uc, "chkBox_Log").Checked = true;
            Field<CheckBox>(uc, "chkBox_Loop").Checked = true;
            Click(uc, "btnExecute_Click");
            // F000 is not written by the test; A2 is the value the simulated chip holds there. The
            // wait lasts until the last line of a run appears.
            Assert.True(WaitFor(() => txtRst.Text.Contains("R F000  A2"), 20000));
            // Clearing Loop stops the repetition.
            Field<CheckBox>(uc, "chkBox_Loop").Checked = false;
            File.Delete(strFile);

            // Single throws unless exactly one EJ899 command log was written since dtStart.
            string strCsv = new DirectoryInfo(CaUtil.LogDirectory).GetFiles("Cmd_EJ899_*.csv").Where(f => f.LastWriteTime >= dtStart).Single().FullName;
            // FileShare.ReadWrite allows the file to be opened while the page may still hold it
            // open for writing.
            using (StreamReader sr = new StreamReader(new FileStream(strCsv, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                // The line begins with the time; each result follows, with ", " after it.
                Assert.EndsWith(", W 8131 5A, R 8131  5A, R F000  A2, ", sr.ReadLine());
            }
        }

        [Fact]
        public void ScriptLineThatFailsIsMarkedAndAnUnknownLineIsSkipped()
        {
            RegMap regMap = Map(ChipType.EJ899, new RegAcc_CyneRo());
            List<string> rstList = new List<string>();
            RegMapUtil.FindDevice(true, true);
            // The device was found first, then unplugged, so both lines fail and get " *". The
            // read of 81400 adds no entry at all.
            WithDevices("none", () => RegMapUtil.CmdList(regMap, "w 8140 11\nr 8140\nr 81400", rstList));
            Assert.Equal(new[] { "W 8140 11 *", "R 8140 *" }, rstList);
        }

        [Fact]
        public void ScriptWriteOverTheEJ732I2CSendsTheValue()
        {
            List<string> rstList = new List<string>();
            // Looks for the EJ732 adapter before the script runs.
            RegMapUtil.FindDevice_EJ732_NoWait(true);
            RegMapUtil.CmdList(Map(ChipType.EJ732, new RegAcc_EJ732_USB_I2C()), "w F010 5A\nr F010", rstList);
            // A write result keeps a single space and a read result has two.
            Assert.Equal(new[] { "W F010 5A", "R F010  5A" }, rstList);
        }

        [Fact]
        public void ScriptReadOfA4ByteAddressChipOverTheJLinkReturnsTheRegister()
        {
            List<string> rstList = new List<string>();
            RegMapUtil.CmdList(Map(ChipType.RegAddr_4, new RegAcc_JLink()), "w 20001000 C3000000\nr 20001000", rstList);
            // The 4-byte value C3000000 is logged and read back as the single byte C3.
            Assert.Equal(new[] { "W 20001000 C3", "R 20001000  C3" }, rstList);
        }

        [Fact]
        public void GetInfoDumpsTheEJ899MtpToTheLogFolder()
        {
            RegMap regMap = Map(ChipType.EJ899, new RegAcc_CyneRo_I2C());
            RegMapUtil.FindDevice(true, true);
            // Writes the first and last bytes of the range the dump should cover.
            RegMapUtil.CmdList(regMap, "w C000 12\nw DFFF 34", new List<string>());
            UC_RegMap uc = View(regMap);
            DateTime dtStart = DateTime.Now.AddSeconds(-1);
            // The info type is chosen by the description text of the action.
            Field<ComboBox>(uc, "cboBox_InfoType").Text = Action_EJ899.Dump_MTP.ToDescription();
            Click(uc, "btnGetInfo_Click");

            Func<FileInfo> mtp = () => new DirectoryInfo(CaUtil.LogDirectory).GetFiles("EJ899_MTP_*.bin").FirstOrDefault(f => f.LastWriteTime >= dtStart && f.Length == 8192);
            // Waits for an 8192-byte file and for bExec_GetInfo to clear, so the file is complete
            // before it is read.
            Assert.True(WaitFor(() => mtp() != null && !Field<bool>(uc, "bExec_GetInfo"), 20000));
            byte[] bMtp = File.ReadAllBytes(mtp().FullName);
            Assert.Equal(0x12, bMtp[0]);
            // The dump maps C000 to byte 0 and C000 + 0x1FFF = DFFF to byte 0x1FFF, which makes
            // the two writes its first and last bytes.
            Assert.Equal(0x34, bMtp[0x1FFF]);
        }

        [Fact]
        public void DumpAllHoldsTheRegistersWritten()
        {
            RegMap regMap = Map(ChipType.EJ899, new RegAcc_CyneRo_I2C());
            RegMapUtil.FindDevice(true, true);
            RegMapUtil.CmdList(regMap, "w 8123 5A", new List<string>());
            string strFile = Path.GetTempFileName();
            // Dumps the chip to a text file: a header line, then rows of an address and 16 bytes.
            RegMapUtil.DumpRegister(regMap, strFile, false);
            string[] lines = File.ReadAllLines(strFile);
            File.Delete(strFile);

            Assert.StartsWith("EJ899  AccessPath-CyneRo_I2C", lines[0]);
            // The write to 8123 lands in the fourth column of row 8120.
            Assert.Contains("8120: 00 00 00 5A 00 00 00 00 00 00 00 00 00 00 00 00", lines);
            Assert.Contains(lines, l => l.StartsWith("F000: A2"));
        }

        [Fact]
        public void DumpAllRefusesChipsOtherThanEJ899AndEJ732()
        {
            string strFile = Path.GetTempFileName();
            // A 1-byte-address chip is refused with a plain Exception, before anything is dumped.
            Exception err = Assert.Throws<Exception>(() => RegMapUtil.DumpRegister(Map(ChipType.RegAddr_1, new RegAcc_CyneRo_I2C()), strFile, false));
            File.Delete(strFile);
            Assert.Equal("Not Support this chip.", err.Message);
        }

        [Fact]
        public void ECButtonsSwitchTheUsbBitOfTheEC()
        {
            RegMapCtrl page = new RegMapCtrl();
            byte bCtrl = 0;
            Click(page, "tsBtn_EC_EnableUsb_Click");
            // Reads the EC's control byte back directly, and only the CTRL_USB_EN bit is compared.
            Assert.True(EcIf.EC_Read(0x68, 0x6C, EcIf.EC_RAM_CTRL, ref bCtrl));
            Assert.Equal(EcIf.CTRL_USB_EN, bCtrl & EcIf.CTRL_USB_EN);
            Click(page, "tsBtn_EC_DisableUsb_Click");
            Assert.True(EcIf.EC_Read(0x68, 0x6C, EcIf.EC_RAM_CTRL, ref bCtrl));
            Assert.Equal(0, bCtrl & EcIf.CTRL_USB_EN);
        }
    }
}
