/*
 * Drives the ALRATRO pages by invoking their private handlers through Click and reading their
 * controls through Field, both from the statically imported TestUtil. It then checks labels, log
 * lines, written files and chip registers. A test that opens a file or input dialog first starts
 * AnswerDialogs, whose background thread waits for the modal form the next Click shows, then fills
 * it in and confirms it. Tests that change chip state end with ChipReset in a finally block, and
 * each page's command log writer is disposed at the end so its file is released. The shared xUnit
 * collection keeps these tests from running in parallel with others in it, since they share the
 * simulated devices, the profile folder and the working directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrateTo.FunHwSetting;
using DrateTo.Hardware;
using DrateTo.PrinoRex;
using DrateTo.Util;
using Xunit;
using static CyneRo.Tests.TestUtil;
using XPTable.Models;

namespace CyneRo.Tests
{
    /// <summary>
    /// The ALRATRO pages (Bench, USB Link Test, Config Set, Access Test, Bitstream Decode), driven
    /// through their handlers against the device and camera stand-ins.
    /// </summary>
    [Collection("CYNERO_DEVICES")]
    public class AlratroTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so CaUtil.Initiate runs before every one of
        /// them.
        /// </summary>
        public AlratroTests()
        {
            CaUtil.Initiate();
        }

        /// <summary>
        /// Answers the next modal dialogs from another thread as a user would: the path is typed into
        /// the file dialog's name box (or the text into an input box), then Open, Save or OK is pressed
        /// (null only presses it).
        /// </summary>
        static void AnswerDialogs(params string[] answers)
        {
            // The thread must be started before the Click that shows the dialog, because
            // ShowDialog blocks the test thread until the dialog closes. As a background thread it
            // cannot keep the test process alive if a dialog never appears.
            new Thread(() =>
            {
                // Forms already answered are remembered, so a dialog that is still closing is not
                // picked again for the next answer.
                List<Form> done = new List<Form>();
                foreach (string answer in answers)
                {
                    Form dlg = null;
                    // Each dialog is awaited for up to 200 polls of 50 ms, about 10 s.
                    for (int i = 0; i < 200 && dlg == null; i++, Thread.Sleep(50))
                    {
                        // OpenForms can change while this thread enumerates it, which throws
                        // InvalidOperationException; the poll then simply tries again.
                        try { dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !done.Contains(f)); }
                        catch (InvalidOperationException) { }
                    }
                    // If a dialog never opens, the thread ends and any remaining answers are
                    // dropped.
                    if (dlg == null) return;
                    done.Add(dlg);
                    // The controls belong to the UI thread, so they are searched and changed
                    // through Invoke.
                    dlg.Invoke((Action)(() =>
                    {
                        List<Control> all = new List<Control>();
                        Action<Control> add = null;
                        // The recursion also gathers nested controls, since a dialog's name box
                        // and buttons can sit inside container controls.
                        add = c => { foreach (Control x in c.Controls) { all.Add(x); add(x); } };
                        add(dlg);
                        // An editable combo box (DropDown style) is taken as the file name box;
                        // failing that, the first text box gets the answer, which covers the input
                        // box.
                        if (answer != null) (all.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown) ?? (Control)all.OfType<TextBox>().First()).Text = answer;
                        // The first button captioned Open, Save or OK is pressed; First throws on
                        // the UI thread if there is none.
                        all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save" || b.Text == "OK").PerformClick();
                    }));
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Each read opens its own kit connection, so the value comes from the chip rather than
        /// from anything a page holds; both the init and the read must succeed or the test fails.
        /// </summary>
        static uint ReadReg(uint addr)
        {
            DevCyneRo dev = new DevCyneRo();
            uint val = 0;
            Assert.True(dev.InitiateKit());
            Assert.True(dev.ALRATRO_I2CM_RegRead(addr, ref val));
            return val;
        }

        /// <summary>Power-on state of the simulated chip, as the program's chip reset leaves it.</summary>
        static void ChipReset()
        {
            DevCyneRo dev = new DevCyneRo();
            // The result of InitiateKit is not checked here, so the update below is attempted
            // whatever it returns.
            dev.InitiateKit();
            dev.ALRATRO_I2CM_RegUpdate(0x40020240, 0x01, 0x01);
        }

        static string LastLine(StreamWriter sw)
        {
            // The page's StreamWriter still holds the log open, so the file is opened a second
            // time with FileShare.ReadWrite. TrimEnd drops the final newline, so the last element
            // of Split is the last record rather than an empty string.
            using (var fs = new FileStream(((FileStream)sw.BaseStream).Name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(fs).ReadToEnd().TrimEnd().Split('\n').Last();
        }

        // ---------------------------------------------------------------- Bench (D1, D2)

        [Fact]
        public void BenchReadsTheFirmwareVersionAndNeedsTheKit()
        {
            ALRATRO_Bench page = new ALRATRO_Bench();
            Click(page, "btn_ReadVersion_Click");
            Assert.Equal("FW Version : E1000001", Field<Label>(page, "lab_FwVer").Text);

            // Run again with the devices set to "none", the read must clear the version instead of
            // keeping the one shown before.
            WithDevices("none", () => Click(page, "btn_ReadVersion_Click"));
            Assert.Equal("FW Version : ", Field<Label>(page, "lab_FwVer").Text);
            Field<StreamWriter>(page, "swCmdLog").Dispose();     // the page's log, named by the second, stays open
        }

        [Fact]
        public void BenchStepsThatReEnumerateAndPlayGiveBin1()
        {
            ALRATRO_Bench page = new ALRATRO_Bench();
            // The steps run on this worker, so the test waits on IsBusy rather than on the click's
            // return.
            var bkWorker = Field<System.ComponentModel.BackgroundWorker>(page, "bkWorker");
            try
            {
                foreach (string step in new[] { "U2_P", "U2_S", "U3_P", "U3_S" })
                {
                    Click(page, "btn_Start_" + step + "_Click");
                    // Allows up to 8 s per step.
                    Pump(() => !bkWorker.IsBusy, 8000);
                    // The device came back with the step's product id, so its A/V verdict is asked.
                    Assert.True(Field<Panel>(page, "panel_" + step).Visible, step);
                    // Checking OK gives the operator's verdict for the step; with every verdict OK
                    // the bin below is 1.
                    Field<RadioButton>(page, "rdo_" + step + "_OK").Checked = true;
                }
                Click(page, "btn_BinOut_Click");
            }
            finally
            {
                // The steps leave the simulated chip changed, so it is reset even when an
                // assertion fails, and later tests start from its power-on state.
                ChipReset();
            }

            Assert.Equal("1", Field<Label>(page, "lab_BinOut").Text);
            // Eight OK fields follow the firmware version and bin 1; the trailing comma is part of
            // the record.
            Assert.EndsWith(", E1000001, 1, OK, OK, OK, OK, OK, OK, OK, OK,", LastLine(Field<StreamWriter>(page, "swCmdLog")));
            Field<StreamWriter>(page, "swCmdLog").Dispose();
        }

        // ---------------------------------------------------------------- USB Link Test (D3-D5)

        static void WriteSolidBmp(string strFile, int w, int h, byte b, byte g, byte r)
        {
            // An existing file is kept as it is, whatever its size or colour, so repeated runs
            // reuse it.
            if (File.Exists(strFile)) return;
            Directory.CreateDirectory(Path.GetDirectoryName(strFile));
            using (Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb))
            {
                using (Graphics gr = Graphics.FromImage(bmp))
                    gr.Clear(Color.FromArgb(r, g, b));
                bmp.Save(strFile, ImageFormat.Bmp);
            }
        }

        [Fact]
        public void LinkTestReadsTheFirmwareVersionAndNeedsTheKit()
        {
            ALRATRO_UsbLinkTest page = new ALRATRO_UsbLinkTest();
            Click(page, "btn_ReadVersion_Click");
            Assert.Equal("Firmware Version : E1000001", Field<Label>(page, "lab_FwVer").Text);

            WithDevices("none", () => Click(page, "btn_ReadVersion_Click"));
            Assert.Equal("Firmware Version : Cann't Find CyneRo Device", Field<Label>(page, "lab_FwVer").Text);
            Field<StreamWriter>(page, "swCmdLog").Dispose();
        }

        [Fact]
        public void LinkTestPassesThePSideAtUsb3AndUsb2WithTheSimulatedDeviceAndCamera()
        {
            // The reference frames are the simulated cameras' colours; one frame is compared per link.
            string strDoc = CaUtil.InstallPath + "Profile_AvCapture" + Path.DirectorySeparatorChar;
            WriteSolidBmp(strDoc + "01_ALRATRO_Video_P.bmp", 3840, 2160, 128, 64, 32);
            // The S frame's size, 1792 x 482, is the size the preview test gets from that camera.
            WriteSolidBmp(strDoc + "01_ALRATRO_Video_S.bmp", 1792, 482, 32, 64, 128);
            File.WriteAllText(strDoc + "UsbLinkConfig.xml", "<UsbLinkConfig><OS_DETECT_USB_TIMEOUT>0</OS_DETECT_USB_TIMEOUT>" +
                "<U3_VDO_COMPARE_FRAME_CNT>1</U3_VDO_COMPARE_FRAME_CNT><U2_VDO_COMPARE_FRAME_CNT>1</U2_VDO_COMPARE_FRAME_CNT></UsbLinkConfig>");

            // The main window's device scan, which tells the panel that the kit is plugged in.
            DevCyneRo.GetDeviceList(false, true, true, false);
            ALRATRO_UsbLinkTest page = new ALRATRO_UsbLinkTest();
            Label lab_BinOut = Field<Label>(page, "lab_BinOut");
            // Auto test resets the chip before the run, so the firmware starts from its ready state.
            Field<CheckBox>(page, "chk_AutoTest").Checked = true;
            // Only one auto-test round is run.
            Field<NumericUpDown>(page, "numUD_AutoTestCnt").Value = 1;
            System.Windows.Forms.Timer timerDetect = Field<System.Windows.Forms.Timer>(page, "timerDetect");
            try
            {
                Click(page, "btn_StartTest_Click");
                // Mono fires no form timer outside a running message loop, so the test ticks it.
                Pump(() => { if (timerDetect.Enabled) Click(page, "timerDetect_Tick"); return lab_BinOut.Text.Contains("BIN="); }, 30000);
                // The start button toggles, so this second click ends the run.
                Click(page, "btn_StartTest_Click");
            }
            finally
            {
                ChipReset();
            }

            // Both the USB3 and USB2 P-side checks pass, and that result is bin 2.
            Assert.Contains("[BIN=2]", lab_BinOut.Text);
            Assert.Contains("U3P OK, U3P_VDO_OUT OK, U3P_VDO_CMP OK", lab_BinOut.Text);
            Assert.Contains("U2P OK, U2P_VDO_OUT OK, U2P_VDO_CMP OK", lab_BinOut.Text);
            Assert.Contains(", E1000001, [U3 Test] [U2 Test] , N, N, 2, ", LastLine(Field<StreamWriter>(page, "swCmdLog")));

            // With no device, the start click reports the missing device and leaves the detect
            // timer off.
            WithDevices("none", () => Click(page, "btn_StartTest_Click"));
            Assert.EndsWith("Cann't Find CyneRo Device", Field<Label>(page, "lab_Note").Text);
            Assert.False(timerDetect.Enabled);
            Field<StreamWriter>(page, "swCmdLog").Dispose();
        }

        [Fact]
        public void PreviewShowsTheCameraAndKeepsItsFirstFrame()
        {
            ALRATRO_UsbLinkTest page = new ALRATRO_UsbLinkTest();
            PictureBox pic = Field<PictureBox>(page, "picBoxUvcFrame");
            // Listing fills the camera combo; index 1 is the S camera.
            Click(page, "btnList_Click");
            Assert.Equal("ALRATRO Video _S", Field<ComboBox>(page, "cboBox_UVC").Items[1]);
            Field<ComboBox>(page, "cboBox_UVC").SelectedIndex = 1;
            // Taken one second early, so a capture saved within the same second still counts
            // despite timestamp rounding.
            DateTime dtStart = DateTime.Now.AddSeconds(-1);

            Click(page, "btnStreamOn_Click");
            // Waits up to 5 s for the first frame; the next click turns the stream off again.
            Pump(() => pic.Image != null, 5000);
            Click(page, "btnStreamOn_Click");

            Assert.Equal(new Size(1792, 482), pic.Image.Size);
            Assert.Equal(Color.FromArgb(128, 64, 32), ((Bitmap)pic.Image).GetPixel(10, 10));
            // The first frame is also saved as a bmp in the log's image folder, named after the
            // camera.
            Assert.Contains(new DirectoryInfo(CaUtil.LogDirectory + "image").GetFiles("ALRATRO Video _S_*.bmp"), f => f.LastWriteTime >= dtStart);
            Click(page, "btnClear_Click");
            Assert.Null(pic.Image);
            Field<StreamWriter>(page, "swCmdLog").Dispose();
        }

        // ---------------------------------------------------------------- Config Set (D6-D8)

        /// <summary>
        /// Runs test on a Config Set page opened on the saved set xml, then puts back the set that was
        /// there and deletes the backups its saves made.
        /// </summary>
        static void WithConfigSet(string xml, Action<ALRATRO_ConfigSet, string> test)
        {
            // Always the same profile file, so the page's constructor loads the xml written below.
            string strFile = CaUtil.ProfileDirectory + "EJ52X_CFG.xml";
            // null records that no file existed, and the finally block then deletes the one
            // written.
            string strKept = File.Exists(strFile) ? File.ReadAllText(strFile) : null;
            // Backups created from here on are the ones removed afterwards; the second of margin
            // covers timestamp rounding.
            DateTime dtStart = DateTime.Now.AddSeconds(-1);
            try
            {
                File.WriteAllText(strFile, xml);
                test(new ALRATRO_ConfigSet(), strFile);
            }
            finally
            {
                // Only .ej52xcfg files created during the test are deleted, so older backups stay.
                foreach (FileInfo f in new DirectoryInfo(CaUtil.ProfileDirectory).GetFiles("*.ej52xcfg").Where(f => f.CreationTime >= dtStart)) f.Delete();
                if (strKept != null) File.WriteAllText(strFile, strKept); else File.Delete(strFile);
            }
        }

        [Fact]
        public void ConfigSetSyncTakesThePresetAndSaveKeepsABackup()
        {
            // A saved set whose item has lost its writes; its UUID names the preset IMP2 upside-down on.
            WithConfigSet("<ConfigSet><classMainSet><ClassMain><Name>Line</Name><classSubSet><ClassSub><Name>Flip</Name><Note>n</Note>" +
                "<itemSet><ItemR><Name>IMP2 Upside Down On</Name><UUID>imp2_bit10_1</UUID></ItemR></itemSet></ClassSub></classSubSet></ClassMain></classMainSet></ConfigSet>", (page, strFile) =>
            {
                // The subclass appears under its class, which shows the xml was loaded.
                Assert.Equal("Flip", Field<MultiSelectTreeview>(page, "treeView_Config").Nodes[0].Nodes[0].Text);

                // Sync fills in the item's register writes from the preset its UUID names, and
                // Save writes them back to the same file.
                Click(page, "tsItem_Cfg_Sync_Click");
                Click(page, "tsItem_Cfg_Save_Click");

                // The saved file is read back with XmlSerializer, so the check rests on what was
                // written and not on the page's state.
                ConfigSet cfg;
                using (var reader = System.Xml.XmlReader.Create(strFile))
                    cfg = (ConfigSet)new System.Xml.Serialization.XmlSerializer(typeof(ConfigSet)).Deserialize(reader);
                // Single fails unless exactly one register write was added.
                RI ri = cfg.classMainSet[0].classSubSet[0].itemSet[0].riSet.Single();
                // The subclass note survives both the sync and the save.
                Assert.Equal("n", cfg.classMainSet[0].classSubSet[0].Note);
                Assert.Equal(ALRATRO.RegAdr_IMP2(0), ri.addr);
                Assert.Equal(10, ri.bitH);
                Assert.Equal(1u, ri.val);
                Assert.True(ri.isUpdate);
            });
        }

        [Fact]
        public void ConfigSetRenamesAClassASubclassAndAnItemAndSaveKeepsTheNames()
        {
            WithConfigSet("<ConfigSet><classMainSet><ClassMain><Name>Line</Name><classSubSet><ClassSub><Name>Flip</Name>" +
                "<itemSet><ItemR><Name>On</Name><UUID>imp2_bit10_1</UUID></ItemR></itemSet></ClassSub></classSubSet></ClassMain></classMainSet></ConfigSet>", (page, strFile) =>
            {
                MultiSelectTreeview tree = Field<MultiSelectTreeview>(page, "treeView_Config");
                // Level 0 is the class, 1 the subclass and 2 the item, each being the first node
                // on its level.
                Func<int, TreeNode> node = level => level == 0 ? tree.Nodes[0] : level == 1 ? tree.Nodes[0].Nodes[0] : tree.Nodes[0].Nodes[0].Nodes[0];
                for (int level = 0; level < 3; level++)
                {
                    tree.SelectedNode = node(level);
                    // Queued before the click because rename opens a modal input box; the answers
                    // are New0, New1 and New2 in turn.
                    AnswerDialogs("New" + level);
                    Click(page, "tsItem_Cfg_Rename_Click");
                }

                Click(page, "tsItem_Cfg_Save_Click");
                // Reload reads the file again, so the names checked are the ones that were saved.
                Click(page, "tsItem_Cfg_Reload_Click");
                Assert.Equal(new[] { "New0", "New1", "New2" }, Enumerable.Range(0, 3).Select(level => node(level).Text));
            });
        }

        [Fact]
        public void ConfigSetRunsAPresetOnTheChipThroughTheKit()
        {
            ALRATRO_ConfigSet page = new ALRATRO_ConfigSet();
            MultiSelectTreeview tree = Field<MultiSelectTreeview>(page, "treeView_Class");
            // Presets are looked up by text under the first class's first subclass; First throws
            // if the name is missing.
            Func<string, TreeNode> find = name => tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == name);

            tree.SelectedNode = find("IMP1 Mirror On");
            Click(page, "tsItem_Cls_Run_Click");
            // The command list runs in the background, and the flag clearing marks its end; the
            // wait is up to 5 s.
            Pump(() => !Field<bool>(page, "bExec_CmdList"), 5000);
            // Mirror On sets the 0x4000 bit of the IMP1 register, and Off clears it, so the test
            // leaves the bit cleared.
            Assert.Equal(0x00004000u, ReadReg(ALRATRO.RegAdr_IMP1(0)) & 0x00004000);

            tree.SelectedNode = find("IMP1 Mirror Off");
            Click(page, "tsItem_Cls_Run_Click");
            Pump(() => !Field<bool>(page, "bExec_CmdList"), 5000);
            Assert.Equal(0u, ReadReg(ALRATRO.RegAdr_IMP1(0)) & 0x00004000);
        }

        [Fact]
        public void Hw10bPacksThe10BitTableMsbFirst()
        {
            string strDir = TempDir("alratro_");
            File.WriteAllText(Path.Combine(strDir, "t.txt"), "1023 0 512\n1 2 3\n");
            // The first answer picks the text file in the open dialog; null then only confirms the
            // next modal.
            AnswerDialogs(Path.Combine(strDir, "t.txt"), null);
            // The .bin is written next to the input, with the same base name.
            Norbetix3Util.Hw10b_Convert();
            // 60 bits: 1111111111 0000000000 1000000000 0000000001 0000000010 0000000011; the last 4
            // bits go out in an eighth byte, padded with zeros.
            Assert.Equal(new byte[] { 0xFF, 0xC0, 0x08, 0x00, 0x01, 0x00, 0x80, 0x30 }, File.ReadAllBytes(Path.Combine(strDir, "t.bin")));
            Directory.Delete(strDir, true);
        }

        // ---------------------------------------------------------------- Bitstream Decode (D9-D11)

        static List<string> Decode(BitDecode page, string handler, byte[] bData)
        {
            // Each call gets its own temporary folder, which is deleted once the handler has read
            // the file.
            string strFile = Path.Combine(TempDir("alratro_"), "stream.bin");
            File.WriteAllBytes(strFile, bData);
            AnswerDialogs(strFile);
            Click(page, handler);
            Directory.Delete(Path.GetDirectoryName(strFile), true);
            // Column 4 of each row holds the unit or marker name that the tests compare.
            return Field<TableModel>(page, "tableModel").Rows.Cast<Row>().Select(r => r.Cells[4].Text).ToList();
        }

        static string Detail(BitDecode page, int row)
        {
            TableModel model = Field<TableModel>(page, "tableModel");
            // Earlier selections are cleared so only this row is selected. The output box is read
            // right after, so the page fills it when the selection changes.
            model.Selections.Clear();
            model.Selections.AddCell(row, 0);
            return Field<RichTextBox>(page, "richTxtBox_Out").Text;
        }

        [Fact]
        public void HevcNalUnitsAreListedAndTheirParameterSetsDecoded()
        {
            // VPS, SPS (64x64, VUI), PPS, user-data SEI, an IDR and a trailing slice, made for this test.
            byte[] bData = CaConverter.HexToByteArray(
                "0000000140010C01FFFF01600000030090000003000003005DAC090000000142010101600000030090000003000003005DA020810596B9244992EE6A" +
                "02020208000003000800000300F040000000014401C073C089000000014E010514101112131415161718191A1B1C1D1E1F4379526F80" +
                "000000012601AF884011000000010201D02205");
            BitDecode page = new BitDecode();
            Assert.Equal(new[] { "VPS_NUT", "SPS_NUT", "PPS_NUT", "PREFIX_SEI_NUT", "IDR_W_RADL", "TRAIL_R" }, Decode(page, "tsBtn_Hevc_Click", bData));

            // Following the listed order, row 1 is the SPS and row 3 the SEI.
            string strSps = Detail(page, 1);
            Assert.Contains("pic_width_in_luma_samples ue(v) = 64", strSps);
            Assert.Contains("vui_time_scale u(32) = 0000001E (30)", strSps);
            Assert.Contains("rbsp_trailing_bits = 1000000]", strSps);
            Assert.Contains("uuid_iso_iec_11578 u(128) = 10111213-1415-1617-1819-1A1B1C1D1E1F", Detail(page, 3));
        }

        [Fact]
        public void H264NalUnitsAreListedAndTheirParameterSetsDecoded()
        {
            // High-profile SPS (64x64, VUI timing), PPS, an IDR slice and two non-IDR slices.
            byte[] bData = CaConverter.HexToByteArray(
                "000000016764001EACB4213420000003002000000790800000000168CE32C8B00000000165888421A000000001419A020C00000001419A041C");
            BitDecode page = new BitDecode();
            Assert.Equal(new[] { "SPS", "PPS", "SLICE_IDR", "SLICE_NON_IDR", "SLICE_NON_IDR" }, Decode(page, "tsBtn_H264_Click", bData));

            // Row 0 is the SPS and row 1 the PPS.
            string strSps = Detail(page, 0);
            // 3 means four 16-pixel macroblocks, which is the 64-pixel width.
            Assert.Contains("pic_width_in_mbs_minus1 ue(v) = 3", strSps);
            Assert.Contains("time_scale u(32) = 0000003C (60)", strSps);
            Assert.Contains("second_chroma_qp_index_offset se(v) = -2", Detail(page, 1));

            // A Main-profile PPS ends after its base fields, with no 8x8 transform fields.
            Assert.Equal(new[] { "PPS" }, Decode(page, "tsBtn_H264_Click", CaConverter.HexToByteArray("0000000168CE3C80")));
            Assert.Contains("rbsp_trailing_bits", Detail(page, 0));
            Assert.DoesNotContain("second_chroma_qp_index_offset", Detail(page, 0));
        }

        [Fact]
        public void JpegMarkersAreListedAndTheFrameHeaderDecoded()
        {
            byte[] bData;
            // A blank 16 x 8 bitmap saved through the JPEG encoder gives a real marker stream with
            // known dimensions.
            using (Bitmap bmp = new Bitmap(16, 8))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Jpeg);
                bData = ms.ToArray();
            }
            BitDecode page = new BitDecode();
            List<string> markers = Decode(page, "tsBtn_JPEG_Click", bData);

            Assert.Equal("D8, SOI", markers.First());
            Assert.Equal("D9, EOI", markers.Last());
            Assert.Contains("E0, APP0", markers);
            Assert.Contains("DA, SOS", markers);
            // The SOF0 row is found by name, so the check does not depend on how many segments the
            // encoder writes.
            string strSof = Detail(page, markers.IndexOf("C0, SOF0"));
            Assert.Contains("Image Height                   : 8", strSof);
            Assert.Contains("Image Width                    : 16", strSof);
        }

        // ---------------------------------------------------------------- Access Test (K1, K2, K4, K5, K7)

        [Fact]
        public void OsdDataFromABitmapIsYuv()
        {
            string strFile = Path.Combine(TempDir("alratro_"), "logo.bmp");
            WriteSolidBmp(strFile, 16, 8, 255, 255, 255);
            // 8-bit 4:2:2 is two bytes a pixel; 10-bit 4:4:4 packs three 10-bit samples a pixel.
            Assert.Equal(16 * 8 * 2, CaImg.BitmapToYUV(strFile, ALRATRO_OSD.YUV422, false).Length);
            // 16 * 8 * 30 / 8 = 480 bytes.
            Assert.Equal(16 * 8 * 30 / 8, CaImg.BitmapToYUV(strFile, ALRATRO_OSD.YUV444, true).Length);
            Directory.Delete(Path.GetDirectoryName(strFile), true);
        }

        [Fact]
        public void OsdDataFromTextWritesTheDataAndItsPreview()
        {
            // The media util control is taken from a new Access Test page, and its OSD size is set
            // to 64 x 32.
            AccessTest_MediaUtil uc = Field<AccessTest_MediaUtil>(new ALRATRO_AccessTest(), "ucMediaUtil");
            Field<NumericUpDown>(uc, "numUD_OSD_ResolutionW").Value = 64;
            Field<NumericUpDown>(uc, "numUD_OSD_ResolutionH").Value = 32;
            string strDir = TempDir("alratro_");
            // The save dialog gets osd.bin, and a preview osd.bmp is written next to it.
            AnswerDialogs(Path.Combine(strDir, "osd.bin"));
            Click(uc, "btn_OSD_Text_Click");

            // 64 * 32 * 2 = 4096 bytes.
            Assert.Equal(64 * 32 * 2, new FileInfo(Path.Combine(strDir, "osd.bin")).Length);
            using (Image img = Image.FromFile(Path.Combine(strDir, "osd.bmp")))
                Assert.Equal(new Size(64, 32), img.Size);
            Directory.Delete(strDir, true);
        }

        [Fact]
        public void Video10BitIsWidenedTo16Bit()
        {
            string strFile = Path.Combine(TempDir("alratro_"), "v.raw");
            // Samples 3FF, 000, 155, 2AA packed little-endian in 5 bytes; the block holds 60 groups of 128 bytes and 512 filler bytes.
            byte[] bData = new byte[8192];
            // Bits 0-9 hold 3FF, bits 10-19 stay 000, bits 20-29 hold 155 and bits 30-39 hold 2AA.
            ulong u = 0x3FF | (0x155UL << 20) | (0x2AAUL << 30);
            // The low five bytes of u are stored lowest byte first.
            for (int i = 0; i < 5; i++) bData[i] = (byte)(u >> (8 * i));
            File.WriteAllBytes(strFile, bData);
            AnswerDialogs(strFile);
            // The output goes to the input path with .b16 appended.
            Click(Field<AccT_UsbTrace>(new ALRATRO_AccessTest(), "ucUsbTrace"), "btnVdo_10_To_16_Click");

            byte[] bOut = File.ReadAllBytes(strFile + ".b16");
            // The output is the same length as the 8192-byte input block.
            Assert.Equal(8192, bOut.Length);
            // Each sample moves to the top of a little-endian 16-bit word: 3FF << 6 = FFC0 gives
            // C0 FF, 155 << 6 = 5540 gives 40 55, and 2AA << 6 = AA80 gives 80 AA.
            Assert.Equal(new byte[] { 0xC0, 0xFF, 0x00, 0x00, 0x40, 0x55, 0x80, 0xAA }, bOut.Take(8).ToArray());
            Directory.Delete(Path.GetDirectoryName(strFile), true);
        }

        [Fact]
        public void UsbTraceTransfersBecomeFramesWithoutTheirHeaders()
        {
            string strFile = Path.Combine(TempDir("alratro_"), "trace.txt");
            // Two transfers, of 32 and 16 bytes, written as trace text with 16 hex bytes a line.
            File.WriteAllText(strFile, "Data @ Transfer(1) 0.000 000 100 ns, 32 bytes\n0C 8C 00 00 00 00 00 00 00 00 00 00 01 02 03 04\n" +
                "05 06 07 08 09 0A 0B 0C 0D 0E 0F 10 11 12 13 14\n\nData @ Transfer(2) 0.016 000 200 ns, 16 bytes\n0C 8D 00 00 00 00 00 00 00 00 00 00 21 22 23 24\n");
            AnswerDialogs(strFile, null);
            Click(Field<AccT_UsbTrace>(new ALRATRO_AccessTest(), "ucUsbTrace"), "btn_Xfer_to_Frame_Click");

            // The frames are written into the one new subfolder of the temporary folder, under
            // _img.
            string strImg = Path.Combine(Directory.GetDirectories(Path.GetDirectoryName(strFile)).Single(), "_img");
            string[] frames = Directory.GetFiles(strImg, "*_remove_12bytes.yuv").OrderBy(f => f).ToArray();
            // Dropping the 12 header bytes leaves 20 of the first transfer's 32, the values 1 to
            // 20, and 4 of the second's 16.
            Assert.Equal(Enumerable.Range(1, 20).Select(i => (byte)i), File.ReadAllBytes(frames[0]));
            Assert.Equal(new byte[] { 0x21, 0x22, 0x23, 0x24 }, File.ReadAllBytes(frames[1]));
            Directory.Delete(Path.GetDirectoryName(strFile), true);
        }

        [Fact]
        public void MonitorModesListTheScreens()
        {
            // The mode listing appears in this MsgView's log box.
            RichTextBox log = Field<RichTextBox>(new MsgView(), "richTextLogView");
            Click(Field<AccessTest_MediaUtil>(new ALRATRO_AccessTest(), "ucMediaUtil"), "btn_GetMonitorMode_Click");
            Screen s = Screen.PrimaryScreen;
            // The primary screen's size, with a rate of 0, must appear in the list.
            Assert.Contains(string.Format("{0} x {1} @ 0", s.Bounds.Width, s.Bounds.Height), log.Text);
        }

        [Fact]
        public void GetFrameWritesFramesOfTheConfiguredSize()
        {
            AccT_VideoUtil uc = Field<AccT_VideoUtil>(new ALRATRO_AccessTest(), "ucVideoUtil");
            Field<CheckBox>(uc, "chk_FrameSplit").Checked = false;
            Field<CheckBox>(uc, "chkBox_ResConfig").Checked = true;
            Field<NumericUpDown>(uc, "numUD_HostCfg_Width").Value = 64;
            Field<NumericUpDown>(uc, "numUD_HostCfg_Height").Value = 32;
            // Without MONO_IOMAP D:\temp\X.bin is a file of that name in the working folder, here one of the test's own.
            string strCwd = Environment.CurrentDirectory, strDir = TempDir("alratro_");
            // The working folder is switched so the capture file lands in the temporary folder;
            // the finally block switches it back.
            Environment.CurrentDirectory = strDir;
            try
            {
                Click(uc, "btn_GetFrmStart_Click");
                // The simulated chip hands out 32 frames, then the capture waits for more until Stop.
                Assert.True(WaitFor(() => Field<int>(uc, "frmSeq") == 32, 20000));
                // A counted frame is in the file. Stop's abort may land in a device call, which
                // returns without closing the file under Mono, so the file is closed here first.
                Field<Stream>(uc, "fStream").Dispose();
            }
            finally
            {
                // Stop always runs, so the capture does not outlive the test.
                Click(uc, "btn_GetFrmStop_Click");
                Environment.CurrentDirectory = strCwd;
            }

            // 10-bit (the page's default) 4:2:0, three bytes a pixel, of the grey the chip sends.
            string strFile = Directory.GetFiles(strDir).Single();
            // The name carries the configured 64 x 32 size and the 10-bit mode.
            Assert.EndsWith("_h265_64_32_Imode_10B.bin", strFile);
            // 32 frames of 64 x 32 pixels at 3 bytes each: 32 * 6144 = 196608 bytes, all 0x80.
            Assert.Equal(Enumerable.Repeat((byte)0x80, 32 * 64 * 32 * 3), File.ReadAllBytes(strFile));
            Directory.Delete(strDir, true);
        }

        [Fact]
        public void SpiTestReadsBackEveryBlockItWrites()
        {
            RichTextBox log = Field<RichTextBox>(new MsgView(), "richTextLogView");
            // SPI_Test is called with 0, and its result lines go to the message log.
            Call(Field<AccT_VideoUtil>(new ALRATRO_AccessTest(), "ucVideoUtil"), "SPI_Test", 0);
            Assert.Contains("[0] addr_end: 00_00_A0000000_err_0", log.Text);
        }
    }
}
