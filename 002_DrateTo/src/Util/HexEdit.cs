using System;
using System.Windows.Forms;

namespace DrateTo.Util
{
    /// <summary>
    /// Text box for a hex number: only 0-9 and A-F (typed letters become upper case). With
    /// PaddingToMaxLen, leaving the box pads the text on the left with zeros to MaxLength, e.g.
    /// "A" with MaxLength 4 becomes "000A".
    /// </summary>
    public class HexEdit : TextBox
    {
        private const string ValidString = "0123456789ABCDEF";

        public HexEdit()
        {
            // An empty context menu removes the right-click Paste; pasting goes through the keys
            // filtered below.
            this.ContextMenu = new ContextMenu();
        }

        [System.ComponentModel.Category("Custom")]
        [System.ComponentModel.Description("Pad with leading zeros to MaxLength on leave")]
        [System.ComponentModel.DefaultValue(false)]
        public bool PaddingToMaxLen { get; set; }

        private static bool IsHex(string str)
        {
            foreach (char c in str)
            {
                if (ValidString.IndexOf(c) < 0) return false;
            }
            return true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+V / Shift+Insert: the clipboard text is pasted upper-cased and without blanks,
            // and only when it is all hex and fits.
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
            {
                if (!ReadOnly)
                {
                    string strData = Clipboard.GetText().Replace(" ", "").Trim().ToUpper();
                    if (IsHex(strData) && (TextLength - SelectionLength + strData.Length) <= MaxLength)
                        SelectedText = strData;
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass unfiltered.
            if (!Char.IsControl(e.KeyChar))
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
                if (ValidString.IndexOf(e.KeyChar) < 0) e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (PaddingToMaxLen && Text.Length < MaxLength)
            {
                Text = Text.PadLeft(MaxLength, '0');
            }
            base.OnLeave(e);
        }
    }
}
