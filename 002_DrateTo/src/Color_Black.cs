/*
 * Builds a full colour set on top of ColorBase by assigning RGB values in the constructor to the
 * gradient header, menus, toolstrip, buttons, panel, status bar and menustrip. The drop-down and
 * split button colours are then copied from the button colours. Every Color.FromArgb call here
 * passes three arguments, so each colour is fully opaque (alpha 255).
 */
using System.Drawing;

namespace DrateTo
{
    public class Color_Black : ColorBase
    {
        /// <summary>
        /// Runs after the ColorBase constructor, so each value assigned here replaces the one the
        /// base set. Properties not named here keep the base value.
        /// </summary>
        public Color_Black()
        {
            GradientHeader = Color.FromArgb(200, 200, 200);

            EasyRender_menuStripOverrideColor = Color.FromArgb(255, 255, 255);
            EasyRender_menuStripOverrideSelectedColor = Color.FromArgb(0, 0, 0);
            EasyRender_dropDownMenuStripOverrideColor = Color.FromArgb(30, 30, 30);

            // The pressed colours form a top/bottom pair with a darker bottom, lower by 20, 20 and
            // 19 (142→122, 150→130, 161→142).
            EasyRender_menuStripPressedBackColorTop = Color.FromArgb(142, 150, 161);
            EasyRender_menuStripPressedBackColorBottom = Color.FromArgb(122, 130, 142);

            IToolstrip_borderBottom = Color.FromArgb(230, 230, 230);
            IToolstrip_backTop = Color.FromArgb(240, 240, 240);
            IToolstrip_backBottom = Color.FromArgb(200, 200, 200);
            IToolstripControls_sepDark = Color.FromArgb(158, 162, 166);
            IToolstripControls_gripTop = Color.FromArgb(255, 0, 0);

            IButton_borderTop = Color.FromArgb(157, 183, 217);
            IButton_borderBottom = Color.FromArgb(157, 183, 217);
            IButton_borderInner = Color.FromArgb(255, 247, 185);
            IButton_hoverBackTop = Color.FromArgb(255, 244, 199);
            IButton_hoverBackBottom = Color.FromArgb(255, 223, 132);
            IButton_clickBackTop = Color.FromArgb(255, 224, 144);
            IButton_clickBackBottom = Color.FromArgb(253, 178, 76);
            IButton_checkedBackTop = Color.FromArgb(253, 234, 195);
            IButton_checkedBackBottom = Color.FromArgb(251, 208, 80);

            IPanel_cPanelTop = Color.FromArgb(72, 72, 72);
            IPanel_cPanelBottom = Color.FromArgb(255, 0, 0);

            IStatusBar_backTop = Color.FromArgb(46, 46, 46);
            IStatusBar_backBottom = Color.FromArgb(83, 83, 83);
            IStatusBar_borderDark = Color.FromArgb(60, 60, 60);
            IStatusBar_gripTop = Color.FromArgb(20, 20, 20);
            IStatusBar_gripBottom = Color.FromArgb(255, 255, 255);

            IMenustrip_menuBorderDark = Color.FromArgb(145, 153, 164);
            IMenustrip_menuStripBtnBorder = Color.FromArgb(255, 198, 105);
            IMenustrip_marginLeft = Color.FromArgb(232, 232, 232);
            IMenustrip_marginRight = Color.FromArgb(255, 255, 255);
            IMenustrip_marginBorder = Color.FromArgb(255, 0, 0);
            IMenustrip_sepDark = Color.FromArgb(160, 160, 160);
            IMenustrip_sepLight = Color.FromArgb(250, 250, 250);

            // These copies must stay below the IButton assignments. Color is a struct, so each
            // copy takes the value at this point, and a later change to an IButton property does
            // not reach the drop-down or split button colours.
            IDropDownButton_borderTop = IButton_borderTop;
            IDropDownButton_borderBottom = IButton_borderBottom;
            IDropDownButton_borderInner = IButton_borderInner;
            IDropDownButton_hoverBackTop = IButton_hoverBackTop;
            IDropDownButton_hoverBackBottom = IButton_hoverBackBottom;

            // The split button also takes the click colours, which the drop-down button does not.
            // Neither one copies the checked colours.
            ISplitButton_borderTop = IButton_borderTop;
            ISplitButton_borderBottom = IButton_borderBottom;
            ISplitButton_borderInner = IButton_borderInner;
            ISplitButton_hoverBackTop = IButton_hoverBackTop;
            ISplitButton_hoverBackBottom = IButton_hoverBackBottom;
            ISplitButton_clickBackTop = IButton_clickBackTop;
            ISplitButton_clickBackBottom = IButton_clickBackBottom;
        }
    }
}
