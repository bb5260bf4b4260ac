/*
 * A user control that holds one large button, and its click handler is empty.
 */
using log4net;
using System;
using System.Windows.Forms;

namespace DrateTo.FunDialog
{
    public partial class UcMisc_Img : UserControl
    {
        public UcMisc_Img()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }
    }
}
