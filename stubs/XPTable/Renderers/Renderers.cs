// Stands in for the XPTable library, written from the project's calls: the header renderer the
// tables draw their column headers with, and the designer's drag-drop renderer setting.
using System.Drawing;
using System.Drawing.Drawing2D;
using XPTable.Models;

namespace XPTable.Renderers
{
    public interface IHeaderRenderer
    {
        void PaintHeader(Graphics g, Rectangle bounds, Column column, Font font);
    }

    /// <summary>Fills each header from StartColor at the top to white at the bottom.</summary>
    public class GradientHeaderRenderer : IHeaderRenderer
    {
        public Color StartColor { get; set; } = SystemColors.Control;

        public void PaintHeader(Graphics g, Rectangle bounds, Column column, Font font)
        {
            using (LinearGradientBrush brush = new LinearGradientBrush(bounds, StartColor, Color.White, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, bounds);
            }
            g.DrawLine(SystemPens.ControlDark, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
            g.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            Table.DrawText(g, column.Text, font, SystemColors.ControlText, bounds, column.Alignment);
        }
    }

    public interface IDragDropRenderer
    {
    }

    /// <summary>Designer setting only: rows are not dragged.</summary>
    public class DragDropRenderer : IDragDropRenderer
    {
        public Color ForeColor { get; set; }
    }
}
