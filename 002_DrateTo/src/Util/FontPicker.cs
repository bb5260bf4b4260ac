/*
 * Typed front for PickerBase holding a System.Drawing.Font, starting at SystemFonts.DefaultFont;
 * Value casts base.Value back, so a null base value returns null.
 */
namespace DrateTo.Util
{
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms.Design;
    using System.Windows.Forms;

    public class FontPicker : PickerBase
    {
		// Methods
		public FontPicker()
			: base(typeof(System.Drawing.Font))
		{
            this.Value = SystemFonts.DefaultFont;
		}

        // Properties
        public System.Drawing.Font Value
        {
            get
            {
                return (System.Drawing.Font)base.Value;
            }
            set
            {
                base.Value = value;
            }
        }
	}


}
