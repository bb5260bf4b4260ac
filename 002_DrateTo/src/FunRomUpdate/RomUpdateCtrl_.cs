/*
 * A ROM-update feature panel that shows either a list of online entries or the single Offline_UC,
 * depending on the ISP Type drop-down. The constructor builds all five entries once and then loads
 * settings; bLoadOk stays false until loading ends, so change events raised while controls are
 * being filled do not save. Each later change (ISP type, entry count, an entry's or the offline
 * control's settings) reloads the config, overwrites its ROM-update part and saves it. Actions
 * gather entries into itemSel, parse each entry's command text into an IspInfo, queue it on
 * IspAction.ispInfoList and start IspEngine.
 */
using log4net;
using System;
using 
System.Collections.Generic;
using 
System.Reflection;
using 
System.Windows.Forms;
using DrateTo.FunIsp;
using DrateTo.Util;
using DrateTo.Properties;



namespace DrateTo.FunRomUpdate
{
    public partial class RomUpdateCtrl_ : FeatureCtrl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set by the constructor, so it refers to the most recently built panel.
        /// </summary>
        private static RomUpdateCtrl_ instance = null;
        //-------------------------------------------------------
        private const int Item_Max = 5;
        //------------------
        private bool bLoadOk = false;
        /// <summary>
        /// Number of entries shown, kept between 1 and Item_Max by the Add and Remove buttons;
        /// LoadConfig replaces the starting value.
        /// </summary>
        private int nItemCnt = 1;

        private List<RomUpdUC_Item> itemList = new List<RomUpdUC_Item>();
        /// <summary>
        /// Entries the next run works on: the one whose action fired, or every shown entry for
        /// Program All.
        /// </summary>
        private List<RomUpdUC_Item> itemSel = new List<RomUpdUC_Item>();
        /// <summary>
        /// One offline control for the life of this panel, re-added to the panel each time offline
        /// mode is shown.
        /// </summary>
        private Offline_UC OfflineUCObj = new Offline_UC();
        //-------------------------------------------------------
        public RomUpdateCtrl_()
        {
            InitializeComponent();

            instance = this;
            title = "ROM Update";
            Initiate_UI();
            LoadConfig();

            // Set only after LoadConfig, so SelectedIndexChanged events raised while filling
            // controls neither redraw nor save.
            bLoadOk = true;
        }

        public override void CancelAllTask()
        {
            IspEngine.End();
        }

        public override void UnlockControl()
        {
            base.UnlockControl();
        }
        //------------------------------------------------------

        private void Initiate_UI()
        {
            try
            {
                OfflineUCObj.ConfigChanged += new Offline_UC.ConfigChangeHandler(Offline_UC_ConfigChanged);


                // All Item_Max entries are created up front, titled "ROM Update 1" to "ROM Update
                // 5"; only the first nItemCnt are ever shown.
                for (int i = 0; i < Item_Max; i++)
                {
                    RomUpdUC_Item item = new RomUpdUC_Item();
                    item.SetText(string.Format("ROM Update {0}", i + 1));
                    item.Dock = DockStyle.Top;
                    itemList.Add(item);

                    item.ConfigChanged += new RomUpdUC_Item.ConfigChangeHandler(RomUpdUC_Item_ConfigChanged);
                    item.ActionSelected += new RomUpdUC_Item.ActionHandler(RomUpdUC_Item_ActionSelected);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void LoadConfig()
        {
            try
            {
                CfgCyneRo cfg = CfgCyneRo.Load();

                CaUtil.AdjUI_ComboBox_FillEnum(cfg.RomUpdCfg.IspSelect, tsComBox_IspSelect.ComboBox, false);
                OfflineUCObj.SetConfig(cfg.RomUpdCfg);

                RomUpdCfg ctrlcfg = cfg.RomUpdCfg;
                this.nItemCnt = ctrlcfg.ItemCnt;
                // Each saved entry is applied to the entry at the same index.
                for (int i = 0; i < ctrlcfg.RomUpdItem.Count; i++)
                {
                    itemList[i].SetConfig(ctrlcfg.RomUpdItem[i]);
                }

                
                // Runs after the drop-down is filled, so the panel matches the loaded ISP type.
                this.ChangeContent();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void ChangeContent()
        {
            try
            {
                // The drop-down text is parsed as IspType; Online shows the entry list and any
                // other value shows the offline control.
                IspType isp = (IspType)EnumUtil.GetEnumObj(typeof(IspType), tsComBox_IspSelect.Text, false);
                bool IsDisplayOnline = false;

                switch (isp)
                {
                    case IspType.Online:
                        IsDisplayOnline = true;
                        Online_ShowItem();
                        break;

                    default:
                        // Clear removes controls without disposing them, so the same offline
                        // control and entries can be added again later.
                        this.panel_Item.Controls.Clear();
                        this.panel_Item.Controls.Add(OfflineUCObj);
                        OfflineUCObj.Dock = DockStyle.Fill;
                        break;
                }


                // The add, remove and Program All buttons only apply to the online list.
                this.tsBtn_Online_Add.Visible = IsDisplayOnline;
                this.tsBtn_Online_Remove.Visible = IsDisplayOnline;
                this.tsBtn_Online_ProgramAll.Visible = IsDisplayOnline;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public bool SaveConfig()
        {
            try
            {
                // Reloading first keeps the parts of the config this panel does not edit.
                CfgCyneRo cfg = CfgCyneRo.Load();

                cfg.RomUpdCfg.IspSelect = (IspType)EnumUtil.GetEnumObj(typeof(IspType), this.tsComBox_IspSelect.Text, false);
                OfflineUCObj.GetConfig(ref cfg);

                cfg.RomUpdCfg.ItemCnt = nItemCnt;
                // Only the first ItemCnt entries are stored; with nItemCnt 3, entries 4 and 5 are
                // not saved.
                cfg.RomUpdCfg.RomUpdItem.Clear();
                for (int i = 0; i < cfg.RomUpdCfg.ItemCnt; i++)
                {
                    cfg.RomUpdCfg.RomUpdItem.Add(itemList[i].GetConfig());
                }

                cfg.Save();
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Failures are logged and reported to the caller as false rather than thrown.
                return false;
            }
        }

        private void Online_ShowItem()
        {
            try
            {
                panel_Item.Controls.Clear();

                // Top-docked controls stack with the last one added at the top, so adding in
                // reverse puts entry 1 first.
                for (int i = nItemCnt - 1; i >= 0; i--)
                {
                    panel_Item.Controls.Add(itemList[i]);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private bool Online_ParseConfig(string strConfig, ref IspInfo info)
        {
            // Splits on spaces with empty pieces dropped; the caller skips blank text, so at least
            // one token exists.
            string[] parms = strConfig.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries);

            // The command word is matched case-insensitively, so "-EJ899-ISP" is accepted too.
            if (parms[0].ToLower() == "-ej899-isp")
            {
                return IspAction.GetIspInfo_EJ899(parms, ref info);
            }
            else
            {
                ErrCode.SetError(2, "Command Unknown");
                return false;
            }
        }

        private void Online_ProcessAction(IspOp op)
        {
            try
            {
                IspAction.Initiate();

                for (int i = 0; i < itemSel.Count; i++)
                {
                    string strConfig = itemSel[i].txtBox_Config.Text.Trim();
                    // Entries with a blank command are skipped rather than reported.
                    if (strConfig.Length == 0) continue;

                    IspInfo info = new IspInfo();
                    info.op = op;
                    info.strFileName = itemSel[i].txtBox_FilePath.Text.Trim();

                    // Program and Dump need a file; a missing one ends the whole run before
                    // IspEngine starts, even if earlier entries were queued.
                    if (info.op == IspOp.Program || info.op == IspOp.Dump)
                    {
                        if (info.strFileName.Length == 0)
                        {
                            CaUtil.ShowMsgBox_Failed("Please select file.");
                            return;
                        }
                    }

                    // A parse failure is written to standard output and shown, and likewise
                    // nothing is started.
                    if (!Online_ParseConfig(strConfig, ref info))
                    {
                        CaUtil.StdOut_Error(ErrCode.Err_Description);
                        CaUtil.ShowMsgBox_Failed(ErrCode.Err_Description);
                        return;
                    }

                    IspAction.ispInfoList.Add(info);
                }

                // If every selected entry was blank, the engine is not started.
                if (IspAction.ispInfoList.Count == 0) return;

                IspEngine.Start();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CaUtil.ShowMsgBox_Failed(ex.Message);
            }
        }

//================================================
        private void Offline_UC_ConfigChanged(object sender, EventArgs e)
        {
            // Ignores changes raised during construction.
            if (bLoadOk == false) return;

            this.SaveConfig();
        }

        private void RomUpdUC_Item_ConfigChanged(object sender, EventArgs e)
        {
            if (bLoadOk == false) return;

            this.SaveConfig();
        }

        private void RomUpdUC_Item_ActionSelected(object sender, EventAction_EventArgs e)
        {
            try
            {
                this.itemSel.Clear();
                // A single entry's action runs only that entry.
                this.itemSel.Add((RomUpdUC_Item)sender);

                this.Online_ProcessAction(e.act);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsComBox_IspSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bLoadOk == false) return;

            // Redraws before saving so the panel reflects the new type.
            this.ChangeContent();
            this.SaveConfig();
        }

        private void tsBtn_Online_Add_Click(object sender, EventArgs e)
        {
            // At Item_Max (5) Add does nothing; the entry objects already exist, so only the shown
            // count grows.
            if (this.nItemCnt >= Item_Max) return;

            this.nItemCnt++;

            this.Online_ShowItem();
            this.SaveConfig();
        }

        private void tsBtn_Online_Remove_Click(object sender, EventArgs e)
        {
            // At least one entry always stays shown.
            if (this.nItemCnt <= 1) return;

            this.nItemCnt--;

            this.Online_ShowItem();
            this.SaveConfig();
        }

        private void tsBtn_Online_ProgramAll_Click(object sender, EventArgs e)
        {
            try
            {
                itemSel.Clear();
                // Queues only the first nItemCnt entries, the ones currently shown.
                itemSel.AddRange(itemList.GetRange(0, nItemCnt));

                // Program All always uses the Program operation, whatever each entry's own action
                // is.
                Online_ProcessAction(IspOp.Program);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}
