/*
 * Holds one theme's palette as public, mutable Color fields with no methods or checks, so whatever
 * fills or reads an instance decides every value. Because ColorBase is a class, every holder of
 * the same reference sees later changes to it.
 */
using System.Drawing;

namespace DrateTo
{
    /// <summary>
    /// Colours of one theme (Color_Black, Color_Blue, Color_Green): table header, menu strip,
    /// tool strip, buttons, panels and status bar. Members a theme does not set stay Color.Empty.
    /// </summary>
    public class ColorBase
    {
        /// <summary>
        /// A single colour, unlike the Top and Bottom pairs that most groups below use.
        /// </summary>
        public Color GradientHeader;
        public Color EasyRender_menuStripOverrideColor;
        public Color EasyRender_menuStripOverrideSelectedColor;
        public Color EasyRender_dropDownMenuStripOverrideColor;
        public Color EasyRender_menuStripPressedBackColorTop;
        public Color EasyRender_menuStripPressedBackColorBottom;

        /// <summary>
        /// Background fields come in Top and Bottom pairs, and setting only one of a pair leaves
        /// the other Color.Empty.
        /// </summary>
        public Color IToolstrip_borderBottom;
        public Color IToolstrip_backTop;
        public Color IToolstrip_backBottom;
        public Color IToolstripControls_sepDark;
        public Color IToolstripControls_gripTop;

        public Color IButton_borderTop;
        public Color IButton_borderBottom;
        public Color IButton_borderInner;
        public Color IButton_hoverBackTop;
        public Color IButton_hoverBackBottom;
        public Color IButton_clickBackTop;
        public Color IButton_clickBackBottom;
        public Color IButton_checkedBackTop;
        public Color IButton_checkedBackBottom;

        /// <summary>
        /// Drop-down buttons have no click or checked colours, unlike IButton above.
        /// </summary>
        public Color IDropDownButton_borderTop;
        public Color IDropDownButton_borderBottom;
        public Color IDropDownButton_borderInner;
        public Color IDropDownButton_hoverBackTop;
        public Color IDropDownButton_hoverBackBottom;

        /// <summary>
        /// Split buttons have click colours but no checked colours.
        /// </summary>
        public Color ISplitButton_borderTop;
        public Color ISplitButton_borderBottom;
        public Color ISplitButton_borderInner;
        public Color ISplitButton_hoverBackTop;
        public Color ISplitButton_hoverBackBottom;
        public Color ISplitButton_clickBackTop;
        public Color ISplitButton_clickBackBottom;

        public Color IPanel_cPanelTop;
        public Color IPanel_cPanelBottom;

        public Color IStatusBar_backTop;
        public Color IStatusBar_backBottom;
        public Color IStatusBar_borderDark;
        public Color IStatusBar_gripTop;
        public Color IStatusBar_gripBottom;

        /// <summary>
        /// These menu strip colours are separate fields from the EasyRender_menuStrip ones at the
        /// top, and each set must be assigned on its own.
        /// </summary>
        public Color IMenustrip_menuBorderDark;
        public Color IMenustrip_menuStripBtnBorder;
        public Color IMenustrip_marginLeft;
        public Color IMenustrip_marginRight;
        public Color IMenustrip_marginBorder;
        public Color IMenustrip_sepDark;
        public Color IMenustrip_sepLight;
    }
}
