namespace BridgeServerTest
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainContainer = new System.Windows.Forms.SplitContainer();
            this.groupBridge = new System.Windows.Forms.GroupBox();
            this.btnBridgeConfig = new System.Windows.Forms.Button();
            this.txtBridgeUuid = new System.Windows.Forms.TextBox();
            this.lblBridgeUUID = new System.Windows.Forms.Label();
            this.dgBridge = new System.Windows.Forms.DataGridView();
            this.btnBridgeSave = new System.Windows.Forms.Button();
            this.btnBridgeDel = new System.Windows.Forms.Button();
            this.btnBridgeAdd = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnFolder = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dgBeacon = new System.Windows.Forms.DataGridView();
            this.dgDevice = new System.Windows.Forms.DataGridView();
            this.txtDeviceUuid = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDeviceSave = new System.Windows.Forms.Button();
            this.btnDeviceDel = new System.Windows.Forms.Button();
            this.btnDeviceAdd = new System.Windows.Forms.Button();
            this.groupLog = new System.Windows.Forms.GroupBox();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.btnLogClear = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.mainContainer)).BeginInit();
            this.mainContainer.Panel1.SuspendLayout();
            this.mainContainer.Panel2.SuspendLayout();
            this.mainContainer.SuspendLayout();
            this.groupBridge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBridge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBeacon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDevice)).BeginInit();
            this.groupLog.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainContainer
            // 
            this.mainContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainContainer.Location = new System.Drawing.Point(12, 72);
            this.mainContainer.Name = "mainContainer";
            this.mainContainer.Panel1.Controls.Add(this.groupBridge);
            this.mainContainer.Panel2.Controls.Add(this.splitContainer2);
            this.mainContainer.Size = new System.Drawing.Size(1029, 477);
            this.mainContainer.SplitterDistance = 280;
            this.mainContainer.TabIndex = 1;
            // 
            // groupBridge
            // 
            this.groupBridge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBridge.Controls.Add(this.btnBridgeConfig);
            this.groupBridge.Controls.Add(this.txtBridgeUuid);
            this.groupBridge.Controls.Add(this.lblBridgeUUID);
            this.groupBridge.Controls.Add(this.dgBridge);
            this.groupBridge.Controls.Add(this.btnBridgeSave);
            this.groupBridge.Controls.Add(this.btnBridgeDel);
            this.groupBridge.Controls.Add(this.btnBridgeAdd);
            this.groupBridge.Location = new System.Drawing.Point(0, 3);
            this.groupBridge.Name = "groupBridge";
            this.groupBridge.Size = new System.Drawing.Size(277, 477);
            this.groupBridge.TabIndex = 0;
            this.groupBridge.TabStop = false;
            this.groupBridge.Text = "Bridge List";
            // 
            // btnBridgeConfig
            // 
            this.btnBridgeConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBridgeConfig.BackgroundImage = global::BridgeServerTest.Properties.Resources.setting;
            this.btnBridgeConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBridgeConfig.Location = new System.Drawing.Point(230, 21);
            this.btnBridgeConfig.Name = "btnBridgeConfig";
            this.btnBridgeConfig.Size = new System.Drawing.Size(32, 32);
            this.btnBridgeConfig.TabIndex = 10;
            this.btnBridgeConfig.UseVisualStyleBackColor = true;
            this.btnBridgeConfig.Click += new System.EventHandler(this.btnBridgeConfig_Click);
            // 
            // txtBridgeUuid
            // 
            this.txtBridgeUuid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBridgeUuid.Enabled = false;
            this.txtBridgeUuid.Location = new System.Drawing.Point(82, 59);
            this.txtBridgeUuid.Name = "txtBridgeUuid";
            this.txtBridgeUuid.Size = new System.Drawing.Size(180, 22);
            this.txtBridgeUuid.TabIndex = 9;
            // 
            // lblBridgeUUID
            // 
            this.lblBridgeUUID.AutoSize = true;
            this.lblBridgeUUID.Location = new System.Drawing.Point(6, 62);
            this.lblBridgeUUID.Name = "lblBridgeUUID";
            this.lblBridgeUUID.Size = new System.Drawing.Size(68, 12);
            this.lblBridgeUUID.TabIndex = 8;
            this.lblBridgeUUID.Text = "Bridge UUID";
            // 
            // dgBridge
            // 
            this.dgBridge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgBridge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBridge.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgBridge.Location = new System.Drawing.Point(3, 87);
            this.dgBridge.Name = "dgBridge";
            this.dgBridge.RowTemplate.Height = 24;
            this.dgBridge.Size = new System.Drawing.Size(262, 387);
            this.dgBridge.TabIndex = 7;
            // 
            // btnBridgeSave
            // 
            this.btnBridgeSave.BackgroundImage = global::BridgeServerTest.Properties.Resources.save;
            this.btnBridgeSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBridgeSave.Location = new System.Drawing.Point(82, 21);
            this.btnBridgeSave.Name = "btnBridgeSave";
            this.btnBridgeSave.Size = new System.Drawing.Size(32, 32);
            this.btnBridgeSave.TabIndex = 6;
            this.btnBridgeSave.UseVisualStyleBackColor = true;
            this.btnBridgeSave.Visible = false;
            this.btnBridgeSave.Click += new System.EventHandler(this.btnBridgeSave_Click);
            // 
            // btnBridgeDel
            // 
            this.btnBridgeDel.BackgroundImage = global::BridgeServerTest.Properties.Resources.delete;
            this.btnBridgeDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBridgeDel.Location = new System.Drawing.Point(44, 21);
            this.btnBridgeDel.Name = "btnBridgeDel";
            this.btnBridgeDel.Size = new System.Drawing.Size(32, 32);
            this.btnBridgeDel.TabIndex = 5;
            this.btnBridgeDel.UseVisualStyleBackColor = true;
            this.btnBridgeDel.Click += new System.EventHandler(this.btnBridgeDel_Click);
            // 
            // btnBridgeAdd
            // 
            this.btnBridgeAdd.BackgroundImage = global::BridgeServerTest.Properties.Resources.@add;
            this.btnBridgeAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBridgeAdd.Location = new System.Drawing.Point(6, 21);
            this.btnBridgeAdd.Name = "btnBridgeAdd";
            this.btnBridgeAdd.Size = new System.Drawing.Size(32, 32);
            this.btnBridgeAdd.TabIndex = 4;
            this.btnBridgeAdd.UseVisualStyleBackColor = true;
            this.btnBridgeAdd.Click += new System.EventHandler(this.btnBridgeAdd_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer2.Panel2.Controls.Add(this.groupLog);
            this.splitContainer2.Size = new System.Drawing.Size(748, 477);
            this.splitContainer2.SplitterDistance = 528;
            this.splitContainer2.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(0, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(525, 474);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnFolder);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.dgBeacon);
            this.tabPage1.Controls.Add(this.dgDevice);
            this.tabPage1.Controls.Add(this.txtDeviceUuid);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btnDeviceSave);
            this.tabPage1.Controls.Add(this.btnDeviceDel);
            this.tabPage1.Controls.Add(this.btnDeviceAdd);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(517, 448);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Device List";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnFolder
            // 
            this.btnFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolder.BackgroundImage = global::BridgeServerTest.Properties.Resources.folder;
            this.btnFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFolder.Location = new System.Drawing.Point(441, 6);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(32, 32);
            this.btnFolder.TabIndex = 20;
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackgroundImage = global::BridgeServerTest.Properties.Resources.search;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.Location = new System.Drawing.Point(479, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(32, 32);
            this.btnSearch.TabIndex = 19;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgBeacon
            // 
            this.dgBeacon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgBeacon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBeacon.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgBeacon.Location = new System.Drawing.Point(3, 72);
            this.dgBeacon.Name = "dgBeacon";
            this.dgBeacon.RowTemplate.Height = 24;
            this.dgBeacon.Size = new System.Drawing.Size(511, 373);
            this.dgBeacon.TabIndex = 18;
            // 
            // dgDevice
            // 
            this.dgDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDevice.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgDevice.Location = new System.Drawing.Point(3, 454);
            this.dgDevice.Name = "dgDevice";
            this.dgDevice.RowTemplate.Height = 24;
            this.dgDevice.Size = new System.Drawing.Size(527, 0);
            this.dgDevice.TabIndex = 17;
            this.dgDevice.Visible = false;
            // 
            // txtDeviceUuid
            // 
            this.txtDeviceUuid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeviceUuid.Enabled = false;
            this.txtDeviceUuid.Location = new System.Drawing.Point(82, 44);
            this.txtDeviceUuid.Name = "txtDeviceUuid";
            this.txtDeviceUuid.Size = new System.Drawing.Size(265, 22);
            this.txtDeviceUuid.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "UUID";
            // 
            // btnDeviceSave
            // 
            this.btnDeviceSave.BackgroundImage = global::BridgeServerTest.Properties.Resources.save;
            this.btnDeviceSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeviceSave.Location = new System.Drawing.Point(82, 6);
            this.btnDeviceSave.Name = "btnDeviceSave";
            this.btnDeviceSave.Size = new System.Drawing.Size(32, 32);
            this.btnDeviceSave.TabIndex = 12;
            this.btnDeviceSave.UseVisualStyleBackColor = true;
            this.btnDeviceSave.Visible = false;
            this.btnDeviceSave.Click += new System.EventHandler(this.btnDeviceSave_Click);
            // 
            // btnDeviceDel
            // 
            this.btnDeviceDel.BackgroundImage = global::BridgeServerTest.Properties.Resources.delete;
            this.btnDeviceDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeviceDel.Location = new System.Drawing.Point(44, 6);
            this.btnDeviceDel.Name = "btnDeviceDel";
            this.btnDeviceDel.Size = new System.Drawing.Size(32, 32);
            this.btnDeviceDel.TabIndex = 11;
            this.btnDeviceDel.UseVisualStyleBackColor = true;
            this.btnDeviceDel.Click += new System.EventHandler(this.btnDeviceDel_Click);
            // 
            // btnDeviceAdd
            // 
            this.btnDeviceAdd.BackgroundImage = global::BridgeServerTest.Properties.Resources.@add;
            this.btnDeviceAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeviceAdd.Location = new System.Drawing.Point(6, 6);
            this.btnDeviceAdd.Name = "btnDeviceAdd";
            this.btnDeviceAdd.Size = new System.Drawing.Size(32, 32);
            this.btnDeviceAdd.TabIndex = 10;
            this.btnDeviceAdd.UseVisualStyleBackColor = true;
            this.btnDeviceAdd.Click += new System.EventHandler(this.btnDeviceAdd_Click);
            // 
            // groupLog
            // 
            this.groupLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLog.Controls.Add(this.lstLog);
            this.groupLog.Controls.Add(this.btnLogClear);
            this.groupLog.Location = new System.Drawing.Point(3, 3);
            this.groupLog.Name = "groupLog";
            this.groupLog.Size = new System.Drawing.Size(210, 476);
            this.groupLog.TabIndex = 0;
            this.groupLog.TabStop = false;
            this.groupLog.Text = "Console Log";
            // 
            // lstLog
            // 
            this.lstLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLog.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lstLog.FormattingEnabled = true;
            this.lstLog.IntegralHeight = false;
            this.lstLog.ItemHeight = 12;
            this.lstLog.Location = new System.Drawing.Point(2, 49);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(208, 422);
            this.lstLog.TabIndex = 8;
            // 
            // btnLogClear
            // 
            this.btnLogClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogClear.BackgroundImage = global::BridgeServerTest.Properties.Resources.trash;
            this.btnLogClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLogClear.Location = new System.Drawing.Point(172, 11);
            this.btnLogClear.Name = "btnLogClear";
            this.btnLogClear.Size = new System.Drawing.Size(32, 32);
            this.btnLogClear.TabIndex = 7;
            this.btnLogClear.UseVisualStyleBackColor = true;
            this.btnLogClear.Click += new System.EventHandler(this.btnLogClear_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnSetting);
            this.groupBox1.Controls.Add(this.btnExit);
            this.groupBox1.Controls.Add(this.btnStop);
            this.groupBox1.Controls.Add(this.btnStart);
            this.groupBox1.Location = new System.Drawing.Point(12, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1029, 64);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Simulation Control Panel";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackgroundImage = global::BridgeServerTest.Properties.Resources.save;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.Location = new System.Drawing.Point(937, 15);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(40, 40);
            this.btnSave.TabIndex = 6;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetting.BackgroundImage = global::BridgeServerTest.Properties.Resources.setting;
            this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetting.Location = new System.Drawing.Point(983, 15);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(40, 40);
            this.btnSetting.TabIndex = 5;
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackgroundImage = global::BridgeServerTest.Properties.Resources.exit;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Location = new System.Drawing.Point(983, 15);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(40, 40);
            this.btnExit.TabIndex = 4;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Visible = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackgroundImage = global::BridgeServerTest.Properties.Resources.stop;
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStop.Location = new System.Drawing.Point(52, 15);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(40, 40);
            this.btnStop.TabIndex = 3;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Visible = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackgroundImage = global::BridgeServerTest.Properties.Resources.start;
            this.btnStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStart.Location = new System.Drawing.Point(6, 15);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(40, 40);
            this.btnStart.TabIndex = 2;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1053, 561);
            this.Controls.Add(this.mainContainer);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server Test";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mainContainer.Panel1.ResumeLayout(false);
            this.mainContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainContainer)).EndInit();
            this.mainContainer.ResumeLayout(false);
            this.groupBridge.ResumeLayout(false);
            this.groupBridge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBridge)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBeacon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDevice)).EndInit();
            this.groupLog.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer mainContainer;
        private System.Windows.Forms.GroupBox groupBridge;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.DataGridView dgBridge;
        private System.Windows.Forms.Button btnBridgeSave;
        private System.Windows.Forms.Button btnBridgeDel;
        private System.Windows.Forms.Button btnBridgeAdd;
        private System.Windows.Forms.TextBox txtBridgeUuid;
        private System.Windows.Forms.Label lblBridgeUUID;
        private System.Windows.Forms.GroupBox groupLog;
        private System.Windows.Forms.Button btnLogClear;
        private System.Windows.Forms.ListBox lstLog;
        private System.Windows.Forms.DataGridView dgDevice;
        private System.Windows.Forms.TextBox txtDeviceUuid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDeviceSave;
        private System.Windows.Forms.Button btnDeviceDel;
        private System.Windows.Forms.Button btnDeviceAdd;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBridgeConfig;
        private System.Windows.Forms.DataGridView dgBeacon;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnFolder;
    }
}
