using System.Drawing;
using System.Windows.Forms;

namespace DrateTo.Util
{
    /// <summary>
    /// Colours of the main window's menu, tool and status strips: light grey strips with a warm
    /// highlight on the item under the mouse.
    /// </summary>
    public class MyProfessionalColorTable : ProfessionalColorTable
    {
        static readonly Color StripTop = Color.FromArgb(245, 245, 245);
        static readonly Color StripBottom = Color.FromArgb(215, 215, 215);
        static readonly Color HoverTop = Color.FromArgb(255, 244, 199);
        static readonly Color HoverBottom = Color.FromArgb(255, 223, 132);
        static readonly Color Border = Color.FromArgb(157, 183, 217);

        public override Color MenuStripGradientBegin { get { return StripTop; } }
        public override Color MenuStripGradientEnd { get { return StripBottom; } }
        public override Color ToolStripGradientBegin { get { return StripTop; } }
        public override Color ToolStripGradientMiddle { get { return StripTop; } }
        public override Color ToolStripGradientEnd { get { return StripBottom; } }
        public override Color StatusStripGradientBegin { get { return StripTop; } }
        public override Color StatusStripGradientEnd { get { return StripBottom; } }
        public override Color MenuItemSelected { get { return HoverTop; } }
        public override Color MenuItemSelectedGradientBegin { get { return HoverTop; } }
        public override Color MenuItemSelectedGradientEnd { get { return HoverBottom; } }
        public override Color MenuItemBorder { get { return Border; } }
        public override Color ButtonSelectedGradientBegin { get { return HoverTop; } }
        public override Color ButtonSelectedGradientEnd { get { return HoverBottom; } }
        public override Color ButtonSelectedBorder { get { return Border; } }
    }
}
