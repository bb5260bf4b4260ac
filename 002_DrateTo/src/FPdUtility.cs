/*
 * Shows a tabbed window of helper controls and a live clock. InitializeComponent builds each tab
 * and docks its control to fill it. It also wires a timer that starts enabled, so the clock
 * updates from construction on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using DrateTo;
using DrateTo.FunDialog;

namespace DrateTo
{
    public class FPdUtility : Form
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private UcPd_PDO ucPd_PDO1;
        private TabControl tabCtrl;
        private TabPage tabPage_pd1;
        private TabPage tabPage_pd2;
        private UcPd_RDO ucPd_RDO1;
        private TabPage tabPage_misc;
        private DrateTo.FunDialog.UcMisc_CalcB ucMisc_CalcB1;
        private TabPage tabPage_time;
        private Label lab_DateTime;
        private Timer timerDateTime;
        private TabPage tabPage_CRC;
        private DrateTo.FunDialog.UcMisc_CRC ucMisc_CRC;
        private IContainer components = null;

        public FPdUtility()
        {
            InitializeComponent();
        }
        private void timerDateTime_Tick(object sender, EventArgs e)
        {
           // 24-hour time with milliseconds, e.g. 14:05:09.042.
           lab_DateTime.Text= DateTime.Now.ToString("HH:mm:ss.fff");
        }
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the timer, which was created inside that
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab pages are added misc first, so SelectedIndex 0 opens the misc page despite its
        /// TabIndex of 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPdUtility));
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage_misc = new System.Windows.Forms.TabPage();
            this.ucMisc_CalcB1 = new DrateTo.FunDialog.UcMisc_CalcB();
            this.tabPage_pd1 = new System.Windows.Forms.TabPage();
            this.ucPd_PDO1 = new DrateTo.UcPd_PDO();
            this.tabPage_pd2 = new System.Windows.Forms.TabPage();
            this.ucPd_RDO1 = new DrateTo.UcPd_RDO();
            this.tabPage_time = new System.Windows.Forms.TabPage();
            this.lab_DateTime = new System.Windows.Forms.Label();
            this.tabPage_CRC = new System.Windows.Forms.TabPage();
            this.ucMisc_CRC = new DrateTo.FunDialog.UcMisc_CRC();
            this.timerDateTime = new System.Windows.Forms.Timer(this.components);
            this.tabCtrl.SuspendLayout();
            this.tabPage_misc.SuspendLayout();
            this.tabPage_pd1.SuspendLayout();
            this.tabPage_pd2.SuspendLayout();
            this.tabPage_time.SuspendLayout();
            this.tabPage_CRC.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabPage_misc);
            this.tabCtrl.Controls.Add(this.tabPage_pd1);
            this.tabCtrl.Controls.Add(this.tabPage_pd2);
            this.tabCtrl.Controls.Add(this.tabPage_time);
            this.tabCtrl.Controls.Add(this.tabPage_CRC);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(929, 497);
            this.tabCtrl.TabIndex = 1;
            // 
            // tabPage_misc
            // 
            this.tabPage_misc.Controls.Add(this.ucMisc_CalcB1);
            this.tabPage_misc.Location = new System.Drawing.Point(4, 22);
            this.tabPage_misc.Name = "tabPage_misc";
            this.tabPage_misc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_misc.Size = new System.Drawing.Size(921, 471);
            this.tabPage_misc.TabIndex = 2;
            this.tabPage_misc.Text = "misc";
            this.tabPage_misc.UseVisualStyleBackColor = true;
            // 
            // ucMisc_CalcB1
            // 
            this.ucMisc_CalcB1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMisc_CalcB1.Location = new System.Drawing.Point(3, 3);
            this.ucMisc_CalcB1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucMisc_CalcB1.Name = "ucMisc_CalcB1";
            this.ucMisc_CalcB1.Size = new System.Drawing.Size(915, 465);
            this.ucMisc_CalcB1.TabIndex = 0;
            // 
            // tabPage_pd1
            // 
            this.tabPage_pd1.Controls.Add(this.ucPd_PDO1);
            this.tabPage_pd1.Location = new System.Drawing.Point(4, 22);
            this.tabPage_pd1.Name = "tabPage_pd1";
            this.tabPage_pd1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_pd1.Size = new System.Drawing.Size(192, 74);
            this.tabPage_pd1.TabIndex = 0;
            this.tabPage_pd1.Text = "Power Data Object";
            this.tabPage_pd1.UseVisualStyleBackColor = true;
            // 
            // ucPd_PDO1
            // 
            this.ucPd_PDO1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPd_PDO1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ucPd_PDO1.Location = new System.Drawing.Point(3, 3);
            this.ucPd_PDO1.Name = "ucPd_PDO1";
            this.ucPd_PDO1.Size = new System.Drawing.Size(186, 68);
            this.ucPd_PDO1.TabIndex = 0;
            // 
            // tabPage_pd2
            // 
            this.tabPage_pd2.Controls.Add(this.ucPd_RDO1);
            this.tabPage_pd2.Location = new System.Drawing.Point(4, 22);
            this.tabPage_pd2.Name = "tabPage_pd2";
            this.tabPage_pd2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_pd2.Size = new System.Drawing.Size(192, 74);
            this.tabPage_pd2.TabIndex = 1;
            this.tabPage_pd2.Text = "Request Data Object";
            this.tabPage_pd2.UseVisualStyleBackColor = true;
            // 
            // ucPd_RDO1
            // 
            this.ucPd_RDO1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPd_RDO1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ucPd_RDO1.Location = new System.Drawing.Point(3, 3);
            this.ucPd_RDO1.Name = "ucPd_RDO1";
            this.ucPd_RDO1.Size = new System.Drawing.Size(186, 68);
            this.ucPd_RDO1.TabIndex = 0;
            // 
            // tabPage_time
            // 
            this.tabPage_time.Controls.Add(this.lab_DateTime);
            this.tabPage_time.Location = new System.Drawing.Point(4, 22);
            this.tabPage_time.Name = "tabPage_time";
            this.tabPage_time.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_time.Size = new System.Drawing.Size(192, 74);
            this.tabPage_time.TabIndex = 3;
            this.tabPage_time.Text = "Time";
            this.tabPage_time.UseVisualStyleBackColor = true;
            // 
            // lab_DateTime
            // 
            this.lab_DateTime.AutoSize = true;
            this.lab_DateTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_DateTime.Font = new System.Drawing.Font("Segoe UI", 112F);
            this.lab_DateTime.Location = new System.Drawing.Point(3, 3);
            this.lab_DateTime.Name = "lab_DateTime";
            this.lab_DateTime.Size = new System.Drawing.Size(378, 199);
            this.lab_DateTime.TabIndex = 0;
            this.lab_DateTime.Text = "time";
            // 
            // tabPage_CRC
            // 
            this.tabPage_CRC.Controls.Add(this.ucMisc_CRC);
            this.tabPage_CRC.Location = new System.Drawing.Point(4, 22);
            this.tabPage_CRC.Name = "tabPage_CRC";
            this.tabPage_CRC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_CRC.Size = new System.Drawing.Size(921, 471);
            this.tabPage_CRC.TabIndex = 4;
            this.tabPage_CRC.Text = "CRC";
            this.tabPage_CRC.UseVisualStyleBackColor = true;
            // 
            // ucMisc_CRC
            // 
            this.ucMisc_CRC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMisc_CRC.Location = new System.Drawing.Point(3, 3);
            this.ucMisc_CRC.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ucMisc_CRC.Name = "ucMisc_CRC";
            this.ucMisc_CRC.Size = new System.Drawing.Size(915, 465);
            this.ucMisc_CRC.TabIndex = 0;
            // 
            // timerDateTime
            // 
            this.timerDateTime.Enabled = true;
            this.timerDateTime.Interval = 1;
            this.timerDateTime.Tick += new System.EventHandler(this.timerDateTime_Tick);
            // 
            // FPdUtility
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(929, 497);
            this.Controls.Add(this.tabCtrl);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FPdUtility";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "USB PD Formatter";
            this.tabCtrl.ResumeLayout(false);
            this.tabPage_misc.ResumeLayout(false);
            this.tabPage_pd1.ResumeLayout(false);
            this.tabPage_pd2.ResumeLayout(false);
            this.tabPage_time.ResumeLayout(false);
            this.tabPage_time.PerformLayout();
            this.tabPage_CRC.ResumeLayout(false);
            this.ResumeLayout(false);

        }




    }


}
