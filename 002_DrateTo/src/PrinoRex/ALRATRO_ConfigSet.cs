/*
 * Shows a read-only tree of preset register items (ALRATRO.cfgSet) beside an editable tree loaded
 * from an XML file in the profile directory, both built as class, then subclass, then item nodes
 * by Create_TreeView. Selecting a node prints its note or its register writes into the text box
 * paired with that tree. The editable tree changes through its context menu, double-clicks that
 * copy preset items into it, and drag and drop that only reorders siblings or moves a node up one
 * level. Save writes it back after rotating backups. Run hands the chosen items to a polling
 * background loop through the shared itemRun list and bExec_CmdList flag, both guarded by
 * itemRun's lock. bLoadOk stays false while code fills a text box, so the TextChanged handler does
 * not copy that text into a subclass note.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using log4net;

using DrateTo.PrinoRex;
using DrateTo.FunHwSetting;
using DrateTo.Hardware;
using DrateTo.Util;

#endregion Using Directives

namespace DrateTo.PrinoRex
{
    public class ALRATRO_ConfigSet : FeatureCtrl
    {
        #region Private Data Members

        /// <summary>
        /// One logger for the class; every handler here catches its own exceptions and only logs
        /// them, so failures never reach the user interface.
        /// </summary>
        private static readonly ILog         log      = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set by the constructor to the most recently created panel; CancelAllTask reads its
        /// Controls through this field rather than through this.
        /// </summary>
        private static ALRATRO_ConfigSet instance = null;
        private ToolStrip                   toolStrip;
        private MultiSelectTreeview      treeView_Class;
        private Timer                       timer_ConfigDrag;
        private MultiSelectTreeview      treeView_Config;
        private ImageList                   imageListDrag;
        private ContextMenuStrip            ctxtMenuStrip_Class;
        private ContextMenuStrip            ctxtMenuStrip_Config;
        private ToolStripMenuItem           tsItem_Cls_Run;
        private ToolStripMenuItem           tsItem_Cfg_Run;
        private ToolStripMenuItem           tsItem_Cfg_Delete;
        private ToolStripMenuItem           tsItem_Cfg_NewClass;
        private ToolStripSeparator          toolStripSeparator3;
        private ToolStripMenuItem           tsItem_Cfg_Save;
        private ToolStripSeparator          toolStripSeparator2;
        private ToolStripMenuItem           tsItem_Cfg_Rename;
        private ToolStripButton             tsBtn_Collapse;
        private ToolStripButton             tsBtn_Expand;

        /// <summary>
        /// Gate for richTxtBox_Config_TextChanged: only when true does an edit in the config text
        /// box get copied into the selected subclass's Note.
        /// </summary>
        private bool                 bLoadOk = false;
        /// <summary>
        /// Device wrapper used only on the background worker thread by Thread_CmdList.
        /// </summary>
        private DevCyneRo             dev     = new DevCyneRo();
        private RichTextBox          richTxtBox_Config;
        private ToolStripSeparator   toolStripSeparator4;
        private BackgroundWorker     bgWorker;
        /// <summary>
        /// Run request flag: RunItem sets it after filling itemRun, and the worker loop clears it
        /// once the run finishes.
        /// </summary>
        private bool                 bExec_CmdList = false;
        /// <summary>
        /// Name of the subclass or item being run, printed with the success line.
        /// </summary>
        private string               strRunNote    = "";
        /// <summary>
        /// Items for the next run; the list object also serves as the lock shared by RunItem and
        /// the worker loop.
        /// </summary>
        private List<ItemR>          itemRun       = new List<ItemR>();
        /// <summary>
        /// Editable set file, read by Load_ConfigFile, written by Save and renamed into a backup by
        /// BackupConfig.
        /// </summary>
        private static string        strConfigFile = CaUtil.ProfileDirectory + @"EJ52X_CFG.xml";
        private ToolStripSeparator   toolStripSeparator5;
        private ToolStripMenuItem    tsItem_Cfg_Sync;
        private TableLayoutPanel     tabLayPanel;
        private RichTextBox          richTxtBox_Class;
        private ToolStripMenuItem    tsItem_Cfg_Reload;
        private Panel                panel_Class;
        private Panel                panel_Config;
        private ToolStripButton      tsBtn_T1;
        private ToolStripButton      tsBtn_T2;
        private ToolStripSeparator   toolStripSeparator6;
        private ToolStripButton      tsBtn_Hw10b;
        private ToolStripButton      tsBtn_T3;
        private ToolStripButton      tsBtn_T4;
        private ToolStripButton      tsBtn_T5;
        private ToolStripButton      tsBtn_T6;

        /// <summary>
        /// Left null, so MeasureString and DrawString in the drag handler use their default
        /// formatting.
        /// </summary>
        private          StringFormat stringFormat = null;
        /// <summary>
        /// Node being dragged inside the config tree, set when a drag starts and read by DragOver
        /// and DragDrop to check levels.
        /// </summary>
        private          TreeNode     dragNode     = null;
        /// <summary>
        /// Last node highlighted under the pointer during a drag, kept so the selection changes
        /// only when the pointer reaches a different node.
        /// </summary>
        private          TreeNode     tempDropNode = null;
        /// <summary>
        /// Node painted as selected when the tree lost focus; AfterSelect gives it back the tree's
        /// colours once another node is chosen.
        /// </summary>
        public           TreeNode     previousSelectedNode_Class = null;
        public           TreeNode     previousSelectedNode_Config = null;
        private          ToolStripMenuItem  tsItem_Cfg_NewSubclass;
        private IContainer components = null;

        #endregion
        #region Constructors

        public ALRATRO_ConfigSet()
        {
            // Controls must exist before InitiateUI fills the trees and starts bgWorker.
            InitializeComponent();

            instance = this;
            title    = "ALRATRO- Config Set";
            InitiateUI();

            // Set last so that text put into boxes during construction is never taken as a note
            // edit.
            bLoadOk = true;
        }

        #endregion Constructors

        #region Public Methods

        public override
        void CancelAllTask()
        {
            try
            {
                // With no child controls there is nothing to cancel; otherwise the first child is
                // cast to FeatureCtrl and told to cancel.
                if (instance.Controls.Count == 0) return;
                ((FeatureCtrl)instance.Controls[0]).CancelAllTask();
            }
            catch (Exception ex) { log.Error(ex); }
        }

        public
        override void UnlockControl()
        {
            base.UnlockControl();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Order matters: the preset tree and the config tree are built before the worker starts
        /// polling for runs; RunWorkerAsync is reached only here, once per panel.
        /// </summary>
        private
        void InitiateUI()
        {
            try
            {
                Load_ConfigSet();
                Load_ConfigFile();
                bgWorker.RunWorkerAsync();

            }
            catch (Exception ex) { log.Error(ex); }
        }

        private
        void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Polls every 10 ms for a run request and never exits. The run and the clearing of the
            // flag hold itemRun's lock, so RunItem waits for them before it fills the next request.
            while (true)
            {
                if (bExec_CmdList)
                {
                    lock (itemRun)
                    {
                        Thread_CmdList();
                        bExec_CmdList = false;
                    }
                }


                //  thread duration
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs on the worker thread while itemRun's lock is held: it initialises the kit, executes
        /// the whole item list, and prints one timestamped "name - ok" line only when the device
        /// call returns true. A false result or an exception prints nothing, and the exception is
        /// only logged.
        /// </summary>
        private void Thread_CmdList()
        {
            try
            {
                dev.InitiateKit();

                if (dev.I2CM_Exec_RiSet(itemRun))
                {
                    CaUtil.StdOut_Content(0, "[{0}] {1} - ok", DateTime.Now.ToString("HH:mm:ss.fff"), strRunNote);
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Appends nodes without clearing the tree first. Class and subclass nodes get fresh tags
        /// holding only the name (and note for subclasses), while item nodes keep the same ItemR
        /// object as the source, so an item in the config tree can share its object with the preset
        /// set.
        /// </summary>
        private
        void Create_TreeView(MultiSelectTreeview tree, List<ClassMain> clsMainSet)
        {
            foreach (ClassMain cM in clsMainSet)
            {
                TreeNode nodeM = new TreeNode(cM.Name);
                nodeM.Tag = new ClassMain(cM.Name);
                tree.Nodes.Add(nodeM);

                foreach (ClassSub cS in cM.classSubSet)
                {
                    TreeNode nodeS = new TreeNode(cS.Name);
                    nodeS.Tag = new ClassSub(cS.Name, cS.Note);
                    nodeM.Nodes.Add(nodeS);

                    foreach (ItemR item in cS.itemSet)
                    {
                        TreeNode node = new TreeNode(item.Name);
                        node.Tag = item;
                        nodeS.Nodes.Add(node);
                    }
                }
            }
        }

        private
        void Load_ConfigSet()
        {
            try
            {
                // The preset tree is built once, from the in-memory set, and is never written
                // back.
                Create_TreeView(treeView_Class, ALRATRO.cfgSet.classMainSet);
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Rebuilds the editable tree from the XML file. Deserialising happens before the tree is
        /// cleared, so a missing or unreadable file is only logged and leaves the current nodes in
        /// place, although the text box has already been emptied.
        /// </summary>
        private
        void Load_ConfigFile()
        {
            try
            {
                richTxtBox_Config.Clear();

                ConfigSet cfgSet;
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(strConfigFile))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ConfigSet));
                    cfgSet = (ConfigSet)serializer.Deserialize(reader);
                    // Explicit Close inside using is redundant but harmless, since Dispose closes
                    // the reader too.
                    reader.Close();
                }

                treeView_Config.Nodes.Clear();
                Create_TreeView(treeView_Config, cfgSet.classMainSet);

            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Fills the text box for one node: a subclass shows its Note, an item shows its name, a
        /// blank line, then one line per Addr4 register entry, and a class node leaves the box
        /// empty. bLoadOk is false for the whole fill so the TextChanged handler ignores it, and it
        /// is set back to true even after an exception.
        /// </summary>
        private
        void ShowSelected_Node(TreeNode node, RichTextBox richTxtBox)
        {
            try
            {
                string strValue = "";
                bLoadOk = false;
                richTxtBox.Clear();
                if (node.Tag.GetType() == typeof(ClassSub))
                {
                    ClassSub cS = (ClassSub)node.Tag;
                    richTxtBox.Text = cS.Note;
                }
                else if (node.Tag.GetType() == typeof(ItemR))
                {
                    ItemR item = (ItemR)node.Tag;
                    richTxtBox.AppendText(item.Name + Environment.NewLine + Environment.NewLine);

                    for (int x = 0; x < item.riSet.Count; x++)
                    {
                        RI ri = item.riSet[x];

                        // Entries of any other register type are skipped and do not appear in the
                        // listing.
                        if (ri.regType == RegType.Addr4)
                        {
                            if (ri.isUpdate)
                            {
                                // Example with i2cAddr 0x1A, addr 0x1234 and val 3: bitH = bitL =
                                // 5 gives "1A 00001234[5]=3", bitH 7 with bitL 4 gives "1A
                                // 00001234[7:4]=3", and a non-update entry gives "1A
                                // 00001234=00000003".
                                if (ri.bitH == ri.bitL)
                                    strValue = String.Format("{0:X8}[{1}]={2:X}", ri.addr, ri.bitH, ri.val) + Environment.NewLine;
                                else
                                    strValue = String.Format("{0:X8}[{1}:{2}]={3:X}", ri.addr, ri.bitH, ri.bitL, ri.val) + Environment.NewLine;
                            }
                            else
                                strValue = String.Format("{0:X8}={1:X8}", ri.addr, ri.val) + Environment.NewLine;

                            richTxtBox.AppendText(ri.i2cAddr.ToString("X2") + " " + strValue);
                        }
                    }
                }
            }
            catch (Exception ex) { log.Error(ex); }

            bLoadOk = true;
        }

        /// <summary>
        /// Renames the current file into a timestamped *.ej52xcfg copy, then keeps only the six
        /// newest such copies by last write time anywhere under the profile directory. With eight
        /// copies, those at indices 6 and 7 after sorting are deleted.
        /// </summary>
        private void BackupConfig()
        {
            try
            {
                // Save to file
                if (System.IO.File.Exists(strConfigFile))
                {
                    // Move rather than copy, so the path is free for Save to create the new file.
                    System.IO.File.Move(strConfigFile, strConfigFile + "." + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".ej52xcfg");
                }

                // Keep Recent 6 Config files
                System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(CaUtil.ProfileDirectory);
                var uiCalFiles = dirInfo.GetFiles("*.ej52xcfg", System.IO.SearchOption.AllDirectories)
                                        .OrderByDescending(t => t.LastWriteTime)
                                        .ToList();

                // Delete the files except first N files.
                for (int ii = 0; ii < uiCalFiles.Count; ii++)
                {
                    if (ii < 6) continue;
                    uiCalFiles[ii].Delete();
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Takes itemRun's lock, so it waits while a run is in progress, then replaces the request.
        /// The list and note are cleared before any check, so a null node or a class node leaves an
        /// empty list and does not set the flag.
        /// </summary>
        private
        void RunItem(TreeNode node)
        {
            lock (itemRun)
            {
                try
                {
                    strRunNote = "";
                    itemRun.Clear();

                    if (node == null) return;
                    if (node.Tag == null) return;
                    if (node.Tag.GetType() == typeof(ClassSub))
                    {
                        strRunNote = ((ClassSub)node.Tag).Name;

                        // A subclass runs all its child items in their current tree order.
                        foreach (TreeNode subNode in node.Nodes)
                        {
                            itemRun.Add((ItemR)subNode.Tag);
                        }
                    }
                    else if (node.Tag.GetType() == typeof(ItemR))
                    {
                        strRunNote = ((ItemR)node.Tag).Name;

                        itemRun.Add((ItemR)node.Tag);
                    }
                    else return;

                    // Set last, inside the lock, so the worker never sees the flag before the list
                    // is complete.
                    bExec_CmdList = true;
                }
                catch (Exception ex) { log.Error(ex); }
            }
        }


        #endregion Private Methods

        #region Event Handler

        private
        void tsBtn_Collapse_Click(object sender, EventArgs e)
        {
            treeView_Class.CollapseAll();
            treeView_Config.CollapseAll();
        }

        private
        void tsBtn_Expand_Click(object sender, EventArgs e)
        {
            treeView_Class.ExpandAll();
            treeView_Config.ExpandAll();
        }

        /// <summary>
        /// Writes an edit straight into the selected subclass's Note only when bLoadOk is true and
        /// a subclass is selected; text typed while an item or class is selected is kept nowhere.
        /// </summary>
        private
        void richTxtBox_Config_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bLoadOk) return;

                if (treeView_Config.SelectedNode == null) return;
                if (treeView_Config.SelectedNode.Tag == null) return;
                if (treeView_Config.SelectedNode.Tag.GetType() != typeof(ClassSub)) return;
                ((ClassSub)treeView_Config.SelectedNode.Tag).Note = richTxtBox_Config.Text;
            }
            catch (Exception ex) { log.Error(ex); }
        }


        /// <summary>
        /// Copies the double-clicked preset item into the config tree, sharing the same ItemR
        /// object. It goes under a selected subclass, which is then expanded, or is appended as a
        /// sibling of a selected item; with a class or nothing selected, no node is added.
        /// </summary>
        private 
        void treeView_Class_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (treeView_Class.SelectedNode.Tag.GetType() != typeof(ItemR)) return;
                ItemR item = (ItemR)treeView_Class.SelectedNode.Tag;

                if (treeView_Config.SelectedNode == null) return;
                TreeNode newNode = new TreeNode(item.Name);
                newNode.Tag = item;

                if (treeView_Config.SelectedNode.Tag.GetType() == typeof(ClassSub))
                {
                    treeView_Config.SelectedNode.Nodes.Add(newNode);
                    treeView_Config.SelectedNode.Expand();
                }
                else if (treeView_Config.SelectedNode.Tag.GetType() == typeof(ItemR))
                {
                    treeView_Config.SelectedNode.Parent.Nodes.Add(newNode);
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Run is enabled only for exactly one selected subclass or item; anything else, including
        /// a multi-selection, leaves it disabled.
        /// </summary>
        private
        void ctxtMenuStrip_Class_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                tsItem_Cls_Run.Enabled = false;

                if (treeView_Class.SelectedNode == null) return;
                if (treeView_Class.SelectedNode.Tag == null) return;
                if (treeView_Class.SelectedNode.Tag.GetType() == typeof(ClassSub))
                {
                    if (treeView_Class.SelectedNodes.Count == 1)
                        tsItem_Cls_Run.Enabled = true;
                }
                else if (treeView_Class.SelectedNode.Tag.GetType() == typeof(ItemR))
                {
                    if (treeView_Class.SelectedNodes.Count == 1)
                        tsItem_Cls_Run.Enabled = true;
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Items are disabled first, then enabled by the type of the selected node's tag: New
        /// Subclass for classes and subclasses, Rename for all three kinds, Run only for a single
        /// subclass or item. Delete, Sync, Reload and Save are never changed here.
        /// </summary>
        private
        void ctxtMenuStrip_Config_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                tsItem_Cfg_NewSubclass.Enabled = false;
                tsItem_Cfg_Rename.Enabled = false;
                tsItem_Cfg_Run.Enabled = false;

                if (treeView_Config.SelectedNode == null) return;
                if (treeView_Config.SelectedNode.Tag == null) return;
                if (treeView_Config.SelectedNode.Tag.GetType() == typeof(ClassMain))
                {
                    tsItem_Cfg_NewSubclass.Enabled = true;
                    tsItem_Cfg_Rename.Enabled = true;
                }
                else if (treeView_Config.SelectedNode.Tag.GetType() == typeof(ClassSub))
                {
                    tsItem_Cfg_NewSubclass.Enabled = true;
                    tsItem_Cfg_Rename.Enabled = true;

                    if (treeView_Config.SelectedNodes.Count == 1)
                        tsItem_Cfg_Run.Enabled = true;
                }
                else if (treeView_Config.SelectedNode.Tag.GetType() == typeof(ItemR))
                {
                    tsItem_Cfg_Rename.Enabled = true;
                    if (treeView_Config.SelectedNodes.Count == 1)
                        tsItem_Cfg_Run.Enabled = true;
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private
        void tsItem_Cfg_NewClass_Click(object sender, EventArgs e)
        {
            try
            {
                // The input is trimmed, and an empty result, which is also what Cancel gives, adds
                // nothing.
                string strInput = Interaction.InputBox("Please input the name.", "New Class", "class", -1, -1).Trim();
                if (strInput.Length == 0) return;

                // A new class is always added at the root, whatever node is selected.
                ClassMain clsSub = new ClassMain();
                clsSub.Name = strInput;

                TreeNode node = new TreeNode(strInput);
                node.Tag = clsSub;

                treeView_Config.Nodes.Add(node);
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private
        void tsItem_Cfg_NewSubclass_Click(object sender, EventArgs e)
        {
            try
            {
                string strInput = Interaction.InputBox("Please input the name.", "New SubClass", "subclass", -1, -1).Trim();
                if (strInput.Length == 0) return;

                ClassSub clsSub = new ClassSub();
                clsSub.Name = strInput;

                TreeNode node = new TreeNode(strInput);
                node.Tag = clsSub;

                // With a class selected the subclass becomes its child; with a subclass selected
                // it becomes that subclass's sibling. Any other selection adds nothing.
                if (treeView_Config.SelectedNode.Tag.GetType() == typeof(ClassMain))
                {
                    treeView_Config.SelectedNode.Nodes.Add(node);
                    treeView_Config.SelectedNode.Expand();
                }
                else if (treeView_Config.SelectedNode.Tag.GetType() == typeof(ClassSub))
                {
                    treeView_Config.SelectedNode.Parent.Nodes.Add(node);
                    treeView_Config.SelectedNode.Parent.Expand();
                }

            }
            catch (Exception ex) { log.Error(ex); }
        }

        private
        void tsItem_Cfg_Rename_Click(object sender, EventArgs e)
        {
            try
            {
                string strInput = Interaction.InputBox("Please input the name.", "Rename", treeView_Config.SelectedNode.Text, -1, -1).Trim();
                if (strInput.Length == 0) return;

                treeView_Config.SelectedNode.Text = strInput;
                object tag = treeView_Config.SelectedNode.Tag;
                if (tag is ClassMain) ((ClassMain)tag).Name = strInput;
                else if (tag is ClassSub) ((ClassSub)tag).Name = strInput;
                // An item may share its ItemR with the presets, so it gets a renamed copy of its own.
                else if (tag is ItemR) treeView_Config.SelectedNode.Tag = new ItemR(strInput, ((ItemR)tag).UUID) { riSet = ((ItemR)tag).riSet };

                // Clearing and restoring the selection fires AfterSelect again, so the text box
                // shows the new name.
                TreeNode tmp = treeView_Config.SelectedNode;
                treeView_Config.SelectedNode = null;
                treeView_Config.SelectedNode = tmp;
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private
        void tsItem_Cfg_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode node in treeView_Config.SelectedNodes)
                {
                    // TreeNode.Remove detaches the node from whatever parent it has, so nested
                    // selections are removed as well.
                    node.Remove();
                }

                // Clears the multi-selection so it holds no nodes that are no longer in the tree.
                treeView_Config.SelectedNodes = null;

                // bLoadOk is lowered while the box is cleared so that clearing it writes no empty
                // Note into any subclass.
                bLoadOk = false;
                richTxtBox_Config.Text = "";
                bLoadOk = true;
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Makes each item node in the config tree point to the preset ItemR with the same UUID,
        /// compared without regard to case, so its register list follows the current presets. An
        /// item with no match keeps its own object, and each UUID is logged either way before the
        /// selected node is shown again.
        /// </summary>
        private
        void tsItem_Cfg_Sync_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode clsNode in treeView_Config.Nodes)
                {
                    foreach (TreeNode subClsNode in clsNode.Nodes)
                    {
                        foreach (TreeNode itemNode in subClsNode.Nodes)
                        {
                            if (itemNode.Tag == null) continue;

                            bool bFound = false;
                            foreach (ClassMain cM in ALRATRO.cfgSet.classMainSet)
                            {
                                foreach (ClassSub cS in cM.classSubSet)
                                {
                                    foreach (ItemR item in cS.itemSet)
                                    {
                                        ItemR R = (ItemR)itemNode.Tag;
                                        // Only the first preset match is used; the break flags
                                        // stop the search in all three loops.
                                        if (String.Compare(R.UUID, item.UUID, true) != 0) continue;
                                        itemNode.Tag = item;
                                        bFound = true;
                                        break;
                                    }
                                    if (bFound) break;
                                }
                                if (bFound) break;
                            }

                            log.DebugFormat("EJ52X_Sync {0}", ((ItemR)itemNode.Tag).UUID);
                        }
                    }
                }

                ShowSelected_Node(treeView_Config.SelectedNode, richTxtBox_Config);
            }
            catch (Exception ex) { log.Error(ex); }

        }

        private
        void tsItem_Cfg_Reload_Click(object sender, EventArgs e)
        {
            // Discards unsaved edits by rebuilding the config tree from the file.
            Load_ConfigFile();
        }

        /// <summary>
        /// Backs up the old file first, then writes a fresh ConfigSet built only from the tree:
        /// class and subclass names come from node text, notes from subclass tags, and items are
        /// the tagged ItemR objects in tree order. The XML is written in Unicode with two-space
        /// indentation.
        /// </summary>
        private
        void tsItem_Cfg_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Save the config.
                BackupConfig();

                System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
                settings.Encoding = System.Text.Encoding.Unicode;
                settings.Indent = true;
                settings.IndentChars = "  ";

                using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(strConfigFile, settings))
                {
                    ConfigSet cfgSet = new ConfigSet();

                    foreach (TreeNode clsNode in treeView_Config.Nodes)
                    {
                        ClassMain cM = new ClassMain(clsNode.Text);
                        cfgSet.classMainSet.Add(cM);

                        foreach (TreeNode subClsNode in clsNode.Nodes)
                        {
                            // Every second-level node is assumed to carry a ClassSub tag; the drag
                            // rules keep subclasses at that level.
                            ClassSub cS = new ClassSub(subClsNode.Text, ((ClassSub)subClsNode.Tag).Note);
                            cM.classSubSet.Add(cS);

                            foreach (TreeNode itemNode in subClsNode.Nodes)
                            {
                                cS.itemSet.Add((ItemR)itemNode.Tag);
                            }
                        }
                    }

                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(cfgSet.GetType());

                    serializer.Serialize(writer, cfgSet);

                    writer.Close();
                }

            }
            catch (Exception ex) { log.Error(ex); }
        }

        private
        void tsItem_Cls_Run_Click(object sender, EventArgs e)
        {
            RunItem(treeView_Class.SelectedNode);
        }

        private
        void tsItem_Cfg_Run_Click(object sender, EventArgs e)
        {
            RunItem(treeView_Config.SelectedNode);
        }


        /// <summary>
        /// Validating is raised as focus leaves the tree, so the selected node is painted grey on
        /// white to stay visible, and it is remembered for AfterSelect to unpaint.
        /// </summary>
        private
        void treeView_Class_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (treeView_Class.SelectedNode == null) return;
                treeView_Class.SelectedNode.BackColor = Color.FromArgb(96, 96, 96);
                treeView_Class.SelectedNode.ForeColor = Color.White;
                previousSelectedNode_Class = treeView_Class.SelectedNode;
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private
        void treeView_Class_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Puts back the tree's own colours only when a different node is chosen, so
                // reselecting the same node keeps the grey highlight until focus moves.
                if (previousSelectedNode_Class != null &&
                    previousSelectedNode_Class != treeView_Class.SelectedNode)
                {
                    previousSelectedNode_Class.BackColor = treeView_Class.BackColor;
                    previousSelectedNode_Class.ForeColor = treeView_Class.ForeColor;
                }

                ShowSelected_Node(treeView_Class.SelectedNode, richTxtBox_Class);
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private
        void treeView_Config_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (treeView_Config.SelectedNode == null) return;
                treeView_Config.SelectedNode.BackColor = Color.FromArgb(96, 96, 96);
                treeView_Config.SelectedNode.ForeColor = Color.White;
                previousSelectedNode_Config = treeView_Config.SelectedNode;
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private
        void treeView_Config_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (previousSelectedNode_Config != null &&
                    previousSelectedNode_Config != treeView_Config.SelectedNode)
                {
                    previousSelectedNode_Config.BackColor = treeView_Config.BackColor;
                    previousSelectedNode_Config.ForeColor = treeView_Config.ForeColor;
                }

                ShowSelected_Node(treeView_Config.SelectedNode, richTxtBox_Config);

            }
            catch (Exception ex) { log.Error(ex); }
        }


        /// <summary>
        /// Builds the drag image from the node text: width is the node width plus the indent,
        /// capped at 256, and height is the node height. A 100-pixel node with a 19-pixel indent
        /// gives 119 by node height. The text is drawn from x = 16, and the hotspot is the pointer
        /// offset from the node's left edge plus the indent, and 10 pixels below its top.
        /// </summary>
        private
        void treeView_Config_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                //  見  : https://www.codeproject.com/Articles/13619/Drag-it-Drag-it-I-Drag-TreeNodes
                int         iWidth = 0;
                dragNode           = (TreeNode)e.Item;
                // Selecting the dragged node first makes it the highlighted one while the drag
                // begins.
                treeView_Config.SelectedNode = dragNode;

                imageListDrag.Images.Clear();

                iWidth = dragNode.Bounds.Size.Width + treeView_Config.Indent;
                if (iWidth > 256) iWidth = 256;

                imageListDrag.ImageSize = new Size(iWidth, dragNode.Bounds.Height);
                Bitmap bmp = new Bitmap(imageListDrag.ImageSize.Width, imageListDrag.ImageSize.Height);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                iWidth = (int)g.MeasureString(dragNode.Text, treeView_Config.Font, bmp.Width - 16, stringFormat).Width + 16;

                g.DrawString(dragNode.Text,
                    treeView_Config.Font,
                    Brushes.Black,
                    new RectangleF(16, 0, iWidth, bmp.Height),
                    stringFormat);

                imageListDrag.Images.Add(bmp);

                Point p = treeView_Config.PointToClient(Control.MousePosition);
                int dx = p.X + treeView_Config.Indent - dragNode.Bounds.Left;
                int dy = p.Y - dragNode.Bounds.Top - 0 + 10;

                if (DragHelper.ImageList_BeginDrag(imageListDrag.Handle, 0, dx, dy))
                {
                    // DoDragDrop returns only when the drag ends, so the image drag is closed
                    // right after it.
                    treeView_Config.DoDragDrop(bmp, DragDropEffects.Move);

                    DragHelper.ImageList_EndDrag();
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private
        void treeView_Config_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // The drag image is moved in coordinates relative to the tree's top-left corner
                // inside this panel.
                Point formP = this.PointToClient(new Point(e.X, e.Y));
                DragHelper.ImageList_DragMove(formP.X - treeView_Config.Left, formP.Y - treeView_Config.Top);

                TreeNode dropNode = treeView_Config.GetNodeAt(treeView_Config.PointToClient(new Point(e.X, e.Y)));
                if (dropNode == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                e.Effect = DragDropEffects.Move;

                // The image is hidden while the selection changes so that the tree repaint does
                // not leave traces of it.
                if (tempDropNode != dropNode)
                {
                    DragHelper.ImageList_DragShowNolock(false);
                    treeView_Config.SelectedNode = dropNode;
                    DragHelper.ImageList_DragShowNolock(true);
                    tempDropNode = dropNode;
                }

                //   僅能搬離節點 1 階
                if ((dragNode.Level == dropNode.Level)) return;
                if ((dragNode.Level - 1) == dropNode.Level) return;
                e.Effect = DragDropEffects.None;

            }
            catch (Exception ex) { log.Error(ex); }
        }

        private
        void treeView_Config_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                DragHelper.ImageList_DragLeave(treeView_Config.Handle);
                TreeNode dropNode = treeView_Config.GetNodeAt(treeView_Config.PointToClient(new Point(e.X, e.Y)));

                // Dropping a node onto itself changes nothing and also leaves dragNode and the
                // scroll timer as they are.
                if (dragNode != dropNode)
                {
                    if (dragNode.Level == dropNode.Level)
                    {
                        // Root nodes are moved in the tree's own collection; deeper nodes are
                        // moved in the drop node's parent, and the dragged node lands at the drop
                        // node's index after it has been removed.
                        if (dragNode.Level == 0)
                        {
                            treeView_Config.Nodes.Remove(dragNode);
                            treeView_Config.Nodes.Insert(dropNode.Index, dragNode);
                        }
                        else
                        {
                            // Remove Drag Node and its child nodes.
                            dragNode.Remove();

                            // Add Drag Node.
                            dropNode.Parent.Nodes.Insert(dropNode.Index, dragNode);
                        }
                    }
                    //   僅能搬離節點 1 階
                    else if (dragNode.Level == (dropNode.Level + 1))
                    {
                        // The old parent is kept so it can be collapsed once it has no children
                        // left.
                        TreeNode clsNode = dragNode.Parent;

                        // Remove Drag Node and its child nodes.
                        dragNode.Remove();

                        if (clsNode.Nodes.Count == 0) clsNode.Collapse();

                        // Add Drag Node.
                        dropNode.Nodes.Add(dragNode);
                        dropNode.ExpandAll();
                    }

                    dragNode = null;
                    timer_ConfigDrag.Enabled = false;
                }

            }
            catch (Exception ex) { log.Error(ex); }

        }

        /// <summary>
        /// Starts the auto-scroll timer, which runs only while the pointer is inside the tree
        /// during a drag.
        /// </summary>
        private
        void treeView_Config_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                DragHelper.ImageList_DragEnter(treeView_Config.Handle, e.X - treeView_Config.Left, e.Y - treeView_Config.Top);
                timer_ConfigDrag.Enabled = true;
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private
        void treeView_Config_DragLeave(object sender, EventArgs e)
        {
            try
            {
                DragHelper.ImageList_DragLeave(treeView_Config.Handle);
                timer_ConfigDrag.Enabled = false;
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// During a move the default drag cursors are replaced by the normal arrow, since the drag
        /// image already shows the dragged node.
        /// </summary>
        private
        void treeView_Config_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            try
            {
                //Set Cursor
                if (e.Effect == DragDropEffects.Move)
                {
                    e.UseDefaultCursors = false;
                    treeView_Config.Cursor = Cursors.Default;
                }
                else
                    e.UseDefaultCursors = true;
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Auto-scrolls during a drag: on each tick, a pointer within 30 pixels of the top edge
        /// brings the previous visible node into view, and one within 30 pixels of the bottom edge
        /// brings the next. Over empty space nothing scrolls.
        /// </summary>
        private 
        void timer_ConfigDrag_Tick(object sender, EventArgs e)
        {
            try
            {
                Point cP = treeView_Config.PointToClient(Control.MousePosition);
                TreeNode dropNode = treeView_Config.GetNodeAt(cP);
                if (dropNode == null) return;

                if (cP.Y < 30)
                {
                    if (dropNode.PrevVisibleNode != null)
                    {
                        dropNode = dropNode.PrevVisibleNode;
                        DragHelper.ImageList_DragShowNolock(false);
                        dropNode.EnsureVisible();
                        treeView_Config.Refresh();
                        DragHelper.ImageList_DragShowNolock(true);
                    }
                }
                else if (cP.Y > (treeView_Config.Size.Height - 30))
                {
                    if (dropNode.NextVisibleNode != null)
                    {
                        dropNode = dropNode.NextVisibleNode;
                        DragHelper.ImageList_DragShowNolock(false);
                        dropNode.EnsureVisible();
                        treeView_Config.Refresh();
                        DragHelper.ImageList_DragShowNolock(true);
                    }
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private void tsBtn_Hw10b_Click(object sender, EventArgs e)
        {
            Norbetix3Util.Hw10b_Convert();
        }

        #endregion Event Handler

        private void tsBtn_T1_Click(object sender, EventArgs e)
        {

        }

        private void tsBtn_T2_Click(object sender, EventArgs e)
        {

        }

        private void tsBtn_T3_Click(object sender, EventArgs e)
        {

        }

        private void tsBtn_T4_Click(object sender, EventArgs e)
        {

        }

        private void tsBtn_T5_Click(object sender, EventArgs e)
        {

        }

        private void tsBtn_T6_Click(object sender, EventArgs e)
        {
            byte[] bytes = GenImgUtil.GetRgbBytes("D:\\temp\\hdr2.jpg", 10);
            log.DebugFormat( CaConverter.ToHexStringWithSpace(bytes));
            bytes = GenImgUtil.GetRgbBytes("D:\\temp\\hdr2.jpg", 8);
            log.DebugFormat(CaConverter.ToHexStringWithSpace(bytes));

            GenImgUtil.GenTextImage();

            GenImgUtil.AddText("D:\\temp\\hdr2.jpg");

        }

        protected override
        void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires every handler above. Controls are added in
        /// the order config tree, text panels, preset tree, tool strip, which places the tool strip
        /// on top and, from left to right, the preset tree at x = 0, the two stacked text boxes
        /// (preset box over config box) at x = 220, and the config tree at x = 385.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ALRATRO_ConfigSet));
            toolStrip = new ToolStrip();
            tsBtn_Collapse = new ToolStripButton();
            tsBtn_Expand = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            tsBtn_Hw10b = new ToolStripButton();
            toolStripSeparator6 = new ToolStripSeparator();
            tsBtn_T1 = new ToolStripButton();
            tsBtn_T2 = new ToolStripButton();
            tsBtn_T3 = new ToolStripButton();
            tsBtn_T4 = new ToolStripButton();
            tsBtn_T5 = new ToolStripButton();
            tsBtn_T6 = new ToolStripButton();
            treeView_Class = new MultiSelectTreeview();
            ctxtMenuStrip_Class = new ContextMenuStrip(components);
            tsItem_Cls_Run = new ToolStripMenuItem();
            timer_ConfigDrag = new Timer(components);
            treeView_Config = new MultiSelectTreeview();
            ctxtMenuStrip_Config = new ContextMenuStrip(components);
            tsItem_Cfg_NewClass = new ToolStripMenuItem();
            tsItem_Cfg_NewSubclass = new ToolStripMenuItem();
            tsItem_Cfg_Rename = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            tsItem_Cfg_Delete = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            tsItem_Cfg_Sync = new ToolStripMenuItem();
            tsItem_Cfg_Reload = new ToolStripMenuItem();
            tsItem_Cfg_Save = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            tsItem_Cfg_Run = new ToolStripMenuItem();
            imageListDrag = new ImageList(components);
            richTxtBox_Config = new RichTextBox();
            bgWorker = new BackgroundWorker();
            tabLayPanel = new TableLayoutPanel();
            panel_Config = new Panel();
            panel_Class = new Panel();
            richTxtBox_Class = new RichTextBox();
            toolStrip.SuspendLayout();
            ctxtMenuStrip_Class.SuspendLayout();
            ctxtMenuStrip_Config.SuspendLayout();
            tabLayPanel.SuspendLayout();
            panel_Config.SuspendLayout();
            panel_Class.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new ToolStripItem[] { tsBtn_Collapse, tsBtn_Expand, toolStripSeparator5, tsBtn_Hw10b, toolStripSeparator6, tsBtn_T1, tsBtn_T2, tsBtn_T3, tsBtn_T4, tsBtn_T5, tsBtn_T6 });
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new Size(711, 25);
            toolStrip.TabIndex = 87;
            toolStrip.Text = "toolStrip1";
            // 
            // tsBtn_Collapse
            // 
            tsBtn_Collapse.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_Collapse.Image = (Image)resources.GetObject("tsBtn_Collapse.Image");
            tsBtn_Collapse.ImageTransparentColor = Color.Magenta;
            tsBtn_Collapse.Name = "tsBtn_Collapse";
            tsBtn_Collapse.Size = new Size(56, 22);
            tsBtn_Collapse.Text = "Collapse";
            tsBtn_Collapse.Click += tsBtn_Collapse_Click;
            // 
            // tsBtn_Expand
            // 
            tsBtn_Expand.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_Expand.Image = (Image)resources.GetObject("tsBtn_Expand.Image");
            tsBtn_Expand.ImageTransparentColor = Color.Magenta;
            tsBtn_Expand.Name = "tsBtn_Expand";
            tsBtn_Expand.Size = new Size(50, 22);
            tsBtn_Expand.Text = "Expand";
            tsBtn_Expand.Click += tsBtn_Expand_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(6, 25);
            // 
            // tsBtn_Hw10b
            // 
            tsBtn_Hw10b.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_Hw10b.Image = (Image)resources.GetObject("tsBtn_Hw10b.Image");
            tsBtn_Hw10b.ImageTransparentColor = Color.Magenta;
            tsBtn_Hw10b.Name = "tsBtn_Hw10b";
            tsBtn_Hw10b.Size = new Size(53, 22);
            tsBtn_Hw10b.Text = "HW 10b";
            tsBtn_Hw10b.Click += tsBtn_Hw10b_Click;
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(6, 25);
            // 
            // tsBtn_T1
            // 
            tsBtn_T1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_T1.Image = (Image)resources.GetObject("tsBtn_T1.Image");
            tsBtn_T1.ImageTransparentColor = Color.Magenta;
            tsBtn_T1.Name = "tsBtn_T1";
            tsBtn_T1.Size = new Size(23, 22);
            tsBtn_T1.Text = "T1";
            tsBtn_T1.Click += tsBtn_T1_Click;
            // 
            // tsBtn_T2
            // 
            tsBtn_T2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_T2.Image = (Image)resources.GetObject("tsBtn_T2.Image");
            tsBtn_T2.ImageTransparentColor = Color.Magenta;
            tsBtn_T2.Name = "tsBtn_T2";
            tsBtn_T2.Size = new Size(23, 22);
            tsBtn_T2.Text = "T2";
            tsBtn_T2.Click += tsBtn_T2_Click;
            // 
            // tsBtn_T3
            // 
            tsBtn_T3.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_T3.Image = (Image)resources.GetObject("tsBtn_T3.Image");
            tsBtn_T3.ImageTransparentColor = Color.Magenta;
            tsBtn_T3.Name = "tsBtn_T3";
            tsBtn_T3.Size = new Size(23, 22);
            tsBtn_T3.Text = "T3";
            tsBtn_T3.Click += tsBtn_T3_Click;
            // 
            // tsBtn_T4
            // 
            tsBtn_T4.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_T4.Image = (Image)resources.GetObject("tsBtn_T4.Image");
            tsBtn_T4.ImageTransparentColor = Color.Magenta;
            tsBtn_T4.Name = "tsBtn_T4";
            tsBtn_T4.Size = new Size(23, 22);
            tsBtn_T4.Text = "T4";
            tsBtn_T4.Click += tsBtn_T4_Click;
            // 
            // tsBtn_T5
            // 
            tsBtn_T5.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_T5.Image = (Image)resources.GetObject("tsBtn_T5.Image");
            tsBtn_T5.ImageTransparentColor = Color.Magenta;
            tsBtn_T5.Name = "tsBtn_T5";
            tsBtn_T5.Size = new Size(23, 22);
            tsBtn_T5.Text = "T5";
            tsBtn_T5.Click += tsBtn_T5_Click;
            // 
            // tsBtn_T6
            // 
            tsBtn_T6.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsBtn_T6.Image = (Image)resources.GetObject("tsBtn_T6.Image");
            tsBtn_T6.ImageTransparentColor = Color.Magenta;
            tsBtn_T6.Name = "tsBtn_T6";
            tsBtn_T6.Size = new Size(23, 22);
            tsBtn_T6.Text = "T6";
            tsBtn_T6.Click += tsBtn_T6_Click;
            // 
            // treeView_Class
            // 
            treeView_Class.BackColor = Color.FromArgb(242, 242, 242);
            treeView_Class.ContextMenuStrip = ctxtMenuStrip_Class;
            treeView_Class.Dock = DockStyle.Left;
            treeView_Class.Font = new Font("Segoe UI", 9F);
            treeView_Class.Location = new Point(0, 25);
            treeView_Class.Name = "treeView_Class";
            treeView_Class.SelectedNodes = (List<TreeNode>)resources.GetObject("treeView_Class.SelectedNodes");
            treeView_Class.Size = new Size(220, 419);
            treeView_Class.TabIndex = 88;
            treeView_Class.AfterSelect += treeView_Class_AfterSelect;
            treeView_Class.NodeMouseDoubleClick += treeView_Class_NodeMouseDoubleClick;
            treeView_Class.Validating += treeView_Class_Validating;
            // 
            // ctxtMenuStrip_Class
            // 
            ctxtMenuStrip_Class.Items.AddRange(new ToolStripItem[] { tsItem_Cls_Run });
            ctxtMenuStrip_Class.Name = "ctxtMenuStrip_Class";
            ctxtMenuStrip_Class.Size = new Size(96, 26);
            ctxtMenuStrip_Class.Opening += ctxtMenuStrip_Class_Opening;
            // 
            // tsItem_Cls_Run
            // 
            tsItem_Cls_Run.Name = "tsItem_Cls_Run";
            tsItem_Cls_Run.Size = new Size(95, 22);
            tsItem_Cls_Run.Text = "Run";
            tsItem_Cls_Run.Click += tsItem_Cls_Run_Click;
            // 
            // timer_ConfigDrag
            // 
            timer_ConfigDrag.Tick += timer_ConfigDrag_Tick;
            // 
            // treeView_Config
            // 
            treeView_Config.AllowDrop = true;
            treeView_Config.ContextMenuStrip = ctxtMenuStrip_Config;
            treeView_Config.Dock = DockStyle.Left;
            treeView_Config.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            treeView_Config.Location = new Point(385, 25);
            treeView_Config.Name = "treeView_Config";
            treeView_Config.SelectedNodes = (List<TreeNode>)resources.GetObject("treeView_Config.SelectedNodes");
            treeView_Config.Size = new Size(220, 419);
            treeView_Config.TabIndex = 89;
            treeView_Config.ItemDrag += treeView_Config_ItemDrag;
            treeView_Config.AfterSelect += treeView_Config_AfterSelect;
            treeView_Config.DragDrop += treeView_Config_DragDrop;
            treeView_Config.DragEnter += treeView_Config_DragEnter;
            treeView_Config.DragOver += treeView_Config_DragOver;
            treeView_Config.DragLeave += treeView_Config_DragLeave;
            treeView_Config.GiveFeedback += treeView_Config_GiveFeedback;
            treeView_Config.Validating += treeView_Config_Validating;
            // 
            // ctxtMenuStrip_Config
            // 
            ctxtMenuStrip_Config.Items.AddRange(new ToolStripItem[] { tsItem_Cfg_NewClass, tsItem_Cfg_NewSubclass, tsItem_Cfg_Rename, toolStripSeparator2, tsItem_Cfg_Delete, toolStripSeparator3, tsItem_Cfg_Sync, tsItem_Cfg_Reload, tsItem_Cfg_Save, toolStripSeparator4, tsItem_Cfg_Run });
            ctxtMenuStrip_Config.Name = "ctxtMenuStrip_Config";
            ctxtMenuStrip_Config.Size = new Size(181, 220);
            ctxtMenuStrip_Config.Opening += ctxtMenuStrip_Config_Opening;
            // 
            // tsItem_Cfg_NewClass
            // 
            tsItem_Cfg_NewClass.Image = Properties.Resources.add_01;
            tsItem_Cfg_NewClass.Name = "tsItem_Cfg_NewClass";
            tsItem_Cfg_NewClass.Size = new Size(180, 22);
            tsItem_Cfg_NewClass.Text = "New Class";
            tsItem_Cfg_NewClass.Click += tsItem_Cfg_NewClass_Click;
            // 
            // tsItem_Cfg_NewSubclass
            // 
            tsItem_Cfg_NewSubclass.Image = Properties.Resources.add_01;
            tsItem_Cfg_NewSubclass.Name = "tsItem_Cfg_NewSubclass";
            tsItem_Cfg_NewSubclass.Size = new Size(180, 22);
            tsItem_Cfg_NewSubclass.Text = "New Subclass";
            tsItem_Cfg_NewSubclass.Click += tsItem_Cfg_NewSubclass_Click;
            // 
            // tsItem_Cfg_Rename
            // 
            tsItem_Cfg_Rename.Name = "tsItem_Cfg_Rename";
            tsItem_Cfg_Rename.Size = new Size(180, 22);
            tsItem_Cfg_Rename.Text = "Rename";
            tsItem_Cfg_Rename.Click += tsItem_Cfg_Rename_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(177, 6);
            // 
            // tsItem_Cfg_Delete
            // 
            tsItem_Cfg_Delete.Image = Properties.Resources.delete_01;
            tsItem_Cfg_Delete.Name = "tsItem_Cfg_Delete";
            tsItem_Cfg_Delete.Size = new Size(180, 22);
            tsItem_Cfg_Delete.Text = "Delete";
            tsItem_Cfg_Delete.Click += tsItem_Cfg_Delete_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(177, 6);
            // 
            // tsItem_Cfg_Sync
            // 
            tsItem_Cfg_Sync.Name = "tsItem_Cfg_Sync";
            tsItem_Cfg_Sync.Size = new Size(180, 22);
            tsItem_Cfg_Sync.Text = "Sync";
            tsItem_Cfg_Sync.Click += tsItem_Cfg_Sync_Click;
            // 
            // tsItem_Cfg_Reload
            // 
            tsItem_Cfg_Reload.Name = "tsItem_Cfg_Reload";
            tsItem_Cfg_Reload.Size = new Size(180, 22);
            tsItem_Cfg_Reload.Text = "Reload";
            tsItem_Cfg_Reload.Click += tsItem_Cfg_Reload_Click;
            // 
            // tsItem_Cfg_Save
            // 
            tsItem_Cfg_Save.Image = Properties.Resources.save_01;
            tsItem_Cfg_Save.Name = "tsItem_Cfg_Save";
            tsItem_Cfg_Save.Size = new Size(180, 22);
            tsItem_Cfg_Save.Text = "Save";
            tsItem_Cfg_Save.Click += tsItem_Cfg_Save_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(177, 6);
            // 
            // tsItem_Cfg_Run
            // 
            tsItem_Cfg_Run.Name = "tsItem_Cfg_Run";
            tsItem_Cfg_Run.Size = new Size(180, 22);
            tsItem_Cfg_Run.Text = "Run";
            tsItem_Cfg_Run.Click += tsItem_Cfg_Run_Click;
            // 
            // imageListDrag
            // 
            imageListDrag.ColorDepth = ColorDepth.Depth32Bit;
            imageListDrag.ImageSize = new Size(16, 16);
            imageListDrag.TransparentColor = Color.Transparent;
            // 
            // richTxtBox_Config
            // 
            richTxtBox_Config.BorderStyle = BorderStyle.None;
            richTxtBox_Config.Dock = DockStyle.Fill;
            richTxtBox_Config.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTxtBox_Config.Location = new Point(3, 2);
            richTxtBox_Config.Margin = new Padding(0);
            richTxtBox_Config.Name = "richTxtBox_Config";
            richTxtBox_Config.Size = new Size(157, 204);
            richTxtBox_Config.TabIndex = 94;
            richTxtBox_Config.Text = "";
            richTxtBox_Config.TextChanged += richTxtBox_Config_TextChanged;
            // 
            // bgWorker
            // 
            bgWorker.DoWork += bgWorker_DoWork;
            // 
            // tabLayPanel
            // 
            tabLayPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tabLayPanel.ColumnCount = 1;
            tabLayPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tabLayPanel.Controls.Add(panel_Config, 0, 1);
            tabLayPanel.Controls.Add(panel_Class, 0, 0);
            tabLayPanel.Dock = DockStyle.Left;
            tabLayPanel.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            tabLayPanel.Location = new Point(220, 25);
            tabLayPanel.Name = "tabLayPanel";
            tabLayPanel.RowCount = 2;
            tabLayPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tabLayPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tabLayPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tabLayPanel.Size = new Size(165, 419);
            tabLayPanel.TabIndex = 94;
            // 
            // panel_Config
            // 
            panel_Config.BackColor = SystemColors.Window;
            panel_Config.Controls.Add(richTxtBox_Config);
            panel_Config.Dock = DockStyle.Fill;
            panel_Config.Location = new Point(1, 210);
            panel_Config.Margin = new Padding(0);
            panel_Config.Name = "panel_Config";
            panel_Config.Padding = new Padding(3, 2, 3, 2);
            panel_Config.Size = new Size(163, 208);
            panel_Config.TabIndex = 96;
            // 
            // panel_Class
            // 
            panel_Class.BackColor = Color.FromArgb(242, 242, 242);
            panel_Class.Controls.Add(richTxtBox_Class);
            panel_Class.Dock = DockStyle.Fill;
            panel_Class.Location = new Point(1, 1);
            panel_Class.Margin = new Padding(0);
            panel_Class.Name = "panel_Class";
            panel_Class.Padding = new Padding(3, 2, 3, 2);
            panel_Class.Size = new Size(163, 208);
            panel_Class.TabIndex = 95;
            // 
            // richTxtBox_Class
            // 
            richTxtBox_Class.BackColor = Color.FromArgb(242, 242, 242);
            richTxtBox_Class.BorderStyle = BorderStyle.None;
            richTxtBox_Class.Dock = DockStyle.Fill;
            richTxtBox_Class.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTxtBox_Class.Location = new Point(3, 2);
            richTxtBox_Class.Margin = new Padding(0);
            richTxtBox_Class.Name = "richTxtBox_Class";
            richTxtBox_Class.Size = new Size(157, 204);
            richTxtBox_Class.TabIndex = 95;
            richTxtBox_Class.Text = "";
            // 
            // ALRATRO_ConfigSet
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(treeView_Config);
            Controls.Add(tabLayPanel);
            Controls.Add(treeView_Class);
            Controls.Add(toolStrip);
            Name = "ALRATRO_ConfigSet";
            Size = new Size(711, 444);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ctxtMenuStrip_Class.ResumeLayout(false);
            ctxtMenuStrip_Config.ResumeLayout(false);
            tabLayPanel.ResumeLayout(false);
            panel_Config.ResumeLayout(false);
            panel_Class.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
