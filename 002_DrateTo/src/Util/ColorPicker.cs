/*
 * Typed front for PickerBase holding a System.Drawing.Color: it passes the Color type to the base,
 * starts at white, and converts Value through base.Value.
 */
namespace DrateTo.Util
{
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms.Design;
    using System.Windows.Forms;

    public class ColorPicker : PickerBase
    {
		// Methods
		public ColorPicker()
			: base(typeof(System.Drawing.Color))
		{
            this.Value = System.Drawing.Color.White;
		}

        // Properties
        public System.Drawing.Color Value
        {
            get
            {
                return (System.Drawing.Color)base.Value;
            }
            set
            {
                base.Value = (object)value;
            }
        }
	}


}
