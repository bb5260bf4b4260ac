/*
 * Shows messages, optionally colored and timestamped, in a rich text box and also writes each one
 * to log4net. The constructor stores the instance in a static field, so the static LogMsg and
 * LogMsgTime overloads can format text and pass it to that control through BeginSafeInvoke. The
 * word-wrap and auto-scroll settings are read from CfgCyneRo at construction and written back when
 * their toolbar buttons are clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using DrateTo.Properties;

namespace DrateTo.Util
{
    public class MsgView : UserControl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Each constructor call overwrites this, so the most recently created view receives all
        /// static log calls; while it is null those calls do nothing.
        /// </summary>
        private static MsgView instance = null;

        private RichTextBox richTextLogView;
        private ToolStrip toolStrip_Log;
        private ToolStripButton tsBtn_Clear;
        private ToolStripButton tsBtn_WordWrap;
        private ToolStripButton tsBtn_AutoScroll;
        private IContainer components = null;

        public MsgView()
        {
            InitializeComponent();
            instance = this;
            LoadConfig();
        }

        void LoadConfig()
        {
            try
            {
                CfgCyneRo cfg = CfgCyneRo.Load();
                tsBtn_WordWrap.Checked = richTextLogView.WordWrap = cfg.MsgViewCfg.WordWrap;
                tsBtn_AutoScroll.Checked = cfg.MsgViewCfg.AutoScroll;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        void SaveConfig()
        {
            try
            {
                // The settings are loaded fresh and only these two fields are changed before
                // saving.
                CfgCyneRo cfg = CfgCyneRo.Load();
                cfg.MsgViewCfg.WordWrap = tsBtn_WordWrap.Checked;
                cfg.MsgViewCfg.AutoScroll = tsBtn_AutoScroll.Checked;
                cfg.Save();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        void UpdateLogMsg(Color color, String strData, Font font = null)
        {
            try
            {
                log.InfoFormat("MsgView: {0}", strData);

                // When the box holds more than 600 lines, the oldest 400 are removed in a single
                // edit, leaving about 200 plus the new message.
                if (richTextLogView.Lines.Length > LogMsg_MaxLine)
                {
                    string[] temp = richTextLogView.Lines;
                    int cut = 0;
                    // One is added to each line length for its newline; lines of 10 and 5
                    // characters give a cut of 11 + 6 = 17.
                    for (int i = 0; i < LogMsg_DeleteLine; i++) cut += temp[i].Length + 1;
                    richTextLogView.Select(0, cut);
                    richTextLogView.SelectedText = "";
                }

                strData += "\n";
                richTextLogView.AppendText(strData);
                // Selecting only the newly appended text limits the color and font to this
                // message; the caret is then moved to the end with an empty selection, so the next
                // append and ScrollToCaret start there.
                richTextLogView.Select(richTextLogView.Text.Length - strData.Length, strData.Length);
                richTextLogView.SelectionColor = color;
                if (font != null) richTextLogView.SelectionFont = font;
                richTextLogView.Select(richTextLogView.Text.Length, 0);
                if (tsBtn_AutoScroll.Checked) richTextLogView.ScrollToCaret();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        const int LogMsg_MaxLine = 600;
        const int LogMsg_DeleteLine = 400;

        private void tsBtn_Clear_Click(object sender, EventArgs e)
        {
            richTextLogView.Clear();
        }

        private void tsBtn_WordWrap_Click(object sender, EventArgs e)
        {
            // CheckOnClick already flips the button, so the text box is toggled separately here;
            // the two stay in step because LoadConfig sets both from the same value.
            richTextLogView.WordWrap = !richTextLogView.WordWrap;
            SaveConfig();
        }

        private void tsBtn_AutoScroll_Click(object sender, EventArgs e)
        {
            // No other action is needed, because UpdateLogMsg checks this button's state on every
            // message.
            SaveConfig();
        }

        public static void LogClear()
        {
            try
            {
                if (instance == null) return;
                instance.SafeInvoke(delegate { instance.richTextLogView.Clear(); });
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public static void LogMsgTimeMs(String strMsg, params Object[] args)
        {
            String strData = String.Format(strMsg, args);
            // The fff specifier adds milliseconds to the HH:mm:ss stamp that the other LogMsgTime
            // overloads use.
            Invoke_UpdateLog(Color.Black, String.Format("[{0}] {1}", DateTime.Now.ToString("HH:mm:ss.fff"), strData), null);
        }

        public static void LogMsgTime(String strMsg, params Object[] args)
        {
            String strData = String.Format(strMsg, args);
            Invoke_UpdateLog(Color.Black, String.Format("[{0}] {1}", DateTime.Now.ToString("HH:mm:ss"), strData), null);
        }

        public static void LogMsgTime(Color color, String strMsg, params Object[] args)
        {
            String strData = String.Format(strMsg, args);
            Invoke_UpdateLog(color, String.Format("[{0}] {1}", DateTime.Now.ToString("HH:mm:ss"), strData), null);
        }

        public static void LogMsgTime(Color color, Font font, String strMsg, params Object[] args)
        {
            String strData = String.Format(strMsg, args);
            Invoke_UpdateLog(color, String.Format("[{0}] {1}", DateTime.Now.ToString("HH:mm:ss"), strData), font);
        }

        /// <summary>
        /// This overload does not call String.Format, so braces in the text appear unchanged; the
        /// params overloads treat the text as a format string.
        /// </summary>
        public static void LogMsg(String strMsg)
        {
            Invoke_UpdateLog(Color.Black, strMsg, null);
        }

        public static void LogMsg(String strMsg, params Object[] args)
        {
            String strData = String.Format(strMsg, args);
            Invoke_UpdateLog(Color.Black, strData, null);
        }

        public static void LogMsg(Color color, String strMsg, params Object[] args)
        {
            String strData = String.Format(strMsg, args);
            Invoke_UpdateLog(color, strData, null);
        }

        public static void LogMsg(Color color, Font font, String strMsg, params Object[] args)
        {
            String strData = String.Format(strMsg, args);
            Invoke_UpdateLog(color, strData, font);
        }

        public static void Invoke_UpdateLog(Color color, String strData, Font font)
        {
            try
            {
                if (instance == null) return;
                instance.BeginSafeInvoke(delegate { instance.UpdateLogMsg(color, strData, font); });
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.richTextLogView = new RichTextBox();
            this.toolStrip_Log = new ToolStrip();
            this.tsBtn_Clear = new ToolStripButton();
            this.tsBtn_WordWrap = new ToolStripButton();
            this.tsBtn_AutoScroll = new ToolStripButton();
            this.toolStrip_Log.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextLogView
            // 
            this.richTextLogView.BorderStyle = BorderStyle.None;
            this.richTextLogView.Dock = DockStyle.Fill;
            this.richTextLogView.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.richTextLogView.Location = new Point(0, 25);
            this.richTextLogView.Margin = new Padding(0);
            this.richTextLogView.Name = "richTextLogView";
            this.richTextLogView.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            this.richTextLogView.Size = new Size(365, 118);
            this.richTextLogView.TabIndex = 14;
            this.richTextLogView.Text = "";
            this.richTextLogView.WordWrap = false;
            // 
            // toolStrip_Log
            // 
            this.toolStrip_Log.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip_Log.Items.AddRange(new ToolStripItem[] {
                this.tsBtn_Clear,
                this.tsBtn_WordWrap,
                this.tsBtn_AutoScroll});
            this.toolStrip_Log.Location = new Point(0, 0);
            this.toolStrip_Log.Name = "toolStrip_Log";
            this.toolStrip_Log.Padding = new Padding(3, 0, 1, 0);
            this.toolStrip_Log.Size = new Size(365, 25);
            this.toolStrip_Log.TabIndex = 13;
            this.toolStrip_Log.Text = "toolStrip1";
            // 
            // tsBtn_Clear
            // 
            this.tsBtn_Clear.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtn_Clear.Image = Resources.Log_Clear;
            this.tsBtn_Clear.ImageTransparentColor = Color.Magenta;
            this.tsBtn_Clear.Name = "tsBtn_Clear";
            this.tsBtn_Clear.Size = new Size(23, 22);
            this.tsBtn_Clear.ToolTipText = "Clear";
            this.tsBtn_Clear.Click += new EventHandler(this.tsBtn_Clear_Click);
            // 
            // tsBtn_WordWrap
            // 
            this.tsBtn_WordWrap.CheckOnClick = true;
            this.tsBtn_WordWrap.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtn_WordWrap.Image = Resources.Log_Wrap;
            this.tsBtn_WordWrap.ImageTransparentColor = Color.Magenta;
            this.tsBtn_WordWrap.Name = "tsBtn_WordWrap";
            this.tsBtn_WordWrap.Size = new Size(23, 22);
            this.tsBtn_WordWrap.ToolTipText = "Word Wrap";
            this.tsBtn_WordWrap.Click += new EventHandler(this.tsBtn_WordWrap_Click);
            // 
            // tsBtn_AutoScroll
            // 
            this.tsBtn_AutoScroll.CheckOnClick = true;
            this.tsBtn_AutoScroll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtn_AutoScroll.Image = Resources.Log_Autoscroll;
            this.tsBtn_AutoScroll.ImageTransparentColor = Color.Magenta;
            this.tsBtn_AutoScroll.Name = "tsBtn_AutoScroll";
            this.tsBtn_AutoScroll.Size = new Size(23, 22);
            this.tsBtn_AutoScroll.ToolTipText = "Auto Scroll";
            this.tsBtn_AutoScroll.Click += new EventHandler(this.tsBtn_AutoScroll_Click);
            // 
            // MsgView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.richTextLogView);
            this.Controls.Add(this.toolStrip_Log);
            this.Name = "MsgView";
            this.Size = new Size(365, 143);
            this.toolStrip_Log.ResumeLayout(false);
            this.toolStrip_Log.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
