/*
 * Hosts the tool's main window: a title bar, a menu that swaps feature panels into panelFun, a
 * message view, a status bar with two timers and a progress bar, and a hex/dec/bin calculator
 * strip. The constructor reads CfgCyneRo and builds the layout from it. Later handlers write
 * window size, splitter height, message-view state and the current panel back to that config.
 * Device-change messages from Windows rescan the device list into the USB combo box and notify
 * four panel classes. Worker code updates the UI through static Invoke_* methods, which do nothing
 * until the constructor has stored the form in instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using log4net;
using System.Diagnostics;
using DrateTo.Util;
using DrateTo.Hardware;
using DrateTo.PrinoRex;
using DrateTo.FunEmarker;
using DrateTo.FunRedriver;
using DrateTo.FunRegMap;
using DrateTo.FunIsp;
using DrateTo.FunHwSetting;
using DrateTo.FunUtility;

namespace DrateTo
 {
    public partial class FMain : Form
    {
        /// <summary>
        /// Logger named after FMain; each catch block in this class writes its exception here
        /// instead of rethrowing.
        /// </summary>
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // 與其它物件建立溝通管道 via Delegate/Event
        static Propagator propagator = new Propagator(MethodBase.GetCurrentMethod().DeclaringType.ToString());
        /// <summary>
        /// Set once in the constructor. Every static Invoke_* method and GetHandle checks it for
        /// null, so calls made before the form exists are dropped.
        /// </summary>
        static FMain instance = null;

        /// <summary>
        /// Read from config in the constructor; CalcHex_Init shows or hides the calculator strip
        /// and its separator line from this flag.
        /// </summary>
        public static Boolean bCalcHexEnable = false;
        /// <summary>
        /// Filled by DisableTool_Adjust with the text of each real menu item under Tools,
        /// separators excluded. Each call appends again.
        /// </summary>
        public static List<string> toolsItem = new List<string>();
        /// <summary>
        /// Receives every window message after device-change handling and before base.WndProc. Null
        /// means nothing is forwarded.
        /// </summary>
        public static WndProcHandler WndMsgProc = null;

        /// <summary>
        /// Becomes true only after the constructor finishes without an exception. FMain_SizeChanged
        /// and splitCtr_SplitterMoved skip saving until then, so the size and splitter changes made
        /// during setup are not written back to config.
        /// </summary>
        private bool bLoadOk = false;
        /// <summary>
        /// Seconds counted by timer_Tick for the current step; Invoke_Timer_Start resets it to 0.
        /// </summary>
        private int nTimeCount = 0;
        private int nTimeAllCount = 0;

        /// <summary>
        /// Set to false when the main menu strip is hidden. splitCtr_SplitterMoved then ignores one
        /// event, since that move comes from layout and not from the user, and sets the flag back
        /// to true.
        /// </summary>
        private Boolean SplitterMovedOk = true;

        // 功能模塊
        FPdUtility fPdUtility = null;

        /// <summary>
        /// Busy indicator driven by Invoke_Process_Start, Invoke_Process_Update and
        /// Invoke_Process_End.
        /// </summary>
        ProgressIndicator proIndicator = new ProgressIndicator();

        //====================================================== 
        public FMain()
        {
            // The order below matters. The message view must be sized before ChangeContent logs to
            // it. Config must be read before the panel, the tools and the calculator are set up.
            // GetDeviceList runs last so the combo box exists with its final contents. If any step
            // throws, the rest is skipped and bLoadOk stays false.
            try
            {            
                InitializeComponent();     // https://stackoverflow.com/questions/2243925/system-appdomain-currentdomain-processexit-event-not-firing

                // Add 代碼
                instance = this;
                // Replaced by "CyneRo- <title>" when ChangeContent loads the default function
                // below.
                this.Text = "ralvaRen CyneRo";
                // Status label 0. ResetStatus and Invoke_SetStatusLabel(0, ...) rewrite the same
                // label later.
                tsLab1.Text = "Ready";
                lab_Ver.Text = CaUtil.Version;

                // 
                tsProBar.Size = new Size(tsProBar.Size.Width, 17);

                // 需如下設定，才可讓 tooltip 的顏色正常；
                ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new MyProfessionalColorTable());
                CaUI.Style_SetColor_MenuStrip(ref menuStripMain);
                pictureBox_Line.BackColor = CaUI.Color_Orange_0;
                pictureBox_LineSecond.BackColor = CaUI.Color_Orange_0;

                // 載入Config設定檔
                CfgCyneRo cfg = CfgCyneRo.Load();

                // 視窗大小
                WindowState = (FormWindowState)cfg.BasicConfig.WindowState;
                // The saved width and height are applied only for a normal window. For Maximized
                // or Minimized the form gets 800x600 instead, which becomes its size when
                // restored.
                if (WindowState == FormWindowState.Normal)
                    Size = new Size(cfg.BasicConfig.FormWidth, cfg.BasicConfig.FormHeight);
                else
                    Size = new Size(800, 600);

                // Debug項目
                tsmiOptions.Visible = false;

                // MessageViewer
                tsmiMessageView.Checked = cfg.MsgViewCfg.Expand;
                // Applied before the panel is created so the split between panel and message view
                // already follows the saved height, e.g. 382, or the collapsed state.
                ChangeLogView(cfg.MsgViewCfg.Expand, cfg.MsgViewCfg.RegionHeight);

                // 不要的 funciton
                DisableFunction_Adjust(cfg.BasicConfig.DisableFun);

                // 不要的 tools
                DisableTool_Adjust(cfg.BasicConfig.DisableTool);

                // 預設 Function
                ChangeContent(cfg.BasicConfig.DefaultFunction);

                // Hex Conv
                bCalcHexEnable = cfg.BasicConfig.HexConverter;
                CalcHex_Init();

                // menuStripMain 顯示/隱藏
                menuStripMain.Visible = !cfg.BasicConfig.HideMenuStrip;
                // Hiding the strip shifts the split container, and that raises SplitterMoved. The
                // flag makes the handler skip this one event.
                if (cfg.BasicConfig.HideMenuStrip)
                    SplitterMovedOk = false;

                // border 狀態
                if (cfg.BasicConfig.BorderFixed)
                {
                    MaximizeBox = false;
                    FormBorderStyle = FormBorderStyle.Fixed3D;
                }

                // Device
                GetDeviceList();

                // Only now may the size and splitter handlers save to config.
                bLoadOk = true;
            }
            catch (Exception err)
            {
                // Setup failures are only logged; the window still opens with whatever state was
                // set before the exception.
                log.Error(err);
            }
        }

        //===================================================== USB/HID Device handling.

        protected override void WndProc(ref Message msg)
        {
            try
            {
                // Only WM_DEVICECHANGE is handled here. All messages, this one included, still go
                // to WndMsgProc and then base.WndProc.
                if (msg.Msg == Win32.WM_DEVICECHANGE)
                {
                    // WParam holds the device event code; codes other than arrival and
                    // removal-complete fall through unchanged.
                    switch (msg.WParam.ToInt32())
                    {
                        case (Win32.DBT_DEVICEARRIVAL):
                            log.Debug("WndProc.Device_Arrival");
                            // On arrival, LParam points to a broadcast header that is read before
                            // the device list is rescanned.
                            Usb_DeviceArrival(ref msg);
                            break;
                        case (Win32.DBT_DEVICEREMOVECOMPLETE):
                            log.Debug("WndProc.Device_Removecomplete");
                            // On removal no header is read; the list is rescanned and the panels
                            // are notified at once.
                            Usb_CheckDeviceExist();
                            break;
                        default:
                            break;
                    }
                }

                // 使用 fdField 與呼叫對方的Function, 同時檢查 null 

                if(WndMsgProc != null)
                    WndMsgProc(msg);            // FUsbMonitor, FUsbNotify

                // 繼續傳送給本程式 message 資訊

                base.WndProc(ref msg);
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }
        /// <summary>
        /// The notification registration needs a real window handle, so it is made here, right
        /// after base creates the handle, and not in the constructor.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            try
            {
                base.OnHandleCreated(e);

                // Registers this window for HID device-interface notifications. Without it, the
                // arrival and removal cases in WndProc would not fire for those devices.
                Usb_Initial();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }
        /// <summary>
        /// Unregisters when the handle goes away, after base has processed the destroy.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            try
            {
                base.OnHandleDestroyed(e);

                Usb_Final();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        /// <summary>
        /// Stores the registration handle that Usb_Final later releases. Win32.HIDGuid picks the
        /// device class to watch.
        /// </summary>
        private void Usb_Initial()
        {
            // whenever a USB GUID block event happen,
            // this.Handle is the target window handle which will receive all event.

            m_hHidEventHandle = Win32.RegisterForUsbEvents(this.Handle, Win32.HIDGuid);
        }
        private void Usb_Final()
        {
            // Zero means registration never happened or gave no handle, so there is nothing to
            // release.
            if (m_hHidEventHandle != (IntPtr)0)
                Win32.UnregisterForUsbEvents(m_hHidEventHandle);
        }

        /// <summary>
        /// Marshal.PtrToStructure reads the common header first to learn the device type. Only then
        /// is the larger interface structure read from the same pointer.
        /// </summary>
        private void Usb_DeviceArrival(ref Message m)
        {
            Win32.BroadcastHeader hdr = (Win32.BroadcastHeader)Marshal.PtrToStructure(m.LParam, typeof(Win32.BroadcastHeader));

            // Only device-interface broadcasts cause a rescan. Other device types, such as volumes
            // or ports, are ignored.
            if (hdr.Type == Win32.DeviceType.DBT_DEVTYP_DEVICEINTERFACE)
            {
                Win32.DeviceBroadcastInterface interfaceHdr = (Win32.DeviceBroadcastInterface)Marshal.PtrToStructure(m.LParam, typeof(Win32.DeviceBroadcastInterface));
                // The interface name is the device path; it goes only to the debug log.
                log.DebugFormat("DeviceArrival: {0}", interfaceHdr.Name);

                Usb_CheckDeviceExist();
            }
        }
        /// <summary>
        /// Runs on arrival, on removal and once in FMain_Load. It rebuilds the combo box first,
        /// then calls the static check on the RegMap, eMarker, kernel and AV capture classes
        /// whether or not that panel is shown.
        /// </summary>
        private void Usb_CheckDeviceExist()
        {
            GetDeviceList();

            FunRegMap.RegMapCtrl.Invoke_CheckUsbDevice();
            FunEmarker.EmarkerCtrl.Invoke_CheckUsbDevice();
            PrinoRex.Norbetix3KnlCtrl.Invoke_CheckUsbDevice();
            PrinoRex.AvCaptureCtrl.Invoke_CheckUsbDevice();
        }
        /// <summary>
        /// The device path currently chosen, cut to start at "VID". It is set from the combo box
        /// text by tsCboBox_USB_TextChanged.
        /// </summary>
        public static string UsbDevPathSelected = "";
        /// <summary>
        /// Rebuilt on each GetDeviceList call: one entry per path, each cut to start at "VID".
        /// </summary>
        public static List<string> UsbDevicePathList = new List<string>();
        /// <summary>
        /// Fills the static path list, the combo box and the Device menu caption from the same path
        /// list.
        /// </summary>
        private void GetDeviceList()
        {
            try
            {
                String DevPid = "";
                // The boolean flags go straight to DevCyneRo; the result is a list of path
                // strings.
                List<String> listPath = DevCyneRo.GetDeviceList(false, true, true, false);

                UsbDevicePathList.Clear();
                for (int i = 0; i < listPath.Count; i++)
                {
                    // Substring from the first "VID". A path without "VID" gives IndexOf -1,
                    // Substring throws, and the catch leaves the combo box and Device caption as
                    // they were.
                    UsbDevicePathList.Add(listPath[i].Substring(listPath[i].IndexOf("VID")));
                }

                tsCboBox_USB.Items.Clear();
                tsCboBox_USB.Items.AddRange(listPath.ToArray());
                if (tsCboBox_USB.Items.Count > 0)
                {
                    // Choosing index 0 raises SelectedIndexChanged, which updates
                    // UsbDevPathSelected, so the first device becomes the selection after every
                    // rescan.
                    tsCboBox_USB.SelectedIndex = 0;

                    for (int i = 0; i < tsCboBox_USB.Items.Count; i++)
                    {
                        // Separator goes between entries only: two devices give "A, B", not ", A,
                        // B".
                        if (DevPid.Length != 0) DevPid += ", ";
                        // Keeps the text before the first "-" of each path, e.g. "P1-x-VID_1"
                        // gives "P1". A path with no "-" makes Substring throw, and the caption is
                        // not updated.
                        DevPid += listPath[i].Substring(0, listPath[i].IndexOf("-"));
                    }

                    // e.g. "Device ( P1, P2 )". With no devices the caption goes back to the plain
                    // "Device" below.
                    tsmiDevice.Text = string.Format("Device ( {0} )", DevPid);
                }
                else
                {
                    // Empty list: the combo box is already cleared and nothing is selected, so
                    // UsbDevPathSelected keeps its last value.
                    tsmiDevice.Text = "Device";
                }
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        //============================================================
        private Form ShowForm(Form frm, Type type)
        {
            // Reuses a single window per caller field. A new one is created when the field is null
            // or the earlier window was closed and disposed.
            try
            {
                if (frm == null)
                    frm = (Form)Activator.CreateInstance(type);
                else if (frm.IsDisposed)
                    frm = (Form)Activator.CreateInstance(type);

                // Show is not modal, so the tool window lives alongside the main form;
                // BringToFront lifts an existing one above other windows.
                frm.Show();
                frm.BringToFront();

                // The caller stores this back into its field; on failure null is stored, so the
                // next call creates the form again.
                return frm;
            }
            catch (Exception err)
            {
                log.Error(err);
                return null;
            }
        }

        /// <summary>
        /// Puts every status label back to empty, tsLab1 back to "Ready", hides the progress bar
        /// and stops both timers. It runs on panel change, on Cancel Task and through
        /// Invoke_ResetStatus.
        /// </summary>
        private void ResetStatus()
        {
            // 重設狀態也, 因為不知道是前一個執行緒 or ? , 狀態不是 Ready()
            // 停止"計時"
            tsLab1.Text = "Ready";
            // Setting only Text is enough. The counters nTimeCount and nTimeAllCount are reset
            // later by the Start methods.
            tsLab2.Text = "";
            tsLab3_Time.Text = "";
            tsLab4_TimeAll.Text = "";
            tsLab5_ProBarValue.Text = "";
            tsLab6.Text = "";

            // 停止 ProBar
            tsProBar.Visible = false;

            // Stops tick updates; otherwise the cleared time labels would be written again a
            // second later.
            timer.Enabled = false;
            timerAll.Enabled = false;
        }

        /// <summary>
        /// Hides each top-level menu item whose text appears anywhere in the config string, e.g.
        /// "RegMap,UCSI" hides RegMap and UCSI. The match is by substring, so an item text inside a
        /// longer word also matches.
        /// </summary>
        private void DisableFunction_Adjust(String strData)
        {
            try
            {
                foreach (ToolStripItem item in menuStripMain.Items)
                {
                    // IndexOf("") returns 0, so items with empty text would always count as found;
                    // the length check keeps them visible.
                    if (strData.IndexOf(item.Text) == -1 || item.Text.Length == 0)
                        item.Visible = true;
                    else
                        item.Visible = false;       // 把不需要用到的 function 隱藏功能
                }
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }
        /// <summary>
        /// Same substring rule as DisableFunction_Adjust, but it disables rather than hides the
        /// items under Tools.
        /// </summary>
        private void DisableTool_Adjust(String strData)
        {
            try
            {
                foreach (ToolStripItem item in tsmiConfiguration.DropDownItems)
                {
                    // A disabled item stays visible in the menu but greyed out.
                    if (strData.IndexOf(item.Text) == -1 || item.Text.Length == 0)
                        item.Enabled = true;
                    else
                        item.Enabled = false;       // 把不需要用到的 function 隱藏功能

                    // 確定 type 是 ToolStripMenuItem
                    if (item.GetType() == (typeof(ToolStripMenuItem)))
                    {
                        // The exact type check skips ToolStripSeparator items. Disabled items are
                        // still added to the list.
                        toolsItem.Add(item.Text);         // 加入 tool 選單項目
                    }
                }

            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        /// <summary>
        /// className must be a full type name, e.g. "DrateTo.FunIsp.IspCtrl", of a FeatureCtrl
        /// subclass that Type.GetType can resolve from this code. The old panel is stopped and
        /// disposed before the new one is built.
        /// </summary>
        private void ChangeContent(String className)
        {
            try
            {
                // 檢查 是否就存在, 是的話不用重new
                if (panelFun.Controls.Count != 0)
                {
                    // 檢查是否是同一個Class, 一樣就不需換, 免去重新建立class浪費時間
                    if (panelFun.Controls[0].GetType() == Type.GetType(className))
                        return;

                    // 如果在執行中, 強制停止目前的Task, 免得換頁去執行之前的下SendTask
                    ((FeatureCtrl)panelFun.Controls[0]).CancelAllTask();

                    // The panel is disposed while still in the collection; the Clear below then
                    // empties panelFun. If the name does not resolve, Type.GetType gives null, so
                    // the type comparison fails and the old panel is disposed anyway.
                    // CreateInstance then throws and panelFun is left with only the disposed
                    // control.
                    panelFun.Controls[0].Dispose();
                }

                // set timer and status bar
                ResetStatus();

                // 呼叫class建構元, create instance
                FeatureCtrl fun = (FeatureCtrl)Activator.CreateInstance(Type.GetType( className));
                // Fill docking lets the new panel follow panelFun when the split or window is
                // resized.
                fun.Dock = DockStyle.Fill;

                // 
                panelFun.Controls.Clear();
                // panelFun holds at most one control. Controls[0] is assumed to be the current
                // FeatureCtrl by the cancel, lock and close code.
                panelFun.Controls.Add(fun);
                // The panel's title is shown both in the title bar label and, below, as the window
                // caption.
                label_FunctionString.Text = string.Format("{0}", fun.title);
                this.Text = string.Format("CyneRo- {0}", fun.title);

                // 記錄目前是用什麼 function
                CfgCyneRo cfg = CfgCyneRo.Load();
                // Saved as the full type name, which the constructor passes back to ChangeContent
                // on the next start.
                cfg.BasicConfig.DefaultFunction = fun.GetType().FullName;
                cfg.Save();

                // 加上 log, 提示使用者
                String strMsg = string.Format("<< Function: {0} >>", fun.title);
                // The message view is cleared on each panel change, and the new function name is
                // logged as its first line.
                MsgView.LogClear();
                MsgView.LogMsg(Color.Brown, strMsg);
                log.Info(strMsg);
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        /// <summary>
        /// Shows or collapses the message view below the panel. Example, expanding: split height
        /// 411 and saved height 382 give 411 &lt; 482, so the distance becomes 411 - 80 = 331. With
        /// a split height of 600 the saved 382 is used as is.
        /// </summary>
        private void ChangeLogView(Boolean bExpand, int height)
        {
            // Expanded: the user can drag a 3-pixel splitter.
            if (bExpand)
            {
                splitCtr.IsSplitterFixed = false;
                splitCtr.SplitterWidth = 3;

                // If the saved height would leave less than 100 pixels for the message view, the
                // panel gets the split height minus 80 instead.
                if (splitCtr.Size.Height < height + 100)
                {
                    // When the split is 100 pixels or less, as at startup before layout, the
                    // distance is left alone.
                    if (splitCtr.Size.Height > 100)                                // 當程式起始時 height == 0
                        splitCtr.SplitterDistance = splitCtr.Size.Height - 80;
                }
                else
                {
                    // height is the panel's height as saved by splitCtr_SplitterMoved, so it maps
                    // straight back to SplitterDistance.
                    splitCtr.SplitterDistance = height;
                }
            }
            else
            {
                // Collapsed: a fixed 1-pixel splitter is pushed to the bottom. Panel2MinSize is 0,
                // so the message view shrinks to nothing.
                splitCtr.IsSplitterFixed = true;
                splitCtr.SplitterWidth = 1;
                // Setting SplitterDistance here also raises SplitterMoved. Because the menu item
                // is unchecked, that handler does not save the value.
                splitCtr.SplitterDistance = splitCtr.Size.Height;
            }
        }

        /// <summary>
        /// Opens the config dialog modally. Only the calculator visibility is applied again
        /// afterwards; other settings are not reapplied here.
        /// </summary>
        private void ShowConfig()
        {
            try
            {
                // A new dialog each time, disposed after ShowDialog returns, since a modal form is
                // not disposed on close.
                FConfig fConfig = new FConfig();

                fConfig.ShowDialog();

                // The dialog may have changed the HEX converter setting; CalcHex_Init reads
                // bCalcHexEnable to show or hide the strip.
                fConfig.Dispose();

                // 調整 HEX converter
                CalcHex_Init();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        //======================================================
        #region 指定的Event

        // 指定的Event

        //======================================================

        private void FMain_Load(object sender, EventArgs e)
        {
            // The form font is set again at load, after the designer font and any scaling have
            // been applied.
            try
            {
                // Config encoding
                Font = new System.Drawing.Font("Segoe UI", 8.25F,
                                     System.Drawing.FontStyle.Regular);

                // Rescans devices and notifies the RegMap, eMarker, ALRATRO kernel and AV capture
                // panels once the form has loaded.
                Usb_CheckDeviceExist();
            }
            catch (Exception err)
            {
                // Load failures are only logged; the device list from the constructor stays as it
                // was.
                log.Error(err);
            }
        }

        /// <summary>
        /// Writes the size and window state on each resize, so the constructor can restore them on
        /// the next start.
        /// </summary>
        private void FMain_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while the constructor sets Size and WindowState, so a half-built state
                // is not saved.
                if (!bLoadOk)
                    return;

                // 記錄視窗大小
                CfgCyneRo cfg = CfgCyneRo.Load();

                // For a maximized form this writes the maximized size. The constructor ignores it
                // for any state other than Normal.
                cfg.BasicConfig.FormWidth = Size.Width;
                cfg.BasicConfig.FormHeight = Size.Height;
                // Saved as the config's enum; the constructor casts it back to FormWindowState, so
                // the two enums must keep the same numeric values.
                cfg.BasicConfig.WindowState = (BasicConfigWindowState)WindowState;

                cfg.Save();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }
        /// <summary>
        /// The handler is attached but its body is empty.
        /// </summary>
        private void FMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            try
            {
                // 取消快速鍵造成的 B1 錯誤訊息提示
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }
        /// <summary>
        /// Cancels the current panel's tasks on close. If panelFun is empty, Controls[0] throws and
        /// the exception is only logged.
        /// </summary>
        private void FMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // 結束時呼叫它, mdeia reader 才會被關閉, 不然會資源沒釋放
                ((FeatureCtrl)panelFun.Controls[0]).CancelAllTask();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }
        /// <summary>
        /// Saves the panel height after a user drag. Moves made by code are filtered out by
        /// bLoadOk, by SplitterMovedOk and by the collapsed state.
        /// </summary>
        private void splitCtr_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                // During construction, ChangeLogView sets SplitterDistance and raises this event;
                // those moves must not overwrite the saved height.
                if (!bLoadOk)
                    return;

                // 檢查是否透過uesr drag而變動的，排除透過程式改變SplitterDistance的情況
                if (!SplitterMovedOk)
                {
                    // Consumes the one pending skip set by the constructor; later drags are saved.
                    SplitterMovedOk = true;
                    return;
                }

                // When collapsed, the splitter sits at the bottom; saving that position would lose
                // the height the user chose.
                if (!tsmiMessageView.Checked)
                    return;

                // 記錄 MessageView 大小
                CfgCyneRo cfg = CfgCyneRo.Load();

                // Panel1 height equals SplitterDistance for a horizontal split, and ChangeLogView
                // uses it as the distance on the next expand.
                cfg.MsgViewCfg.RegionHeight = splitCtr.Panel1.Height;
                cfg.Save();

                // Repaints the feature panel after the resize.
                splitCtr.Panel1.Refresh();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }
        /// <summary>
        /// Each ChangeContent handler passes a full type name. A repeated click on the panel
        /// already shown returns early in ChangeContent.
        /// </summary>
        private void tsmiISP_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.FunIsp.IspCtrl");
        }
        private void tsmiUtility_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.FunUtility.UtilityCtrl");
        }
        private void tsmiHwSetting_Click(object sender, EventArgs e)
        {
            // The HwSetting menu item loads this particular hardware config class.
            ChangeContent("DrateTo.FunHwSetting.HwCfg_EJ899");
        }

        private void tsmiRegMap_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.FunRegMap.RegMapCtrl");
        }

        private void tsmiAvCapture_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.PrinoRex.AvCaptureCtrl");
        }

        private void tsmiEmarker_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.FunEmarker.EmarkerCtrl");
        }

        private void tsmiUcsi_Click(object sender, EventArgs e)
        {
            // UCSI and HDMI cable panels come from namespaces not imported above; Type.GetType
            // uses the full string, so no using is needed.
            ChangeContent("DrateTo.FunUcsi.UcsiCtrl");
        }

        private void tsmiHDMICable_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.FunP_HDMICable.HDMICable_Ctrl");
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked when this runs, so the new state is saved and
        /// applied.
        /// </summary>
        private void tsmiMessageView_Click(object sender, EventArgs e)
        {
            try
            {
                // 記錄 MessageViewer 狀態
                CfgCyneRo cfg = CfgCyneRo.Load();

                // Only the expanded flag is saved here; the height comes from the last drag saved
                // by splitCtr_SplitterMoved.
                cfg.MsgViewCfg.Expand = tsmiMessageView.Checked;
                cfg.Save();

                // Collapsing moves the splitter by code. That move is not saved, because the
                // handler checks Checked and returns when it is false.
                ChangeLogView(tsmiMessageView.Checked, cfg.MsgViewCfg.RegionHeight);

                splitCtr.Panel1.Refresh();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        /// <summary>
        /// The non-modal tool window is kept in fPdUtility, so repeated clicks raise one window
        /// instead of opening another.
        /// </summary>
        private void tsmiPdUtility_Click(object sender, EventArgs e)
        {
            fPdUtility = (FPdUtility)ShowForm(fPdUtility, typeof(FPdUtility));

        }
        /// <summary>
        /// Order matters: tasks are cancelled before the panel's controls are unlocked, so the user
        /// cannot start a new task while the old one still runs. Then the status bar and timers are
        /// cleared.
        /// </summary>
        private void tsmiCancelTask_Click(object sender, EventArgs e)
        {
            try
            {
                ((FeatureCtrl)panelFun.Controls[0]).CancelAllTask();
                ((FeatureCtrl)panelFun.Controls[0]).UnlockControl();

                // 重設狀態也, 因為不知道是前一個執行緒 or ? , 狀態不是 Ready()
                // 停止"計時"
                ResetStatus();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }
        /// <summary>
        /// tsmiOptions is hidden in the constructor; Ctrl+click on the logo is the other way to
        /// ShowConfig.
        /// </summary>
        private void tsmiOptions_Click(object sender, EventArgs e)
        {
            ShowConfig();
        }
        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            try
            {
                // About box is modal, and it is disposed right after it closes.
                FAboutBox about = new FAboutBox();

                about.ShowDialog();
                about.Dispose();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }
        /// <summary>
        /// Plain clicks do nothing; only a click with Ctrl held, with other modifiers allowed,
        /// opens the config dialog.
        /// </summary>
        private void picBoxLogo_Click(object sender, EventArgs e)
        {
            // 檢查 CTRL key 是否有有按下去 (with_control==Control)
            if ((ModifierKeys & Keys.Control) != Keys.Control)
                return;

            ShowConfig();
        }
        private void tsCboBox_USB_TextChanged(object sender, EventArgs e)
        {
            // Only the part from "VID" onward is kept. Text without "VID" leaves the previous
            // selection.
            int nVidIdx = tsCboBox_USB.Text.IndexOf("VID");
            // e.g. "P1-x-VID_1234" sets UsbDevPathSelected to "VID_1234", the same form stored in
            // UsbDevicePathList.
            if (nVidIdx >= 0)
                UsbDevPathSelected = tsCboBox_USB.Text.Substring(nVidIdx);

        }
        /// <summary>
        /// Selection changes are handled the same way as text changes.
        /// </summary>
        private void tsCboBox_USB_SelectedIndexChanged(object sender, EventArgs e)
        {
            tsCboBox_USB_TextChanged(sender, e);
        }

        #region Hex Calc

        /// <summary>
        /// Names the box being edited, which tells CalcHex_Convert the source base: 16, 10 or 2.
        /// </summary>
        public enum CalcType
        {
            HEX,
            DEC,
            BIN,
        }

        /// <summary>
        /// Shows or hides the calculator strip and its separator line together.
        /// </summary>
        private void CalcHex_Init()
        {
            menuStripSecond.Visible = bCalcHexEnable;
            pictureBox_LineSecond.Visible = bCalcHexEnable;
        }

        /// <summary>
        /// Guard against re-entry. The TextChanged handlers convert only while it is true, so text
        /// set by code in CalcHex_Convert or CalcHex_AdjustUI does not start another conversion.
        /// </summary>
        private Boolean bCalcHexOk = false;

        /// <summary>
        /// 調整 Text 字體顏色
        /// </summary>
        /// <param name="bEnter"></param>
        private void CalcHex_AdjustUI(bool bEnter)
        {
            // Cleared for the whole method, because the placeholder and clearing writes below
            // would otherwise be converted.
            bCalcHexOk = false;

            // 如果有文字, 表示作者有輸入過所以要清掉原有的文字
            if (bEnter)
            {
                // Gray text means the boxes still show placeholders. On first entry all boxes
                // switch to normal text and are emptied. Later entries keep the values in place.
                if (tsTxtBox_Hex.ForeColor != SystemColors.WindowText)
                {
                    tsTxtBox_Hex.ForeColor = SystemColors.WindowText;
                    tsTxtBox_Dec.ForeColor = SystemColors.WindowText;
                    tsTxtBox_Bin.ForeColor = SystemColors.WindowText;

                    tsTxtBox_Hex.Text = "";
                    tsTxtBox_Dec.Text = "";
                    tsTxtBox_DecSign.Text = "";
                    tsTxtBox_Bin.Text = "";
                }
            }
            // 如果沒有輸入文字, 顯示原有的文字
            else
            {
                // On leaving, each empty box gets its gray placeholder back. Gray text then marks
                // the next entry as a first entry.
                if (tsTxtBox_Hex.Text.Trim().Length == 0) { tsTxtBox_Hex.ForeColor = Color.Gray; tsTxtBox_Hex.Text = "HEX"; }
                if (tsTxtBox_Dec.Text.Trim().Length == 0) { tsTxtBox_Dec.ForeColor = Color.Gray; tsTxtBox_Dec.Text = "DEC"; }
                if (tsTxtBox_Bin.Text.Trim().Length == 0) { tsTxtBox_Bin.ForeColor = Color.Gray; tsTxtBox_Bin.Text = "BIN"; }
            }

            // Re-armed so the user's typing converts again.
            bCalcHexOk = true;
        }

        /// <summary>
        /// e.g. "12 34" becomes "1234" and "-5" becomes "5". A minus sign is dropped, not read as a
        /// sign.
        /// </summary>
        private string CalcHex_AdjustData(String strData)
        {
            // 調整 data 如果中間有"空白字元"或"-符號"就自動略過, 避免 convert 錯誤
            return strData.Replace(" ", "").Replace("-", "");
        }

        /// <summary>
        /// Parses the edited box in its base as an unsigned 64-bit value, writes the other two
        /// bases, then fills the signed box. Any parse error, such as a letter in DEC or an empty
        /// box, is swallowed, and the target boxes stay cleared.
        /// </summary>
        private void CalcHex_Convert(CalcType calc)
        {
            try
            {
                // Stays 0 if the switch matches no case or parsing throws before assignment.
                long hexNumber = 0;
                // Cleared before the other boxes are written, since their TextChanged events fire
                // at once.
                bCalcHexOk = false;

                // 從輸入的文字轉成數字 
                switch (calc)
                {
                    // HEX 轉換
                    case CalcType.HEX:
                        tsTxtBox_Dec.Text = "";
                        tsTxtBox_Bin.Text = "";
                        // Values above long.MaxValue turn negative after the cast. For example
                        // FFFFFFFFFFFFFFFF becomes -1 and is shown as "-1" in DEC.
                        hexNumber = (long)Convert.ToUInt64(CalcHex_AdjustData(tsTxtBox_Hex.Text), 16);       // hex string to decimal
                        tsTxtBox_Dec.Text = Convert.ToString(hexNumber, 10);
                        tsTxtBox_Bin.Text = CaConverter.ToBin((ulong)hexNumber);
                        break;
                    
                    // DEC 轉換
                    case CalcType.DEC:
                        tsTxtBox_Hex.Text = "";
                        tsTxtBox_Bin.Text = "";
                        hexNumber = (long)Convert.ToUInt64(CalcHex_AdjustData(tsTxtBox_Dec.Text), 10);       // decimal string to decimal
                        // Convert.ToString with base 16 gives lowercase digits, e.g. "255" gives
                        // "ff".
                        tsTxtBox_Hex.Text = Convert.ToString(hexNumber, 16);
                        tsTxtBox_Bin.Text = CaConverter.ToBin((ulong)hexNumber);
                        break;
                    
                    // BIN 轉換
                    case CalcType.BIN:
                        tsTxtBox_Hex.Text = "";
                        tsTxtBox_Dec.Text = "";
                        // Base 2 parsing accepts only 0 and 1 after the spaces and dashes are
                        // removed.
                        hexNumber = (long)Convert.ToUInt64(CalcHex_AdjustData(tsTxtBox_Bin.Text), 2);        // Bin string to decimal
                        tsTxtBox_Hex.Text = Convert.ToString(hexNumber, 16);
                        tsTxtBox_Dec.Text = Convert.ToString(hexNumber, 10);
                        break;
                    default:
                        break;
                }

                // 一般輸出正負
                int length = Convert.ToString(hexNumber, 16).Length;

                // The signed width is chosen from the number of hex digits. Up to 4 digits reads
                // as Int16, e.g. FFFF gives -1. 5 to 8 digits reads as Int32, e.g. 80000000 gives
                // -2147483648. Longer values stay as Int64, e.g. 100000000 gives 4294967296.
                if (length > 8)
                    tsTxtBox_DecSign.Text = hexNumber.ToString();
                else if (length > 4)
                    tsTxtBox_DecSign.Text =((Int32)hexNumber).ToString();
                else
                    tsTxtBox_DecSign.Text=((Int16)hexNumber).ToString();
            }
            catch (Exception)
            {

            }

            // Re-armed even after a failed parse, so the next keystroke tries again.
            bCalcHexOk = true;
        }

        #endregion

        /// <summary>
        /// Each keystroke in HEX converts at once, unless a conversion or placeholder update is
        /// running.
        /// </summary>
        private void tsTxtBox_Hex_TextChanged(object sender, EventArgs e)
        {
            if (!bCalcHexOk) return;
            CalcHex_Convert(CalcType.HEX);
        }
        private void tsTxtBox_Dec_TextChanged(object sender, EventArgs e)
        {
            if (!bCalcHexOk) return;
            CalcHex_Convert(CalcType.DEC);
        }
        private void tsTxtBox_Bin_TextChanged(object sender, EventArgs e)
        {
            if (!bCalcHexOk) return;
            CalcHex_Convert(CalcType.BIN);
        }
        /// <summary>
        /// Every Enter and Leave handler calls the same method, so all three boxes move between
        /// placeholder and edit state together.
        /// </summary>
        private void tsTxtBox_Hex_Enter(object sender, EventArgs e)
        {
            CalcHex_AdjustUI(true);
        }
        private void tsTxtBox_Dec_Enter(object sender, EventArgs e)
        {
            CalcHex_AdjustUI(true);
        }
        private void tsTxtBox_Bin_Enter(object sender, EventArgs e)
        {
            CalcHex_AdjustUI(true);
        }

        private void tsTxtBox_Hex_Leave(object sender, EventArgs e)
        {
            CalcHex_AdjustUI(false);
        }
        private void tsTxtBox_Dec_Leave(object sender, EventArgs e)
        {
            CalcHex_AdjustUI(false);
        }
        private void tsTxtBox_Bin_Leave(object sender, EventArgs e)
        {
            CalcHex_AdjustUI(false);
        }

        #endregion



        /// <summary>
        /// The PD_Tools submenu has this single redriver tuning panel.
        /// </summary>
        private void tsmi_Redriver_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.FunRedriver.TuningCtrl");
        }

        /// <summary>
        /// The ALRATRO submenu items each load a different PrinoRex panel; the Config Set item is
        /// hidden by the designer.
        /// </summary>
        private void tsmi_Bench_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.PrinoRex.ALRATRO_Bench");
        }

        private void tsmi_UsbLinkTest_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.PrinoRex.ALRATRO_UsbLinkTest");
        }

        private void tsmiEJ52X_ConfigSet_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.PrinoRex.ALRATRO_ConfigSet");
        }

        private void tsmiEJ52X_AccTest_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.PrinoRex.ALRATRO_AccessTest");
        }

        private void tsmi_BitstreamDecode_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.PrinoRex.BitDecode");
        }

        private void tsmi_AVCapture_Click(object sender, EventArgs e)
        {
            // The kernel menu's AVCapture item loads Norbetix3KnlCtrl. The top-level AVCapture
            // item loads AvCaptureCtrl.
            ChangeContent("DrateTo.PrinoRex.Norbetix3KnlCtrl");
        }

        private void tsmi_DescGen_Click(object sender, EventArgs e)
        {
            ChangeContent("DrateTo.PrinoRex.DescGenX");

        }

        ////======================================================
        private void tsmi_HexToBin_Click(object sender, EventArgs e)
        {
            // Tools file converters call CaUtil directly and do not use the current panel or the
            // status bar.
            CaUtil.Hex_To_Bin();
        }
        private void tsmi_BinToHex_Click(object sender, EventArgs e)
        {
            CaUtil.Bin_To_Hex();
        }

        private void tsmi_BinToCode_Click(object sender, EventArgs e)
        {
            CaUtil.Bin_To_Code();
        }

        private void tsmi_HexToCode_Click(object sender, EventArgs e)
        {
            CaUtil.Hex_To_Code();
        }
        private void tsmi_903_MTP2BIN_Click(object sender, EventArgs e)
        {
            CaUtil.EJ903_MTP2BIN();
        }

        private void tsmi_GenRandomFile_Click(object sender, EventArgs e)
        {
            // false and true select random or sequential content in the same generator.
            CaUtil.GenRandomFile(false);
        }

        private void tsmi_GenSequentialFile_Click(object sender, EventArgs e)
        {
            CaUtil.GenRandomFile(true);
        }

        private void tsmi_GenCRC_PD_Click(object sender, EventArgs e)
        {
            CaUtil.GenCRC_PD_Image();
        }

        private void tsmi_T1_Click(object sender, EventArgs e)
        {
            CaUtil.Test3();
        }

        //===========================================================
        //  Timer
        //===========================================================
        private void timer_Tick(object sender, EventArgs e)
        {
            // Shows the seconds first, then counts up. So the first tick after Invoke_Timer_Start
            // shows "0 sec." again. Example: 75 gives "1 min. 15 sec.".
            if (nTimeCount < 60)
                tsLab3_Time.Text = string.Format("{0} sec.", nTimeCount);
            else
                tsLab3_Time.Text = string.Format("{0} min. {1} sec.", nTimeCount / 60, nTimeCount % 60);

            // 該值在每隔一秒就加一, 表示目前正在進行測試的時間
            nTimeCount++;
        }

        /// <summary>
        /// Same format as timer_Tick but wrapped in "[ total- ... ]". Example: 130 gives "[ total-
        /// 2 min. 10 sec. ]".
        /// </summary>
        private void timerAll_Tick(object sender, EventArgs e)
        {
            if (nTimeAllCount < 60)
                tsLab4_TimeAll.Text = string.Format("[ total-  {0} sec. ]", nTimeAllCount);
            else
                tsLab4_TimeAll.Text = string.Format("[ total-  {0} min. {1} sec. ]", nTimeAllCount / 60, nTimeAllCount % 60);

            // Counting goes on until Invoke_TimerAll_End or ResetStatus turns the timer off.
            nTimeAllCount++;
        }

        //===========================================================
        // 讓其它物件呼叫 正確的 Dele函式
        //===========================================================
        public static void Invoke_LockControl()
        {
            try
            {
                // Each Invoke_* method has the same shape: return if the form is not built, run
                // the UI work through SafeInvoke, log any exception.
                if (instance == null) return;

                // Assumes panelFun holds a FeatureCtrl; with an empty panel, Controls[0] throws
                // and the exception is only logged.
                instance.SafeInvoke(() =>
                {
                    ((FeatureCtrl)instance.panelFun.Controls[0]).LockControl();     // 按下Task後, 正在執行Task了, 表示一開始的狀況
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        public static void Invoke_UnlockControl()
        {
            try
            {
                if (instance == null) return;

                instance.SafeInvoke(() =>
                {
                    ((FeatureCtrl)instance.panelFun.Controls[0]).UnlockControl();                          // 要解除Task處理, 回到一開始處理的狀況
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        public static void Invoke_ResetStatus()
        {
            try
            {
                if (instance == null) return;

                instance.SafeInvoke(() =>
                {
                    // Same effect as Cancel Task's status reset, but without cancelling or
                    // unlocking the panel.
                    instance.ResetStatus();
                });

            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        /// <summary>
        /// nIdx counts only ToolStripStatusLabel items, in strip order: 0 tsLab1, 1 tsLab2, 2
        /// tsLab6, 3 tsLab3_Time, 4 tsLab4_TimeAll, 5 tsLab5_ProBarValue. The progress bar is
        /// skipped. An index past 5 changes nothing.
        /// </summary>
        public static void Invoke_SetStatusLabel(int nIdx, string str)
        {
            try
            {
                if (instance == null) return;

                instance.SafeInvoke(() =>
                {
                    // The exact type check excludes the progress bar, so it is not counted in
                    // nIdx.
                    foreach (ToolStripItem item in instance.statusStripMain.Items)
                    {
                        // 過濾非StatusLable的Item
                        if (item.GetType().Equals(typeof(ToolStripStatusLabel)))
                        {
                            if (nIdx == 0)
                            {
                                item.Text = str;
                                // Refresh repaints at once, so the text appears before the
                                // caller's next step.
                                instance.Refresh();     // 確保指示燈的同步
                                break;
                            }

                            // Counts down through labels until the wanted one is reached.
                            nIdx--;
                        }
                    }
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        public static void Invoke_Timer_Start()
        {
            try
            {
                if (instance == null) return;

                instance.SafeInvoke(() =>
                {
                    // 計時開始
                    instance.nTimeCount = 0;
                    // Shown at once, because the first tick comes one Interval (1000 ms) later.
                    instance.tsLab3_Time.Text = "0 sec.";
                    instance.timer.Enabled = true;
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        public static void Invoke_Timer_End()
        {
            try
            {
                if (instance == null) return;

                instance.SafeInvoke(() =>
                {
                    // 停止"計時"
                    instance.tsLab3_Time.Text = "";
                    // Only the step timer stops; the total timer runs on.
                    instance.timer.Enabled = false;
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        public static void Invoke_TimerAll_Start()
        {
            try
            {
                if (instance == null) return;

                instance.SafeInvoke(() =>
                {
                    // 計時開始
                    instance.nTimeAllCount = 0;
                    // The start text has no "[ total- ]" wrapper; the first tick replaces it with
                    // the wrapped form.
                    instance.tsLab4_TimeAll.Text = "0 sec.";
                    instance.timerAll.Enabled = true;
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        public static void Invoke_TimerAll_End()
        {
            try
            {
                if (instance == null) return;

                // The total time label keeps its last value after stopping, unlike
                // Invoke_Timer_End, which clears its label.
                instance.SafeInvoke(() =>
                {
                    // 停止"計時"
                    instance.timerAll.Enabled = false;
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        public static void Invoke_Progress_Update(int nValue)
        {
            try
            {
                if (instance == null) return;

                instance.SafeInvoke(() =>
                {
                    // The bar is hidden by the designer and by ResetStatus; the first update shows
                    // it again.
                    if (!instance.tsProBar.Visible)
                    {
                        // 由 function 端開啟 hide
                        instance.tsProBar.Visible = true;
                    }

                    instance.tsLab5_ProBarValue.Text = string.Format("{0}%", nValue);
                    // The bar's Minimum and Maximum are not set here, so the defaults 0 and 100
                    // apply. A value outside them makes the setter throw.
                    instance.tsProBar.Value = nValue;
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        public static void Invoke_Progress_Disable()
        {
            try
            {
                if (instance == null) return;

                instance.SafeInvoke(() =>
                {
                    // 停止 ProBar
                    instance.tsLab5_ProBarValue.Text = "";
                    // The value label is cleared and the bar hidden; the bar's Value is left as it
                    // was.
                    instance.tsProBar.Visible = false;
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        /// <summary>
        /// 不能把 Invoke 換為 BeginInvoke(): 因為會跑到其它 Thread 反而會"流程錯誤"
        /// </summary>
        /// <param name="strResult"></param>
        /// <param name="msgIco"></param>
        public static void Invoke_ShowMessage(string strResult, MessageBoxIcon msgIco)
        {
            try
            {
                if (instance == null) return;

                instance.SafeInvoke(() =>
                {
                    // Logging happens inside the delegate, before the box is shown.
                    if (msgIco != MessageBoxIcon.Hand || msgIco != MessageBoxIcon.Exclamation)
                    {
                        // 把錯誤訊息寫到log檔
                        log.Error(strResult);
                    }

                    // Owned by the main form, so the modal box stays in front of it and blocks it
                    // until OK.
                    MessageBox.Show(instance, strResult, "ralvaRen CyneRo", MessageBoxButtons.OK, msgIco);
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        public static void Invoke_Process_Start()
        {
            try
            {
                if (instance == null) return;

                instance.SafeInvoke(() =>
                {
                    // Indicator starts and the whole form is disabled. Invoke_Process_End must
                    // follow, or the window stays disabled.
                    instance.proIndicator.Start();
                    instance.Enabled = false;
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        public static void Invoke_Process_Update(string strMsg1, string strMsg2)
        {
            try
            {
                if (instance == null) return;

                instance.SafeInvoke(() =>
                {
                    // Passes both message lines to the running indicator.
                    instance.proIndicator.Update(strMsg1, strMsg2);
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        public static void Invoke_Process_End()
        {
            try
            {
                if (instance == null) return;

                instance.SafeInvoke(() =>
                {
                    // Ends the indicator and enables the form again, undoing Invoke_Process_Start.
                    instance.proIndicator.End();
                    instance.Enabled = true;
                });
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        //===========================================================
        //  其它物件與主視窗建立溝通管道 via property/method
        //===========================================================
        public static void AddPropagator(Propagator p)
        {
            // 2-Way join with plug-in
            FMain.propagator.AddDependent(p, true);
        }

        /// <summary>
        /// 取得 Main UI Form 的 handle, 好讓其它程式可以弄到主畫面的 windows handle
        /// </summary>
        /// <returns></returns>
        public static IntPtr GetHandle()
        {
            // Zero before the constructor has run. After that, reading Handle creates the window
            // handle if it does not exist yet.
            if (instance == null)
                return IntPtr.Zero;

            return instance.Handle;
        }


        //===========================================================
        // USB Device handling.
        //===========================================================
        private IntPtr m_hHidEventHandle = IntPtr.Zero;
    }

}
