/*
 * Runs a step-by-step bench test of a device through a CyneRo kit and sorts each unit into bin 1
 * to 4. The operator runs four steps in a fixed order: USB2 P, USB2 S, USB3 P, USB3 S. Each start
 * click sets the shared task field and runs the background worker, which writes a mode value to a
 * device register and then polls for up to about 6 s for the matching USB VID/PID. After each USB
 * result, CheckTask either shows that step's OK/NG radio panel or unlocks the next button. Each
 * radio pick reads an AV status register before CheckBinOut decides whether a bin is final. Once a
 * bin is chosen, all steps lock until Bin Out writes a CSV row and re-arms the first step.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using log4net;

using DrateTo.Hardware;
using DrateTo.Util;

namespace DrateTo.PrinoRex
{
  public partial class ALRATRO_Bench : FeatureCtrl
  {
    private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// Static handle to the last constructed bench. DoWork runs off the UI thread, so the worker
    /// uses this to send label updates and CheckTask through SafeInvoke.
    /// </summary>
    private static ALRATRO_Bench instance = null;

    /// <summary>
    /// Colour of the insert prompt while the bench waits for a new unit. It is set back to the
    /// normal text colour once USB2 P starts.
    /// </summary>
    private Color ActColor = Color.Red;
    /// <summary>
    /// cynero does kit setup and I2C register reads and writes. The separate dev_ALRATRO object is
    /// used only to look for the device's USB enumeration.
    /// </summary>
    private DevCyneRo cynero = new DevCyneRo();
    private DevCyneRo dev_ALRATRO = new DevCyneRo();
    /// <summary>
    /// CSV writer opened once in the constructor and kept for the life of the control.
    /// </summary>
    private StreamWriter swCmdLog = null;

    /// <summary>
    /// True while InitiateUI clears the radio buttons, so their CheckedChanged handlers ignore
    /// those programmatic unchecks instead of marking AV steps done.
    /// </summary>
    private bool IsLock = false;
    /// <summary>
    /// Bin chosen by SetBinOut; 0 means no bin has been decided yet.
    /// </summary>
    private int BinOutRst = 0;
    /// <summary>
    /// Only the USB2 P start increments this, and InitiateUI leaves it alone, so it counts units
    /// across runs.
    /// </summary>
    private int TestCount = 0;
    private UInt32 u32FwVer = 0;

    /// <summary>
    /// Step the worker will run. Each start button sets it before RunWorkerAsync, and it is then
    /// read on the worker thread.
    /// </summary>
    private BenchTask task = BenchTask.U2_P;
    /// <summary>
    /// The *_USB_Rst flags record whether the expected PID enumerated for that step. AV_NO_PLAY
    /// marks that the AV register failed to read or read 0.
    /// </summary>
    private bool AV_NO_PLAY = false;
    private bool U2_P_USB_Rst = false;
    private bool U2_S_USB_Rst = false;
    private bool U3_P_USB_Rst = false;
    private bool U3_S_USB_Rst = false;

    /// <summary>
    /// DONE flags record that a step was attempted, separately from its result, so CheckBinOut and
    /// the log can tell "not run" from "failed".
    /// </summary>
    private bool DONE_U2_P_USB = false;
    private bool DONE_U2_S_USB = false;
    private bool DONE_U2_P_AV = false;
    private bool DONE_U2_S_AV = false;
    private bool DONE_U3_P_USB = false;
    private bool DONE_U3_S_USB = false;
    private bool DONE_U3_P_AV = false;
    private bool DONE_U3_S_AV = false;

    /// <summary>
    /// Every step waits for this same VID, each with its own PID.
    /// </summary>
    private const UInt16 VID = 0xE000;
    private const UInt16 PID_PU2 = 0x0001;
    private const UInt16 PID_PU3 = 0x0002;
    private const UInt16 PID_SU2 = 0x0003;
    private const UInt16 PID_SU3 = 0x0004;

    /// <summary>
    /// The worker writes the step's RegVal_* to RegAddrUSB before polling. AV_Check reads
    /// RegAddrAVC and treats a failed read or 0 as no playback.
    /// </summary>
    private const UInt32 RegAddrUSB = 0x40020830;
    private const UInt32 RegAddrAVC = 0x40020834;
    private const UInt32 RegVal_U2_P = 0x00000001;
    private const UInt32 RegVal_U2_S = 0x00000002;
    private const UInt32 RegVal_U3_P = 0x00000003;
    private const UInt32 RegVal_U3_S = 0x00000004;

    private const string STR_TEST_COUNT = "Test Count : ";
    private const string STR_FW_VERSION = "FW Version : ";


    public ALRATRO_Bench()
    {
      // InitializeComponent must run before InitiateUI, which sets control text and states.
      InitializeComponent();

      instance = this;
      title = "ALRATRO- Bench";

      TestCount = 0;
      LogInit();
      InitiateUI();
    }

    private void LogInit()
    {
      // A new file is created for each timestamp, not appended to. AutoFlush puts every row on
      // disk as soon as it is written.
      swCmdLog = new StreamWriter(CaUtil.LogDirectory + String.Format("QuarkBench_{0}.csv", DateTime.Now.ToString("yyyyMMdd_HHmmss")), false);
      swCmdLog.AutoFlush = true;
      swCmdLog.WriteLine("DateTime, Test Count, FW Version, BIN, U2_P_USB, U2_P_AV, U2_S_USB, U2_S_AV, U3_P_USB, U3_P_AV, U3_S_USB, U3_S_AV");
    }

    /// <summary>
    /// With a non-empty strErr, writes only time, count and message. Otherwise it writes the full
    /// row in header order: each step column is "-" if its DONE flag is false, else OK or NG.
    /// Example: U2_P passes both checks, then USB2 S and USB3 P fail USB, giving bin 4 and the
    /// columns "OK, OK, NG, -, NG, -, -, -".
    /// </summary>
    private void LogUpdate(string strErr = "")
    {
      string strTime = DateTime.Now.ToString("yyyyMMdd_HHmmss");

      if (strErr.Length != 0)
      {
        swCmdLog.WriteLine("{0}, {1}, {2}", strTime, TestCount, strErr);
      }
      else
      {
        // The FW version is logged as 8 hex digits, while the labels use X2, which pads only to
        // two. A failed AV read adds " (no play record)" after the bin.
        swCmdLog.Write("{0}, {1}, {2:X8}, {3}{4}, ", strTime, TestCount, u32FwVer, BinOutRst, AV_NO_PLAY ? " (no play record)" : "");
        // AV columns read the OK radio at log time, so an NG pick is logged as NG.
        swCmdLog.Write("{0}, {1}, ", DONE_U2_P_USB ? U2_P_USB_Rst ? "OK" : "NG" : "-", DONE_U2_P_AV ? (rdo_U2_P_OK.Checked ? "OK" : "NG") : "-");
        swCmdLog.Write("{0}, {1}, ", DONE_U2_S_USB ? U2_S_USB_Rst ? "OK" : "NG" : "-", DONE_U2_S_AV ? (rdo_U2_S_OK.Checked ? "OK" : "NG") : "-");
        swCmdLog.Write("{0}, {1}, ", DONE_U3_P_USB ? U3_P_USB_Rst ? "OK" : "NG" : "-", DONE_U3_P_AV ? (rdo_U3_P_OK.Checked ? "OK" : "NG") : "-");
        swCmdLog.Write("{0}, {1}, ", DONE_U3_S_USB ? U3_S_USB_Rst ? "OK" : "NG" : "-", DONE_U3_S_AV ? (rdo_U3_S_OK.Checked ? "OK" : "NG") : "-");
        swCmdLog.WriteLine();
      }
    }

    /// <summary>
    /// Resets all per-unit state and the UI to the first step. Panels are hidden but enabled,
    /// radios are cleared, and only Read Version and USB2 P are enabled.
    /// </summary>
    private void InitiateUI()
    {
      IsLock = true;

      BinOutRst = 0;
      u32FwVer = 0;

      task = BenchTask.U2_P;
      AV_NO_PLAY = false;
      U2_P_USB_Rst = false;
      U2_S_USB_Rst = false;
      U3_P_USB_Rst = false;
      U3_S_USB_Rst = false;

      DONE_U2_P_USB = false;
      DONE_U2_S_USB = false;
      DONE_U2_P_AV = false;
      DONE_U2_S_AV = false;
      DONE_U3_P_USB = false;
      DONE_U3_S_USB = false;
      DONE_U3_P_AV = false;
      DONE_U3_S_AV = false;

      lab_T0.ForeColor = ActColor;
      lab_TestCount.Text = STR_TEST_COUNT + TestCount.ToString();
      lab_FwVer.Text = STR_FW_VERSION;

      panel_U2_P.Enabled = true;
      panel_U2_S.Enabled = true;
      panel_U3_P.Enabled = true;
      panel_U3_S.Enabled = true;

      panel_U2_P.Visible = false;
      panel_U2_S.Visible = false;
      panel_U3_P.Visible = false;
      panel_U3_S.Visible = false;

      rdo_U2_P_OK.Checked = false;
      rdo_U2_P_NG.Checked = false;
      rdo_U2_S_OK.Checked = false;
      rdo_U2_S_NG.Checked = false;
      rdo_U3_P_OK.Checked = false;
      rdo_U3_P_NG.Checked = false;
      rdo_U3_S_OK.Checked = false;
      rdo_U3_S_NG.Checked = false;

      lab_BinOut.Text = "";

      btn_ReadVersion.Enabled = true;
      btn_Start_U2_P.Enabled = true;
      btn_Start_U2_S.Enabled = false;
      btn_Start_U3_P.Enabled = false;
      btn_Start_U3_S.Enabled = false;
      btn_BinOut.Enabled = false;

      IsLock = false;
    }

    /// <summary>
    /// Records the bin and freezes the test so that only Bin Out stays enabled. It always returns
    /// true, so callers can return its result as "bin decided".
    /// </summary>
    private bool SetBinOut(int bin)
    {
      BinOutRst = bin;
      panel_U2_P.Enabled = false;
      panel_U2_S.Enabled = false;
      panel_U3_P.Enabled = false;
      panel_U3_S.Enabled = false;

      btn_Start_U2_P.Enabled = false;
      btn_Start_U2_S.Enabled = false;
      btn_Start_U3_P.Enabled = false;
      btn_Start_U3_S.Enabled = false;
      btn_BinOut.Enabled = true;

      return true;
    }

    /// <summary>
    /// Returns true once a final bin is set and false while more steps are needed. Any USB2 P
    /// failure gives bin 4. If USB2 S passed both checks, a USB3 P failure gives 3 and a USB3 S
    /// failure gives 2. Otherwise USB3 P decides alone: a failure gives 4 and a full pass gives 2.
    /// </summary>
    private bool CheckBinOut()
    {
      if (DONE_U2_P_USB && !U2_P_USB_Rst) return SetBinOut(4);
      else if (DONE_U2_P_AV && rdo_U2_P_NG.Checked) return SetBinOut(4);
      else
      {
        // The else branch also runs while USB2 S is simply unfinished; the USB3 flags are still
        // false then, so nothing in it fires.
        if (DONE_U2_S_USB && U2_S_USB_Rst && DONE_U2_S_AV && rdo_U2_S_OK.Checked)
        {
          if (DONE_U3_P_USB && !U3_P_USB_Rst) return SetBinOut(3);
          else if (DONE_U3_P_AV && rdo_U3_P_NG.Checked) return SetBinOut(3);
          else if (DONE_U3_S_USB && !U3_S_USB_Rst) return SetBinOut(2);
          else if (DONE_U3_S_AV && rdo_U3_S_NG.Checked) return SetBinOut(2);
        }
        else
        {
          // Reached after a USB2 S failure; USB3 P then settles the bin, so USB3 S never runs.
          if (DONE_U3_P_USB && !U3_P_USB_Rst) return SetBinOut(4);
          else if (DONE_U3_P_AV && rdo_U3_P_NG.Checked) return SetBinOut(4);
          else if (DONE_U3_P_USB && U3_P_USB_Rst && DONE_U3_P_AV && rdo_U3_P_OK.Checked) return SetBinOut(2);
        }

        // Bin 1 needs all eight checks done and passed. A run that ends with USB3 S AV NG was
        // already caught above as bin 2.
        if (DONE_U2_P_USB && DONE_U2_S_USB && DONE_U2_P_AV && DONE_U2_S_AV &&
            DONE_U3_P_USB && DONE_U3_S_USB && DONE_U3_P_AV && DONE_U3_S_AV)
        {
          if (U2_P_USB_Rst && U2_S_USB_Rst && U3_P_USB_Rst && U3_S_USB_Rst)
          {
            if (rdo_U2_P_OK.Checked && rdo_U2_S_OK.Checked && rdo_U3_P_OK.Checked && rdo_U3_S_OK.Checked)
              return SetBinOut(1);
          }
        }

        return false;
      }
    }

    /// <summary>
    /// Runs on the UI thread after each worker run. If no bin is final, it shows the step's OK/NG
    /// panel when the USB check passed. A failed USB2 S has no AV step, so USB3 P is enabled
    /// directly; the other USB failures are always binned by CheckBinOut first.
    /// </summary>
    private void CheckTask()
    {
      if (CheckBinOut()) return;

      if (task == BenchTask.U2_P)
      {
        if (U2_P_USB_Rst) panel_U2_P.Visible = true;
      }
      else if (task == BenchTask.U2_S)
      {
        if (U2_S_USB_Rst) panel_U2_S.Visible = true;
        else btn_Start_U3_P.Enabled = true;
      }
      else if (task == BenchTask.U3_P)
      {
        if (U3_P_USB_Rst) panel_U3_P.Visible = true;
      }
      else if (task == BenchTask.U3_S)
      {
        if (U3_S_USB_Rst) panel_U3_S.Visible = true;
      }
    }

    private void bkWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      try
      {
        // Only the USB2 P step reads the firmware version register before switching modes.
        if (task == BenchTask.U2_P)
        {
          if (cynero.ALRATRO_I2CM_RegRead(0x40020800, ref u32FwVer))
          {
            instance.SafeInvoke(() => { lab_FwVer.Text += String.Format("{0:X2}", u32FwVer); });
          }
          else
          {
            instance.SafeInvoke(() => { lab_FwVer.Text += "讀取錯誤"; });
          }
        }

        // The DONE flag is set before the register write and the poll. A timeout or exception
        // therefore leaves the step marked done with a false result.
        ushort pid = 0;

        switch (task)
        {
          case BenchTask.U2_P:
            DONE_U2_P_USB = true;
            pid = PID_PU2;
            cynero.ALRATRO_I2CM_RegWrite(RegAddrUSB, RegVal_U2_P);
            break;
          case BenchTask.U2_S:
            DONE_U2_S_USB = true;
            pid = PID_SU2;
            cynero.ALRATRO_I2CM_RegWrite(RegAddrUSB, RegVal_U2_S);
            break;
          case BenchTask.U3_P:
            DONE_U3_P_USB = true;
            pid = PID_PU3;
            cynero.ALRATRO_I2CM_RegWrite(RegAddrUSB, RegVal_U3_P);
            break;
          case BenchTask.U3_S:
            DONE_U3_S_USB = true;
            pid = PID_SU3;
            cynero.ALRATRO_I2CM_RegWrite(RegAddrUSB, RegVal_U3_S);
            break;
        }

        // Polls every 200 ms, 30 times (about 6 s), for VID plus the step's PID. On timeout the
        // step's *_USB_Rst flag stays false, as set by InitiateUI.
        for (int i = 0; i < 30; ++i)
        {
          System.Threading.Thread.Sleep(200);
          if (dev_ALRATRO.FindDevice(false, VID, pid))
          {
            if (task == BenchTask.U2_P) { U2_P_USB_Rst = true; }
            if (task == BenchTask.U2_S) { U2_S_USB_Rst = true; }
            if (task == BenchTask.U3_P) { U3_P_USB_Rst = true; }
            if (task == BenchTask.U3_S) { U3_S_USB_Rst = true; }
            break;
          }
        }

        instance.SafeInvoke(() => { CheckTask(); });
      }
      catch(Exception ex)
      {
        log.Error(ex);
        MsgView.LogMsgTime("Error: ", ex.Message);
        // CheckTask also runs after an error, so the UI still advances or bins.
        instance.SafeInvoke(() => { CheckTask(); });
      }
    }

    /// <summary>
    /// Calling InitiateUI drops any partly finished unit. It then shows the firmware version
    /// without running a test or changing TestCount.
    /// </summary>
    private void btn_ReadVersion_Click(object sender, EventArgs e)
    {
      try
      {
        u32FwVer = 0;

        InitiateUI();
        MsgView.LogClear();

        if (!cynero.InitiateKit())
        {
          MsgView.LogMsgTime("Cann't Find CyneRo Device.");
          return;
        }

        if (cynero.ALRATRO_I2CM_RegRead(0x40020800, ref u32FwVer))
        {
          lab_FwVer.Text += String.Format("{0:X2}", u32FwVer);
        }
        else
        {
          lab_FwVer.Text += "讀取錯誤";
        }
      }
      catch (Exception ex)
      {
        log.Error(ex);
      }
    }

    /// <summary>
    /// First step of a unit: counts it, resets state, and proceeds only if the kit initialises.
    /// </summary>
    private void btn_Start_U2_P_Click(object sender, EventArgs e)
    {
      try
      {
        u32FwVer = 0;
        TestCount++;

        InitiateUI();
        MsgView.LogClear();

        if (!cynero.InitiateKit())
        {
          MsgView.LogMsgTime("Cann't Find CyneRo Device.");
          return;
        }

        task = BenchTask.U2_P;

        // These buttons are disabled before RunWorkerAsync so no second run can start while the
        // worker is busy, which would throw.
        btn_ReadVersion.Enabled = false;
        btn_Start_U2_P.Enabled = false;
        lab_T0.ForeColor = SystemColors.ControlText;

        bkWorker.RunWorkerAsync();
      }
      catch (Exception ex)
      {
        log.Error(ex);
      }
    }

    /// <summary>
    /// Later steps keep earlier results and only switch the task and relaunch the same worker. The
    /// button is enabled only by AV_Check or CheckTask after the previous step.
    /// </summary>
    private void btn_Start_U2_S_Click(object sender, EventArgs e)
    {
      try
      {
        task = BenchTask.U2_S;

        btn_Start_U2_S.Enabled = false;

        bkWorker.RunWorkerAsync();
      }
      catch (Exception ex)
      {
        log.Error(ex);
      }
    }

    private void btn_Start_U3_P_Click(object sender, EventArgs e)
    {
      try
      {
        task = BenchTask.U3_P;

        btn_Start_U3_P.Enabled = false;

        bkWorker.RunWorkerAsync();
      }
      catch (Exception ex)
      {
        log.Error(ex);
      }
    }

    private void btn_Start_U3_S_Click(object sender, EventArgs e)
    {
      try
      {
        task = BenchTask.U3_S;

        btn_Start_U3_S.Enabled = false;

        bkWorker.RunWorkerAsync();
      }
      catch (Exception ex)
      {
        log.Error(ex);
      }
    }

    /// <summary>
    /// Writes the CSV row while flags and radios still hold this unit's values, shows the bin, and
    /// re-arms only USB2 P. State is cleared later, by the next InitiateUI.
    /// </summary>
    private void btn_BinOut_Click(object sender, EventArgs e)
    {
      try
      {
        LogUpdate();

        lab_BinOut.Text = BinOutRst.ToString();
        btn_BinOut.Enabled = false;

        btn_ReadVersion.Enabled = true;
        btn_Start_U2_P.Enabled = true;
        lab_T0.ForeColor = ActColor;
      }
      catch (Exception ex)
      {
        log.Error(ex);
      }
    }

    /// <summary>
    /// Called after an OK/NG pick. If the AV register read fails or reads 0, bin 4 is set whichever
    /// radio was picked. Otherwise, if no bin is final yet, it locks this step's panel and enables
    /// the next start button; USB3 S has no next button.
    /// </summary>
    private void AV_Check(BenchAV check)
    {
      UInt32 val = 0;

      if (!cynero.ALRATRO_I2CM_RegRead(RegAddrAVC, ref val))
      {
        AV_NO_PLAY = true;
        SetBinOut(4);
        return;
      }

      if (val == 0)
      {
        AV_NO_PLAY = true;
        SetBinOut(4);
        return;
      }

      if (CheckBinOut()) return;

      if (check == BenchAV.U2_P)
      {
        panel_U2_P.Enabled = false;
        btn_Start_U2_S.Enabled = true;
      }
      else if (check == BenchAV.U2_S)
      {
        panel_U2_S.Enabled = false;
        btn_Start_U3_P.Enabled = true;
      }
      else if (check == BenchAV.U3_P)
      {
        panel_U3_P.Enabled = false;
        btn_Start_U3_S.Enabled = true;
      }
      else if (check == BenchAV.U3_S)
      {
        panel_U3_S.Enabled = false;
      }
    }

    /// <summary>
    /// After the first pick the panel is disabled, so each pair normally fires once, for the radio
    /// that became checked. OK and NG both mark the step done, and the choice itself is read later
    /// from the OK radio.
    /// </summary>
    private void rdo_U2_P_OK_CheckedChanged(object sender, EventArgs e)
    {
      if (IsLock) return;

      DONE_U2_P_AV = true;
      AV_Check(BenchAV.U2_P);
    }

    private void rdo_U2_P_NG_CheckedChanged(object sender, EventArgs e)
    {
      if (IsLock) return;

      DONE_U2_P_AV = true;
      AV_Check(BenchAV.U2_P);
    }

    private void rdo_U2_S_OK_CheckedChanged(object sender, EventArgs e)
    {
      if (IsLock) return;

      DONE_U2_S_AV = true;
      AV_Check(BenchAV.U2_S);
    }

    private void rdo_U2_S_NG_CheckedChanged(object sender, EventArgs e)
    {
      if (IsLock) return;

      DONE_U2_S_AV = true;
      AV_Check(BenchAV.U2_S);
    }

    private void rdo_U3_P_OK_CheckedChanged(object sender, EventArgs e)
    {
      if (IsLock) return;

      DONE_U3_P_AV = true;
      AV_Check(BenchAV.U3_P);
    }

    private void rdo_U3_P_NG_CheckedChanged(object sender, EventArgs e)
    {
      if (IsLock) return;

      DONE_U3_P_AV = true;
      AV_Check(BenchAV.U3_P);
    }

    private void rdo_U3_S_OK_CheckedChanged(object sender, EventArgs e)
    {
      if (IsLock) return;

      DONE_U3_S_AV = true;
      AV_Check(BenchAV.U3_S);
    }

    private void rdo_U3_S_NG_CheckedChanged(object sender, EventArgs e)
    {
      if (IsLock) return;

      DONE_U3_S_AV = true;
      AV_Check(BenchAV.U3_S);
    }
  }
}
