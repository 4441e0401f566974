namespace PelvoNor.Forms
{
    partial class AppPanel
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
            this.pbNotification = new System.Windows.Forms.PictureBox();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblApplicationName = new System.Windows.Forms.Label();
            this.lblAvailableVersion = new System.Windows.Forms.Label();
            this.lblInstalledVersion = new System.Windows.Forms.Label();
            this.pnlView = new System.Windows.Forms.Panel();
            this.btnView = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbNotification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.pnlView.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbNotification
            // 
            this.pbNotification.Location = new System.Drawing.Point(13, 50);
            this.pbNotification.Name = "pbNotification";
            this.pbNotification.Size = new System.Drawing.Size(48, 48);
            this.pbNotification.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbNotification.TabStop = false;
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(69, 50);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(48, 48);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbIcon.TabStop = false;
            // 
            // lblApplicationName
            // 
            this.lblApplicationName.AutoEllipsis = true;
            this.lblApplicationName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblApplicationName.Location = new System.Drawing.Point(13, 13);
            this.lblApplicationName.Name = "lblApplicationName";
            this.lblApplicationName.Size = new System.Drawing.Size(270, 24);
            // 
            // lblAvailableVersion
            // 
            this.lblAvailableVersion.ForeColor = System.Drawing.Color.Gray;
            this.lblAvailableVersion.Location = new System.Drawing.Point(125, 55);
            this.lblAvailableVersion.Name = "lblAvailableVersion";
            this.lblAvailableVersion.Size = new System.Drawing.Size(160, 18);
            // 
            // lblInstalledVersion
            // 
            this.lblInstalledVersion.ForeColor = System.Drawing.Color.Gray;
            this.lblInstalledVersion.Location = new System.Drawing.Point(125, 78);
            this.lblInstalledVersion.Name = "lblInstalledVersion";
            this.lblInstalledVersion.Size = new System.Drawing.Size(160, 18);
            // 
            // pnlView
            // 
            this.pnlView.Controls.Add(this.btnView);
            this.pnlView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(300, 44);
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.btnView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnView.FlatAppearance.BorderSize = 0;
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(19)))), ((int)(((byte)(113)))));
            this.btnView.Location = new System.Drawing.Point(195, 6);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(90, 30);
            this.btnView.TabIndex = 0;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = false;
            // 
            // AppPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblInstalledVersion);
            this.Controls.Add(this.lblAvailableVersion);
            this.Controls.Add(this.lblApplicationName);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.pbNotification);
            this.Controls.Add(this.pnlView);
            this.Margin = new System.Windows.Forms.Padding(10);
            this.Name = "AppPanel";
            this.Size = new System.Drawing.Size(300, 150);
            ((System.ComponentModel.ISupportInitialize)(this.pbNotification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.pnlView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.PictureBox pbNotification;
        public System.Windows.Forms.PictureBox pbIcon;
        public System.Windows.Forms.Label lblApplicationName;
        public System.Windows.Forms.Label lblAvailableVersion;
        public System.Windows.Forms.Label lblInstalledVersion;
        private System.Windows.Forms.Panel pnlView;
        public System.Windows.Forms.Button btnView;
    }
}
