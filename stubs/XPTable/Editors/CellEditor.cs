// Stands in for the XPTable library, written from the project's calls: the in-place cell editors.
using System.Drawing;
using System.Windows.Forms;
using XPTable.Models;
using XPTable.Win32;

namespace XPTable.Editors
{
    public interface ICellEditor
    {
        /// <summary>Takes the cell, places the editor over cellRect and fills it, still hidden.</summary>
        void PrepareForEditing(Cell cell, Table table, Rectangle cellRect);
        void StartEditing();
        void StopEditing();
        void CancelEditing();
    }

    /// <summary>
    /// An editor that hosts a control over the cell. StopEditing writes the value back
    /// (SetCellValue), CancelEditing does not; both hide the control, and the table raises
    /// EditingStopped after a stop.
    /// </summary>
    public abstract class CellEditor : ICellEditor
    {
        /// <summary>The library's own editors: Enter commits, Escape cancels, focus loss commits.</summary>
        internal bool ownKeys;

        public Control Control { get; protected set; }
        public Cell EditingCell { get; private set; }
        public Table EditingTable { get; private set; }

        /// <summary>By default the control covers the cell and shows the cell's text.</summary>
        protected virtual void SetEditLocation(Rectangle cellRect)
        {
            Control.Bounds = cellRect;
        }

        protected virtual void SetEditValue()
        {
            Control.Text = EditingCell.Text;
        }

        protected virtual void SetCellValue()
        {
            EditingCell.Text = Control.Text;
        }

        public void PrepareForEditing(Cell cell, Table table, Rectangle cellRect)
        {
            EditingCell = cell;
            EditingTable = table;
            Control.Visible = false;
            if (Control.Parent != table) table.Controls.Add(Control);
            Control.Font = table.Font;
            SetEditLocation(cellRect);
            SetEditValue();
        }

        public virtual void StartEditing()
        {
            if (ownKeys)
            {
                Control.KeyPress += OnKeyPress;
                Control.LostFocus += OnLostFocus;
            }
            Control.Visible = true;
            Control.BringToFront();
            Control.Focus();
            (Control as TextBoxBase)?.SelectAll();
        }

        public virtual void StopEditing()
        {
            if (EditingTable == null) return;
            SetCellValue();
            Close(true);
        }

        public virtual void CancelEditing()
        {
            Close(false);
        }

        void Close(bool commit)
        {
            Table table = EditingTable;
            if (table == null) return;
            if (ownKeys)
            {
                Control.KeyPress -= OnKeyPress;
                Control.LostFocus -= OnLostFocus;
            }
            // Cleared first, so the focus loss of hiding the control does not stop twice.
            EditingTable = null;
            table.EditorClosed(this, commit);
        }

        void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == AsciiChars.CarriageReturn)
            {
                e.Handled = true;
                EditingTable?.StopEditing();
            }
            else if (e.KeyChar == AsciiChars.Escape)
            {
                e.Handled = true;
                EditingTable?.CancelEditing();
            }
        }

        void OnLostFocus(object sender, System.EventArgs e)
        {
            EditingTable?.StopEditing();
        }
    }

    /// <summary>The text columns' editor: a borderless TextBox.</summary>
    internal class TextCellEditor : CellEditor
    {
        public TextCellEditor()
        {
            Control = new TextBox { BorderStyle = BorderStyle.None, AutoSize = false };
            ownKeys = true;
        }
    }

    /// <summary>The hex columns' editor: a HexEditor. It pads on commit when PaddingToMaxLen is set.</summary>
    public class HexCellEditor : CellEditor
    {
        public HexCellEditor()
        {
            Control = new HexEditor { BorderStyle = BorderStyle.None, AutoSize = false };
            ownKeys = true;
        }

        public HexEditor HexEdit => (HexEditor)Control;

        protected override void SetCellValue()
        {
            HexEdit.PadToMaxLen();
            base.SetCellValue();
        }
    }

    /// <summary>The combo box columns' editor; the owner fills Items (e.g. in BeginEditing).</summary>
    public class ComboBoxCellEditor : CellEditor
    {
        public ComboBoxCellEditor()
        {
            Control = new ComboBox();
            ownKeys = true;
        }

        public ComboBox.ObjectCollection Items => ((ComboBox)Control).Items;
    }
}
