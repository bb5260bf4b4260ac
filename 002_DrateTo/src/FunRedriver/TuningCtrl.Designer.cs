namespace DrateTo.FunRedriver
{
    partial class TuningCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel_Item = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_Item
            // 
            this.panel_Item.AutoScroll = true;
            this.panel_Item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Item.Location = new System.Drawing.Point(0, 0);
            this.panel_Item.Name = "panel_Item";
            this.panel_Item.Size = new System.Drawing.Size(1328, 600);
            this.panel_Item.TabIndex = 0;
            // 
            // TuningCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panel_Item);
            this.Name = "TuningCtrl";
            this.Size = new System.Drawing.Size(1328, 600);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_Item;
    }
}
