namespace GridCtrlDev.Ver2
{
    partial class EmptySheetView
    {
        private GridSheet gridSheet1;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridSheet1 = new GridCtrlDev.Ver2.GridSheet();
            this.SuspendLayout();
            // 
            // gridSheet1
            // 
            this.gridSheet1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSheet1.Location = new System.Drawing.Point(0, 0);
            this.gridSheet1.MinimumSize = new System.Drawing.Size(226, 0);
            this.gridSheet1.Name = "gridSheet1";
            this.gridSheet1.Size = new System.Drawing.Size(311, 494);
            this.gridSheet1.TabIndex = 0;
            // 
            // EmptySheetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 494);
            this.Controls.Add(this.gridSheet1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EmptySheetView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "空白板材列表";
            this.ResumeLayout(false);

        }
    }
}
