using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DrateTo.Util
{
    /// <summary>
    /// A value of one type (Color, Font, ...) shown as its converter text, with a "..." button
    /// that opens the colour or font dialog. Typed text is converted back on leaving the box.
    /// </summary>
    public class PickerBase : UserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly Type valueType;
        private readonly TypeConverter converter;
        private readonly TextBox txtBox = new TextBox();
        private readonly Button btnPick = new Button();
        private object objValue = null;

        public event EventHandler ValueChanged;

        public PickerBase(Type type)
        {
            valueType = type;
            converter = TypeDescriptor.GetConverter(type);

            btnPick.Text = "...";
            btnPick.Width = 24;
            btnPick.Dock = DockStyle.Right;
            btnPick.Click += new EventHandler(btnPick_Click);
            txtBox.BorderStyle = BorderStyle.None;
            txtBox.Dock = DockStyle.Fill;
            txtBox.Leave += new EventHandler(txtBox_Leave);
            Controls.Add(txtBox);
            Controls.Add(btnPick);
        }

        /// <summary>
        /// Passed to the type converter when the value is shown or parsed.
        /// </summary>
        [Browsable(false)]
        public ITypeDescriptorContext Context { get; set; }

        public bool ReadOnly
        {
            get { return txtBox.ReadOnly; }
            set
            {
                txtBox.ReadOnly = value;
                btnPick.Enabled = !value;
            }
        }

        public object Value
        {
            get { return objValue; }
            set
            {
                objValue = value;
                txtBox.Text = converter.ConvertToString(Context, CultureInfo.CurrentCulture, value);
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return txtBox.Text; }
            set { txtBox.Text = value; }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            txtBox.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            txtBox.ForeColor = ForeColor;
        }

        private void txtBox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtBox.ReadOnly) return;
                Value = converter.ConvertFromString(Context, CultureInfo.CurrentCulture, txtBox.Text);
            }
            catch (Exception err)
            {
                // Text that does not convert is replaced by the current value.
                log.Debug(err.Message);
                txtBox.Text = converter.ConvertToString(Context, CultureInfo.CurrentCulture, objValue);
            }
        }

        private void btnPick_Click(object sender, EventArgs e)
        {
            try
            {
                if (valueType == typeof(Color))
                {
                    using (ColorDialog dlg = new ColorDialog())
                    {
                        if (objValue != null) dlg.Color = (Color)objValue;
                        if (dlg.ShowDialog(this) == DialogResult.OK) Value = dlg.Color;
                    }
                }
                else if (valueType == typeof(Font))
                {
                    using (FontDialog dlg = new FontDialog())
                    {
                        if (objValue != null) dlg.Font = (Font)objValue;
                        if (dlg.ShowDialog(this) == DialogResult.OK) Value = dlg.Font;
                    }
                }
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }
    }
}
