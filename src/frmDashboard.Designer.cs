namespace PelvoNor.Forms
{
    partial class frmDashboard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // Mono's NotifyIcon(IContainer) does not join the container, so the tray icon is disposed here
                niApps.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDashboard));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.btnSignout = new System.Windows.Forms.Button();
            this.lblAppName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.labelSpinner = new System.Windows.Forms.Label();
            this.flpApps = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBanner = new System.Windows.Forms.Panel();
            this.pnlNoApps = new System.Windows.Forms.Panel();
            this.lblNoApps = new System.Windows.Forms.Label();
            this.pnlContentHeader = new System.Windows.Forms.Panel();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnDashboard = new System.Windows.Forms.Button();
            this.cmsOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmUserName = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsitemAppUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsitemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsitemAppStoreUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsitemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsitemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.niApps = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsAppSystemTrayIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmMenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.bgWorkerAppStoreUpdates = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerGetApplicationsData = new System.ComponentModel.BackgroundWorker();
            this.bgAutomaticallyCheckForUpdates = new System.ComponentModel.BackgroundWorker();
            this.MyTimer = new System.Windows.Forms.Timer(this.components);
            this.bgWorkerCheckAppPriority = new System.ComponentModel.BackgroundWorker();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.flpApps.SuspendLayout();
            this.pnlNoApps.SuspendLayout();
            this.pnlContentHeader.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            this.cmsOptions.SuspendLayout();
            this.cmsAppSystemTrayIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.btnSignout);
            this.pnlHeader.Controls.Add(this.lblAppName);
            this.pnlHeader.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // btnSignout
            // 
            resources.ApplyResources(this.btnSignout, "btnSignout");
            this.btnSignout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(19)))), ((int)(((byte)(113)))));
            this.btnSignout.FlatAppearance.BorderSize = 0;
            this.btnSignout.ForeColor = System.Drawing.Color.White;
            this.btnSignout.Image = global::PelvoNor.Properties.Resources.signout;
            this.btnSignout.Name = "btnSignout";
            this.btnSignout.UseVisualStyleBackColor = false;
            this.btnSignout.Click += new System.EventHandler(this.btnSignout_Click);
            // 
            // lblAppName
            // 
            resources.ApplyResources(this.lblAppName, "lblAppName");
            this.lblAppName.Name = "lblAppName";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PelvoNor.Properties.Resources.appstore;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.pnlLoading);
            this.pnlContent.Controls.Add(this.flpApps);
            this.pnlContent.Controls.Add(this.pnlContentHeader);
            this.pnlContent.Name = "pnlContent";
            // 
            // pnlLoading
            // 
            resources.ApplyResources(this.pnlLoading, "pnlLoading");
            this.pnlLoading.BackColor = System.Drawing.SystemColors.Window;
            this.pnlLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLoading.Controls.Add(this.pbLoading);
            this.pnlLoading.Controls.Add(this.labelSpinner);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.UseWaitCursor = true;
            // 
            // pbLoading
            // 
            this.pbLoading.Image = global::PelvoNor.Properties.Resources.Spinner;
            resources.ApplyResources(this.pbLoading, "pbLoading");
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.TabStop = false;
            this.pbLoading.UseWaitCursor = true;
            // 
            // labelSpinner
            // 
            resources.ApplyResources(this.labelSpinner, "labelSpinner");
            this.labelSpinner.Name = "labelSpinner";
            this.labelSpinner.UseWaitCursor = true;
            // 
            // flpApps
            // 
            resources.ApplyResources(this.flpApps, "flpApps");
            this.flpApps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.flpApps.Controls.Add(this.pnlBanner);
            this.flpApps.Controls.Add(this.pnlNoApps);
            this.flpApps.Name = "flpApps";
            // 
            // pnlBanner
            // 
            this.pnlBanner.BackgroundImage = global::PelvoNor.Properties.Resources.dashboard_bg;
            resources.ApplyResources(this.pnlBanner, "pnlBanner");
            this.pnlBanner.Name = "pnlBanner";
            // 
            // pnlNoApps
            // 
            resources.ApplyResources(this.pnlNoApps, "pnlNoApps");
            this.pnlNoApps.Controls.Add(this.lblNoApps);
            this.pnlNoApps.Name = "pnlNoApps";
            // 
            // lblNoApps
            // 
            resources.ApplyResources(this.lblNoApps, "lblNoApps");
            this.lblNoApps.Name = "lblNoApps";
            // 
            // pnlContentHeader
            // 
            this.pnlContentHeader.Controls.Add(this.pnlMenu);
            resources.ApplyResources(this.pnlContentHeader, "pnlContentHeader");
            this.pnlContentHeader.Name = "pnlContentHeader";
            // 
            // pnlMenu
            // 
            this.pnlMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.pnlMenu.Controls.Add(this.btnSearch);
            this.pnlMenu.Controls.Add(this.txtSearch);
            this.pnlMenu.Controls.Add(this.btnDashboard);
            resources.ApplyResources(this.pnlMenu, "pnlMenu");
            this.pnlMenu.Name = "pnlMenu";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(19)))), ((int)(((byte)(113)))));
            this.btnSearch.BackgroundImage = global::PelvoNor.Properties.Resources.search_Padding_;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnDashboard
            // 
            this.btnDashboard.BackColor = System.Drawing.Color.Transparent;
            this.btnDashboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDashboard.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnDashboard, "btnDashboard");
            this.btnDashboard.ForeColor = System.Drawing.Color.Black;
            this.btnDashboard.Image = global::PelvoNor.Properties.Resources.menu1;
            this.btnDashboard.Name = "btnDashboard";
            this.btnDashboard.UseVisualStyleBackColor = false;
            this.btnDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            // 
            // cmsOptions
            // 
            this.cmsOptions.BackColor = System.Drawing.Color.White;
            this.cmsOptions.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmUserName,
            this.cmsitemAppUpdates,
            this.cmsitemSettings,
            this.cmsitemAppStoreUpdates,
            this.cmsitemHelp,
            this.cmsitemAbout});
            this.cmsOptions.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmsOptions, "cmsOptions");
            // 
            // tsmUserName
            // 
            this.tsmUserName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tsmUserName, "tsmUserName");
            this.tsmUserName.Image = global::PelvoNor.Properties.Resources.User_Profile1;
            this.tsmUserName.Name = "tsmUserName";
            // 
            // cmsitemAppUpdates
            // 
            this.cmsitemAppUpdates.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cmsitemAppUpdates, "cmsitemAppUpdates");
            this.cmsitemAppUpdates.Image = global::PelvoNor.Properties.Resources.Application_Updates32;
            this.cmsitemAppUpdates.Name = "cmsitemAppUpdates";
            this.cmsitemAppUpdates.Click += new System.EventHandler(this.cmsitemAppUpdates_Click);
            // 
            // cmsitemSettings
            // 
            resources.ApplyResources(this.cmsitemSettings, "cmsitemSettings");
            this.cmsitemSettings.Image = global::PelvoNor.Properties.Resources.Settings32;
            this.cmsitemSettings.Name = "cmsitemSettings";
            this.cmsitemSettings.Click += new System.EventHandler(this.cmsitemSettings_Click);
            // 
            // cmsitemAppStoreUpdates
            // 
            resources.ApplyResources(this.cmsitemAppStoreUpdates, "cmsitemAppStoreUpdates");
            this.cmsitemAppStoreUpdates.Image = global::PelvoNor.Properties.Resources.App_Store_updates32;
            this.cmsitemAppStoreUpdates.Name = "cmsitemAppStoreUpdates";
            this.cmsitemAppStoreUpdates.Click += new System.EventHandler(this.cmsitemAppStoreUpdates_Click);
            // 
            // cmsitemHelp
            // 
            resources.ApplyResources(this.cmsitemHelp, "cmsitemHelp");
            this.cmsitemHelp.Image = global::PelvoNor.Properties.Resources.Help32;
            this.cmsitemHelp.Name = "cmsitemHelp";
            this.cmsitemHelp.Click += new System.EventHandler(this.cmsitemHelp_Click);
            // 
            // cmsitemAbout
            // 
            resources.ApplyResources(this.cmsitemAbout, "cmsitemAbout");
            this.cmsitemAbout.Image = global::PelvoNor.Properties.Resources.About32;
            this.cmsitemAbout.Name = "cmsitemAbout";
            this.cmsitemAbout.Click += new System.EventHandler(this.cmsitemAbout_Click);
            // 
            // niApps
            // 
            this.niApps.ContextMenuStrip = this.cmsAppSystemTrayIcon;
            resources.ApplyResources(this.niApps, "niApps");
            this.niApps.BalloonTipClicked += new System.EventHandler(this.niApps_BalloonTipClicked);
            this.niApps.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.niApps_MouseDoubleClick);
            // 
            // cmsAppSystemTrayIcon
            // 
            resources.ApplyResources(this.cmsAppSystemTrayIcon, "cmsAppSystemTrayIcon");
            this.cmsAppSystemTrayIcon.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsAppSystemTrayIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMenuOpen,
            this.tsmMenuExit});
            this.cmsAppSystemTrayIcon.Name = "cmsAppSystemTrayIcon";
            // 
            // tsmMenuOpen
            // 
            resources.ApplyResources(this.tsmMenuOpen, "tsmMenuOpen");
            this.tsmMenuOpen.Name = "tsmMenuOpen";
            this.tsmMenuOpen.Click += new System.EventHandler(this.tsmMenuOpen_Click);
            // 
            // tsmMenuExit
            // 
            this.tsmMenuExit.Name = "tsmMenuExit";
            resources.ApplyResources(this.tsmMenuExit, "tsmMenuExit");
            this.tsmMenuExit.Click += new System.EventHandler(this.tsmMenuExit_Click);
            // 
            // bgWorkerAppStoreUpdates
            // 
            this.bgWorkerAppStoreUpdates.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerAppStoreUpdates_DoWork);
            this.bgWorkerAppStoreUpdates.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerAppStoreUpdates_RunWorkerCompleted);
            // 
            // bgWorkerGetApplicationsData
            // 
            this.bgWorkerGetApplicationsData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerGetApplicationsData_DoWork);
            this.bgWorkerGetApplicationsData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerGetApplicationsData_RunWorkerCompleted);
            // 
            // bgAutomaticallyCheckForUpdates
            // 
            this.bgAutomaticallyCheckForUpdates.WorkerSupportsCancellation = true;
            this.bgAutomaticallyCheckForUpdates.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgAutomaticallyCheckForUpdates_DoWork);
            this.bgAutomaticallyCheckForUpdates.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgAutomaticallyCheckForUpdates_RunWorkerCompleted);
            // 
            // MyTimer
            // 
            this.MyTimer.Interval = 1;
            this.MyTimer.Tick += new System.EventHandler(this.MyTimer_Tick_1);
            // 
            // bgWorkerCheckAppPriority
            // 
            this.bgWorkerCheckAppPriority.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerCheckAppPriority_DoWork);
            this.bgWorkerCheckAppPriority.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerCheckAppPriority_RunWorkerCompleted);
            // 
            // frmDashboard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlHeader);
            this.Name = "frmDashboard";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDashboard_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDashboard_FormClosed);
            this.Load += new System.EventHandler(this.frmDashboard_Load);
            this.Shown += new System.EventHandler(this.frmDashboard_Shown);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.flpApps.ResumeLayout(false);
            this.pnlNoApps.ResumeLayout(false);
            this.pnlNoApps.PerformLayout();
            this.pnlContentHeader.ResumeLayout(false);
            this.pnlMenu.ResumeLayout(false);
            this.pnlMenu.PerformLayout();
            this.cmsOptions.ResumeLayout(false);
            this.cmsAppSystemTrayIcon.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.PictureBox pbLoading;
        private System.Windows.Forms.Label labelSpinner;
        private System.Windows.Forms.FlowLayoutPanel flpApps;
        private System.Windows.Forms.Panel pnlContentHeader;
        private System.Windows.Forms.Panel pnlMenu;
        private System.Windows.Forms.Button btnDashboard;
        private System.Windows.Forms.Panel pnlBanner;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Panel pnlNoApps;
        private System.Windows.Forms.Label lblNoApps;
        private System.Windows.Forms.ContextMenuStrip cmsOptions;
        private System.Windows.Forms.ToolStripMenuItem cmsitemAppUpdates;
        private System.Windows.Forms.ToolStripMenuItem cmsitemSettings;
        private System.Windows.Forms.ToolStripMenuItem cmsitemAppStoreUpdates;
        private System.Windows.Forms.ToolStripMenuItem cmsitemHelp;
        private System.Windows.Forms.ToolStripMenuItem cmsitemAbout;
        private System.Windows.Forms.ContextMenuStrip cmsAppSystemTrayIcon;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmMenuExit;
        private System.ComponentModel.BackgroundWorker bgWorkerAppStoreUpdates;
        private System.ComponentModel.BackgroundWorker bgWorkerGetApplicationsData;
        public System.Windows.Forms.NotifyIcon niApps;
        private System.Windows.Forms.ToolStripMenuItem tsmUserName;
        public System.Windows.Forms.Button btnSignout;
        private System.ComponentModel.BackgroundWorker bgAutomaticallyCheckForUpdates;
        public System.Windows.Forms.Timer MyTimer;
        private System.ComponentModel.BackgroundWorker bgWorkerCheckAppPriority;
    }
}
