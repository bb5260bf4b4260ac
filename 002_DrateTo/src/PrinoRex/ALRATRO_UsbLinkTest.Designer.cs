namespace DrateTo.PrinoRex
{
    partial class ALRATRO_UsbLinkTest
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lab_Note = new System.Windows.Forms.Label();
            this.lab_TestCount = new System.Windows.Forms.Label();
            this.lab_FwVer = new System.Windows.Forms.Label();
            this.bkWorker = new System.ComponentModel.BackgroundWorker();
            this.btn_ReadVersion = new System.Windows.Forms.Button();
            this.timerDetect = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btn_StartTest = new System.Windows.Forms.Button();
            this.lab_Testing = new System.Windows.Forms.Label();
            this.lab_BinOut = new System.Windows.Forms.Label();
            this.btnStreamOn = new System.Windows.Forms.Button();
            this.picBoxUvcFrame = new System.Windows.Forms.PictureBox();
            this.cboBox_UVC = new System.Windows.Forms.ComboBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitCtr = new System.Windows.Forms.SplitContainer();
            this.numUD_AutoTestCnt = new System.Windows.Forms.NumericUpDown();
            this.chk_AutoTest = new System.Windows.Forms.CheckBox();
            this.lineSeparatorH1 = new DrateTo.Util.LineSeparatorH();
            this.chk_SaveErrImg = new System.Windows.Forms.CheckBox();
            this.btnList = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUvcFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitCtr)).BeginInit();
            this.splitCtr.Panel1.SuspendLayout();
            this.splitCtr.Panel2.SuspendLayout();
            this.splitCtr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_AutoTestCnt)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_Note
            // 
            this.lab_Note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Note.Location = new System.Drawing.Point(4, 130);
            this.lab_Note.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_Note.Name = "lab_Note";
            this.lab_Note.Size = new System.Drawing.Size(642, 50);
            this.lab_Note.TabIndex = 10;
            this.lab_Note.Text = "USB Link Test";
            this.lab_Note.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_TestCount
            // 
            this.lab_TestCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_TestCount.Location = new System.Drawing.Point(4, 5);
            this.lab_TestCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_TestCount.Name = "lab_TestCount";
            this.lab_TestCount.Size = new System.Drawing.Size(642, 40);
            this.lab_TestCount.TabIndex = 22;
            this.lab_TestCount.Text = "Test Count";
            this.lab_TestCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_FwVer
            // 
            this.lab_FwVer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_FwVer.Location = new System.Drawing.Point(4, 45);
            this.lab_FwVer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_FwVer.Name = "lab_FwVer";
            this.lab_FwVer.Size = new System.Drawing.Size(642, 40);
            this.lab_FwVer.TabIndex = 21;
            this.lab_FwVer.Text = "Version";
            this.lab_FwVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bkWorker
            // 
            this.bkWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkWorker_DoWork);
            // 
            // btn_ReadVersion
            // 
            this.btn_ReadVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ReadVersion.Location = new System.Drawing.Point(4, 90);
            this.btn_ReadVersion.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_ReadVersion.Name = "btn_ReadVersion";
            this.btn_ReadVersion.Size = new System.Drawing.Size(642, 35);
            this.btn_ReadVersion.TabIndex = 26;
            this.btn_ReadVersion.Text = "Read Firmware Version";
            this.btn_ReadVersion.UseVisualStyleBackColor = true;
            this.btn_ReadVersion.Click += new System.EventHandler(this.btn_ReadVersion_Click);
            // 
            // timerDetect
            // 
            this.timerDetect.Interval = 200;
            this.timerDetect.Tick += new System.EventHandler(this.timerDetect_Tick);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.btn_StartTest, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.lab_Note, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.btn_ReadVersion, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.lab_FwVer, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.lab_TestCount, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.lab_Testing, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.lab_BinOut, 0, 7);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 9;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(650, 407);
            this.tableLayoutPanel.TabIndex = 28;
            // 
            // btn_StartTest
            // 
            this.btn_StartTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_StartTest.Location = new System.Drawing.Point(4, 185);
            this.btn_StartTest.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_StartTest.Name = "btn_StartTest";
            this.btn_StartTest.Size = new System.Drawing.Size(642, 35);
            this.btn_StartTest.TabIndex = 27;
            this.btn_StartTest.Text = "Start Test";
            this.btn_StartTest.UseVisualStyleBackColor = true;
            this.btn_StartTest.Click += new System.EventHandler(this.btn_StartTest_Click);
            // 
            // lab_Testing
            // 
            this.lab_Testing.AutoSize = true;
            this.lab_Testing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Testing.ForeColor = System.Drawing.Color.Red;
            this.lab_Testing.Location = new System.Drawing.Point(4, 225);
            this.lab_Testing.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_Testing.Name = "lab_Testing";
            this.lab_Testing.Size = new System.Drawing.Size(642, 50);
            this.lab_Testing.TabIndex = 28;
            this.lab_Testing.Text = "Under Testing";
            this.lab_Testing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_BinOut
            // 
            this.lab_BinOut.AutoSize = true;
            this.lab_BinOut.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_BinOut.Location = new System.Drawing.Point(4, 275);
            this.lab_BinOut.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_BinOut.Name = "lab_BinOut";
            this.lab_BinOut.Size = new System.Drawing.Size(76, 23);
            this.lab_BinOut.TabIndex = 29;
            this.lab_BinOut.Text = "Last -";
            // 
            // btnStreamOn
            // 
            this.btnStreamOn.Location = new System.Drawing.Point(329, 32);
            this.btnStreamOn.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.btnStreamOn.Name = "btnStreamOn";
            this.btnStreamOn.Size = new System.Drawing.Size(72, 32);
            this.btnStreamOn.TabIndex = 33;
            this.btnStreamOn.Text = "Start";
            this.btnStreamOn.UseVisualStyleBackColor = true;
            this.btnStreamOn.Click += new System.EventHandler(this.btnStreamOn_Click);
            // 
            // picBoxUvcFrame
            // 
            this.picBoxUvcFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxUvcFrame.Location = new System.Drawing.Point(0, 0);
            this.picBoxUvcFrame.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picBoxUvcFrame.Name = "picBoxUvcFrame";
            this.picBoxUvcFrame.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.picBoxUvcFrame.Size = new System.Drawing.Size(646, 237);
            this.picBoxUvcFrame.TabIndex = 31;
            this.picBoxUvcFrame.TabStop = false;
            // 
            // cboBox_UVC
            // 
            this.cboBox_UVC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_UVC.FormattingEnabled = true;
            this.cboBox_UVC.Location = new System.Drawing.Point(3, 35);
            this.cboBox_UVC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cboBox_UVC.Name = "cboBox_UVC";
            this.cboBox_UVC.Size = new System.Drawing.Size(236, 37);
            this.cboBox_UVC.TabIndex = 34;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 407);
            this.splitter1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 312);
            this.splitter1.TabIndex = 29;
            this.splitter1.TabStop = false;
            // 
            // splitCtr
            // 
            this.splitCtr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCtr.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitCtr.IsSplitterFixed = true;
            this.splitCtr.Location = new System.Drawing.Point(4, 407);
            this.splitCtr.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitCtr.Name = "splitCtr";
            this.splitCtr.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitCtr.Panel1
            // 
            this.splitCtr.Panel1.Controls.Add(this.numUD_AutoTestCnt);
            this.splitCtr.Panel1.Controls.Add(this.chk_AutoTest);
            this.splitCtr.Panel1.Controls.Add(this.lineSeparatorH1);
            this.splitCtr.Panel1.Controls.Add(this.chk_SaveErrImg);
            this.splitCtr.Panel1.Controls.Add(this.btnList);
            this.splitCtr.Panel1.Controls.Add(this.btnClear);
            this.splitCtr.Panel1.Controls.Add(this.cboBox_UVC);
            this.splitCtr.Panel1.Controls.Add(this.btnStreamOn);
            // 
            // splitCtr.Panel2
            // 
            this.splitCtr.Panel2.Controls.Add(this.picBoxUvcFrame);
            this.splitCtr.Size = new System.Drawing.Size(646, 312);
            this.splitCtr.SplitterDistance = 70;
            this.splitCtr.SplitterWidth = 5;
            this.splitCtr.TabIndex = 30;
            // 
            // numUD_AutoTestCnt
            // 
            this.numUD_AutoTestCnt.Location = new System.Drawing.Point(225, 4);
            this.numUD_AutoTestCnt.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_AutoTestCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_AutoTestCnt.Name = "numUD_AutoTestCnt";
            this.numUD_AutoTestCnt.Size = new System.Drawing.Size(74, 35);
            this.numUD_AutoTestCnt.TabIndex = 40;
            this.numUD_AutoTestCnt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chk_AutoTest
            // 
            this.chk_AutoTest.AutoSize = true;
            this.chk_AutoTest.Location = new System.Drawing.Point(164, 6);
            this.chk_AutoTest.Name = "chk_AutoTest";
            this.chk_AutoTest.Size = new System.Drawing.Size(87, 33);
            this.chk_AutoTest.TabIndex = 39;
            this.chk_AutoTest.Text = "Auto";
            this.chk_AutoTest.UseVisualStyleBackColor = true;
            // 
            // lineSeparatorH1
            // 
            this.lineSeparatorH1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lineSeparatorH1.Location = new System.Drawing.Point(0, 0);
            this.lineSeparatorH1.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.lineSeparatorH1.MaximumSize = new System.Drawing.Size(3111, 3);
            this.lineSeparatorH1.MinimumSize = new System.Drawing.Size(0, 3);
            this.lineSeparatorH1.Name = "lineSeparatorH1";
            this.lineSeparatorH1.Size = new System.Drawing.Size(646, 3);
            this.lineSeparatorH1.TabIndex = 38;
            // 
            // chk_SaveErrImg
            // 
            this.chk_SaveErrImg.AutoSize = true;
            this.chk_SaveErrImg.Location = new System.Drawing.Point(3, 6);
            this.chk_SaveErrImg.Name = "chk_SaveErrImg";
            this.chk_SaveErrImg.Size = new System.Drawing.Size(226, 33);
            this.chk_SaveErrImg.TabIndex = 37;
            this.chk_SaveErrImg.Text = "Save Error Image";
            this.chk_SaveErrImg.UseVisualStyleBackColor = true;
            // 
            // btnList
            // 
            this.btnList.Location = new System.Drawing.Point(240, 32);
            this.btnList.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(90, 32);
            this.btnList.TabIndex = 36;
            this.btnList.Text = "Refresh";
            this.btnList.UseVisualStyleBackColor = true;
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(400, 32);
            this.btnClear.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(72, 32);
            this.btnClear.TabIndex = 35;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // ALRATRO_UsbLinkTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitCtr);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ALRATRO_UsbLinkTest";
            this.Size = new System.Drawing.Size(650, 719);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUvcFrame)).EndInit();
            this.splitCtr.Panel1.ResumeLayout(false);
            this.splitCtr.Panel1.PerformLayout();
            this.splitCtr.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCtr)).EndInit();
            this.splitCtr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_AutoTestCnt)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lab_Note;
        private System.ComponentModel.BackgroundWorker bkWorker;
        private System.Windows.Forms.Label lab_FwVer;
        private System.Windows.Forms.Label lab_TestCount;
        private System.Windows.Forms.Button btn_ReadVersion;
        private System.Windows.Forms.Timer timerDetect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Button btn_StartTest;
        private System.Windows.Forms.Label lab_Testing;
        private System.Windows.Forms.Label lab_BinOut;
        private System.Windows.Forms.PictureBox picBoxUvcFrame;
        private System.Windows.Forms.Button btnStreamOn;
        private System.Windows.Forms.ComboBox cboBox_UVC;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.SplitContainer splitCtr;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnList;
        private System.Windows.Forms.CheckBox chk_SaveErrImg;
        private DrateTo.Util.LineSeparatorH lineSeparatorH1;
        private System.Windows.Forms.CheckBox chk_AutoTest;
        private System.Windows.Forms.NumericUpDown numUD_AutoTestCnt;
    }
}
