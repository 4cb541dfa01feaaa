namespace BridgeServerTest
{
    partial class BridgeConfigForm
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
            this.lblUUID = new System.Windows.Forms.Label();
            this.lblUUIDValue = new System.Windows.Forms.Label();
            this.lblScanPeriod = new System.Windows.Forms.Label();
            this.numScanPeriod = new System.Windows.Forms.NumericUpDown();
            this.lblReportPeriod = new System.Windows.Forms.Label();
            this.numReportPeriod = new System.Windows.Forms.NumericUpDown();
            this.lblLocationCalPeriod = new System.Windows.Forms.Label();
            this.numLocationCalPeriod = new System.Windows.Forms.NumericUpDown();
            this.lblScanSignalLimit = new System.Windows.Forms.Label();
            this.numScanSignalLimit = new System.Windows.Forms.NumericUpDown();
            this.lblMessageSignalLimit = new System.Windows.Forms.Label();
            this.numMessageSignalLimit = new System.Windows.Forms.NumericUpDown();
            this.lblSelfReportPeriod = new System.Windows.Forms.Label();
            this.numSelfReportPeriod = new System.Windows.Forms.NumericUpDown();
            this.chkEnableBandFilter = new System.Windows.Forms.CheckBox();
            this.chkEnableTagFilter = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numScanPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReportPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLocationCalPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScanSignalLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMessageSignalLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSelfReportPeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUUID
            // 
            this.lblUUID.AutoSize = true;
            this.lblUUID.Location = new System.Drawing.Point(12, 15);
            this.lblUUID.Name = "lblUUID";
            this.lblUUID.Text = "UUID";
            // 
            // lblUUIDValue
            // 
            this.lblUUIDValue.AutoSize = true;
            this.lblUUIDValue.Location = new System.Drawing.Point(150, 15);
            this.lblUUIDValue.Name = "lblUUIDValue";
            // 
            // lblScanPeriod
            // 
            this.lblScanPeriod.AutoSize = true;
            this.lblScanPeriod.Location = new System.Drawing.Point(12, 43);
            this.lblScanPeriod.Name = "lblScanPeriod";
            this.lblScanPeriod.Text = "Scan Period";
            // 
            // numScanPeriod
            // 
            this.numScanPeriod.Location = new System.Drawing.Point(150, 40);
            this.numScanPeriod.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numScanPeriod.Name = "numScanPeriod";
            this.numScanPeriod.Size = new System.Drawing.Size(100, 22);
            this.numScanPeriod.TabIndex = 0;
            // 
            // lblReportPeriod
            // 
            this.lblReportPeriod.AutoSize = true;
            this.lblReportPeriod.Location = new System.Drawing.Point(12, 71);
            this.lblReportPeriod.Name = "lblReportPeriod";
            this.lblReportPeriod.Text = "Report Period";
            // 
            // numReportPeriod
            // 
            this.numReportPeriod.Location = new System.Drawing.Point(150, 68);
            this.numReportPeriod.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numReportPeriod.Name = "numReportPeriod";
            this.numReportPeriod.Size = new System.Drawing.Size(100, 22);
            this.numReportPeriod.TabIndex = 1;
            // 
            // lblLocationCalPeriod
            // 
            this.lblLocationCalPeriod.AutoSize = true;
            this.lblLocationCalPeriod.Location = new System.Drawing.Point(12, 99);
            this.lblLocationCalPeriod.Name = "lblLocationCalPeriod";
            this.lblLocationCalPeriod.Text = "Location Cal Period";
            // 
            // numLocationCalPeriod
            // 
            this.numLocationCalPeriod.Location = new System.Drawing.Point(150, 96);
            this.numLocationCalPeriod.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numLocationCalPeriod.Name = "numLocationCalPeriod";
            this.numLocationCalPeriod.Size = new System.Drawing.Size(100, 22);
            this.numLocationCalPeriod.TabIndex = 2;
            // 
            // lblScanSignalLimit
            // 
            this.lblScanSignalLimit.AutoSize = true;
            this.lblScanSignalLimit.Location = new System.Drawing.Point(12, 127);
            this.lblScanSignalLimit.Name = "lblScanSignalLimit";
            this.lblScanSignalLimit.Text = "Scan Signal Limit";
            // 
            // numScanSignalLimit
            // 
            this.numScanSignalLimit.Location = new System.Drawing.Point(150, 124);
            this.numScanSignalLimit.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numScanSignalLimit.Minimum = new decimal(new int[] { 128, 0, 0, -2147483648 });
            this.numScanSignalLimit.Name = "numScanSignalLimit";
            this.numScanSignalLimit.Size = new System.Drawing.Size(100, 22);
            this.numScanSignalLimit.TabIndex = 3;
            // 
            // lblMessageSignalLimit
            // 
            this.lblMessageSignalLimit.AutoSize = true;
            this.lblMessageSignalLimit.Location = new System.Drawing.Point(12, 155);
            this.lblMessageSignalLimit.Name = "lblMessageSignalLimit";
            this.lblMessageSignalLimit.Text = "Message Signal Limit";
            // 
            // numMessageSignalLimit
            // 
            this.numMessageSignalLimit.Location = new System.Drawing.Point(150, 152);
            this.numMessageSignalLimit.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numMessageSignalLimit.Minimum = new decimal(new int[] { 128, 0, 0, -2147483648 });
            this.numMessageSignalLimit.Name = "numMessageSignalLimit";
            this.numMessageSignalLimit.Size = new System.Drawing.Size(100, 22);
            this.numMessageSignalLimit.TabIndex = 4;
            // 
            // lblSelfReportPeriod
            // 
            this.lblSelfReportPeriod.AutoSize = true;
            this.lblSelfReportPeriod.Location = new System.Drawing.Point(12, 183);
            this.lblSelfReportPeriod.Name = "lblSelfReportPeriod";
            this.lblSelfReportPeriod.Text = "Self Report Period";
            // 
            // numSelfReportPeriod
            // 
            this.numSelfReportPeriod.Location = new System.Drawing.Point(150, 180);
            this.numSelfReportPeriod.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numSelfReportPeriod.Name = "numSelfReportPeriod";
            this.numSelfReportPeriod.Size = new System.Drawing.Size(100, 22);
            this.numSelfReportPeriod.TabIndex = 5;
            // 
            // chkEnableBandFilter
            // 
            this.chkEnableBandFilter.AutoSize = true;
            this.chkEnableBandFilter.Location = new System.Drawing.Point(12, 211);
            this.chkEnableBandFilter.Name = "chkEnableBandFilter";
            this.chkEnableBandFilter.TabIndex = 6;
            this.chkEnableBandFilter.Text = "Enable Band Filter";
            this.chkEnableBandFilter.UseVisualStyleBackColor = true;
            // 
            // chkEnableTagFilter
            // 
            this.chkEnableTagFilter.AutoSize = true;
            this.chkEnableTagFilter.Location = new System.Drawing.Point(152, 211);
            this.chkEnableTagFilter.Name = "chkEnableTagFilter";
            this.chkEnableTagFilter.TabIndex = 7;
            this.chkEnableTagFilter.Text = "Enable Tag Filter";
            this.chkEnableTagFilter.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(94, 243);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(175, 243);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // BridgeConfigForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(262, 283);
            this.Controls.Add(this.lblUUID);
            this.Controls.Add(this.lblUUIDValue);
            this.Controls.Add(this.lblScanPeriod);
            this.Controls.Add(this.numScanPeriod);
            this.Controls.Add(this.lblReportPeriod);
            this.Controls.Add(this.numReportPeriod);
            this.Controls.Add(this.lblLocationCalPeriod);
            this.Controls.Add(this.numLocationCalPeriod);
            this.Controls.Add(this.lblScanSignalLimit);
            this.Controls.Add(this.numScanSignalLimit);
            this.Controls.Add(this.lblMessageSignalLimit);
            this.Controls.Add(this.numMessageSignalLimit);
            this.Controls.Add(this.lblSelfReportPeriod);
            this.Controls.Add(this.numSelfReportPeriod);
            this.Controls.Add(this.chkEnableBandFilter);
            this.Controls.Add(this.chkEnableTagFilter);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BridgeConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bridge Config";
            ((System.ComponentModel.ISupportInitialize)(this.numScanPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReportPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLocationCalPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScanSignalLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMessageSignalLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSelfReportPeriod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblUUID;
        private System.Windows.Forms.Label lblUUIDValue;
        private System.Windows.Forms.Label lblScanPeriod;
        private System.Windows.Forms.NumericUpDown numScanPeriod;
        private System.Windows.Forms.Label lblReportPeriod;
        private System.Windows.Forms.NumericUpDown numReportPeriod;
        private System.Windows.Forms.Label lblLocationCalPeriod;
        private System.Windows.Forms.NumericUpDown numLocationCalPeriod;
        private System.Windows.Forms.Label lblScanSignalLimit;
        private System.Windows.Forms.NumericUpDown numScanSignalLimit;
        private System.Windows.Forms.Label lblMessageSignalLimit;
        private System.Windows.Forms.NumericUpDown numMessageSignalLimit;
        private System.Windows.Forms.Label lblSelfReportPeriod;
        private System.Windows.Forms.NumericUpDown numSelfReportPeriod;
        private System.Windows.Forms.CheckBox chkEnableBandFilter;
        private System.Windows.Forms.CheckBox chkEnableTagFilter;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
