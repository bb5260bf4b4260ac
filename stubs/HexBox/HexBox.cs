// Stand-in for Be.Windows.Forms.HexBox (Be.HexBox): a control that shows the bytes of its IByteProvider
// as hex, 16 to a line, and edits them (hex digits overwrite, or insert at the end or in insert mode;
// Backspace/Delete remove; Ctrl+C/Ctrl+V copy and paste hex text). Only the members
// FunUtility/I2C_Utility(.Designer).cs use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Be.Windows.Forms
{
    public class HexBox : Control
    {
        private const int BYTES_PER_LINE = 16;
        private const int X0 = 4;
        private const int Y0 = 2;

        private IByteProvider provider;
        private readonly VScrollBar vsb = new VScrollBar();
        private int cellW;
        private int textW;
        private long topLine;
        /// <summary>Caret before byte caretIndex (0..Length), on its high (0) or low (1) digit.</summary>
        private long caretIndex;
        private int nibble;
        private long selStart;
        private long selLength;
        private long anchor;
        private bool bInsertMode;

        public HexBox()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            vsb.Dock = DockStyle.Right;
            vsb.Visible = false;
            vsb.ValueChanged += (s, e) => { topLine = vsb.Value; Invalidate(); };
            Controls.Add(vsb);
            MeasureCells();
        }

        public IByteProvider ByteProvider
        {
            get { return provider; }
            set
            {
                // The provider's change events are not subscribed to, so bytes changed from
                // outside show only after Refresh; the real HexBox listens to the provider's
                // LengthChanged event.
                provider = value;
                topLine = caretIndex = selStart = selLength = 0;
                nibble = 0;
                UpdateScroll();
            }
        }

        public bool ReadOnly { get; set; }
        public Color SelectionBackColor { get; set; } = Color.Blue;
        public Color SelectionForeColor { get; set; } = Color.White;
        /// <summary>Colour laid over the selection while the box has no focus.</summary>
        public Color ShadowSelectionColor { get; set; } = Color.FromArgb(100, 60, 188, 255);
        public bool ShadowSelectionVisible { get; set; } = true;

        public bool VScrollBarVisible
        {
            get { return vsb.Visible; }
            set { vsb.Visible = value; UpdateScroll(); }
        }

        /// <summary>Puts the selected bytes (all bytes when none are selected) on the clipboard as hex text, "01 A2 ...".</summary>
        public void CopyHex()
        {
            if (provider == null) return;
            long start = selLength > 0 ? selStart : 0;
            long len = selLength > 0 ? selLength : provider.Length;
            StringBuilder sb = new StringBuilder();
            for (long i = start; i < start + len; i++) sb.Append(provider.ReadByte(i).ToString("X2")).Append(' ');
            if (sb.Length > 0) Clipboard.SetText(sb.ToString().TrimEnd());
        }

        /// <summary>
        /// Reads the clipboard text as hex bytes (pairs of digits, optionally separated by white
        /// space) and inserts them at the caret in place of the selection. Text that is not hex
        /// pastes nothing.
        /// </summary>
        public void PasteHex()
        {
            if (provider == null || ReadOnly) return;
            byte[] bs = ParseHex(Clipboard.GetText());
            if (bs == null || bs.Length == 0) return;
            DeleteSelection();
            if (nibble == 1) caretIndex++;
            provider.InsertBytes(caretIndex, bs);
            caretIndex += bs.Length;
            nibble = 0;
            Changed();
        }

        /// <summary>Shows the provider's bytes again after they were changed from outside.</summary>
        public override void Refresh()
        {
            UpdateScroll();
            base.Refresh();
        }

        private static byte[] ParseHex(string text)
        {
            List<byte> bytes = new List<byte>();
            foreach (string token in text.Split(new[] { ' ', '\t', '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string t = token.Length % 2 == 1 ? "0" + token : token;
                for (int i = 0; i < t.Length; i += 2)
                {
                    if (!Uri.IsHexDigit(t[i]) || !Uri.IsHexDigit(t[i + 1])) return null;
                    bytes.Add(Convert.ToByte(t.Substring(i, 2), 16));
                }
            }
            return bytes.ToArray();
        }

        private void MeasureCells()
        {
            textW = TextRenderer.MeasureText("00", Font, Size.Empty, TextFormatFlags.NoPadding).Width;
            cellW = textW + 6;
        }

        private int VisibleLines
        {
            get { return Math.Max(1, (ClientSize.Height - 2 * Y0) / Font.Height); }
        }

        private Rectangle CellRect(long index)
        {
            int line = (int)(index / BYTES_PER_LINE - topLine);
            int col = (int)(index % BYTES_PER_LINE);
            return new Rectangle(X0 + col * cellW, Y0 + line * Font.Height, cellW, Font.Height);
        }

        /// <summary>Caret position (0..Length) for a point: the byte under it, or the end of its line.</summary>
        private long IndexAt(Point p)
        {
            long line = topLine + Math.Max(0, (p.Y - Y0) / Font.Height);
            long col = Math.Max(0, Math.Min(BYTES_PER_LINE, (p.X - X0) / cellW));
            return Math.Min(provider.Length, line * BYTES_PER_LINE + col);
        }

        /// <summary>Keeps caret, selection and first line within the bytes, and sets the scroll bar.</summary>
        private void UpdateScroll()
        {
            long len = provider == null ? 0 : provider.Length;
            caretIndex = Math.Min(caretIndex, len);
            if (caretIndex == len) nibble = 0;
            if (selStart + selLength > len) selLength = 0;
            int lines = (int)(len / BYTES_PER_LINE) + 1;
            topLine = Math.Max(0, Math.Min(topLine, lines - VisibleLines));
            vsb.Maximum = lines - 1;
            vsb.LargeChange = VisibleLines;
            vsb.Enabled = lines > VisibleLines;
            vsb.Value = (int)topLine;
            Invalidate();
        }

        private void Changed()
        {
            long line = caretIndex / BYTES_PER_LINE;
            if (line < topLine) topLine = line;
            if (line >= topLine + VisibleLines) topLine = line - VisibleLines + 1;
            UpdateScroll();
        }

        private void MoveCaret(long index)
        {
            caretIndex = Math.Max(0, Math.Min(provider.Length, index));
            nibble = 0;
            selLength = 0;
            Changed();
        }

        private void DeleteSelection()
        {
            if (selLength == 0) return;
            provider.DeleteBytes(selStart, selLength);
            caretIndex = selStart;
            nibble = 0;
            selLength = 0;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            MeasureCells();
            UpdateScroll();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScroll();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (provider == null) return;
            anchor = IndexAt(e.Location);
            MoveCaret(anchor);
        }

        /// <summary>Dragging selects the bytes between the press and the pointer.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (provider == null || e.Button != MouseButtons.Left) return;
            long i = IndexAt(e.Location);
            selStart = Math.Min(anchor, i);
            selLength = Math.Abs(i - anchor);
            caretIndex = i;
            nibble = 0;
            Changed();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            topLine -= e.Delta / 120 * 3;
            UpdateScroll();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (provider == null) return;
            switch (e.KeyCode)
            {
                // Shift with an arrow key moves the caret and clears the selection here, because
                // MoveCaret always drops it; the real HexBox extends the selection with Shift and
                // the arrow keys.
                case Keys.Left: MoveCaret(nibble == 1 ? caretIndex : caretIndex - 1); break;
                case Keys.Right: MoveCaret(caretIndex + 1); break;
                case Keys.Up: MoveCaret(caretIndex - BYTES_PER_LINE); break;
                case Keys.Down: MoveCaret(caretIndex + BYTES_PER_LINE); break;
                case Keys.Insert: bInsertMode = !bInsertMode; break;
                case Keys.Back:
                case Keys.Delete:
                    if (ReadOnly) break;
                    if (selLength > 0) DeleteSelection();
                    else
                    {
                        // Backspace removes the byte before the caret (or the one being typed), Delete the one after it.
                        long i = (e.KeyCode == Keys.Back && nibble == 0) ? caretIndex - 1 : caretIndex;
                        if (i < 0 || i >= provider.Length) break;
                        provider.DeleteBytes(i, 1);
                        caretIndex = i;
                        nibble = 0;
                    }
                    Changed();
                    break;
                case Keys.C:
                    if (e.Control) CopyHex();
                    break;
                case Keys.V:
                    if (e.Control) PasteHex();
                    break;
                // Home, End, Page Up and Page Down reach this branch and do nothing, whereas the
                // real HexBox moves the caret with them.
                default:
                    return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// A hex digit sets the digit at the caret. At the end, or on a high digit in insert mode,
        /// it first inserts a new byte; a low digit moves the caret on to the next byte.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (provider == null || ReadOnly || !Uri.IsHexDigit(e.KeyChar)) return;
            e.Handled = true;
            int d = Convert.ToInt32(e.KeyChar.ToString(), 16);
            DeleteSelection();
            if (caretIndex == provider.Length || (bInsertMode && nibble == 0))
            {
                provider.InsertBytes(caretIndex, new byte[] { (byte)(d << 4) });
                nibble = 1;
            }
            else if (nibble == 0)
            {
                provider.WriteByte(caretIndex, (byte)((d << 4) | (provider.ReadByte(caretIndex) & 0x0F)));
                nibble = 1;
            }
            else
            {
                provider.WriteByte(caretIndex, (byte)((provider.ReadByte(caretIndex) & 0xF0) | d));
                caretIndex++;
                nibble = 0;
            }
            Changed();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (provider == null) return;

            long first = topLine * BYTES_PER_LINE;
            long last = Math.Min(provider.Length, (topLine + VisibleLines) * BYTES_PER_LINE);
            for (long i = first; i < last; i++)
            {
                Rectangle r = CellRect(i);
                Color fore = ForeColor;
                if (i >= selStart && i < selStart + selLength)
                {
                    if (Focused)
                    {
                        using (Brush b = new SolidBrush(SelectionBackColor)) g.FillRectangle(b, r);
                        fore = SelectionForeColor;
                    }
                    else if (ShadowSelectionVisible)
                    {
                        using (Brush b = new SolidBrush(ShadowSelectionColor)) g.FillRectangle(b, r);
                    }
                }
                TextRenderer.DrawText(g, provider.ReadByte(i).ToString("X2"), Font, r, fore,
                                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }

            long caretLine = caretIndex / BYTES_PER_LINE;
            if (Focused && !ReadOnly && selLength == 0 && caretLine >= topLine && caretLine < topLine + VisibleLines)
            {
                Rectangle r = CellRect(caretIndex);
                int x = r.X + (cellW - textW) / 2 + nibble * textW / 2;
                using (Pen pen = new Pen(ForeColor)) g.DrawLine(pen, x, r.Top + 1, x, r.Bottom - 2);
            }
        }
    }
}
