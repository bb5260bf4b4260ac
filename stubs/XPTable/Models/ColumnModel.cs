// Stands in for the XPTable library, written from the project's calls: the columns of a table and
// the cell editors they use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using XPTable.Editors;

namespace XPTable.Models
{
    public enum ColumnAlignment
    {
        Left,
        Center,
        Right
    }

    /// <summary>A column: its header text and width. A width of 0 hides the column.</summary>
    public abstract class Column : Component
    {
        int width = 75;

        public ColumnAlignment Alignment { get; set; }
        public bool Editable { get; set; } = true;
        public bool IsTextTrimmed { get; set; } = true;
        public bool Resizable { get; set; } = true;
        public bool Sortable { get; set; } = true;
        public string Text { get; set; }

        public int Width
        {
            get { return width; }
            set
            {
                width = Math.Max(0, value);
                ColumnModel?.Table?.LayoutChanged();
            }
        }

        internal ColumnModel ColumnModel { get; set; }

        /// <summary>The name under which the column model keeps this column's editor.</summary>
        internal abstract string EditorName { get; }
    }

    public class TextColumn : Column
    {
        internal override string EditorName => "TEXT";
    }

    public class NumberColumn : Column
    {
        internal override string EditorName => "NUMBER";
    }

    public class ComboBoxColumn : Column
    {
        internal override string EditorName => "COMBOBOX";
    }

    /// <summary>A column of hex values, edited with a HexCellEditor.</summary>
    public class HexColumn : Column
    {
        internal override string EditorName => "HEX";
    }

    public class ColumnCollection
    {
        readonly ColumnModel owner;
        readonly List<Column> columns = new List<Column>();

        internal ColumnCollection(ColumnModel owner)
        {
            this.owner = owner;
        }

        public int Count => columns.Count;

        public Column this[int index] => columns[index];

        /// <summary>The width of all columns together; hidden (zero width) columns add nothing.</summary>
        public int VisibleColumnsWidth => columns.Sum(c => c.Width);

        public void AddRange(Column[] range)
        {
            foreach (Column column in range)
            {
                column.ColumnModel = owner;
                columns.Add(column);
            }
            owner.Table?.LayoutChanged();
        }
    }

    /// <summary>
    /// The columns, the header height and one editor per editor name ("TEXT", "NUMBER", "COMBOBOX",
    /// "HEX"), shared by all columns of that kind. SetCellEditor replaces one, e.g. a hex editor for
    /// all text columns.
    /// </summary>
    public class ColumnModel : Component
    {
        int headerHeight = 20;
        readonly Dictionary<string, ICellEditor> editors = new Dictionary<string, ICellEditor>();

        public ColumnModel()
        {
            Columns = new ColumnCollection(this);
        }

        public ColumnCollection Columns { get; }

        public int HeaderHeight
        {
            get { return headerHeight; }
            set
            {
                headerHeight = value;
                Table?.LayoutChanged();
            }
        }

        internal Table Table { get; set; }

        public ICellEditor GetCellEditor(string name)
        {
            ICellEditor editor;
            if (!editors.TryGetValue(name, out editor))
            {
                if (name == "HEX") editor = new HexCellEditor();
                else if (name == "COMBOBOX") editor = new ComboBoxCellEditor();
                else editor = new TextCellEditor();
                editors[name] = editor;
            }
            return editor;
        }

        public ICellEditor GetCellEditor(int column)
        {
            if (column < 0 || column >= Columns.Count) return null;
            return GetCellEditor(Columns[column].EditorName);
        }

        public void SetCellEditor(string name, ICellEditor editor)
        {
            editors[name] = editor;
        }
    }

    /// <summary>Designer setting only: tables are filled by code, not bound to data.</summary>
    public class DataSourceColumnBinder
    {
    }
}
