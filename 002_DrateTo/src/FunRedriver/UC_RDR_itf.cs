using System;
using System.Windows.Forms;

namespace DrateTo.FunRedriver
{
    /// <summary>
    /// Base of the chip setting panels UC_RDR_EP shows for a redriver entry. cfgObj gives the
    /// panel's settings as shown and cfgType is its type, which the settings file is saved and
    /// read as.
    /// </summary>
    public class UC_RDR_itf : UserControl
    {
        public Type cfgType = null;

        public virtual object cfgObj
        {
            get { return null; }
        }

        /// <summary>
        /// Raised when the user changes a setting; not raised by ConfigLoad.
        /// </summary>
        public event EventHandler ValueChanged = null;

        /// <summary>
        /// Shows the settings of obj (the entry's RedriverCfg or a file's cfgType object).
        /// </summary>
        public virtual void ConfigLoad(object obj)
        {
        }

        /// <summary>
        /// Stores the panel's settings into the entry.
        /// </summary>
        public virtual void ConfigSave(RdrSetting setting)
        {
        }

        protected void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }
    }
}
