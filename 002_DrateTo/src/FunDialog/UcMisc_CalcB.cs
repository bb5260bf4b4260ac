/*
 * Two tools share this panel: a 32-bit bit editor and a YUV/RGB color converter. Two rows of 32
 * toggle buttons mirror two hex text boxes in both directions, and the first word is also shown in
 * decimal and in units of 1024. The high and low bit spinners cut a bit field out of the first
 * word. The LoadOk flag stops a change made in code from firing the opposite handler back. In the
 * converter, the RGB picker drives the YUV spinners, while the YUV spinners or a six-digit hex
 * entry drive the second color picker.
 */
using log4net;
using DrateTo.Util;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;


namespace DrateTo.FunDialog
{
    public partial class UcMisc_CalcB : UserControl
    {
        public UcMisc_CalcB()
        {
            InitializeComponent();
            // Runs while LoadOk is still false, so the text and checkbox events that Initiate
            // raises are ignored.
            Initiate();
            LoadOk = true;
        }

        /// <summary>
        /// Button i stands for bit 31 - i, so index 0 is the most significant bit. The gaps group
        /// the bits by nibble and byte: for i = 8, x = 2 + 216 + 8 + 5 = 231.
        /// </summary>
        private CheckBox Add_CheckBox(int i, int y)
        {
            textBox_B.Text = "";
            textBox_KB.Text = "";
            CheckBox Ck = new CheckBox();
            Ck.Appearance = Appearance.Button;
            Ck.Size = new Size(27, 26);
            Ck.Text = (31 - i).ToString();
            Ck.TextAlign = ContentAlignment.MiddleCenter;
            Ck.Location = new Point(2 + i * 27 + i/4*4 + i/8*5, y);
            Ck.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
            return Ck;
        }

        /// <summary>
        /// Set only after construction, and cleared while one view updates the other, so the
        /// checkbox and text handlers cannot re-enter each other.
        /// </summary>
        private bool LoadOk = false;
        private CheckBox[] BitData0 = new CheckBox[32];
        private CheckBox[] BitData1 = new CheckBox[32];
        private void Initiate()
        {
            try
            {
                for (int i = 0; i < 32; i++)
                {
                    CheckBox C0 = Add_CheckBox(i, 5);
                    CheckBox C1 = Add_CheckBox(i, 35);

                    this.Controls.Add(C0);
                    this.Controls.Add(C1);

                    BitData0[i] = C0;
                    BitData1[i] = C1;
                }

                // Both words start at zero, which matches the unchecked buttons, so nothing has to
                // be synced here.
                txtBox_BinData0.Text = 0.ToString("X8");
                txtBox_BinData1.Text = 0.ToString("X8");
                YUV_To_RGB(false);
                RGB_To_YUV();

            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        private void UpdateMask()
        {
            try
            {
                // Bits above H are cleared by the shift left and right, and bits below L drop off
                // in the final shift. For example, with H = 7 and L = 4, the shift is 24, Mask
                // becomes FF and the shown mask is F. Data 12345678 gives 78 and then 7.
                int H = 31 - (int)numUD_H.Value;
                int L = (int)numUD_L.Value;

                UInt32 Mask = UInt32.MaxValue;
                Mask = (Mask << H) >>H;
                txtBox_BinDataMsk.Text = (Mask>>L).ToString("X");

                // Empty or non-hex text throws here; the error is logged and the value box keeps
                // its old text.
                UInt32 Data = UInt32.Parse(txtBox_BinData0.Text, System.Globalization.NumberStyles.HexNumber);
                Data = (Data << H) >> H;
                txtBox_BinDataVal.Text = (Data >> L).ToString("X");
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is cleared before the text boxes are written, so their TextChanged
                // handlers return at once and do not rewrite the buttons.
                if (LoadOk == false) return;
                LoadOk = false;

                UInt32 D = 0;
                for (int i = 0; i < 32; i++)
                {
                    if (BitData0[i].Checked)
                    {
                        D += (UInt32)0x1 << (31 - i);
                    }
                }
                txtBox_BinData0.Text = D.ToString("X8");
                textBox_B.Text = D.ToString();
                // For example, 1536 bytes shows as 1.500.
                textBox_KB.Text = (D / 1024f).ToString("0.000");

                D = 0;
                for (int i = 0; i < 32; i++)
                {
                    if (BitData1[i].Checked)
                    {
                        D += (UInt32)0x1 << (31 - i);
                    }
                }
                txtBox_BinData1.Text = D.ToString("X8");

                LoadOk = true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // The flag is restored even on failure, or every later edit would be ignored.
                LoadOk = true;
            }
        }

        private void btn_CalcB_Clear_Click(object sender, EventArgs e)
        {
            // Each unchecked button raises checkBox_CheckedChanged, which rebuilds both words, so
            // both end at 00000000.
            for (int i = 0; i < 32; i++)
            {
                BitData0[i].Checked = false;
                BitData1[i].Checked = false;
            }
        }
        private void txtBox_BinData0_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (LoadOk == false) return;
                LoadOk = false;

                // Empty or non-hex input throws; the buttons keep their last state and the error
                // is logged.
                UInt32 D = UInt32.Parse(txtBox_BinData0.Text, System.Globalization.NumberStyles.HexNumber);
                for (int i = 0; i < 32; i++)
                    BitData0[31 - i].Checked = ((D & BIT.B32(i)) != 0);

                // The flag is restored before the decimal boxes are written; those boxes have no
                // handlers.
                LoadOk = true;
                float KB = D / 1024f;
                textBox_B.Text = D.ToString();
                textBox_KB.Text = KB.ToString("0.000");
            }
            catch (Exception ex)
            {
                log.Error(ex);
                LoadOk = true;
            }
        }
        private void txtBox_BinData1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (LoadOk == false) return;
                LoadOk = false;

                UInt32 D = UInt32.Parse(txtBox_BinData1.Text, System.Globalization.NumberStyles.HexNumber);
                for (int i = 0; i < 32; i++)
                    BitData1[31-i].Checked = ((D & BIT.B32(i)) != 0);

                LoadOk = true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                LoadOk = true;
            }
        }

        private void numUD_H_ValueChanged(object sender, EventArgs e)
        {
            UpdateMask();
        }

        private void numUD_L_ValueChanged(object sender, EventArgs e)
        {
            UpdateMask();
        }

        private void YUV_To_RGB(bool IsHex = false)
        {
            if (IsHex)
            {
                // Only a complete six-digit entry is converted. Its three hex pairs are read as Y,
                // U and V, so 8040C0 gives 128, 64 and 192.
                if (hexEdit_YUV.Text.Length != 6) return;

                clrPicker_RGB_to.Value = CaImg.YuvToRgb(byte.Parse(hexEdit_YUV.Text.Substring(0, 2), System.Globalization.NumberStyles.HexNumber),
                    byte.Parse(hexEdit_YUV.Text.Substring(2, 2), System.Globalization.NumberStyles.HexNumber),
                    byte.Parse(hexEdit_YUV.Text.Substring(4, 2), System.Globalization.NumberStyles.HexNumber));

            }
            else
                clrPicker_RGB_to.Value = CaImg.YuvToRgb((double)numUD_Y_from.Value, (double)numUD_U_from.Value, (double)numUD_V_from.Value);
        }
        private void RGB_To_YUV()
        {
            byte Y = 0, U = 0, V = 0;
            // The three components come back through ref bytes, so they always fit the 0–1023
            // range of the target spinners.
            CaImg.RgbToYuv(clrPicker_RGB_from.Value,ref Y,ref U, ref V);
            numUD_Y_to.Value = (decimal)Y;
            numUD_U_to.Value = (decimal)U;
            numUD_V_to.Value = (decimal)V;
        }

        private void clrPicker_RGB_from_ValueChanged(object sender, EventArgs e)
        {
            RGB_To_YUV();
        }

        /// <summary>
        /// A change in any of the three components recomputes the whole color from all three
        /// spinners.
        /// </summary>
        private void numUD_Y_from_ValueChanged(object sender, EventArgs e)
        {
            YUV_To_RGB(false);
        }

        private void numUD_U_from_ValueChanged(object sender, EventArgs e)
        {
            YUV_To_RGB(false);
        }

        private void numUD_V_from_ValueChanged(object sender, EventArgs e)
        {
            YUV_To_RGB(false);
        }

        private void hexEdit_YUV_TextChanged(object sender, EventArgs e)
        {
            YUV_To_RGB(true);
        }

        /// <summary>
        /// A log4net logger named after this control's type; every caught exception in this control
        /// is logged here.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
