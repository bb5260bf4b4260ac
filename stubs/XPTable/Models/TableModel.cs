// Stands in for the XPTable library, written from the project's calls: the rows and cells of a
// table and its selection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using XPTable.Events;

namespace XPTable.Models
{
    public struct CellPos
    {
        public CellPos(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }
        public int Column { get; }
    }

    /// <summary>
    /// One cell. Cell() leaves Text null, Cell(string) leaves Data null; Cell(object) with a number
    /// keeps it in Data as a decimal and shows it as text. Setting Text drops the number.
    /// </summary>
    public class Cell
    {
        string text;
        object data;
        Color foreColor = Color.Empty;
        Color backColor = Color.Empty;

        public Cell()
        {
        }

        public Cell(string text)
        {
            this.text = text;
        }

        public Cell(object data)
        {
            TypeCode code = Convert.GetTypeCode(data);
            bool isNumber = !(data is Enum) && code >= TypeCode.SByte && code <= TypeCode.Decimal;
            this.data = isNumber ? Convert.ToDecimal(data) : data;
            this.text = data?.ToString();
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                data = null;
                Changed();
            }
        }

        public object Data => data;

        public Color ForeColor
        {
            get { return foreColor; }
            set
            {
                foreColor = value;
                Changed();
            }
        }

        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                Changed();
            }
        }

        public bool Editable { get; set; } = true;
        public object Tag { get; set; }
        public bool WordWrap { get; set; }
        public Row Row { get; internal set; }

        void Changed()
        {
            Row?.Changed();
        }
    }

    public class CellCollection
    {
        readonly Row owner;
        readonly List<Cell> cells = new List<Cell>();

        internal CellCollection(Row owner)
        {
            this.owner = owner;
        }

        public int Count => cells.Count;

        /// <summary>A column the row has no cell for gives null.</summary>
        public Cell this[int index] => index >= 0 && index < cells.Count ? cells[index] : null;

        public int Add(Cell cell)
        {
            cell.Row = owner;
            cells.Add(cell);
            owner.Changed();
            return cells.Count - 1;
        }
    }

    public class Row
    {
        Color backColor = Color.Empty;

        public Row()
        {
            Cells = new CellCollection(this);
        }

        public Row(Cell[] cells) : this()
        {
            foreach (Cell cell in cells) Cells.Add(cell);
        }

        public CellCollection Cells { get; }

        /// <summary>The back colour of the row's cells that have none of their own.</summary>
        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                Changed();
            }
        }

        public int Index => TableModel == null ? -1 : TableModel.Rows.IndexOf(this);

        public TableModel TableModel { get; internal set; }

        internal void Changed()
        {
            TableModel?.Table?.Invalidate();
        }
    }

    public class RowCollection : IEnumerable
    {
        readonly TableModel owner;
        readonly List<Row> rows = new List<Row>();

        internal RowCollection(TableModel owner)
        {
            this.owner = owner;
        }

        public int Count => rows.Count;

        public Row this[int index] => rows[index];

        public int Add(Row row)
        {
            Insert(rows.Count, row);
            return rows.Count - 1;
        }

        public void Insert(int index, Row row)
        {
            row.TableModel = owner;
            rows.Insert(index, row);
            owner.RowsChanged(index, 1);
        }

        public void RemoveAt(int index)
        {
            rows[index].TableModel = null;
            rows.RemoveAt(index);
            owner.RowsChanged(index, -1);
        }

        public void Clear()
        {
            foreach (Row row in rows) row.TableModel = null;
            rows.Clear();
            owner.RowsChanged(0, 0);
        }

        public IEnumerator GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        internal int IndexOf(Row row)
        {
            return rows.IndexOf(row);
        }
    }

    public class TableModel : Component
    {
        int rowHeight = 15;

        public TableModel()
        {
            Rows = new RowCollection(this);
            Selections = new Selection(this);
        }

        public RowCollection Rows { get; }
        public Selection Selections { get; }
        public Table Table { get; internal set; }

        public int RowHeight
        {
            get { return rowHeight; }
            set
            {
                rowHeight = value;
                Table?.LayoutChanged();
            }
        }

        public event SelectionEventHandler SelectionChanged;

        void OnSelectionChanged()
        {
            SelectionEventArgs e = new SelectionEventArgs(Selections.SelectedIndicies);
            SelectionChanged?.Invoke(this, e);
            Table?.RaiseSelectionChanged(e);
        }

        /// <summary>count: 1 a row was inserted at index, -1 one was removed there, 0 all were removed.</summary>
        internal void RowsChanged(int index, int count)
        {
            Selections.RowsChanged(index, count);
            Table?.RowsChanged(index, count);
        }

        /// <summary>
        /// The selected cells. With a full-row table a row counts as selected when any of its cells is.
        /// </summary>
        public class Selection
        {
            readonly TableModel owner;
            List<CellPos> cells = new List<CellPos>();

            internal Selection(TableModel owner)
            {
                this.owner = owner;
            }

            /// <summary>The rows that hold selected cells, lowest index first.</summary>
            public Row[] SelectedItems => SelectedIndicies.Select(i => owner.Rows[i]).ToArray();

            internal int[] SelectedIndicies => cells.Select(p => p.Row).Distinct().OrderBy(r => r).ToArray();

            /// <summary>Adds a cell to the selection; a row the table does not have is ignored.</summary>
            public void AddCell(int row, int column)
            {
                if (row < 0 || row >= owner.Rows.Count || cells.Contains(new CellPos(row, column))) return;
                cells.Add(new CellPos(row, column));
                owner.OnSelectionChanged();
            }

            public void Clear()
            {
                if (cells.Count == 0) return;
                cells.Clear();
                owner.OnSelectionChanged();
            }

            internal bool IsSelected(int row, int column, bool fullRow)
            {
                return cells.Exists(p => p.Row == row && (fullRow || p.Column == column));
            }

            /// <summary>Selects the block of cells between two corners, and nothing else.</summary>
            internal void SelectRange(CellPos from, CellPos to)
            {
                List<CellPos> range = new List<CellPos>();
                for (int r = Math.Min(from.Row, to.Row); r <= Math.Max(from.Row, to.Row); r++)
                    for (int c = Math.Min(from.Column, to.Column); c <= Math.Max(from.Column, to.Column); c++)
                        range.Add(new CellPos(r, c));
                if (range.SequenceEqual(cells)) return;
                cells = range;
                owner.OnSelectionChanged();
            }

            internal void Toggle(CellPos pos)
            {
                if (!cells.Remove(pos)) cells.Add(pos);
                owner.OnSelectionChanged();
            }

            /// <summary>Keeps the selection on the same rows when rows are inserted or removed.</summary>
            internal void RowsChanged(int index, int count)
            {
                int before = cells.Count;
                if (count == 0) cells.Clear();
                else cells = cells.Where(p => !(count < 0 && p.Row == index))
                    .Select(p => p.Row >= index ? new CellPos(p.Row + count, p.Column) : p).ToList();
                if (cells.Count != before) owner.OnSelectionChanged();
            }
        }
    }
}
