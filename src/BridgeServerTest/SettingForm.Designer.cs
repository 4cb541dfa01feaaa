namespace BridgeServerTest
{
    partial class SettingForm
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
            this.lblSavePath = new System.Windows.Forms.Label();
            this.txtSavePath = new System.Windows.Forms.TextBox();
            this.lblLocationProcessPeriod = new System.Windows.Forms.Label();
            this.numLocationProcessPeriod = new System.Windows.Forms.NumericUpDown();
            this.lblSelfReportPeriod = new System.Windows.Forms.Label();
            this.numSelfReportPeriod = new System.Windows.Forms.NumericUpDown();
            this.lblBridgeLostThreshold = new System.Windows.Forms.Label();
            this.numBridgeLostThreshold = new System.Windows.Forms.NumericUpDown();
            this.lblDeviceLostThreshold = new System.Windows.Forms.Label();
            this.numDeviceLostThreshold = new System.Windows.Forms.NumericUpDown();
            this.lblServerPort = new System.Windows.Forms.Label();
            this.numServerPort = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numLocationProcessPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSelfReportPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBridgeLostThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeviceLostThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServerPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.Location = new System.Drawing.Point(12, 15);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Text = "Save Path";
            // 
            // txtSavePath
            // 
            this.txtSavePath.Location = new System.Drawing.Point(160, 12);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.Size = new System.Drawing.Size(260, 22);
            this.txtSavePath.TabIndex = 0;
            // 
            // lblLocationProcessPeriod
            // 
            this.lblLocationProcessPeriod.AutoSize = true;
            this.lblLocationProcessPeriod.Location = new System.Drawing.Point(12, 43);
            this.lblLocationProcessPeriod.Name = "lblLocationProcessPeriod";
            this.lblLocationProcessPeriod.Text = "Location Process Period";
            // 
            // numLocationProcessPeriod
            // 
            this.numLocationProcessPeriod.Location = new System.Drawing.Point(160, 40);
            this.numLocationProcessPeriod.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numLocationProcessPeriod.Name = "numLocationProcessPeriod";
            this.numLocationProcessPeriod.Size = new System.Drawing.Size(100, 22);
            this.numLocationProcessPeriod.TabIndex = 1;
            // 
            // lblSelfReportPeriod
            // 
            this.lblSelfReportPeriod.AutoSize = true;
            this.lblSelfReportPeriod.Location = new System.Drawing.Point(12, 71);
            this.lblSelfReportPeriod.Name = "lblSelfReportPeriod";
            this.lblSelfReportPeriod.Text = "Self Report Period";
            // 
            // numSelfReportPeriod
            // 
            this.numSelfReportPeriod.Location = new System.Drawing.Point(160, 68);
            this.numSelfReportPeriod.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numSelfReportPeriod.Name = "numSelfReportPeriod";
            this.numSelfReportPeriod.Size = new System.Drawing.Size(100, 22);
            this.numSelfReportPeriod.TabIndex = 2;
            // 
            // lblBridgeLostThreshold
            // 
            this.lblBridgeLostThreshold.AutoSize = true;
            this.lblBridgeLostThreshold.Location = new System.Drawing.Point(12, 99);
            this.lblBridgeLostThreshold.Name = "lblBridgeLostThreshold";
            this.lblBridgeLostThreshold.Text = "Bridge Lost Threshold";
            // 
            // numBridgeLostThreshold
            // 
            this.numBridgeLostThreshold.Location = new System.Drawing.Point(160, 96);
            this.numBridgeLostThreshold.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numBridgeLostThreshold.Name = "numBridgeLostThreshold";
            this.numBridgeLostThreshold.Size = new System.Drawing.Size(100, 22);
            this.numBridgeLostThreshold.TabIndex = 3;
            // 
            // lblDeviceLostThreshold
            // 
            this.lblDeviceLostThreshold.AutoSize = true;
            this.lblDeviceLostThreshold.Location = new System.Drawing.Point(12, 127);
            this.lblDeviceLostThreshold.Name = "lblDeviceLostThreshold";
            this.lblDeviceLostThreshold.Text = "Device Lost Threshold";
            // 
            // numDeviceLostThreshold
            // 
            this.numDeviceLostThreshold.Location = new System.Drawing.Point(160, 124);
            this.numDeviceLostThreshold.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numDeviceLostThreshold.Name = "numDeviceLostThreshold";
            this.numDeviceLostThreshold.Size = new System.Drawing.Size(100, 22);
            this.numDeviceLostThreshold.TabIndex = 4;
            // 
            // lblServerPort
            // 
            this.lblServerPort.AutoSize = true;
            this.lblServerPort.Location = new System.Drawing.Point(12, 155);
            this.lblServerPort.Name = "lblServerPort";
            this.lblServerPort.Text = "Server Port";
            // 
            // numServerPort
            // 
            this.numServerPort.Location = new System.Drawing.Point(160, 152);
            this.numServerPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numServerPort.Name = "numServerPort";
            this.numServerPort.Size = new System.Drawing.Size(100, 22);
            this.numServerPort.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(264, 188);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(345, 188);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SettingForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, 228);
            this.Controls.Add(this.lblSavePath);
            this.Controls.Add(this.txtSavePath);
            this.Controls.Add(this.lblLocationProcessPeriod);
            this.Controls.Add(this.numLocationProcessPeriod);
            this.Controls.Add(this.lblSelfReportPeriod);
            this.Controls.Add(this.numSelfReportPeriod);
            this.Controls.Add(this.lblBridgeLostThreshold);
            this.Controls.Add(this.numBridgeLostThreshold);
            this.Controls.Add(this.lblDeviceLostThreshold);
            this.Controls.Add(this.numDeviceLostThreshold);
            this.Controls.Add(this.lblServerPort);
            this.Controls.Add(this.numServerPort);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            ((System.ComponentModel.ISupportInitialize)(this.numLocationProcessPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSelfReportPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBridgeLostThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeviceLostThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServerPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSavePath;
        private System.Windows.Forms.TextBox txtSavePath;
        private System.Windows.Forms.Label lblLocationProcessPeriod;
        private System.Windows.Forms.NumericUpDown numLocationProcessPeriod;
        private System.Windows.Forms.Label lblSelfReportPeriod;
        private System.Windows.Forms.NumericUpDown numSelfReportPeriod;
        private System.Windows.Forms.Label lblBridgeLostThreshold;
        private System.Windows.Forms.NumericUpDown numBridgeLostThreshold;
        private System.Windows.Forms.Label lblDeviceLostThreshold;
        private System.Windows.Forms.NumericUpDown numDeviceLostThreshold;
        private System.Windows.Forms.Label lblServerPort;
        private System.Windows.Forms.NumericUpDown numServerPort;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
