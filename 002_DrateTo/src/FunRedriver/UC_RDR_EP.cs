/*
 * Edits the settings of one redriver: its I2C address, an access path picked with radio buttons, a
 * mode for CSV export, and a chip-specific sub-control hosted in panelCtrl. LoadConfig copies an
 * RdrSetting into the controls and builds the sub-control through ChangeSelect, and SaveConfig
 * copies the controls back into a setting. A background loop started by the constructor polls a
 * flag set by the write button and runs RdrUtil.Action for this control's index while the UI is
 * locked. Edits relayed through Redriver_ValueChanged are raised again as this control's
 * ValueChanged event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using DrateTo.Util;

namespace DrateTo.FunRedriver
{
    public partial class UC_RDR_EP : UserControl
    {
        private readonly static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Assigned in every constructor, so it refers to the most recently created control.
        /// </summary>
        static UC_RDR_EP instance = null;

        /// <summary>
        /// Set by SetInfo and passed to RdrUtil.Action and RdrUtil.GenerateCSV; stays 0 until
        /// SetInfo runs.
        /// </summary>
        private int nEpIndex;
        /// <summary>
        /// Set only by ChangeSelect; the config-file buttons use it directly.
        /// </summary>
        private UC_RDR_itf ucRDR;
        private Type clsType;
        private bool bLoadOk = false;
        /// <summary>
        /// Set on the UI thread by the write button and cleared by the background loop; a click
        /// during a running action is kept for the next pass.
        /// </summary>
        private bool bAction = false;
        public event EventHandler ValueChanged = null;

        // Constructor
        public UC_RDR_EP()
        {
            InitializeComponent();

            instance = this;

            // The worker loop never exits, so it polls for the whole life of the control.
            bgWorker.RunWorkerAsync();
        }

        public void SetInfo(int idx)
        {
            nEpIndex = idx;
            lab_Name.Text = String.Format("Redriver {0}", idx);
            // Fills the mode list from Mode_Sel so btn_Write2CSV_Click can map the chosen text
            // back to an enum value.
            CaUtil.AdjUI_ComboBox_FillEnum(Mode_Sel.Normal, this.cboBox_Mode, false);
        }

        public void LoadConfig(RdrSetting setting)
        {
            try
            {
                Boolean hasReady = true;
                // Formats as two uppercase hex digits, e.g. 192 gives "C0", fitting the editor's
                // two-character limit.
                this.hex_I2C_Addr.Text = setting.I2cAddr.ToString("X2");

                // A Ctrl value with no matching button leaves the previous choice checked.
                if (setting.Ctrl == Redriver_Ctrl.Kit_SOP_EJ899)
                    rdoBtn_Ctrl_899_SOP.Checked = true;
                else if (setting.Ctrl == Redriver_Ctrl.Kit_SOP_EJ732)
                    rdoBtn_Ctrl_732_SOP.Checked = true;
                else if (setting.Ctrl == Redriver_Ctrl.Kit_SOP1_EJ903)
                    rdoBtn_Ctrl_903_SOP1.Checked = true;
                else if (setting.Ctrl == Redriver_Ctrl.Kit_SOP2_EJ903)
                    rdoBtn_Ctrl_903_SOP2.Checked = true;
                else if (setting.Ctrl == Redriver_Ctrl.Kit_I2C_EJ899)
                    rdoBtn_Ctrl_899_I2C.Checked = true;
                else if (setting.Ctrl == Redriver_Ctrl.Kit_I2C_EJ732)
                    rdoBtn_Ctrl_732_I2C.Checked = true;

                switch (setting.Sel)
                {
                    // With no chip chosen the hosted control is disposed, the panel emptied and
                    // all four buttons disabled.
                    case Redriver_Sel.None:
                        hasReady = false;
                        if (panelCtrl.Controls.Count > 0)
                            panelCtrl.Controls[0].Dispose();
                        panelCtrl.Controls.Clear();
                        break;
                    case Redriver_Sel.JYS13002:
                        ChangeSelect(typeof(UC_RDR_JYS13002), 600, 202, setting);

                        break;
                    case Redriver_Sel.JYS13004:
                        ChangeSelect(typeof(UC_RDR_JYS13004), 600, 202, setting);
                        break;
                    // An unknown Sel leaves the panel as it was and the buttons enabled.
                    default:
                        break;
                }

                btn_Write2Redriver.Enabled = hasReady;
                btn_Write2CSV.Enabled = hasReady;
                btn_SaveConfigFile.Enabled = hasReady;
                btn_LoadConfigFile.Enabled = hasReady;
                // The height is set to 203 whichever sub-control is hosted.
                this.Size = new System.Drawing.Size(this.Size.Width, 203);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the controls may be only partly
                // updated.
                log.Error(ex);
            }
        }

        private void ChangeSelect(System.Type clsType, int width, int height, RdrSetting setting)
        {
            this.clsType = clsType;

            // Call before change select.
            if (panelCtrl.Controls.Count > 0)
                panelCtrl.Controls[0].Dispose();

            // A new instance is made on every call; the type must have a public parameterless
            // constructor and implement UC_RDR_itf or the cast throws.
            ucRDR = (UC_RDR_itf)Activator.CreateInstance(clsType);
            ucRDR.ConfigLoad(setting.RedriverCfg);
            ucRDR.Dock = DockStyle.Fill;
            // Lets edits inside the sub-control bubble up as this control's ValueChanged.
            ucRDR.ValueChanged += Redriver_ValueChanged;

            // Clear then Add leaves the new control as Controls[0], which SaveConfig reads.
            panelCtrl.Controls.Clear();
            panelCtrl.Controls.Add(ucRDR);

            // Both callers pass 600 by 202.
            panelCtrl.Width = width;
            panelCtrl.Height = height;
        }

        public void SaveConfig(RdrSetting setting)
        {
            try
            {
                // The address is parsed as hex, e.g. "C0" gives 192. Bad text leaves the stored
                // address as it was, and Ctrl and the chip settings are still saved.
                byte i2cAddr;
                if (Byte.TryParse(this.hex_I2C_Addr.Text, System.Globalization.NumberStyles.HexNumber, null, out i2cAddr))
                    setting.I2cAddr = i2cAddr;

                // If no button is checked, Ctrl keeps its old value.
                if (rdoBtn_Ctrl_899_SOP.Checked)
                    setting.Ctrl = Redriver_Ctrl.Kit_SOP_EJ899;
                else if (rdoBtn_Ctrl_732_SOP.Checked)
                    setting.Ctrl = Redriver_Ctrl.Kit_SOP_EJ732;
                else if (rdoBtn_Ctrl_903_SOP1.Checked)
                    setting.Ctrl = Redriver_Ctrl.Kit_SOP1_EJ903;
                else if (rdoBtn_Ctrl_903_SOP2.Checked)
                    setting.Ctrl = Redriver_Ctrl.Kit_SOP2_EJ903;
                else if (rdoBtn_Ctrl_899_I2C.Checked)
                    setting.Ctrl = Redriver_Ctrl.Kit_I2C_EJ899;
                else if (rdoBtn_Ctrl_732_I2C.Checked)
                    setting.Ctrl = Redriver_Ctrl.Kit_I2C_EJ732;

                // The hosted sub-control fills its part of the setting through ConfigSave; with
                // none hosted, Sel becomes None and RedriverCfg null, so a later LoadConfig
                // empties the panel.
                if(panelCtrl.Controls.Count != 0)
                {
                    ((UC_RDR_itf)panelCtrl.Controls[0]).ConfigSave(setting);
                }
                else
                {
                    setting.Sel = Redriver_Sel.None;
                    setting.RedriverCfg = null;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #region Force Event

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                if(bAction==true)
                {
                    // The flag is cleared before the action so a click arriving meanwhile triggers
                    // one more run.
                    bAction = false;
                    TuningCtrl.Invoke_LockUI(true);
                    RdrUtil.Action(nEpIndex);
                    TuningCtrl.Invoke_LockUI(false);
                }

                // Polling every 100 ms means a click starts its action within about that delay.
                Thread.Sleep(100);
            }
        }

        private void Redriver_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Sends this control as the sender, so listeners see this control and not the
                // child that changed.
                if (ValueChanged != null)
                    ValueChanged(this, new EventArgs());
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btn_Write2Redriver_Click(object sender, EventArgs e)
        {
            // Only raises the flag; bgWorker_DoWork does the writing.
            bAction = true;
        }

        #endregion

        private void btn_Write2CSV_Click(object sender, EventArgs e)
        {
            try
            {
                string filename;
                filename = CaUtil.File_GetSaveFileName("csv files (*.csv)|*.csv|All files (*.*)|*.*");
                // An empty name ends the handler without writing anything.
                if (filename.Length == 0) return;

                // The combo text is turned back into a Mode_Sel value by name.
                RdrUtil.GenerateCSV(this.nEpIndex, (Mode_Sel)EnumUtil.GetEnumObj(typeof(Mode_Sel), this.cboBox_Mode.Text), filename);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btn_SaveConfigFile_Click(object sender, EventArgs e)
        {
            try
            {
                string filename;
                filename = CaUtil.File_GetSaveFileName("xml files (*.xml)|*.xml|All files (*.*)|*.*");
                if (filename.Length == 0) return;

                // Writes the hosted control's current configuration object to XML using its own
                // type.
                CaUtil.Serialize_Save(filename, ucRDR.cfgType, ucRDR.cfgObj);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btn_LoadConfigFile_Click(object sender, EventArgs e)
        {
            try
            {
                string filename;
                filename = CaUtil.File_GetOpenFileName("xml files (*.xml)|*.xml|All files (*.*)|*.*");
                if (filename.Length == 0) return;

                object obj = CaUtil.Deserialize_Load(filename, ucRDR.cfgType);
                // A null result counts as failure: a message is shown and the current
                // configuration is kept.
                if (obj == null)
                {
                    CaUtil.ShowMsgBox_Failed("Load configuration file failed.\nPlease check input file.");
                    return;
                }
                ucRDR.ConfigLoad(obj);

                // Tells the owner the values changed after a successful load.
                if (ValueChanged != null)
                    ValueChanged(this, new EventArgs());
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}
