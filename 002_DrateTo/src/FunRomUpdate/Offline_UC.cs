/*
 * A user control with two file-path drop-downs, one for a kit image and one for a target image,
 * each with a browse button, plus a Program button. SetConfig fills both lists from a loaded
 * RomUpdCfg, and GetConfig writes them back into a CfgCyneRo under the Offline_Kit and
 * Offline_Target keys. A change of selection in either list raises ConfigChanged so the host can
 * save. Program passes the text of both lists to EJ899_Isp_Offline.UpdateFW and shows a failure
 * box when it returns false or throws.
 */
using log4net;
using System;
using 
System.Collections.Generic;
using 
System.Reflection;
using 
System.Windows.Forms;
using DrateTo.FunHwSetting;
using DrateTo.Util;
using DrateTo.Properties;


namespace DrateTo.FunRomUpdate
{
    public partial class Offline_UC : UserControl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public delegate void ConfigChangeHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised whenever either image selection changes; the host saves its settings in response.
        /// </summary>
        public event ConfigChangeHandler ConfigChanged;

        public Offline_UC()
        {
            InitializeComponent();
        }

        public virtual void OnConfigChanged(EventArgs e)
        {
            // With no subscriber nothing is raised.
            if (ConfigChanged != null)
                ConfigChanged(this, e);
        }

        // For Load config
        public void SetConfig(RomUpdCfg cfg)
        {
            // The keys are the enum names, so they must match the ones GetConfig saves under.
            CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, FilePathId_RomUpdate.Offline_Kit.ToString(), cboBox_RomCode_Kit);
            CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, FilePathId_RomUpdate.Offline_Target.ToString(), cboBox_RomCode_Target);
        }

        // For Save config
        public void GetConfig(ref CfgCyneRo cfg)
        {
            CaUtil.AdjUI_FilesLocationList_Save(cfg.RomUpdCfg.FilePaths, FilePathId_RomUpdate.Offline_Kit.ToString(), cboBox_RomCode_Kit);
            CaUtil.AdjUI_FilesLocationList_Save(cfg.RomUpdCfg.FilePaths, FilePathId_RomUpdate.Offline_Target.ToString(), cboBox_RomCode_Target);
        }

        private void btnEJ899_PathSel_Kit_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_OpenFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", cboBox_RomCode_Kit);
        }

        private void btnEJ899_PathSel_Target_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_OpenFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", cboBox_RomCode_Target);
        }

        private void cboBox_RomCode_Kit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OnConfigChanged(new EventArgs());
        }

        private void cboBox_RomCode_Target_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OnConfigChanged(new EventArgs());
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // The current text of each list is passed as the image path; on false the reason
                // is read from ErrCode.Err_Description.
                if (!EJ899_Isp_Offline.UpdateFW(this.cboBox_RomCode_Kit.Text, this.cboBox_RomCode_Target.Text, false))
                {
                  CaUtil.ShowMsgBox_Failed(ErrCode.Err_Description);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Exceptions are logged and shown with ex.ToString(), so the box includes the
                // stack trace.
                CaUtil.ShowMsgBox_Failed(ex.ToString());
            }
        }
    }
}
