using System;
using System.Reflection;
using System.Windows.Forms;

namespace DrateTo.Util
{
    /// <summary>
    /// Tools ▸ About: the program's title, description, version and copyright from AssemblyInfo.
    /// </summary>
    public partial class FAboutBox : Form
    {
        public FAboutBox()
        {
            // Must run first, since it creates the labels filled below.
            InitializeComponent();

            Assembly asm = typeof(FAboutBox).Assembly;
            string strTitle = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyTitleAttribute))).Title;

            this.Text = string.Format("About {0}", strTitle);
            lab_Title.Text = strTitle;
            lab_Description.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyDescriptionAttribute))).Description;
            lab_Version.Text = string.Format("Version {0}", asm.GetName().Version);
            lab_Copyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCopyrightAttribute))).Copyright;
        }
    }
}
