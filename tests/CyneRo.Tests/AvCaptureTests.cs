/*
 * Drives the NORBETIX3Knl monitor, the descriptor generator and the AVCapture page against the
 * ALRATRO chip found in the constructor, hosting each page in a real form and calling its handlers
 * by name. Each test presets chip registers with Chip(addr, val), opens a page with Open (host it,
 * then click its device button), works inside Run, and checks the result in the chip, the page or
 * the static configuration. Run always cancels the page's tasks and disposes its form, even when
 * an assert fails. Wait pumps events until a condition holds, and Tick fires timer900_Tick by
 * hand, so polling does not depend on the timer firing. Tests that change the capture profile run
 * inside KeepingProfile, which puts back the file's bytes and write time and clears the cached
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DrateTo;
using DrateTo.Hardware;
using DrateTo.PrinoRex;
using DrateTo.Util;
using XPTable.Models;
using Xunit;
using static CyneRo.Tests.TestUtil;

namespace CyneRo.Tests
{
    /// <summary>
    /// NORBETIX3Knl > AVCapture, NORBETIX3Knl > Descriptor Generator and the AVCapture page, on the
    /// simulated ALRATRO chip. The pages are hosted in a form and driven through their handlers.
    /// </summary>
    [Collection("CYNERO_DEVICES")]
    public class AvCaptureTests
    {
        /// <summary>
        /// One device object serves the whole class; xunit builds a new class instance per test, so
        /// the constructor below repeats the search on this same object before every test.
        /// </summary>
        static readonly DevCyneRo dev = new DevCyneRo();

        public AvCaptureTests()
        {
            CaUtil.Initiate();
            // The result of the search is not checked here; the first Chip read or write in a test
            // asserts instead.
            dev.FindDevice_ALRATRO(true, 3000);
        }

        [Fact]
        public void DeviceButtonsStayOffWithoutTheKit()
        {
            // Both pages are only constructed, never hosted or opened, so the button state checked
            // is the one the constructor sets from the devices reported under "none".
            WithDevices("none", () =>
            {
                using (Norbetix3KnlCtrl knl = new Norbetix3KnlCtrl())
                    Assert.False(Field<ToolStripButton>(knl, "tsBtn_Device").Enabled);
                using (AvCaptureCtrl avc = new AvCaptureCtrl())
                    Assert.False(Field<ToolStripButton>(avc, "tsBtn_Device").Enabled);
            });
        }

        [Fact]
        public void KernelMonitorShowsTheStatusTheChipHolds()
        {
            // The registers are written before the page opens, so the first poll already finds
            // them.
            Chip(0x20000200, 0x92000000);   // RX0: plugged, 10 bit, dual pixel
            Chip(0x20000204, 0x07800010);   // VIC 10h, width 1920
            Chip(0x20000208, 0x003C0438);   // height 1080, 60 fps
            Chip(0x20000420, 0xB0000000);   // P side: USB3 link, UVC link stable
            Chip(0x20000424, 0x07800001);   // UVC format 1, width 1920
            Chip(0x20001000, 0xC2000000);   // TX enabled, 10 bit, from RX1
            Run(OpenKnl(), page =>
            {
                // Tick always returns true, and it comes first in the condition, so every round of
                // Wait fires the poll once before the width box is read.
                Wait(() => Tick(page) && Text(page, "ucUsbSts.ucRxSts_0.txt_Width") == "1920");
                Assert.Equal("1080", Text(page, "ucUsbSts.ucRxSts_0.txt_Height"));
                Assert.True(Field<RadioButton>(page, "ucUsbSts.ucRxSts_0.rdo_10b").Checked);
                // The P-side and TX values are read from the static Norbetix3Cfg state that the
                // poll fills, not from controls.
                Assert.True(Norbetix3Cfg.usbP.UsbSts_U3Link && Norbetix3Cfg.usbP.UsbSts_UvcLinkStable);
                Assert.Equal(1920, Norbetix3Cfg.usbP.UVC_Width);
                Assert.True(Norbetix3Cfg.tx.Sts_Enabled);
                Assert.Equal(1, Norbetix3Cfg.tx.Sts_RX_Index);
            });
        }

        [Fact]
        public void MirrorAndFrameRateWrittenReadBackBySync()
        {
            // Both registers are cleared first because the chip keeps its memory between tests;
            // the Wait below can then pass only on values this test wrote.
            Chip(ALRATRO.RegAdr_IMP2(0), 0);
            Chip(ALRATRO.RegAdr_UVC1(3), 0);
            Run(OpenKnl(), page =>
            {
                Field<CheckBox>(page, "ucUsbSts.chkBox_Mirror2").Checked = true;
                // Setting Value raises ValueChanged, and the page writes the new rate to the chip
                // from that handler.
                Field<NumericUpDown>(page, "ucUsbSts.numUD_FPS1").Value = 25;
                // 25 fps: 40 ms and the microsecond field forced to 1
                Wait(() => Chip(ALRATRO.RegAdr_IMP2(0)) == 0x4000 && Chip(ALRATRO.RegAdr_UVC1(3)) == 0x00010028);
            });
            // A second, fresh page starts with its controls at their defaults, so after the sync
            // the mirror and frame-rate values can only have come from the chip.
            Run(OpenKnl(), page =>
            {
                Assert.False(Field<CheckBox>(page, "ucUsbSts.chkBox_Mirror2").Checked);
                // btnSyncUI_Click belongs to the ucUsbSts child control, so that control is
                // fetched first and the handler is invoked on it.
                Click(Field<object>(page, "ucUsbSts"), "btnSyncUI_Click");
                Wait(() => Field<CheckBox>(page, "ucUsbSts.chkBox_Mirror2").Checked);
                Assert.Equal(25, Field<NumericUpDown>(page, "ucUsbSts.numUD_FPS1").Value);
                // Mirror1 stays off: the sync sets only the box whose register value was written.
                Assert.False(Field<CheckBox>(page, "ucUsbSts.chkBox_Mirror1").Checked);
            });
        }

        [Fact]
        public void EncoderTraceChartsTheRecordsAndTheQpReadsBack()
        {
            // The timestamp starts at zero, so the first value written in the loop is a change the
            // trace can see.
            Chip(0x20000400, 0);
            Run(OpenKnl(), page =>
            {
                // This button turns tracing on; it is clicked again at the end to turn it off.
                Field<ToolStripButton>(page, "tsBtn_EncTrace").PerformClick();
                for (uint i = 1; i <= 3; i++)
                {
                    // The timestamp is written last, so a poll that notices a new timestamp reads
                    // the rate and frame rate from the same round.
                    Chip(0x20000404, i * 0x100000);     // bytes per second
                    Chip(0x20000408, 60 - i);           // UVC frame rate
                    Chip(0x20000400, 1000 * i);         // new timestamp
                    // Round i needs exactly i points in series 0, so a missed sample or a repeated
                    // sample makes the wait time out.
                    Wait(() => Tick(page) && Field<List<Series>>(page, "ucEncTrace.seriesCnt")[0].Points.Count == i);
                }
                List<Series> series = Field<List<Series>>(page, "ucEncTrace.seriesCnt");
                // Point 2 of series 1 comes from round 3, where the frame rate was 60 - 3 = 57.
                Assert.Equal(57, series[1].Points[2].YValues[0]);

                // The initial QP is written into the low byte of ADR_CTL_QPINIT. The second wait
                // then ticks until the poll has read it back into encInfo.ctl_QpInit.
                Field<NumericUpDown>(page, "ucEncInfo.numUD_QpInit").Value = 33;
                Wait(() => (Chip(Norbetix3Cfg.ADR_CTL_QPINIT) & 0xFF) == 33);
                Wait(() => Tick(page) && Norbetix3Cfg.encInfo.ctl_QpInit == 33);
                Field<ToolStripButton>(page, "tsBtn_EncTrace").PerformClick();
            });
        }

        [Fact]
        public void ProjectP001SendsCropPipAndVolume()
        {
            Chip(0x20001024, 0);
            Norbetix3KnlCtrl knl = new Norbetix3KnlCtrl();
            // The project index is chosen before Open, so that after opening, the P001 panel is
            // the first control of tabPage_PRJ.
            Field<ToolStripComboBox>(knl, "tsCbo_ProjectSel").SelectedIndex = 1;
            Run(Open(knl), page =>
            {
                UC_P001 prj = (UC_P001)Field<TabPage>(page, "tabPage_PRJ").Controls[0];
                Field<UC_ChartWindow>(prj, "ucTargetWin").UpdatePosition(0, 100, 2000);
                // The handler is invoked by name after UpdatePosition, and it sends the new window
                // to the chip.
                Click(prj, "ucTargetWin_ValueChanged");
                // PIP command, then Y (2160 - 2000) and X
                Wait(() => Chip(0x20001024) == (160u << 16 | 100));
                Assert.Equal(1u, Chip(0x20001020));
                Assert.Equal(1u, Chip(0x20001010));
                Field<NumericUpDown>(prj, "numUD_RX1").Value = 42;
                // The RX1 box writes its value straight into 0x20001000.
                Wait(() => Chip(0x20001000) == 42);
            });
        }

        [Fact]
        public void ProjectP003ShowsTheStatusSendsAudioAndUploadsTheOsd()
        {
            // All the status registers are set before the page opens, so the first status read
            // fills the panel.
            Chip(0x2000F000, 1);                        // USB mode
            Chip(0x2000F004, 720u << 16 | 1280);
            Chip(0x2000F060, 0x00000A45);               // MIC left muted at 5, right 10
            Chip(0x0C000000, 0);
            Norbetix3KnlCtrl knl = new Norbetix3KnlCtrl();
            // Index 2 selects the P003 project panel.
            Field<ToolStripComboBox>(knl, "tsCbo_ProjectSel").SelectedIndex = 2;
            Run(Open(knl), page =>
            {
                UC_P003 prj = (UC_P003)Field<TabPage>(page, "tabPage_PRJ").Controls[0];
                Wait(() => Text(prj, "lab_FunSel") == "[ USB mode ]" && Field<NumericUpDown>(prj, "numUD_UsbW").Value == 1280
                    && Field<CheckBox>(prj, "chkBox_MIC_Mute_Left").Checked && Field<NumericUpDown>(prj, "numUD_MIC_Vol_Right").Value == 10);

                Field<NumericUpDown>(prj, "numUD_MIC_Vol_Right").Value = 12;
                // Only the right-channel byte changes: 0x0A45 becomes 0x0C45 (10 becomes 12),
                // while the low byte 0x45, which holds the left channel's mute and level, stays
                // the same.
                Wait(() => Chip(0x2000F060) == 0x00000C45);

                // USB mode turned the overlay on; once the status is in, its image goes over WinUSB.
                Wait(() => Tick(page) && (Chip(0x4002E24C) & 1) == 1 && Chip(0x0C000000) != 0);
            });
        }

        [Fact]
        public void FileTransferLandsInTheChipMemory()
        {
            // The bytes come from RandomBytes; the same array is compared against the chip below.
            byte[] bData = RandomBytes(300, 3);
            string strFile = Path.GetTempFileName();
            File.WriteAllBytes(strFile, bData);
            Run(OpenKnl(), page =>
            {
                // The transfer control is on tab 3, so that tab is selected before the control is
                // used.
                Field<TabControl>(page, "tabCtrl").SelectedIndex = 3;
                SysCtrl_FileXfer xfer = Field<SysCtrl_FileXfer>(page, "sysCtrl_File");
                Field<TextBox>(xfer, "txt_File").Text = strFile;
                Field<TextBox>(xfer, "txt_Addr").Text = "0D800000";
                // No Wait follows the click, so the transfer must have finished by the time
                // PerformClick returns.
                Field<Button>(xfer, "btn_Xfer").PerformClick();
                byte[] bRead = new byte[bData.Length];
                // The address typed as the text "0D800000" is read as hex; the bytes are read back
                // from 0x0D800000.
                Assert.True(dev.R32_Local_BufRead(0x0D800000, bRead, 0, bRead.Length));
                Assert.Equal(bData, bRead);
            });
            File.Delete(strFile);
        }

        [Fact]
        public void SettingTabKeepsThePortSettings()
        {
            // Checking the boxes stores the settings, and a second UC_Setting must show them after
            // its own InitiateUI.
            UC_Setting ucSet = new UC_Setting();
            ucSet.InitiateUI();
            Field<CheckBox>(ucSet, "chkBox_S_Power").Checked = true;
            Field<ComboBox>(ucSet, "cboBox_P_UsbRos").Text = ALRATRO_USB_ROS.HighSpeed.ToDescription();
            ucSet = new UC_Setting();
            ucSet.InitiateUI();
            Assert.True(Field<CheckBox>(ucSet, "chkBox_S_Power").Checked);
            Assert.Equal(ALRATRO_USB_ROS.HighSpeed.ToDescription(), Field<ComboBox>(ucSet, "cboBox_P_UsbRos").Text);
            // The two static settings are put back, so later tests start with power off and USB
            // ROS Undefined.
            Norbetix3Cfg.S_PPWER = false;
            Norbetix3Cfg.P_UsbRos = ALRATRO_USB_ROS.Undefined;
        }

        [Fact]
        public void DescriptorSetEditedSavedAndReopened()
        {
            // Inserting the new folder at the front of DescPath makes it the folder that DescGenX
            // opens, as the recent-list test below also checks.
            string strDir = DescSet();
            KeepingProfile(() =>
            {
                AvCapUtil.Cfg.DescPath.Insert(0, strDir);
                using (Form form = Host(new DescGenX()))
                {
                    DescGenX gen = (DescGenX)form.Controls[0];
                    // Tree layout as Select walks it: the file node's child 0 is the string set,
                    // and child 1's children 0 and 1 are the UVC and UAC editors. Each Edit saves
                    // at once.
                    Edit<DescUC_String>(gen, 0, -1, "tableModel", 0, 1, "ACME");
                    Edit<DescUC_UVC>(gen, 1, 0, "tableModel", 1, 2, "1280");
                    Edit<DescUC_UAC>(gen, 1, 1, "tableModel_SampleFreq", 0, 1, "44100");
                    // An index of -1 selects the file node itself, which shows the configuration
                    // editor.
                    DescUC_Config cfg = Select<DescUC_Config>(gen, -1, -1);
                    Field<NumericUpDown>(Field<List<UC_Config>>(cfg, "ucList")[0], "numUD_MaxPower").Value = 400;
                    // The last change, MaxPower, was not saved by an Edit call, so it is saved
                    // here.
                    Click(gen, "tsBtn_Save_Click");
                }
                // A new DescGenX reads the set back from disk, so every assert below checks what
                // was saved.
                using (Form form = Host(new DescGenX()))
                {
                    DescGenX gen = (DescGenX)form.Controls[0];
                    Assert.Equal("ACME", Cell(Select<DescUC_String>(gen, 0, -1), "tableModel", 0, 1));
                    Assert.Equal("1280", Cell(Select<DescUC_UVC>(gen, 1, 0), "tableModel", 1, 2));
                    Assert.Equal("44100", Cell(Select<DescUC_UAC>(gen, 1, 1), "tableModel_SampleFreq", 0, 1));
                    Select<DescUC_Config>(gen, -1, -1);
                    // MaxPower is read from DescUtil.descList after the configuration node is
                    // selected, just as it was when edited.
                    Assert.Equal(400, DescUtil.descList.UsbDescSet[0].MaxPower);
                }
            });
            Directory.Delete(strDir, true);
        }

        [Fact]
        public void DescriptorFolderPickedFromTheRecentListMovesToTheFront()
        {
            string strDir1 = DescSet(), strDir2 = DescSet();
            KeepingProfile(() =>
            {
                // Inserting in this order leaves DescPath as [strDir1, strDir2], so index 1 in the
                // combo box is strDir2.
                AvCapUtil.Cfg.DescPath.Insert(0, strDir2);
                AvCapUtil.Cfg.DescPath.Insert(0, strDir1);
                using (Form form = Host(new DescGenX()))
                {
                    // Picking an entry moves it to the front of the list and makes it the current
                    // descriptor path.
                    Field<ToolStripComboBox>(form.Controls[0], "tsCbo_DescPath").ComboBox.SelectedIndex = 1;
                    Assert.Equal(strDir2, AvCapUtil.Cfg.DescPath[0]);
                    Assert.Equal(strDir1, AvCapUtil.Cfg.DescPath[1]);
                    Assert.StartsWith(strDir2, DescUtil.strDescPath);
                }
                // The cached configuration is dropped, so the next check reads the file; this
                // proves the new order was saved, not just kept in memory.
                ResetProfile();
                Assert.Equal(strDir2, AvCapUtil.Cfg.DescPath[0]);
            });
            Directory.Delete(strDir1, true);
            Directory.Delete(strDir2, true);
        }

        [Fact]
        public void CaptureSettingsSavedReopenTheSame()
        {
            KeepingProfile(() =>
            {
                using (FAvCaptureConfig dlg = new FAvCaptureConfig())
                {
                    Field<NumericUpDown>(dlg, "numUD_PIP_Alpha").Value = 5;
                    Field<NumericUpDown>(dlg, "numUD_Delay").Value = 30;
                    Field<CheckBox>(dlg, "chkBox_OSD_EnChromaKey").Checked = true;
                    Field<NumericUpDown>(dlg, "numUD_OSD_ChromaKeyMinY").Value = 16;
                    Field<TextBox>(dlg, "txtBox_OSD_Font").Text = "Arial, 14pt";
                    // btnOk_Click stores the dialog's values in the profile.
                    Click(dlg, "btnOk_Click");
                }
                // The cached configuration is cleared, so the second dialog loads the values from
                // the file.
                ResetProfile();
                using (FAvCaptureConfig dlg = new FAvCaptureConfig())
                {
                    Assert.Equal(5, Field<NumericUpDown>(dlg, "numUD_PIP_Alpha").Value);
                    Assert.Equal(30, Field<NumericUpDown>(dlg, "numUD_Delay").Value);
                    Assert.True(Field<CheckBox>(dlg, "chkBox_OSD_EnChromaKey").Checked);
                    Assert.Equal(16, Field<NumericUpDown>(dlg, "numUD_OSD_ChromaKeyMinY").Value);
                    Assert.Equal("Arial, 14pt", Field<TextBox>(dlg, "txtBox_OSD_Font").Text);
                    // MainW was not edited, so it must still hold the profile's own 1920 after the
                    // save.
                    Assert.Equal(1920, Field<NumericUpDown>(dlg, "numUD_MainW").Value);
                }
            });
        }

        [Fact]
        public void DraggedPipPositionIsWrittenToTheChip()
        {
            // The PIP register is cleared, so the nonzero check below waits for the page's own
            // first write.
            Chip(0x4002E210, 0);
            // The drag stores a new PIP position in AvCapUtil.Cfg, so the profile is restored
            // afterwards.
            KeepingProfile(() => Run(Open(new AvCaptureCtrl()), page =>
            {
                Chart chart = Field<Chart>(page, "ucFunctionCtrl.mChart");
                // Waits until the PIP series exists and a starting position has reached the chip,
                // before the drag begins.
                Wait(() => Field<Series>(page, "ucFunctionCtrl.mSeries_PIP") != null && Chip(0x4002E210) != 0);
                DataPoint pt = Field<Series>(page, "ucFunctionCtrl.mSeries_PIP").Points[1];
                // The grab point is point 1 of the PIP series, converted from chart values to
                // pixels.
                int x = Pixel(chart.ChartAreas[0].AxisX, pt.XValue), y = Pixel(chart.ChartAreas[0].AxisY, pt.YValues[0]);
                // The handlers are called directly: press at the point, move 60 px right and 30 px
                // down, release there.
                Mouse(chart, "chart_MouseDown", x, y);
                Mouse(chart, "chart_MouseMove", x + 60, y + 30);
                Mouse(chart, "chart_MouseUp", x + 60, y + 30);
                PipConfig pip = AvCapUtil.Cfg.PIP;
                // The register holds PIP_posY in the high 16 bits and PIP_posX in the low 16 bits.
                Wait(() => Chip(0x4002E210) == (uint)(pip.PIP_posY << 16 | pip.PIP_posX) && pip.PIP_posX > 120);
            }));
        }

        [Fact]
        public void EncoderTableSavedAndLoadedIsEqual()
        {
            string strDir = TempDir("enc_");
            // File names passed to LoadConfig and SaveConfig are resolved against the path last
            // given to SetDescPath. The shipped Encoder.cfg_enc is therefore loaded from the
            // profile's Desc folder, and the save goes to the temporary folder.
            DescUtil.SetDescPath(CaUtil.ProfileDirectory + "Desc");
            UC_CfgEncoder enc = new UC_CfgEncoder();
            enc.LoadConfig("Encoder.cfg_enc");
            TableModel tm = Field<TableModel>(enc, "tableModel");
            tm.Rows[1].Cells[3].Text = "22";
            tm.Rows[3].Cells[1].Text = "2048";
            // The path is switched before saving, so the shipped file is never overwritten.
            DescUtil.SetDescPath(strDir);
            enc.SaveConfig("enc.cfg_enc");

            UC_CfgEncoder enc2 = new UC_CfgEncoder();
            enc2.LoadConfig("enc.cfg_enc");
            TableModel tm2 = Field<TableModel>(enc2, "tableModel");
            // A table read back from the saved file has 12 rows, the same as the shipped one.
            Assert.Equal(12, tm2.Rows.Count);
            // Column 0 is skipped; every other cell of every row must match the edited table.
            for (int r = 0; r < tm.Rows.Count; r++)
                for (int c = 1; c < tm.Rows[r].Cells.Count; c++)
                    Assert.Equal(tm.Rows[r].Cells[c].Text, tm2.Rows[r].Cells[c].Text);
            Assert.Equal("22", tm2.Rows[1].Cells[3].Text);
            Directory.Delete(strDir, true);
        }

        #region helpers
        static Norbetix3KnlCtrl OpenKnl()
        {
            return Open(new Norbetix3KnlCtrl());
        }

        /// <summary>Opens the device the way the page's Open Device button does.</summary>
        static T Open<T>(T page) where T : FeatureCtrl
        {
            // Hosting comes first, so the page has a form for Run's FindForm and its handles exist
            // before the device button is clicked.
            Host(page);
            Field<ToolStripButton>(page, "tsBtn_Device").PerformClick();
            return page;
        }

        static void Run<T>(T page, Action<T> job) where T : FeatureCtrl
        {
            try
            {
                job(page);
            }
            finally
            {
                // The page's tasks are cancelled before the form that holds the page is disposed;
                // this runs whether or not the job threw.
                page.CancelAllTask();
                page.FindForm().Dispose();
            }
        }

        static Form Host(Control page)
        {
            Form form = new Form { Width = 1400, Height = 900 };
            page.Dock = DockStyle.Fill;
            form.Controls.Add(page);
            form.Show();
            // DoEvents lets the form's Show and layout messages run before the page is used.
            Application.DoEvents();
            return form;
        }

        static bool Tick(Norbetix3KnlCtrl page)
        {
            Click(page, "timer900_Tick");
            // Always true, so Tick can be chained with && at the start of a Wait condition.
            return true;
        }

        /// <summary>Lets the engine threads and the page's own events run until cond holds (20 s at most).</summary>
        static void Wait(Func<bool> cond)
        {
            // Pump is given 20000 ms; if the condition never holds, the test fails with "timed
            // out".
            Assert.True(Pump(cond, 20000), "timed out");
        }

        static uint Chip(uint addr)
        {
            uint val = 0;
            // Asserts that the register read succeeded; the value is only returned after that.
            Assert.True(dev.R32_Read(addr, ref val));
            return val;
        }

        static void Chip(uint addr, uint val)
        {
            Assert.True(dev.R32_Write(addr, val));
        }

        static int Pixel(Axis axis, double val)
        {
            // Maps pixels 0 and 100 to axis values and interpolates linearly. For example, if
            // pixel 0 is value 0 and pixel 100 is value 384, then value 1920 gives (1920 - 0) /
            // (384 - 0) * 100 = 500. This needs the two values to differ.
            double v0 = axis.PixelPositionToValue(0), v1 = axis.PixelPositionToValue(100);
            return (int)Math.Round((val - v0) / (v1 - v0) * 100);
        }

        static void Mouse(Chart chart, string handler, int x, int y)
        {
            // The mouse handlers are defined on the chart's grandparent, which receives the chart
            // as sender and a left-button, single-click event with zero wheel delta.
            Call(chart.Parent.Parent, handler, chart, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>A descriptor set of one configuration with a string set, a UVC and a UAC file.</summary>
        static string DescSet()
        {
            string strDir = TempDir("desc_");
            // Set.xml refers to the other three files by name (P.cfg_string, V.cfg_uvc,
            // A.cfg_uac), so all four are written into the same folder.
            File.WriteAllText(Path.Combine(strDir, "Set.xml"), "<UsbDescList><PathString_P_U2>P.cfg_string</PathString_P_U2><UsbDescSet><UsbDesc>"
                + "<TagType>TAG_DESC_CONFIG_P_U2_UAC20_ISO</TagType><EnUVC>true</EnUVC><EnUAC>true</EnUAC>"
                + "<strPathUVC>V.cfg_uvc</strPathUVC><strPathUAC>A.cfg_uac</strPathUAC></UsbDesc></UsbDescSet></UsbDescList>");
            File.WriteAllText(Path.Combine(strDir, "P.cfg_string"), "<DescStrSet><DataSet><DescString><Index>1</Index><Value>Vendor</Value></DescString></DataSet></DescStrSet>");
            File.WriteAllText(Path.Combine(strDir, "V.cfg_uvc"), "<DescUVC><formatSet><UVC_Format><fmtType>YUY2</fmtType><frameSet><UVC_Frame><width>1920</width><height>1080</height>"
                + "<FrameInterval>" + string.Concat(new[] { "60", "0", "0", "0", "0", "0", "0", "0", "0", "0" }.Select(s => "<double>" + s + "</double>")) + "</FrameInterval>"
                + "</UVC_Frame></frameSet></UVC_Format></formatSet></DescUVC>");
            File.WriteAllText(Path.Combine(strDir, "A.cfg_uac"), "<DescUAC><AlternateSet><UAC_Alternate /></AlternateSet><SampleFrequencyAltSet><UAC_SampleFrequencyAlt>"
                + "<SampleFrequency><unsignedInt>48000</unsignedInt></SampleFrequency></UAC_SampleFrequencyAlt></SampleFrequencyAltSet></DescUAC>");
            return strDir;
        }

        /// <summary>Selects the file node (i &lt; 0), its child i, or child j of child i, and returns the editor shown.</summary>
        static T Select<T>(DescGenX gen, int i, int j) where T : DescUC
        {
            TreeView tree = Field<TreeView>(gen, "treeView");
            // The walk always starts at root node 0. For example, Select(gen, 1, 0) selects
            // root.Nodes[1].Nodes[0]. The editor is the first control of panelDesc, and the cast
            // throws if T does not match it.
            TreeNode nd = tree.Nodes[0];
            if (i >= 0) nd = nd.Nodes[i];
            if (j >= 0) nd = nd.Nodes[j];
            tree.SelectedNode = nd;
            return (T)Field<Panel>(gen, "panelDesc").Controls[0];
        }

        static void Edit<T>(DescGenX gen, int i, int j, string table, int row, int col, string text) where T : DescUC
        {
            Field<TableModel>(Select<T>(gen, i, j), table).Rows[row].Cells[col].Text = text;
            // Every edit is saved at once, so each one reaches disk before the next node is
            // selected.
            Click(gen, "tsBtn_Save_Click");
        }

        static string Cell(DescUC uc, string table, int row, int col)
        {
            return Field<TableModel>(uc, table).Rows[row].Cells[col].Text;
        }

        /// <summary>Runs job and puts the shipped profile back, on disk and in AvCapUtil.</summary>
        static void KeepingProfile(Action job)
        {
            string strFile = CaUtil.ProfileDirectory + "ALRATRO_AvCapture.xml";
            // Both the bytes and the UTC write time are taken before the job and restored in
            // finally, so the file is put back even when the job fails.
            byte[] bData = File.ReadAllBytes(strFile);
            DateTime dt = File.GetLastWriteTimeUtc(strFile);
            try
            {
                job();
            }
            finally
            {
                File.WriteAllBytes(strFile, bData);
                File.SetLastWriteTimeUtc(strFile, dt);
                ResetProfile();
            }
        }

        /// <summary>The next AvCapUtil.Cfg reads the profile file again.</summary>
        static void ResetProfile()
        {
            // Clears the private static field avcCfg by reflection. If that field is renamed,
            // GetField returns null and SetValue throws a NullReferenceException.
            typeof(AvCapUtil).GetField("avcCfg", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        static string Text(object o, string path)
        {
            return Field<Control>(o, path).Text;
        }
        #endregion
    }
}
