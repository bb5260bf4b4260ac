/*
 * Shows every .xml descriptor file in a chosen folder as a tree and hosts one editor for the
 * selected node in the right-hand panel. The folder list lives in AvCapUtil.Cfg.DescPath with the
 * current folder first. Initiate fills the combo from that list, points DescUtil at the selected
 * folder and rebuilds the tree. Selecting a node loads its owning file into DescUtil's shared
 * state. Save has the shown editor run SaveDesc first, then calls DescUtil.DescList_Save.
 */
using log4net;
using DrateTo.Util;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DrateTo.PrinoRex
{
    public partial class DescGenX : FeatureCtrl
    {
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        static DescGenX instance = null;
        /// <summary>
        /// Stays false while Initiate runs, because setting the combo's SelectedIndex there raises
        /// SelectedIndexChanged; without this guard that handler would reorder the list and call
        /// Initiate again.
        /// </summary>
        bool bLoadOk = false;

        public DescGenX()
        {
            InitializeComponent();
            instance = this;
            title = "ALRATRO- Descriptor Generator";

            Initiate();
        }

        void Initiate()
        {
            bLoadOk = false;

            tsLab_FileName.Text = "";

            tsCbo_DescPath.Items.Clear();
            for (int i = 0; i < AvCapUtil.Cfg.DescPath.Count; ++i)
                tsCbo_DescPath.Items.Add(AvCapUtil.Cfg.DescPath[i]);
            // DescPath must hold at least one entry, or this assignment throws inside the
            // constructor.
            tsCbo_DescPath.SelectedIndex = 0;

            DescUtil.SetDescPath(tsCbo_DescPath.Text);

            InitiateUI();

            bLoadOk = true;
        }

        /// <summary>
        /// With nlevel 0, the file node whose full path equals strSelect is selected. With nlevel
        /// 1, the descriptor whose Name equals strSelect is selected, but only under the file node
        /// titled strParent. If nothing matches, the first file node is selected.
        /// </summary>
        void InitiateUI(string strSelect = null, int nlevel = 0, string strParent = "")
        {
            try
            {
                TreeNode ndSelect = null;

                treeView.Nodes.Clear();
                // Disposing a child removes it from Controls, so the loop ends once the panel is
                // empty.
                while (panelDesc.Controls.Count > 0)
                    panelDesc.Controls[0].Dispose();

                // Only the folder's top level is read, and the lower-cased extension check below
                // also accepts ".XML".
                string[] files = Directory.GetFiles(DescUtil.strDescPath);
                foreach (string file in files)
                {
                    if (Path.GetExtension(file).ToLower() != ".xml")
                        continue;

                    string strName = Path.GetFileNameWithoutExtension(file);
                    System.Windows.Forms.TreeNode nd = new System.Windows.Forms.TreeNode(strName);
                    // The root Tag holds the full file path, which AfterSelect reads after
                    // climbing to the root.
                    nd.Tag = file;
                    treeView.Nodes.Add(nd);

                    // Select Check
                    if(nlevel == 0 && strSelect == file)
                        ndSelect = nd;

                    // Add config item
                    UsbDescList list = DescUtil.DescList_LoadList(file);
                    if(list.PathString_P_U2.Length > 0) CreateNode(nd, "[string] P_U2", strPath:list.PathString_P_U2, descType:DescType.String);
                    if(list.PathString_P_U3.Length > 0) CreateNode(nd, "[string] P_U3", strPath:list.PathString_P_U3, descType:DescType.String);
                    if(list.PathString_S_U2.Length > 0) CreateNode(nd, "[string] S_U2", strPath:list.PathString_S_U2, descType:DescType.String);
                    if(list.PathString_S_U3.Length > 0) CreateNode(nd, "[string] S_U3", strPath:list.PathString_S_U3, descType:DescType.String);

                    // Add UsbDesc
                    foreach (UsbDesc desc in list.UsbDescSet)
                    {
                        // The Tag here is the UsbDesc object itself, not a DescType, so
                        // AfterSelect must test for this type before casting.
                        TreeNode nd2 = new TreeNode(desc.TagType.ToDescription());
                        nd2.Tag = desc;
                        nd2.ToolTipText = desc.GUID;
                        nd.Nodes.Add(nd2);

                        // Select Check
                        if (nlevel == 1 && strSelect == desc.Name)
                        {
                            if (nd.Text == strParent)
                                ndSelect = nd2;
                        }

                        // Add UsbDesc Component
                        if (desc.EnUVC) CreateNode(nd2, DescType.UVC.ToString(), desc.strPathUVC, DescType.UVC);
                        if (desc.EnUAC) CreateNode(nd2, DescType.UAC.ToString(), desc.strPathUAC, DescType.UAC);
                    }
                }

                // Select Check
                if (ndSelect == null)
                {
                    // Setting SelectedNode raises AfterSelect, which builds the editor. If the
                    // folder has no xml files, Nodes[0] throws and the catch only logs, leaving an
                    // empty tree.
                    treeView.SelectedNode = treeView.Nodes[0];
                }
                else
                {
                    treeView.SelectedNode = ndSelect;
                    if (ndSelect.Parent != null)
                        ndSelect.Parent.Expand();
                }
                treeView.Select();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Makes a leaf whose Tag is the DescType that picks the editor and whose ToolTipText
        /// carries the path passed to LoadDesc.
        /// </summary>
        void CreateNode(TreeNode nd, string strName, string strPath, DescType descType)
        {
            TreeNode nd2 = new TreeNode(strName);
            nd2.Tag = descType;
            nd2.ToolTipText = strPath;
            nd2.ContextMenuStrip = new ContextMenuStrip();
            nd.Nodes.Add(nd2);
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode nd = treeView.SelectedNode;
                while (nd.Parent != null) nd = nd.Parent;
                // Every selection reloads the owning file into DescUtil. The previous editor is
                // disposed below without SaveDesc, so its edits must be saved before another node
                // is selected.
                DescUtil.strDescFile = (string)nd.Tag;
                DescUtil.DescList_Load();

                while (panelDesc.Controls.Count > 0)
                    panelDesc.Controls[0].Dispose();

                // This shows the path for a leaf and the GUID for a descriptor node; a root node
                // has no tooltip, so the label is blank.
                tsLab_FileName.Text = treeView.SelectedNode.ToolTipText;
                DescUC ctrl = null;
                if (treeView.SelectedNode.Parent == null)
                {
                    ctrl = new DescUC_Config();
                    ctrl.LoadDesc(treeView.SelectedNode.Text);
                }
                else
                {
                    // This branch is left empty so a descriptor node gets no specific editor and
                    // never reaches the DescType casts, which would throw on a UsbDesc.
                    if(treeView.SelectedNode.Tag.GetType() == typeof(UsbDesc)) { }
                    else if((DescType)treeView.SelectedNode.Tag == DescType.String)
                    {
                        ctrl = new DescUC_String();
                        ctrl.LoadDesc(treeView.SelectedNode.ToolTipText);
                    }
                    else if ((DescType)treeView.SelectedNode.Tag == DescType.UVC)
                    {
                        ctrl = new DescUC_UVC();
                        ctrl.LoadDesc(treeView.SelectedNode.ToolTipText);
                    }
                    else if ((DescType)treeView.SelectedNode.Tag == DescType.UAC)
                    {
                        ctrl = new DescUC_UAC();
                        ctrl.LoadDesc(treeView.SelectedNode.ToolTipText);
                    }
                }
                // The plain DescUC is a blank placeholder for descriptor nodes.
                if (ctrl == null)
                    ctrl = new DescUC();
                ctrl.Dock = DockStyle.Fill;
                panelDesc.Controls.Add(ctrl);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_Collapse_Click(object sender, EventArgs e)
        {
            treeView.CollapseAll();
        }

        /// <summary>
        /// Opens only the file nodes by one level, while ExpandAll opens every level.
        /// </summary>
        private void tsBtn_Expand_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.TreeNode nd in treeView.Nodes)
            {
                nd.Expand();
            }
        }

        private void tsBtn_ExpandAll_Click(object sender, EventArgs e)
        {
            treeView.ExpandAll();
        }

        /// <summary>
        /// Rereads the folder and rebuilds the tree, and the selection returns to the first file.
        /// </summary>
        private void tsBtn_Reload_Click(object sender, EventArgs e)
        {
            DescUtil.SetDescPath(tsCbo_DescPath.Text);
            InitiateUI();
        }

        private void tsBtn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // AfterSelect always leaves exactly one DescUC-derived control in the panel, which
                // makes this cast hold.
                if (panelDesc.Controls.Count > 0)
                    ((DescUC)panelDesc.Controls[0]).SaveDesc();
                DescUtil.DescList_Save();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void tsCbo_DescPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bLoadOk)
                    return;
                // Moves the chosen folder to the front. For example, [A,B,C] with index 2 picked
                // becomes [A,B] and then [C,A,B]. Text still reads C because the combo items are
                // unchanged until Initiate refills them and selects index 0.
                AvCapUtil.Cfg.DescPath.RemoveAt(tsCbo_DescPath.SelectedIndex);
                AvCapUtil.Cfg.DescPath.Insert(0, tsCbo_DescPath.Text);
                AvCapUtil.Save();

                Initiate();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_SelectPath_Click(object sender, EventArgs e)
        {
            try
            {
                string strPath = CaUtil.File_GetFolder();
                // An empty string means no folder was chosen.
                if (strPath.Length == 0)
                    return;

                // Only the first entry is compared, so a folder already further down the list is
                // inserted again at the front.
                if(AvCapUtil.Cfg.DescPath[0] != strPath)
                    AvCapUtil.Cfg.DescPath.Insert(0, strPath);
                // Keeps at most ten folders. For example, eleven entries after an insert lose the
                // last one.
                while(AvCapUtil.Cfg.DescPath.Count > 10)
                    AvCapUtil.Cfg.DescPath.RemoveAt(AvCapUtil.Cfg.DescPath.Count - 1);
                AvCapUtil.Save();

                Initiate();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}
