namespace PelvoNor.Forms
{
    partial class frmSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTimerValue = new System.Windows.Forms.Label();
            this.nudTimerValue = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimerValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTimerValue
            // 
            this.lblTimerValue.AutoSize = true;
            this.lblTimerValue.Location = new System.Drawing.Point(20, 24);
            this.lblTimerValue.Name = "lblTimerValue";
            this.lblTimerValue.Text = "Check for updates every (minutes):";
            // 
            // nudTimerValue
            // 
            this.nudTimerValue.Location = new System.Drawing.Point(220, 21);
            this.nudTimerValue.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.nudTimerValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTimerValue.Name = "nudTimerValue";
            this.nudTimerValue.Size = new System.Drawing.Size(70, 20);
            this.nudTimerValue.TabIndex = 0;
            this.nudTimerValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(124, 64);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(210, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(310, 110);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.nudTimerValue);
            this.Controls.Add(this.lblTimerValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudTimerValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTimerValue;
        public System.Windows.Forms.NumericUpDown nudTimerValue;
        public System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
