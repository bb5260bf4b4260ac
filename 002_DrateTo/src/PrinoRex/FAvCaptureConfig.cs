/*
 * Edits the shared capture settings in AvCapUtil.Cfg and its PIP object through a fixed-size
 * dialog. The constructor builds the controls and then copies the stored values into them. Ok
 * copies the control values back into the same objects, calls AvCapUtil.Save and closes the
 * dialog; Cancel only closes it. Numbers are clamped into each control's range when loaded, and
 * addresses travel as eight-digit hex text. Load, save and font-selection errors are written to
 * the log instead of being shown to the user.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Reflection;
using log4net;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;

using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    public class FAvCaptureConfig : Form
    {
        private System.Windows.Forms.TabControl tabCtrl_Config;
        private System.Windows.Forms.TabPage tabPage2;
        private XPTable.Models.TextColumn txtCol_Text;
        private XPTable.Models.NumberColumn numCol_Time;
        private System.Windows.Forms.Panel panel_Config;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numUD_OSD_Y;
        private System.Windows.Forms.NumericUpDown numUD_OSD_X;
        private System.Windows.Forms.Label label2;
        private DrateTo.Util.ColorPicker clrPicker_OSD_ImageBackground;
        private System.Windows.Forms.TextBox txtBox_OSD_Font;
        private System.Windows.Forms.Button btn_OSD_FontSelect;
        private System.Windows.Forms.NumericUpDown numUD_OSD_Size;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboBox_OSD_Mode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numUD_OSD_Alpha;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkBox_OSD_EnForground;
        private System.Windows.Forms.CheckBox chkBox_OSD_EnBackground;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numUD_MainH;
        private System.Windows.Forms.NumericUpDown numUD_MainW;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numUD_Delay;
        private System.Windows.Forms.CheckBox chkBox_OSD_EnChromaKey;
        private System.Windows.Forms.NumericUpDown numUD_OSD_ChromaKeyMaxU;
        private System.Windows.Forms.NumericUpDown numUD_OSD_ChromaKeyMaxV;
        private System.Windows.Forms.NumericUpDown numUD_OSD_ChromaKeyMinY;
        private System.Windows.Forms.NumericUpDown numUD_OSD_ChromaKeyMaxY;
        private System.Windows.Forms.NumericUpDown numUD_OSD_ChromaKeyMinV;
        private System.Windows.Forms.NumericUpDown numUD_OSD_ChromaKeyMinU;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numUD_OSD_Background_V;
        private System.Windows.Forms.NumericUpDown numUD_OSD_Background_U;
        private System.Windows.Forms.NumericUpDown numUD_OSD_Background_Y;
        private System.Windows.Forms.NumericUpDown numUD_OSD_Forground_V;
        private System.Windows.Forms.NumericUpDown numUD_OSD_Forground_U;
        private System.Windows.Forms.NumericUpDown numUD_OSD_Forground_Y;
        private System.Windows.Forms.NumericUpDown numUD_OSD_Alpha_BG;
        private System.Windows.Forms.NumericUpDown numUD_PIP_W;
        private System.Windows.Forms.NumericUpDown numUD_PIP_X;
        private System.Windows.Forms.NumericUpDown numUD_PIP_Y;
        private System.Windows.Forms.NumericUpDown numUD_PIP_H;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numUD_PIP_Alpha;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label18;
        private XPTable.Editors.HexEditor hexEditor_PIP_AddrStart;
        private XPTable.Editors.HexEditor hexEditor_PIP_AddrEnd;
        private System.Windows.Forms.Label label19;
        private XPTable.Editors.HexEditor hexEditor_OSD_AddrStart;
        private XPTable.Editors.HexEditor hexEditor_OSD_AddrEnd;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numUD_MainW_TX;
        private System.Windows.Forms.NumericUpDown numUD_MainH_TX;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkBox_Demo;

        /// <summary>
        /// Logger named after the declaring type; it records every exception the three try blocks
        /// catch.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger (MethodBase.GetCurrentMethod().DeclaringType);
        private static FAvCaptureConfig instance = null;
        private bool bLoadOk = false;
        /// <summary>
        /// One dialog is reused for every click, and each time it is first preset from the font
        /// text box.
        /// </summary>
        private FontDialog fontDialog = new FontDialog();
        /// <summary>
        /// Converts between a Font and the string form kept in txtBox_OSD_Font and stored as
        /// OSD_strFont.
        /// </summary>
        private FontConverter fontConvert = new FontConverter();
        private System.ComponentModel.IContainer components = null;

        public FAvCaptureConfig()
        {
            // This must run first, because InitiateUI writes to the controls it creates and
            // SetNumValue clamps to the Minimum and Maximum it sets.
            InitializeComponent ();
            
            instance = this;

            InitiateUI();

            bLoadOk = true;
        }

        private void InitiateUI()
        {
            // One try covers every control. NumericUpDown.Value throws when a stored value is
            // outside the control's Minimum..Maximum, so numeric values are clamped into that
            // range, for example a frameWidth of 0 shows as the minimum of 1. Any other failure
            // stops the load, and every later control keeps its designer default.
            try
            {
                // Clearing first leaves exactly three entries. The combo is a DropDownList, so the
                // Text assignment further down can only select a matching item, and that item has
                // to be present by then.
                cboBox_OSD_Mode.Items.Clear ();
                cboBox_OSD_Mode.Items.Add(ALRATRO_format.rgb24);
                cboBox_OSD_Mode.Items.Add(ALRATRO_format.yuv444);
                cboBox_OSD_Mode.Items.Add(ALRATRO_format.yuy2);

                // Both the PIP and the OSD values below are read from this one object.
                PipConfig osdCfg = AvCapUtil.Cfg.PIP;

                //common
                chkBox_Demo.Checked = AvCapUtil.Cfg.DemoMode;
                SetNumValue(numUD_Delay, AvCapUtil.Cfg.Delay);
                SetNumValue(numUD_MainW, AvCapUtil.Cfg.frameWidth);
                SetNumValue(numUD_MainH, AvCapUtil.Cfg.frameHeight);
                SetNumValue(numUD_MainW_TX, AvCapUtil.Cfg.frameWidthTX);
                SetNumValue(numUD_MainH_TX, AvCapUtil.Cfg.frameHeightTX);
                

                //pip
                hexEditor_PIP_AddrStart.Text = osdCfg.PIP_addrStart.ToString("X8");
                hexEditor_PIP_AddrEnd.Text = osdCfg.PIP_addrEnd.ToString("X8");
                SetNumValue(numUD_PIP_W, osdCfg.PIP_width);
                SetNumValue(numUD_PIP_H, osdCfg.PIP_height);
                SetNumValue(numUD_PIP_X, osdCfg.PIP_posX);
                SetNumValue(numUD_PIP_Y, osdCfg.PIP_posY);
                SetNumValue(numUD_PIP_Alpha, osdCfg.PIP_alpha);
                
                //osd
                hexEditor_OSD_AddrStart.Text = osdCfg.OSD_addrStart.ToString("X8");
                hexEditor_OSD_AddrEnd.Text = osdCfg.OSD_addrEnd.ToString("X8");
                SetNumValue(numUD_OSD_Size, osdCfg.OSD_size);
                SetNumValue(numUD_OSD_X, osdCfg.OSD_posX);
                SetNumValue(numUD_OSD_Y, osdCfg.OSD_posY);
                SetNumValue(numUD_OSD_Alpha, osdCfg.OSD_alpha);
                SetNumValue(numUD_OSD_Alpha_BG, osdCfg.OSD_alphaBackground);
                // The combo is disabled in the designer, so the mode shown here is normally the
                // text SaveConfig reads back.
                cboBox_OSD_Mode.Text = osdCfg.OSD_mode.ToString();
                // If parsing this string throws, the catch skips the font field, which then keeps
                // its designer text.
                clrPicker_OSD_ImageBackground.Value = ColorTranslator.FromHtml(osdCfg.OSD_strImageBackground);
                chkBox_OSD_EnChromaKey.Checked = osdCfg.OSD_IsEnChromaKey;
                SetNumValue(numUD_OSD_ChromaKeyMinY, osdCfg.OSD_ChromaKeyMinY);
                SetNumValue(numUD_OSD_ChromaKeyMinU, osdCfg.OSD_ChromaKeyMinU);
                SetNumValue(numUD_OSD_ChromaKeyMinV, osdCfg.OSD_ChromaKeyMinV);
                SetNumValue(numUD_OSD_ChromaKeyMaxY, osdCfg.OSD_ChromaKeyMaxY);
                SetNumValue(numUD_OSD_ChromaKeyMaxU, osdCfg.OSD_ChromaKeyMaxU);
                SetNumValue(numUD_OSD_ChromaKeyMaxV, osdCfg.OSD_ChromaKeyMaxV);
                chkBox_OSD_EnForground.Checked = osdCfg.OSD_IsEnForground;
                SetNumValue(numUD_OSD_Forground_Y, osdCfg.OSD_ForgroundY);
                SetNumValue(numUD_OSD_Forground_U, osdCfg.OSD_ForgroundU);
                SetNumValue(numUD_OSD_Forground_V, osdCfg.OSD_ForgroundV);
                chkBox_OSD_EnBackground.Checked = osdCfg.OSD_IsEnBackground;
                SetNumValue(numUD_OSD_Background_Y, osdCfg.OSD_BackgroundY);
                SetNumValue(numUD_OSD_Background_U, osdCfg.OSD_BackgroundU);
                SetNumValue(numUD_OSD_Background_V, osdCfg.OSD_BackgroundV);
                txtBox_OSD_Font.Text = osdCfg.OSD_strFont;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Clamps before assigning. For example, an OSD_posX of 20000 shows as the control's
        /// maximum of 10000, and a PIP_width of 0 shows as its minimum of 1. Int and byte arguments
        /// widen to decimal implicitly.
        /// </summary>
        private static void SetNumValue(NumericUpDown ctl, decimal value)
        {
            ctl.Value = Math.Max(ctl.Minimum, Math.Min(ctl.Maximum, value));
        }

        /// <summary>
        /// Writes fields in the same order that InitiateUI reads them. If any step throws, for
        /// example uint.Parse on text that is not hex, the fields assigned before it are already
        /// changed, the ones after it are not, and AvCapUtil.Save is skipped.
        /// </summary>
        private void SaveConfig()
        {
            try 
            { 
                //common
                PipConfig osdCfg = AvCapUtil.Cfg.PIP;

                AvCapUtil.Cfg.DemoMode = chkBox_Demo.Checked;
                // The designer sets no DecimalPlaces, so these values are whole numbers and the
                // int cast loses nothing.
                AvCapUtil.Cfg.Delay = (int)numUD_Delay.Value;
                AvCapUtil.Cfg.frameWidth = (int)numUD_MainW.Value;
                AvCapUtil.Cfg.frameHeight = (int)numUD_MainH.Value;
                AvCapUtil.Cfg.frameWidthTX = (int)numUD_MainW_TX.Value;
                AvCapUtil.Cfg.frameHeightTX = (int)numUD_MainH_TX.Value;
                
                //pip
                osdCfg.PIP_addrStart = uint.Parse(hexEditor_PIP_AddrStart.Text, System.Globalization.NumberStyles.HexNumber);
                osdCfg.PIP_addrEnd = uint.Parse(hexEditor_PIP_AddrEnd.Text, System.Globalization.NumberStyles.HexNumber);
                osdCfg.PIP_width = (int)numUD_PIP_W.Value;
                osdCfg.PIP_height = (int)numUD_PIP_H.Value;
                osdCfg.PIP_posX = (int)numUD_PIP_X.Value;
                osdCfg.PIP_posY = (int)numUD_PIP_Y.Value;
                osdCfg.PIP_alpha = (int)numUD_PIP_Alpha.Value;

                //osd
                osdCfg.OSD_addrStart = uint.Parse(hexEditor_OSD_AddrStart.Text, System.Globalization.NumberStyles.HexNumber);
                osdCfg.OSD_addrEnd = uint.Parse(hexEditor_OSD_AddrEnd.Text, System.Globalization.NumberStyles.HexNumber);
                osdCfg.OSD_size = (int)numUD_OSD_Size.Value;
                osdCfg.OSD_posX = (int)numUD_OSD_X.Value;
                osdCfg.OSD_posY = (int)numUD_OSD_Y.Value;
                osdCfg.OSD_alpha = (int)numUD_OSD_Alpha.Value;
                osdCfg.OSD_alphaBackground = (int)numUD_OSD_Alpha_BG.Value;
                osdCfg.OSD_mode = (ALRATRO_format)EnumUtil.GetEnumObj(typeof(ALRATRO_format), cboBox_OSD_Mode.Text, false);
                // ToHtml writes a known named color by name (White becomes "White") and other
                // colors as "#RRGGBB", dropping alpha. FromHtml in InitiateUI reads both forms
                // back.
                osdCfg.OSD_strImageBackground = ColorTranslator.ToHtml(clrPicker_OSD_ImageBackground.Value);
                osdCfg.OSD_IsEnChromaKey = chkBox_OSD_EnChromaKey.Checked;
                // The chroma-key and YUV controls range from 0 to 255, so each byte cast fits
                // without wrapping.
                osdCfg.OSD_ChromaKeyMinY = (byte)numUD_OSD_ChromaKeyMinY.Value;
                osdCfg.OSD_ChromaKeyMinU = (byte)numUD_OSD_ChromaKeyMinU.Value;
                osdCfg.OSD_ChromaKeyMinV = (byte)numUD_OSD_ChromaKeyMinV.Value;
                osdCfg.OSD_ChromaKeyMaxY = (byte)numUD_OSD_ChromaKeyMaxY.Value;
                osdCfg.OSD_ChromaKeyMaxU = (byte)numUD_OSD_ChromaKeyMaxU.Value;
                osdCfg.OSD_ChromaKeyMaxV = (byte)numUD_OSD_ChromaKeyMaxV.Value;
                osdCfg.OSD_IsEnForground = chkBox_OSD_EnForground.Checked;
                osdCfg.OSD_ForgroundY = (byte)numUD_OSD_Forground_Y.Value;
                osdCfg.OSD_ForgroundU = (byte)numUD_OSD_Forground_U.Value;
                osdCfg.OSD_ForgroundV = (byte)numUD_OSD_Forground_V.Value;
                osdCfg.OSD_IsEnBackground = chkBox_OSD_EnBackground.Checked;
                osdCfg.OSD_BackgroundY = (byte)numUD_OSD_Background_Y.Value;
                osdCfg.OSD_BackgroundU = (byte)numUD_OSD_Background_U.Value;
                osdCfg.OSD_BackgroundV = (byte)numUD_OSD_Background_V.Value;
                osdCfg.OSD_strFont = txtBox_OSD_Font.Text;

                // Runs only when every assignment above succeeded.
                AvCapUtil.Save();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #region action handle

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Close follows even when SaveConfig caught and logged an error, so a failed save
            // still dismisses the dialog.
            SaveConfig();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only SaveConfig writes to the config, so any edits still in the controls are
            // dropped.
            Close();
        }

        private void btn_OSD_FontSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is preset from the current text. If that text fails to convert and
                // the call throws, the dialog never opens and the error is only logged.
                fontDialog.Font = (Font)fontConvert.ConvertFromString(txtBox_OSD_Font.Text);
                // Cancelling the dialog leaves the text box unchanged.
                if (fontDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                // Stores the converter's string form, which ConvertFromString parses on the next
                // click and SaveConfig saves as OSD_strFont.
                txtBox_OSD_Font.Text = fontConvert.ConvertToString(fontDialog.Font);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose; base.Dispose then
            // releases the form's child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The Minimum and Maximum values set here are the bounds that
        /// SetNumValue clamps to: alpha 0 to 9 with 9 as the default, chroma-key and YUV 0 to 255,
        /// frame sizes 1 to 8192, PIP width and height 1 to 10000, positions 0 to 10000, delay 0 to
        /// 5000 and OSD size 5 to 30.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabCtrl_Config = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkBox_Demo = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numUD_MainW_TX = new System.Windows.Forms.NumericUpDown();
            this.numUD_MainH_TX = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numUD_MainW = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numUD_MainH = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.hexEditor_OSD_AddrStart = new XPTable.Editors.HexEditor();
            this.hexEditor_OSD_AddrEnd = new XPTable.Editors.HexEditor();
            this.label20 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.clrPicker_OSD_ImageBackground = new DrateTo.Util.ColorPicker();
            this.numUD_OSD_Alpha_BG = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_Y = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_Background_V = new System.Windows.Forms.NumericUpDown();
            this.btn_OSD_FontSelect = new System.Windows.Forms.Button();
            this.numUD_OSD_Background_U = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_X = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_Background_Y = new System.Windows.Forms.NumericUpDown();
            this.txtBox_OSD_Font = new System.Windows.Forms.TextBox();
            this.numUD_OSD_Forground_V = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numUD_OSD_Forground_U = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_Size = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_Forground_Y = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cboBox_OSD_Mode = new System.Windows.Forms.ComboBox();
            this.numUD_OSD_ChromaKeyMaxY = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_ChromaKeyMinV = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numUD_OSD_ChromaKeyMinU = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_ChromaKeyMaxU = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numUD_OSD_ChromaKeyMaxV = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_Alpha = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_ChromaKeyMinY = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.chkBox_OSD_EnChromaKey = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chkBox_OSD_EnBackground = new System.Windows.Forms.CheckBox();
            this.chkBox_OSD_EnForground = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numUD_Delay = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.hexEditor_PIP_AddrStart = new XPTable.Editors.HexEditor();
            this.hexEditor_PIP_AddrEnd = new XPTable.Editors.HexEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.numUD_PIP_W = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.numUD_PIP_Alpha = new System.Windows.Forms.NumericUpDown();
            this.numUD_PIP_Y = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numUD_PIP_X = new System.Windows.Forms.NumericUpDown();
            this.numUD_PIP_H = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panel_Config = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtCol_Text = new XPTable.Models.TextColumn();
            this.numCol_Time = new XPTable.Models.NumberColumn();
            this.tabCtrl_Config.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MainW_TX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MainH_TX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MainW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MainH)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Alpha_BG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Background_V)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Background_U)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Background_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Forground_V)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Forground_U)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Forground_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ChromaKeyMaxY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ChromaKeyMinV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ChromaKeyMinU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ChromaKeyMaxU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ChromaKeyMaxV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Alpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ChromaKeyMinY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Delay)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_PIP_W)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_PIP_Alpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_PIP_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_PIP_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_PIP_H)).BeginInit();
            this.panel_Config.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl_Config
            // 
            this.tabCtrl_Config.Controls.Add(this.tabPage2);
            this.tabCtrl_Config.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl_Config.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl_Config.Name = "tabCtrl_Config";
            this.tabCtrl_Config.SelectedIndex = 0;
            this.tabCtrl_Config.Size = new System.Drawing.Size(741, 331);
            this.tabCtrl_Config.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chkBox_Demo);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.numUD_Delay);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Location = new System.Drawing.Point(4, 32);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(733, 295);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "PIP/ OSD";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // chkBox_Demo
            // 
            this.chkBox_Demo.AutoSize = true;
            this.chkBox_Demo.Location = new System.Drawing.Point(6, 205);
            this.chkBox_Demo.Name = "chkBox_Demo";
            this.chkBox_Demo.Size = new System.Drawing.Size(138, 27);
            this.chkBox_Demo.TabIndex = 217;
            this.chkBox_Demo.Text = "Enable Demo";
            this.chkBox_Demo.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numUD_MainW_TX);
            this.groupBox3.Controls.Add(this.numUD_MainH_TX);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.numUD_MainW);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.numUD_MainH);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(262, 70);
            this.groupBox3.TabIndex = 216;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Common";
            // 
            // numUD_MainW_TX
            // 
            this.numUD_MainW_TX.Location = new System.Drawing.Point(132, 40);
            this.numUD_MainW_TX.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.numUD_MainW_TX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_MainW_TX.Name = "numUD_MainW_TX";
            this.numUD_MainW_TX.Size = new System.Drawing.Size(60, 29);
            this.numUD_MainW_TX.TabIndex = 178;
            this.numUD_MainW_TX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numUD_MainH_TX
            // 
            this.numUD_MainH_TX.Location = new System.Drawing.Point(194, 40);
            this.numUD_MainH_TX.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.numUD_MainH_TX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_MainH_TX.Name = "numUD_MainH_TX";
            this.numUD_MainH_TX.Size = new System.Drawing.Size(60, 29);
            this.numUD_MainH_TX.TabIndex = 179;
            this.numUD_MainH_TX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(166, 23);
            this.label5.TabIndex = 177;
            this.label5.Text = "TX Frame Resolution";
            // 
            // numUD_MainW
            // 
            this.numUD_MainW.Location = new System.Drawing.Point(132, 15);
            this.numUD_MainW.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.numUD_MainW.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_MainW.Name = "numUD_MainW";
            this.numUD_MainW.Size = new System.Drawing.Size(60, 29);
            this.numUD_MainW.TabIndex = 172;
            this.numUD_MainW.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(185, 23);
            this.label11.TabIndex = 174;
            this.label11.Text = "Main Frame Resolution";
            // 
            // numUD_MainH
            // 
            this.numUD_MainH.Location = new System.Drawing.Point(194, 15);
            this.numUD_MainH.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.numUD_MainH.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_MainH.Name = "numUD_MainH";
            this.numUD_MainH.Size = new System.Drawing.Size(60, 29);
            this.numUD_MainH.TabIndex = 173;
            this.numUD_MainH.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.hexEditor_OSD_AddrStart);
            this.groupBox2.Controls.Add(this.hexEditor_OSD_AddrEnd);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.clrPicker_OSD_ImageBackground);
            this.groupBox2.Controls.Add(this.numUD_OSD_Alpha_BG);
            this.groupBox2.Controls.Add(this.numUD_OSD_Y);
            this.groupBox2.Controls.Add(this.numUD_OSD_Background_V);
            this.groupBox2.Controls.Add(this.btn_OSD_FontSelect);
            this.groupBox2.Controls.Add(this.numUD_OSD_Background_U);
            this.groupBox2.Controls.Add(this.numUD_OSD_X);
            this.groupBox2.Controls.Add(this.numUD_OSD_Background_Y);
            this.groupBox2.Controls.Add(this.txtBox_OSD_Font);
            this.groupBox2.Controls.Add(this.numUD_OSD_Forground_V);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.numUD_OSD_Forground_U);
            this.groupBox2.Controls.Add(this.numUD_OSD_Size);
            this.groupBox2.Controls.Add(this.numUD_OSD_Forground_Y);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.cboBox_OSD_Mode);
            this.groupBox2.Controls.Add(this.numUD_OSD_ChromaKeyMaxY);
            this.groupBox2.Controls.Add(this.numUD_OSD_ChromaKeyMinV);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.numUD_OSD_ChromaKeyMinU);
            this.groupBox2.Controls.Add(this.numUD_OSD_ChromaKeyMaxU);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.numUD_OSD_ChromaKeyMaxV);
            this.groupBox2.Controls.Add(this.numUD_OSD_Alpha);
            this.groupBox2.Controls.Add(this.numUD_OSD_ChromaKeyMinY);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.chkBox_OSD_EnChromaKey);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.chkBox_OSD_EnBackground);
            this.groupBox2.Controls.Add(this.chkBox_OSD_EnForground);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(274, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(453, 292);
            this.groupBox2.TabIndex = 215;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "OSD";
            // 
            // hexEditor_OSD_AddrStart
            // 
            this.hexEditor_OSD_AddrStart.Location = new System.Drawing.Point(75, 14);
            this.hexEditor_OSD_AddrStart.MaxLength = 8;
            this.hexEditor_OSD_AddrStart.Name = "hexEditor_OSD_AddrStart";
            this.hexEditor_OSD_AddrStart.PaddingToMaxLen = true;
            this.hexEditor_OSD_AddrStart.Size = new System.Drawing.Size(60, 29);
            this.hexEditor_OSD_AddrStart.TabIndex = 219;
            this.hexEditor_OSD_AddrStart.Text = "00000000";
            // 
            // hexEditor_OSD_AddrEnd
            // 
            this.hexEditor_OSD_AddrEnd.Location = new System.Drawing.Point(137, 14);
            this.hexEditor_OSD_AddrEnd.MaxLength = 8;
            this.hexEditor_OSD_AddrEnd.Name = "hexEditor_OSD_AddrEnd";
            this.hexEditor_OSD_AddrEnd.PaddingToMaxLen = true;
            this.hexEditor_OSD_AddrEnd.Size = new System.Drawing.Size(60, 29);
            this.hexEditor_OSD_AddrEnd.TabIndex = 221;
            this.hexEditor_OSD_AddrEnd.Text = "00000000";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(4, 18);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 23);
            this.label20.TabIndex = 220;
            this.label20.Text = "Address";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 23);
            this.label6.TabIndex = 156;
            this.label6.Text = "Size";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 23);
            this.label2.TabIndex = 39;
            this.label2.Text = "Background";
            // 
            // clrPicker_OSD_ImageBackground
            // 
            this.clrPicker_OSD_ImageBackground.BackColor = System.Drawing.SystemColors.Window;
            this.clrPicker_OSD_ImageBackground.Context = null;
            this.clrPicker_OSD_ImageBackground.ForeColor = System.Drawing.SystemColors.WindowText;
            this.clrPicker_OSD_ImageBackground.Location = new System.Drawing.Point(75, 137);
            this.clrPicker_OSD_ImageBackground.Name = "clrPicker_OSD_ImageBackground";
            this.clrPicker_OSD_ImageBackground.ReadOnly = false;
            this.clrPicker_OSD_ImageBackground.Size = new System.Drawing.Size(122, 29);
            this.clrPicker_OSD_ImageBackground.TabIndex = 147;
            this.clrPicker_OSD_ImageBackground.Text = "White";
            this.clrPicker_OSD_ImageBackground.Value = System.Drawing.Color.White;
            // 
            // numUD_OSD_Alpha_BG
            // 
            this.numUD_OSD_Alpha_BG.Location = new System.Drawing.Point(137, 88);
            this.numUD_OSD_Alpha_BG.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_OSD_Alpha_BG.Name = "numUD_OSD_Alpha_BG";
            this.numUD_OSD_Alpha_BG.Size = new System.Drawing.Size(60, 29);
            this.numUD_OSD_Alpha_BG.TabIndex = 204;
            this.numUD_OSD_Alpha_BG.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // numUD_OSD_Y
            // 
            this.numUD_OSD_Y.Location = new System.Drawing.Point(137, 63);
            this.numUD_OSD_Y.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_OSD_Y.Name = "numUD_OSD_Y";
            this.numUD_OSD_Y.Size = new System.Drawing.Size(60, 29);
            this.numUD_OSD_Y.TabIndex = 38;
            // 
            // numUD_OSD_Background_V
            // 
            this.numUD_OSD_Background_V.Location = new System.Drawing.Point(177, 237);
            this.numUD_OSD_Background_V.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_OSD_Background_V.Name = "numUD_OSD_Background_V";
            this.numUD_OSD_Background_V.Size = new System.Drawing.Size(50, 29);
            this.numUD_OSD_Background_V.TabIndex = 203;
            // 
            // btn_OSD_FontSelect
            // 
            this.btn_OSD_FontSelect.Location = new System.Drawing.Point(424, 261);
            this.btn_OSD_FontSelect.Name = "btn_OSD_FontSelect";
            this.btn_OSD_FontSelect.Size = new System.Drawing.Size(23, 23);
            this.btn_OSD_FontSelect.TabIndex = 150;
            this.btn_OSD_FontSelect.Text = "...";
            this.btn_OSD_FontSelect.UseVisualStyleBackColor = true;
            this.btn_OSD_FontSelect.Click += new System.EventHandler(this.btn_OSD_FontSelect_Click);
            // 
            // numUD_OSD_Background_U
            // 
            this.numUD_OSD_Background_U.Location = new System.Drawing.Point(126, 237);
            this.numUD_OSD_Background_U.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_OSD_Background_U.Name = "numUD_OSD_Background_U";
            this.numUD_OSD_Background_U.Size = new System.Drawing.Size(50, 29);
            this.numUD_OSD_Background_U.TabIndex = 202;
            // 
            // numUD_OSD_X
            // 
            this.numUD_OSD_X.Location = new System.Drawing.Point(75, 63);
            this.numUD_OSD_X.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_OSD_X.Name = "numUD_OSD_X";
            this.numUD_OSD_X.Size = new System.Drawing.Size(60, 29);
            this.numUD_OSD_X.TabIndex = 37;
            // 
            // numUD_OSD_Background_Y
            // 
            this.numUD_OSD_Background_Y.Location = new System.Drawing.Point(75, 237);
            this.numUD_OSD_Background_Y.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_OSD_Background_Y.Name = "numUD_OSD_Background_Y";
            this.numUD_OSD_Background_Y.Size = new System.Drawing.Size(50, 29);
            this.numUD_OSD_Background_Y.TabIndex = 201;
            // 
            // txtBox_OSD_Font
            // 
            this.txtBox_OSD_Font.Location = new System.Drawing.Point(75, 262);
            this.txtBox_OSD_Font.Name = "txtBox_OSD_Font";
            this.txtBox_OSD_Font.Size = new System.Drawing.Size(348, 29);
            this.txtBox_OSD_Font.TabIndex = 149;
            this.txtBox_OSD_Font.Text = "Name:Microsoft Sans Serif   Size:18   Style:Bold   CharSet:0";
            // 
            // numUD_OSD_Forground_V
            // 
            this.numUD_OSD_Forground_V.Location = new System.Drawing.Point(177, 212);
            this.numUD_OSD_Forground_V.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_OSD_Forground_V.Name = "numUD_OSD_Forground_V";
            this.numUD_OSD_Forground_V.Size = new System.Drawing.Size(50, 29);
            this.numUD_OSD_Forground_V.TabIndex = 200;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 23);
            this.label1.TabIndex = 36;
            this.label1.Text = "Position";
            // 
            // numUD_OSD_Forground_U
            // 
            this.numUD_OSD_Forground_U.Location = new System.Drawing.Point(126, 212);
            this.numUD_OSD_Forground_U.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_OSD_Forground_U.Name = "numUD_OSD_Forground_U";
            this.numUD_OSD_Forground_U.Size = new System.Drawing.Size(50, 29);
            this.numUD_OSD_Forground_U.TabIndex = 199;
            // 
            // numUD_OSD_Size
            // 
            this.numUD_OSD_Size.Location = new System.Drawing.Point(75, 38);
            this.numUD_OSD_Size.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numUD_OSD_Size.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUD_OSD_Size.Name = "numUD_OSD_Size";
            this.numUD_OSD_Size.Size = new System.Drawing.Size(60, 29);
            this.numUD_OSD_Size.TabIndex = 155;
            this.numUD_OSD_Size.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numUD_OSD_Forground_Y
            // 
            this.numUD_OSD_Forground_Y.Location = new System.Drawing.Point(75, 212);
            this.numUD_OSD_Forground_Y.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_OSD_Forground_Y.Name = "numUD_OSD_Forground_Y";
            this.numUD_OSD_Forground_Y.Size = new System.Drawing.Size(50, 29);
            this.numUD_OSD_Forground_Y.TabIndex = 198;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 266);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 23);
            this.label3.TabIndex = 157;
            this.label3.Text = "Font";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 166);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 23);
            this.label13.TabIndex = 184;
            this.label13.Text = "Chroma Key";
            // 
            // cboBox_OSD_Mode
            // 
            this.cboBox_OSD_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_OSD_Mode.Enabled = false;
            this.cboBox_OSD_Mode.FormattingEnabled = true;
            this.cboBox_OSD_Mode.Location = new System.Drawing.Point(75, 113);
            this.cboBox_OSD_Mode.Name = "cboBox_OSD_Mode";
            this.cboBox_OSD_Mode.Size = new System.Drawing.Size(122, 31);
            this.cboBox_OSD_Mode.TabIndex = 158;
            // 
            // numUD_OSD_ChromaKeyMaxY
            // 
            this.numUD_OSD_ChromaKeyMaxY.Location = new System.Drawing.Point(75, 187);
            this.numUD_OSD_ChromaKeyMaxY.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_OSD_ChromaKeyMaxY.Name = "numUD_OSD_ChromaKeyMaxY";
            this.numUD_OSD_ChromaKeyMaxY.Size = new System.Drawing.Size(50, 29);
            this.numUD_OSD_ChromaKeyMaxY.TabIndex = 183;
            // 
            // numUD_OSD_ChromaKeyMinV
            // 
            this.numUD_OSD_ChromaKeyMinV.Location = new System.Drawing.Point(177, 162);
            this.numUD_OSD_ChromaKeyMinV.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_OSD_ChromaKeyMinV.Name = "numUD_OSD_ChromaKeyMinV";
            this.numUD_OSD_ChromaKeyMinV.Size = new System.Drawing.Size(50, 29);
            this.numUD_OSD_ChromaKeyMinV.TabIndex = 182;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 23);
            this.label4.TabIndex = 160;
            this.label4.Text = "Mode";
            // 
            // numUD_OSD_ChromaKeyMinU
            // 
            this.numUD_OSD_ChromaKeyMinU.Location = new System.Drawing.Point(126, 162);
            this.numUD_OSD_ChromaKeyMinU.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_OSD_ChromaKeyMinU.Name = "numUD_OSD_ChromaKeyMinU";
            this.numUD_OSD_ChromaKeyMinU.Size = new System.Drawing.Size(50, 29);
            this.numUD_OSD_ChromaKeyMinU.TabIndex = 181;
            // 
            // numUD_OSD_ChromaKeyMaxU
            // 
            this.numUD_OSD_ChromaKeyMaxU.Location = new System.Drawing.Point(126, 187);
            this.numUD_OSD_ChromaKeyMaxU.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_OSD_ChromaKeyMaxU.Name = "numUD_OSD_ChromaKeyMaxU";
            this.numUD_OSD_ChromaKeyMaxU.Size = new System.Drawing.Size(50, 29);
            this.numUD_OSD_ChromaKeyMaxU.TabIndex = 180;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 23);
            this.label7.TabIndex = 162;
            this.label7.Text = "Alpha";
            // 
            // numUD_OSD_ChromaKeyMaxV
            // 
            this.numUD_OSD_ChromaKeyMaxV.Location = new System.Drawing.Point(177, 187);
            this.numUD_OSD_ChromaKeyMaxV.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_OSD_ChromaKeyMaxV.Name = "numUD_OSD_ChromaKeyMaxV";
            this.numUD_OSD_ChromaKeyMaxV.Size = new System.Drawing.Size(50, 29);
            this.numUD_OSD_ChromaKeyMaxV.TabIndex = 179;
            // 
            // numUD_OSD_Alpha
            // 
            this.numUD_OSD_Alpha.Location = new System.Drawing.Point(75, 88);
            this.numUD_OSD_Alpha.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_OSD_Alpha.Name = "numUD_OSD_Alpha";
            this.numUD_OSD_Alpha.Size = new System.Drawing.Size(60, 29);
            this.numUD_OSD_Alpha.TabIndex = 163;
            this.numUD_OSD_Alpha.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // numUD_OSD_ChromaKeyMinY
            // 
            this.numUD_OSD_ChromaKeyMinY.Location = new System.Drawing.Point(75, 162);
            this.numUD_OSD_ChromaKeyMinY.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_OSD_ChromaKeyMinY.Name = "numUD_OSD_ChromaKeyMinY";
            this.numUD_OSD_ChromaKeyMinY.Size = new System.Drawing.Size(50, 29);
            this.numUD_OSD_ChromaKeyMinY.TabIndex = 178;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 216);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 23);
            this.label8.TabIndex = 164;
            this.label8.Text = "Forground";
            // 
            // chkBox_OSD_EnChromaKey
            // 
            this.chkBox_OSD_EnChromaKey.AutoSize = true;
            this.chkBox_OSD_EnChromaKey.Location = new System.Drawing.Point(231, 165);
            this.chkBox_OSD_EnChromaKey.Name = "chkBox_OSD_EnChromaKey";
            this.chkBox_OSD_EnChromaKey.Size = new System.Drawing.Size(87, 27);
            this.chkBox_OSD_EnChromaKey.TabIndex = 177;
            this.chkBox_OSD_EnChromaKey.Text = "Enable";
            this.chkBox_OSD_EnChromaKey.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 241);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 23);
            this.label9.TabIndex = 165;
            this.label9.Text = "Background";
            // 
            // chkBox_OSD_EnBackground
            // 
            this.chkBox_OSD_EnBackground.AutoSize = true;
            this.chkBox_OSD_EnBackground.Location = new System.Drawing.Point(231, 240);
            this.chkBox_OSD_EnBackground.Name = "chkBox_OSD_EnBackground";
            this.chkBox_OSD_EnBackground.Size = new System.Drawing.Size(87, 27);
            this.chkBox_OSD_EnBackground.TabIndex = 166;
            this.chkBox_OSD_EnBackground.Text = "Enable";
            this.chkBox_OSD_EnBackground.UseVisualStyleBackColor = true;
            // 
            // chkBox_OSD_EnForground
            // 
            this.chkBox_OSD_EnForground.AutoSize = true;
            this.chkBox_OSD_EnForground.Location = new System.Drawing.Point(231, 215);
            this.chkBox_OSD_EnForground.Name = "chkBox_OSD_EnForground";
            this.chkBox_OSD_EnForground.Size = new System.Drawing.Size(87, 27);
            this.chkBox_OSD_EnForground.TabIndex = 167;
            this.chkBox_OSD_EnForground.Text = "Enable";
            this.chkBox_OSD_EnForground.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(198, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(337, 23);
            this.label10.TabIndex = 169;
            this.label10.Text = "( OSD_ALPHA, OSD_ALPHA_BG, 9=disable )";
            // 
            // numUD_Delay
            // 
            this.numUD_Delay.Location = new System.Drawing.Point(44, 227);
            this.numUD_Delay.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numUD_Delay.Name = "numUD_Delay";
            this.numUD_Delay.Size = new System.Drawing.Size(60, 29);
            this.numUD_Delay.TabIndex = 176;
            this.numUD_Delay.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.hexEditor_PIP_AddrStart);
            this.groupBox1.Controls.Add(this.hexEditor_PIP_AddrEnd);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.numUD_PIP_W);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.numUD_PIP_Alpha);
            this.groupBox1.Controls.Add(this.numUD_PIP_Y);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.numUD_PIP_X);
            this.groupBox1.Controls.Add(this.numUD_PIP_H);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Location = new System.Drawing.Point(6, 82);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(262, 115);
            this.groupBox1.TabIndex = 214;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PIP";
            // 
            // hexEditor_PIP_AddrStart
            // 
            this.hexEditor_PIP_AddrStart.Location = new System.Drawing.Point(68, 14);
            this.hexEditor_PIP_AddrStart.MaxLength = 8;
            this.hexEditor_PIP_AddrStart.Name = "hexEditor_PIP_AddrStart";
            this.hexEditor_PIP_AddrStart.PaddingToMaxLen = true;
            this.hexEditor_PIP_AddrStart.Size = new System.Drawing.Size(60, 29);
            this.hexEditor_PIP_AddrStart.TabIndex = 216;
            this.hexEditor_PIP_AddrStart.Text = "00000000";
            // 
            // hexEditor_PIP_AddrEnd
            // 
            this.hexEditor_PIP_AddrEnd.Location = new System.Drawing.Point(130, 14);
            this.hexEditor_PIP_AddrEnd.MaxLength = 8;
            this.hexEditor_PIP_AddrEnd.Name = "hexEditor_PIP_AddrEnd";
            this.hexEditor_PIP_AddrEnd.PaddingToMaxLen = true;
            this.hexEditor_PIP_AddrEnd.Size = new System.Drawing.Size(60, 29);
            this.hexEditor_PIP_AddrEnd.TabIndex = 218;
            this.hexEditor_PIP_AddrEnd.Text = "00000000";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(130, 88);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(104, 23);
            this.label17.TabIndex = 215;
            this.label17.Text = "( 9=disable )";
            // 
            // numUD_PIP_W
            // 
            this.numUD_PIP_W.Location = new System.Drawing.Point(68, 38);
            this.numUD_PIP_W.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_PIP_W.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_PIP_W.Name = "numUD_PIP_W";
            this.numUD_PIP_W.Size = new System.Drawing.Size(60, 29);
            this.numUD_PIP_W.TabIndex = 208;
            this.numUD_PIP_W.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(4, 18);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 23);
            this.label19.TabIndex = 217;
            this.label19.Text = "Address";
            // 
            // numUD_PIP_Alpha
            // 
            this.numUD_PIP_Alpha.Location = new System.Drawing.Point(68, 86);
            this.numUD_PIP_Alpha.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_PIP_Alpha.Name = "numUD_PIP_Alpha";
            this.numUD_PIP_Alpha.Size = new System.Drawing.Size(60, 29);
            this.numUD_PIP_Alpha.TabIndex = 213;
            this.numUD_PIP_Alpha.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // numUD_PIP_Y
            // 
            this.numUD_PIP_Y.Location = new System.Drawing.Point(130, 62);
            this.numUD_PIP_Y.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_PIP_Y.Name = "numUD_PIP_Y";
            this.numUD_PIP_Y.Size = new System.Drawing.Size(60, 29);
            this.numUD_PIP_Y.TabIndex = 207;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(4, 88);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 23);
            this.label16.TabIndex = 212;
            this.label16.Text = "Alpha";
            // 
            // numUD_PIP_X
            // 
            this.numUD_PIP_X.Location = new System.Drawing.Point(68, 62);
            this.numUD_PIP_X.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_PIP_X.Name = "numUD_PIP_X";
            this.numUD_PIP_X.Size = new System.Drawing.Size(60, 29);
            this.numUD_PIP_X.TabIndex = 206;
            // 
            // numUD_PIP_H
            // 
            this.numUD_PIP_H.Location = new System.Drawing.Point(130, 38);
            this.numUD_PIP_H.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_PIP_H.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_PIP_H.Name = "numUD_PIP_H";
            this.numUD_PIP_H.Size = new System.Drawing.Size(60, 29);
            this.numUD_PIP_H.TabIndex = 209;
            this.numUD_PIP_H.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(4, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 23);
            this.label14.TabIndex = 210;
            this.label14.Text = "Resolution";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 64);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 23);
            this.label15.TabIndex = 211;
            this.label15.Text = "Position";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 229);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(52, 23);
            this.label12.TabIndex = 175;
            this.label12.Text = "Delay";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(7, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(357, 23);
            this.label18.TabIndex = 217;
            this.label18.Text = "Not support 10b in current demo application.";
            // 
            // panel_Config
            // 
            this.panel_Config.Controls.Add(this.label18);
            this.panel_Config.Controls.Add(this.btnCancel);
            this.panel_Config.Controls.Add(this.btnOk);
            this.panel_Config.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Config.Location = new System.Drawing.Point(0, 331);
            this.panel_Config.Name = "panel_Config";
            this.panel_Config.Size = new System.Drawing.Size(741, 52);
            this.panel_Config.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(653, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 43;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(577, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 42;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtCol_Text
            // 
            this.txtCol_Text.IsTextTrimmed = false;
            this.txtCol_Text.Resizable = false;
            this.txtCol_Text.Sortable = false;
            this.txtCol_Text.Text = "Text";
            this.txtCol_Text.Width = 605;
            // 
            // numCol_Time
            // 
            this.numCol_Time.IsTextTrimmed = false;
            this.numCol_Time.Resizable = false;
            this.numCol_Time.Sortable = false;
            this.numCol_Time.Text = "Display Time (ms)";
            this.numCol_Time.Width = 100;
            // 
            // FAvCaptureConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 383);
            this.Controls.Add(this.tabCtrl_Config);
            this.Controls.Add(this.panel_Config);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAvCaptureConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration";
            this.tabCtrl_Config.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MainW_TX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MainH_TX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MainW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MainH)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Alpha_BG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Background_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Background_U)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Background_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Forground_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Forground_U)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Forground_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ChromaKeyMaxY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ChromaKeyMinV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ChromaKeyMinU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ChromaKeyMaxU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ChromaKeyMaxV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_Alpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ChromaKeyMinY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Delay)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_PIP_W)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_PIP_Alpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_PIP_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_PIP_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_PIP_H)).EndInit();
            this.panel_Config.ResumeLayout(false);
            this.panel_Config.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
