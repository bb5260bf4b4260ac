using System;
using System.Collections.Generic;
using System.Reflection;

using log4net;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// Editor for a descriptor list file: one UC_Config per configuration (UsbDesc) of the list.
    /// </summary>
    public partial class DescUC_Config : DescUC
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private List<UC_Config> ucList = new List<UC_Config>();

        public DescUC_Config()
        {
            InitializeComponent();
        }

        /// <summary>
        /// strFileName is the list's name only; the configurations come from DescUtil.descList,
        /// which the caller has loaded from that file. The UC_Configs edit those UsbDesc objects
        /// in place, so DescUtil.DescList_Save writes the edits.
        /// </summary>
        public override void LoadDesc(string strFileName)
        {
            try
            {
                strPath = strFileName;
                flowPanel.Controls.Clear();
                ucList.Clear();
                for (int i = 0; i < DescUtil.descList.UsbDescSet.Count; i++)
                {
                    UsbDesc desc = DescUtil.descList.UsbDescSet[i];
                    UC_Config uc = new UC_Config();
                    uc.LoadDesc(ref desc);
                    ucList.Add(uc);
                    flowPanel.Controls.Add(uc);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public override void SaveDesc()
        {
            foreach (UC_Config uc in ucList)
                uc.SaveDesc();
        }
    }
}
