namespace PelvoNor.Forms
{
    partial class frmContainer
    {
        private System.Windows.Forms.Panel pnlMain;

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pnlMain = new System.Windows.Forms.Panel();
            SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlMain.Location = new System.Drawing.Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new System.Drawing.Size(458, 185);
            pnlMain.TabIndex = 1;
            // 
            // frmContainer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(458, 185);
            Controls.Add(pnlMain);
            Name = "frmContainer";
            Opacity = 0D;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "frmContainer";
            WindowState = System.Windows.Forms.FormWindowState.Minimized;
            ResumeLayout(false);

        }
    }
}
