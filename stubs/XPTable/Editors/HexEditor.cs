// Stands in for the XPTable library's HexEditor (a hex entry box of the project's own build of the
// library), written from the project's calls.
using System;
using System.Linq;
using System.Windows.Forms;

namespace XPTable.Editors
{
    /// <summary>
    /// A TextBox that holds hex digits only (upper case, at most MaxLength of them). With
    /// PaddingToMaxLen it left-pads the value with '0' to MaxLength when it loses the focus,
    /// e.g. "A" with MaxLength 4 becomes "000A".
    /// </summary>
    public class HexEditor : TextBox
    {
        public HexEditor()
        {
            CharacterCasing = CharacterCasing.Upper;
        }

        public bool PaddingToMaxLen { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>Text set or pasted keeps only its hex digits.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            string hex = new string(Text.Where(Uri.IsHexDigit).ToArray()).ToUpperInvariant();
            if (hex != Text)
            {
                int caret = Math.Max(0, SelectionStart - (Text.Length - hex.Length));
                Text = hex;
                SelectionStart = Math.Min(caret, hex.Length);
                return;
            }
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            PadToMaxLen();
            base.OnLeave(e);
        }

        internal void PadToMaxLen()
        {
            if (PaddingToMaxLen && Text.Length < MaxLength) Text = Text.PadLeft(MaxLength, '0');
        }
    }
}
