/*
 * Lets an XPTable cell be edited through a HexEdit control that is sized to the cell, with text
 * copied between cell and control. StartEditing hooks the key and focus handlers, and StopEditing
 * or CancelEditing unhooks them. Committing also left-pads the text with zeros to the control's
 * MaxLength, while cancelling leaves it as typed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XPTable;
using XPTable.Editors;
using XPTable.Win32;

namespace DrateTo.Util
{
    public class HexCellEditor_0 : CellEditor
    {
        public HexCellEditor_0()
        {
            HexEdit edit = new HexEdit();
            edit.AutoSize = false;
            edit.BorderStyle = BorderStyle.None;
            this.Control = edit;
        }

        protected override void SetEditLocation(Rectangle cellRect)
        {
            this.HexEdit.Location = cellRect.Location;
            // Width and height are one pixel less than the cell, keeping the control inside the
            // cell's right and bottom edges.
            this.HexEdit.Size = new Size(cellRect.Width - 1, cellRect.Height - 1);
        }

        protected override void SetEditValue()
        {
            this.HexEdit.Text = this.EditingCell.Text;
        }

        protected override void SetCellValue()
        {
            this.EditingCell.Text = this.HexEdit.Text;
        }

        public override void StartEditing()
        {
            this.HexEdit.KeyPress += new KeyPressEventHandler(this.OnKeyPress);
            this.HexEdit.LostFocus += new EventHandler(this.OnLostFocus);
            // Multiline only when both the table and this cell allow word wrap.
            this.HexEdit.Multiline = (this.EditingTable.EnableWordWrap && this.EditingCell.WordWrap);

            base.StartEditing();

            this.HexEdit.Focus();
        }

        public override void StopEditing()
        {
            // Unhooking with new delegates works because delegates compare by target and method.
            // Without it, each later session would stack another handler.
            this.HexEdit.KeyPress -= new KeyPressEventHandler(this.OnKeyPress);
            this.HexEdit.LostFocus -= new EventHandler(this.OnLostFocus);

            // Pads before base.StopEditing so the session ends with the padded text: with
            // MaxLength 4, "1F" becomes "001F", and text already at MaxLength or longer is left
            // alone.
            while (this.HexEdit.Text.Length < this.HexEdit.MaxLength)
            {
                this.HexEdit.Text = "0" + this.HexEdit.Text;
            }
            base.StopEditing();
        }

        public override void CancelEditing()
        {
            this.HexEdit.KeyPress -= new KeyPressEventHandler(this.OnKeyPress);
            this.HexEdit.LostFocus -= new EventHandler(this.OnLostFocus);

            base.CancelEditing();
        }

        public HexEdit HexEdit
        {
            get
            {
                return this.Control as HexEdit;
            }
        }

        /// <summary>
        /// Enter commits and Escape cancels, both through the owning table; other keys are left
        /// alone.
        /// </summary>
        protected virtual void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == AsciiChars.CarriageReturn)
            {
                if (this.EditingTable != null)
                {
                    this.EditingTable.StopEditing();
                }
            }
            else if (e.KeyChar == AsciiChars.Escape)
            {
                if (this.EditingTable != null)
                {
                    this.EditingTable.CancelEditing();
                }
            }
        }

        /// <summary>
        /// Losing focus takes the StopEditing path, so the zero padding applies here as it does for
        /// Enter.
        /// </summary>
        protected virtual void OnLostFocus(object sender, EventArgs e)
        {
            if (this.EditingTable != null)
            {
                this.EditingTable.StopEditing();
            }
        }
    }
}
