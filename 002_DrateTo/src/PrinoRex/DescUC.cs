/*
 * Serves as the base editor, and its LoadDesc and SaveDesc do nothing, so DescGenX uses it as a
 * blank placeholder.
 */
using System;
using System.Windows.Forms;

namespace DrateTo.PrinoRex
{


    public partial class DescUC : UserControl
    {
        public String strPath = "";

        public DescUC()
        {
            InitializeComponent();
        }

        public virtual void LoadDesc(string strFileName)
        {

        }

        public virtual void SaveDesc()
        { }
    }
}
