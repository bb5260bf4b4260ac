/*
 * Lets an XPTable cell be edited through a BinEdit control. The constructor installs the control,
 * the overrides size it to the cell and copy text between cell and control, and the key and focus
 * handlers end the session. StartEditing hooks those handlers and StopEditing or CancelEditing
 * unhooks them, so each session adds and removes one pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XPTable;
using XPTable.Editors;
using XPTable.Win32;

namespace DrateTo.Util
{
    public class BinCellEditor : CellEditor
    {
        public BinCellEditor()
        {
            BinEdit edit = new BinEdit();
            edit.AutoSize = false;
            edit.BorderStyle = BorderStyle.None;
            this.Control = edit;
        }

        protected override void SetEditLocation(Rectangle cellRect)
        {
            this.BinEdit.Location = cellRect.Location;
            // Width and height are one pixel less than the cell, keeping the control inside the
            // cell's right and bottom edges.
            this.BinEdit.Size = new Size(cellRect.Width - 1, cellRect.Height - 1);
        }

        protected override void SetEditValue()
        {
            this.BinEdit.Text = this.EditingCell.Text;
        }

        protected override void SetCellValue()
        {
            this.EditingCell.Text = this.BinEdit.Text;
        }

        public override void StartEditing()
        {
            this.BinEdit.KeyPress += new KeyPressEventHandler(this.OnKeyPress);
            this.BinEdit.LostFocus += new EventHandler(this.OnLostFocus);
            // Multiline only when both the table and this cell allow word wrap; otherwise the
            // control stays single-line.
            this.BinEdit.Multiline = (this.EditingTable.EnableWordWrap && this.EditingCell.WordWrap);

            base.StartEditing();

            this.BinEdit.Focus();
        }

        public override void StopEditing()
        {
            // Removing with a new delegate works because delegates compare by target and method.
            // Without the removal, each later session would add another handler, and one Enter
            // would end editing more than once.
            this.BinEdit.KeyPress -= new KeyPressEventHandler(this.OnKeyPress);
            this.BinEdit.LostFocus -= new EventHandler(this.OnLostFocus);

            base.StopEditing();
        }

        public override void CancelEditing()
        {
            this.BinEdit.KeyPress -= new KeyPressEventHandler(this.OnKeyPress);
            this.BinEdit.LostFocus -= new EventHandler(this.OnLostFocus);

            base.CancelEditing();
        }

        public BinEdit BinEdit
        {
            get
            {
                return this.Control as BinEdit;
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
        /// Losing focus ends the session through StopEditing, the same path as Enter, not through
        /// CancelEditing.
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
