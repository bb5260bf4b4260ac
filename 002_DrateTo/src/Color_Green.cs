/*
 * Builds a green-toned colour set on ColorBase by assigning the same properties as Color_Blue,
 * each with a green value. Every property left out keeps whatever value ColorBase gives it.
 */
using System.Drawing;

namespace DrateTo
{
    public class Color_Green : ColorBase
    {
        public Color_Green()
        {
            GradientHeader = Color.FromArgb(185, 234, 146);
            EasyRender_menuStripOverrideColor = Color.FromArgb(0, 50, 0);

            IToolstrip_borderBottom = Color.FromArgb(0, 207, 0);
            IToolstrip_backTop = Color.FromArgb(235, 250, 220);
            IToolstrip_backBottom = Color.FromArgb(150, 255, 124);
            IToolstripControls_sepDark = Color.FromArgb(80, 185, 67);

            // Top and bottom border share one value, so the border does not shade from top to
            // bottom.
            IButton_borderTop = Color.FromArgb(135, 255, 101);
            IButton_borderBottom = Color.FromArgb(135, 255, 101);
            IButton_hoverBackTop = Color.FromArgb(221, 255, 209);
            IButton_hoverBackBottom = Color.FromArgb(170, 255, 142);
            IButton_clickBackTop = Color.FromArgb(205, 255, 180);
            IButton_clickBackBottom = Color.FromArgb(120, 255, 80);

            // Only the top panel colour is set, so IPanel_cPanelBottom keeps the base value.
            IPanel_cPanelTop = Color.FromArgb(255, 255, 255);

            IStatusBar_backTop = Color.FromArgb(226, 229, 175);
            IStatusBar_backBottom = Color.FromArgb(180, 255, 160);
            IStatusBar_borderDark = Color.FromArgb(53, 219, 53);
            IStatusBar_gripTop = Color.FromArgb(150, 255, 130);

            IMenustrip_menuBorderDark = Color.FromArgb(133, 255, 80);
            IMenustrip_menuStripBtnBorder = Color.FromArgb(145, 255, 127);
            IMenustrip_marginLeft = Color.FromArgb(191, 255, 175);
            IMenustrip_marginRight = Color.FromArgb(233, 238, 233);

            // The drop-down hover pair is set on its own rather than copied from the button hover
            // colours. No split button colours are assigned here.
            IDropDownButton_hoverBackTop = Color.FromArgb(220, 255, 218);
            IDropDownButton_hoverBackBottom = Color.FromArgb(150, 237, 120);
        }
    }
}
