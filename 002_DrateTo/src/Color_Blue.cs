/*
 * Builds a blue-toned colour set on ColorBase by assigning only part of the properties that
 * Color_Black fills. Every property left out keeps whatever value ColorBase gives it.
 */
using System.Drawing;

namespace DrateTo
{
    public class Color_Blue : ColorBase
    {
        public Color_Blue()
        {
            GradientHeader = Color.FromArgb(190, 220, 255);
            EasyRender_menuStripOverrideColor = Color.FromArgb(17, 30, 85);
            IToolstrip_borderBottom = Color.FromArgb(0, 0, 207);
            IToolstrip_backTop = Color.FromArgb(222, 230, 240);
            IToolstrip_backBottom = Color.FromArgb(146, 185, 234);
            IToolstripControls_sepDark = Color.FromArgb(67, 80, 185);
            // Top and bottom border get the same value, so the border has one colour from top to
            // bottom.
            IButton_borderTop = Color.FromArgb(101, 125, 240);
            IButton_borderBottom = Color.FromArgb(101, 125, 240);
            IButton_hoverBackTop = Color.FromArgb(215, 230, 240);
            IButton_hoverBackBottom = Color.FromArgb(160, 210, 240);
            IButton_clickBackTop = Color.FromArgb(220, 230, 240);
            IButton_clickBackBottom = Color.FromArgb(124, 185, 250);
            // Only the top of the panel pair is set, so IPanel_cPanelBottom keeps the base value.
            IPanel_cPanelTop = Color.FromArgb(255, 255, 255);
            IStatusBar_backTop = Color.FromArgb(222, 242, 240);
            IStatusBar_backBottom = Color.FromArgb(170, 190, 240);
            IStatusBar_borderDark = Color.FromArgb(53, 93, 200);
            IStatusBar_gripTop = Color.FromArgb(120, 130, 200);
            IMenustrip_menuBorderDark = Color.FromArgb(80, 113, 240);
            IMenustrip_menuStripBtnBorder = Color.FromArgb(127, 145, 240);
            IMenustrip_marginLeft = Color.FromArgb(175, 191, 240);
            IMenustrip_marginRight = Color.FromArgb(220, 230, 238);
            // Unlike Color_Black, the drop-down hover colours get their own values instead of
            // copies of the button hover colours. No split button colours are assigned here.
            IDropDownButton_hoverBackTop = Color.FromArgb(220, 218, 255);
            IDropDownButton_hoverBackBottom = Color.FromArgb(150, 120, 237);
        }
    }
}
