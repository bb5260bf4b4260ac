// Stands in for the XPTable library, written from the project's calls: the event arguments and
// handlers of the Table and TableModel events.
using System;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Editors;

namespace XPTable.Events
{
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);
    public delegate void CellFocusEventHandler(object sender, CellFocusEventArgs e);
    public delegate void CellKeyEventHandler(object sender, CellKeyEventArgs e);
    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);

    /// <summary>BeginEditing (before the editor shows) and EditingStopped (after the cell took the value).</summary>
    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(ICellEditor editor, int column)
        {
            Editor = editor;
            Column = column;
        }

        public ICellEditor Editor { get; }
        public int Column { get; }
    }

    /// <summary>A cell got the focus; CellRect is in the table's client coordinates.</summary>
    public class CellFocusEventArgs : EventArgs
    {
        public CellFocusEventArgs(int row, int column, Rectangle cellRect)
        {
            Row = row;
            Column = column;
            CellRect = cellRect;
        }

        public int Row { get; }
        public int Column { get; }
        public Rectangle CellRect { get; }
    }

    /// <summary>A key went down on the focused cell.</summary>
    public class CellKeyEventArgs : KeyEventArgs
    {
        public CellKeyEventArgs(Keys keyData) : base(keyData)
        {
        }
    }

    /// <summary>The selection changed; the indices are the selected rows, lowest first.</summary>
    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(int[] newSelectedIndicies)
        {
            NewSelectedIndicies = newSelectedIndicies;
        }

        public int[] NewSelectedIndicies { get; }
    }
}
