/*
 * Shared WinForms styling helpers and XPTable cell readers. Header renderers come either from one
 * lazily built shared instance or as a new instance per call. The menu, group box and button
 * helpers recolour or repaint controls in place. The TableCell getters turn a cell's Data or Text
 * into numbers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Forms;

using XPTable.Renderers;
using XPTable.Models;

namespace DrateTo.Util
{
	public static class CaUI
	{
        /// <summary>
        /// Backing field for HeaderRenderer; it is created on first access and then shared by every
        /// caller.
        /// </summary>
        static GradientHeaderRenderer gradientHeaderRenderer = null;

        public static GradientHeaderRenderer HeaderRenderer
        {
            get
            {
                if (gradientHeaderRenderer == null)
                {
                    gradientHeaderRenderer = new GradientHeaderRenderer();
                    gradientHeaderRenderer.StartColor = ColorInfo.GradientHeader;
                }
                return gradientHeaderRenderer;
            }
        }
        /// <summary>
        /// Unlike HeaderRenderer, this returns a fresh renderer on each call, so changing its
        /// colour affects no other table.
        /// </summary>
        public static GradientHeaderRenderer GetHeaderRenderer(Color color)
        {
            GradientHeaderRenderer gradientHeaderRenderer = new GradientHeaderRenderer();
            gradientHeaderRenderer.StartColor = color;
            return gradientHeaderRenderer;
        }

		public static Color Color_Orange_0 = Color.FromArgb(220, 100, 0);

		public static Color TableColor_Gray0 = Color.FromArgb(200, 200, 200);
		public static Color TableColor_Red0 = Color.FromArgb(250, 195, 175);


		public static Color TableColor_SelBk_Gray0 = Color.FromArgb(100, 100, 100);


		/// <summary>
		/// Only items whose exact type is ToolStripMenuItem are recoloured, so separators and
		/// subclasses are skipped. Checked top-level items get a brighter red than unchecked ones.
		/// </summary>
		public static void Style_SetColor_MenuStrip(ref MenuStrip ctrl)
		{
			foreach (var item in ctrl.Items)
			{
				if (item.GetType() == typeof(ToolStripMenuItem))
				{
					ToolStripMenuItem menuItem = (ToolStripMenuItem)item;

					menuItem.ForeColor = System.Drawing.Color.FromArgb(120, 0, 0);
					if (menuItem.Checked) menuItem.ForeColor = System.Drawing.Color.FromArgb(220, 0, 0);

					if (menuItem.HasDropDownItems) Style_SetColor_MenuItem(ref menuItem);
				}
			}
		}
		/// <summary>
		/// Recurses through every submenu level and gives all nested items the same colour,
		/// whatever their checked state.
		/// </summary>
		private static void Style_SetColor_MenuItem(ref ToolStripMenuItem menuItem)
		{
			foreach (var item in menuItem.DropDownItems)
			{
				if (item.GetType() == typeof(ToolStripMenuItem))
				{
					ToolStripMenuItem subMenuItem = (ToolStripMenuItem)item;

					subMenuItem.ForeColor = System.Drawing.Color.FromArgb(160, 0, 0);

					if (subMenuItem.HasDropDownItems) Style_SetColor_MenuItem(ref subMenuItem);
				}
			}
		}



		/// <summary>
		/// sender must be a GroupBox, or the cast throws InvalidCastException. The rectangle takes
		/// its origin from ctrl's client area and its size from the group box. The caption is drawn
		/// bold at (1,1) over a 45-degree Gainsboro-to-white gradient.
		/// </summary>
		public static void Style_GrpBox_Paint(object sender, PaintEventArgs e, UserControl ctrl)
		{
			GroupBox grpBox = (GroupBox)sender;

			Brush textBrush = new SolidBrush(System.Drawing.Color.OrangeRed);
			Brush borderBrush = new LinearGradientBrush(new Rectangle(ctrl.ClientRectangle.X, ctrl.ClientRectangle.Y, grpBox.Size.Width - 1, grpBox.Size.Height - 1), Color.Gainsboro, Color.FromArgb(255, 255, 255), 45, false);

			e.Graphics.Clear(System.Drawing.SystemColors.Control);
			e.Graphics.DrawRectangle(new Pen(System.Drawing.Color.OrangeRed, 1.0f), new Rectangle(ctrl.ClientRectangle.X, ctrl.ClientRectangle.Y, grpBox.Size.Width - 1, grpBox.Size.Height - 1));
			e.Graphics.FillRectangle(borderBrush, new Rectangle(ctrl.ClientRectangle.X, ctrl.ClientRectangle.Y, grpBox.Size.Width - 1, grpBox.Size.Height - 1));
			e.Graphics.DrawString(grpBox.Text, new System.Drawing.Font("Segoe UI", 8.25f, FontStyle.Bold), textBrush, 1, 1);
		}

		/// <summary>
		/// Same layout as Style_GrpBox_Paint, but the caller's colour is used for the border and
		/// caption. Both gradient ends are SystemColors.Control, so the fill is flat.
		/// </summary>
		public static void Style_GrpBox_Paint0(object sender, PaintEventArgs e, UserControl ctrl, System.Drawing.Color color)
		{
			GroupBox grpBox = (GroupBox)sender;

			Brush textBrush = new SolidBrush(color);
			Brush borderBrush = new LinearGradientBrush(new Rectangle(ctrl.ClientRectangle.X, ctrl.ClientRectangle.Y, grpBox.Size.Width - 1, grpBox.Size.Height - 1), System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control, 45, false);

			e.Graphics.Clear(System.Drawing.SystemColors.Control);
			e.Graphics.DrawRectangle(new Pen(color, 1.0f), new Rectangle(ctrl.ClientRectangle.X, ctrl.ClientRectangle.Y, grpBox.Size.Width - 1, grpBox.Size.Height - 1));
			e.Graphics.FillRectangle(borderBrush, new Rectangle(ctrl.ClientRectangle.X, ctrl.ClientRectangle.Y, grpBox.Size.Width - 1, grpBox.Size.Height - 1));
			e.Graphics.DrawString(grpBox.Text, new System.Drawing.Font("Segoe UI", 8.25f, FontStyle.Bold), textBrush, 1, 1);
		}

		public static void Style_Button_Set_BackColor(Button btn, Color color)
		{
			btn.BackColor = color;
		}
		/// <summary>
		/// UseVisualStyleBackColor restores the themed look after a custom BackColor.
		/// </summary>
		public static void Style_Button_Reset_BackColor(Button btn)
		{
			btn.BackColor = System.Drawing.SystemColors.Control;
			btn.UseVisualStyleBackColor = true;
		}

		#region Table Cell Value Return Functions
		/// <summary>
		/// When Data is null, Text is parsed, which throws FormatException or OverflowException on
		/// bad or out-of-range text such as "300". Otherwise Data must be a boxed decimal; the cast
		/// truncates any fraction and throws OverflowException when the value is out of range.
		/// </summary>
		public static byte TableCell_GetByte(XPTable.Models.Cell cell)
		{
			if (cell.Data == null) return byte.Parse(cell.Text.ToString());
			else return (byte)(decimal)cell.Data;
		}
		/// <summary>
		/// Follows the same rules as TableCell_GetByte with the int range, so 12.7m gives 12.
		/// </summary>
		public static int TableCell_GetInt(XPTable.Models.Cell cell)
		{
			if (cell.Data == null) return int.Parse(cell.Text.ToString());
			else return (int)(decimal)cell.Data;
		}
		public static UInt16 TableCell_GetUInt16(XPTable.Models.Cell cell)
		{
			if (cell.Data == null) return UInt16.Parse(cell.Text.ToString());
			else return (UInt16)(decimal)cell.Data;
		}
		public static UInt32 TableCell_GetUInt32(XPTable.Models.Cell cell)
		{
			if (cell.Data == null) return UInt32.Parse(cell.Text.ToString());
			else return (UInt32)(decimal)cell.Data;
		}
		/// <summary>
		/// The float and double readers use only Text, ignore Data, and parse with the current
		/// culture's number format.
		/// </summary>
		public static float TableCell_GetFloat(XPTable.Models.Cell cell)
		{
			return float.Parse(cell.Text);
		}
		public static double TableCell_GetDouble(XPTable.Models.Cell cell)
		{
			return double.Parse(cell.Text);
		}
		#endregion

	}
}
