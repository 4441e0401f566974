namespace PelvoNor.Forms
{
    partial class frmAppDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAppDetail));
            this.pnlLeftBorder = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.btnAssessories = new System.Windows.Forms.Button();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblPercent = new System.Windows.Forms.Label();
            this.pbDownload = new System.Windows.Forms.ProgressBar();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnUninstall = new System.Windows.Forms.Button();
            this.pnlSeperator = new System.Windows.Forms.Panel();
            this.lblInstalledVersion = new System.Windows.Forms.Label();
            this.lblAvailableVersion = new System.Windows.Forms.Label();
            this.lblApplicationName = new System.Windows.Forms.Label();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRemarksText = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblReleaseInfoText = new System.Windows.Forms.Label();
            this.lblReleaseInfo = new System.Windows.Forms.Label();
            this.lblDescriptionText = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlHeader.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeftBorder
            // 
            this.pnlLeftBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(206)))), ((int)(((byte)(23)))));
            resources.ApplyResources(this.pnlLeftBorder, "pnlLeftBorder");
            this.pnlLeftBorder.Name = "pnlLeftBorder";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.pnlContent);
            this.pnlHeader.Controls.Add(this.pnlImage);
            this.pnlHeader.Controls.Add(this.pnlLeftBorder);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent.Controls.Add(this.btnAssessories);
            this.pnlContent.Controls.Add(this.lblSize);
            this.pnlContent.Controls.Add(this.lblPercent);
            this.pnlContent.Controls.Add(this.pbDownload);
            this.pnlContent.Controls.Add(this.btnDownload);
            this.pnlContent.Controls.Add(this.btnOpen);
            this.pnlContent.Controls.Add(this.btnUninstall);
            this.pnlContent.Controls.Add(this.pnlSeperator);
            this.pnlContent.Controls.Add(this.lblInstalledVersion);
            this.pnlContent.Controls.Add(this.lblAvailableVersion);
            this.pnlContent.Controls.Add(this.lblApplicationName);
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Name = "pnlContent";
            // 
            // btnAssessories
            // 
            this.btnAssessories.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.btnAssessories.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAssessories.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnAssessories, "btnAssessories");
            this.btnAssessories.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(19)))), ((int)(((byte)(113)))));
            this.btnAssessories.Image = global::PelvoNor.Properties.Resources.link;
            this.btnAssessories.Name = "btnAssessories";
            this.btnAssessories.UseVisualStyleBackColor = false;
            this.btnAssessories.Click += new System.EventHandler(this.btnAssessories_Click);
            // 
            // lblSize
            // 
            resources.ApplyResources(this.lblSize, "lblSize");
            this.lblSize.ForeColor = System.Drawing.Color.Gray;
            this.lblSize.Name = "lblSize";
            // 
            // lblPercent
            // 
            resources.ApplyResources(this.lblPercent, "lblPercent");
            this.lblPercent.Name = "lblPercent";
            // 
            // pbDownload
            // 
            resources.ApplyResources(this.pbDownload, "pbDownload");
            this.pbDownload.Name = "pbDownload";
            // 
            // btnDownload
            // 
            this.btnDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.btnDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownload.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(19)))), ((int)(((byte)(113)))));
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(19)))), ((int)(((byte)(113)))));
            this.btnOpen.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.ForeColor = System.Drawing.Color.White;
            this.btnOpen.Image = global::PelvoNor.Properties.Resources.open;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnUninstall
            // 
            this.btnUninstall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(19)))), ((int)(((byte)(113)))));
            this.btnUninstall.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnUninstall, "btnUninstall");
            this.btnUninstall.ForeColor = System.Drawing.Color.White;
            this.btnUninstall.Image = global::PelvoNor.Properties.Resources.delete;
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.UseVisualStyleBackColor = false;
            this.btnUninstall.Click += new System.EventHandler(this.btnUninstall_Click);
            // 
            // pnlSeperator
            // 
            this.pnlSeperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            resources.ApplyResources(this.pnlSeperator, "pnlSeperator");
            this.pnlSeperator.Name = "pnlSeperator";
            // 
            // lblInstalledVersion
            // 
            resources.ApplyResources(this.lblInstalledVersion, "lblInstalledVersion");
            this.lblInstalledVersion.ForeColor = System.Drawing.Color.Gray;
            this.lblInstalledVersion.Name = "lblInstalledVersion";
            // 
            // lblAvailableVersion
            // 
            resources.ApplyResources(this.lblAvailableVersion, "lblAvailableVersion");
            this.lblAvailableVersion.ForeColor = System.Drawing.Color.Gray;
            this.lblAvailableVersion.Name = "lblAvailableVersion";
            // 
            // lblApplicationName
            // 
            this.lblApplicationName.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblApplicationName, "lblApplicationName");
            this.lblApplicationName.Name = "lblApplicationName";
            // 
            // pnlImage
            // 
            this.pnlImage.BackColor = System.Drawing.Color.Transparent;
            this.pnlImage.Controls.Add(this.pbIcon);
            resources.ApplyResources(this.pnlImage, "pnlImage");
            this.pnlImage.Name = "pnlImage";
            // 
            // pbIcon
            // 
            this.pbIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbIcon.Image = global::PelvoNor.Properties.Resources.appstore;
            resources.ApplyResources(this.pbIcon, "pbIcon");
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblRemarksText);
            this.panel1.Controls.Add(this.lblRemarks);
            this.panel1.Controls.Add(this.lblReleaseInfoText);
            this.panel1.Controls.Add(this.lblReleaseInfo);
            this.panel1.Controls.Add(this.lblDescriptionText);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblRemarksText
            // 
            resources.ApplyResources(this.lblRemarksText, "lblRemarksText");
            this.lblRemarksText.ForeColor = System.Drawing.Color.Gray;
            this.lblRemarksText.Name = "lblRemarksText";
            // 
            // lblRemarks
            // 
            this.lblRemarks.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblRemarks, "lblRemarks");
            this.lblRemarks.Name = "lblRemarks";
            // 
            // lblReleaseInfoText
            // 
            resources.ApplyResources(this.lblReleaseInfoText, "lblReleaseInfoText");
            this.lblReleaseInfoText.ForeColor = System.Drawing.Color.Gray;
            this.lblReleaseInfoText.Name = "lblReleaseInfoText";
            // 
            // lblReleaseInfo
            // 
            this.lblReleaseInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblReleaseInfo, "lblReleaseInfo");
            this.lblReleaseInfo.Name = "lblReleaseInfo";
            // 
            // lblDescriptionText
            // 
            resources.ApplyResources(this.lblDescriptionText, "lblDescriptionText");
            this.lblDescriptionText.ForeColor = System.Drawing.Color.Gray;
            this.lblDescriptionText.Name = "lblDescriptionText";
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // frmAppDetail
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAppDetail";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAppDetail_FormClosing);
            this.Shown += new System.EventHandler(this.frmAppDetail_Shown);
            this.pnlHeader.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
        private System.Windows.Forms.Panel pnlLeftBorder;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlSeperator;
        public System.Windows.Forms.Label lblInstalledVersion;
        public System.Windows.Forms.Label lblAvailableVersion;
        public System.Windows.Forms.Label lblApplicationName;
        private System.Windows.Forms.Panel pnlImage;
        public System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnUninstall;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblDescriptionText;
        public System.Windows.Forms.Label lblRemarksText;
        public System.Windows.Forms.Label lblRemarks;
        public System.Windows.Forms.Label lblReleaseInfoText;
        public System.Windows.Forms.Label lblReleaseInfo;
        public System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ProgressBar pbDownload;
        private System.Windows.Forms.Label lblPercent;
        public System.Windows.Forms.Label lblSize;
        public System.Windows.Forms.Button btnAssessories;
    }
}
