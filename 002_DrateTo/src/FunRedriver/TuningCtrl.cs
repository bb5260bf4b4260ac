using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using log4net;

using DrateTo.Util;

namespace DrateTo.FunRedriver
{
    /// <summary>
    /// The Redriver Tuning page: one UC_RDR_EP per chip entry of the profile
    /// (RdrUtil.Cfg.ChipList); each change is saved back to the profile at once, so a write or
    /// export uses what the panel shows.
    /// </summary>
    public partial class TuningCtrl : FeatureCtrl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The most recently constructed page; Invoke_LockUI acts on it.
        /// </summary>
        private static TuningCtrl instance = null;

        public TuningCtrl()
        {
            InitializeComponent();

            instance = this;
            title = "Redriver Tuning";
            Initiate_UI();
        }

        private void Initiate_UI()
        {
            try
            {
                List<RdrSetting> chipList = RdrUtil.Cfg.ChipList;

                // Added last to first because the last control docked Top sits topmost.
                for (int i = chipList.Count - 1; i >= 0; i--)
                {
                    int idx = i;
                    UC_RDR_EP ep = new UC_RDR_EP();
                    ep.SetInfo(idx);
                    ep.LoadConfig(chipList[idx]);
                    ep.Dock = DockStyle.Top;
                    ep.ValueChanged += delegate { SaveChip(ep, idx); };
                    panel_Item.Controls.Add(ep);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void SaveChip(UC_RDR_EP ep, int idx)
        {
            try
            {
                ep.SaveConfig(RdrUtil.Cfg.ChipList[idx]);
                RdrUtil.Save();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Locks the page while a write to the redriver runs (called from UC_RDR_EP's worker).
        /// </summary>
        public static void Invoke_LockUI(bool bLock)
        {
            try
            {
                if (instance == null) return;
                instance.SafeInvoke(() =>
                {
                    if (bLock)
                        instance.LockControl();
                    else
                        instance.UnlockControl();
                });
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}
