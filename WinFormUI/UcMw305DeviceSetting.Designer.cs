namespace WinFormUI
{
    partial class UcMw305DeviceSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            gridDevice = new DataGridView();
            btnFindAndSave = new Button();
            btnSendDeviceSetting = new Button();
            btnDeviceDelete = new Button();
            flowLayoutPanel1 = new FlowLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            groupBox1 = new GroupBox();
            txtMacAddress = new TextBox();
            txtDeviceId = new TextBox();
            txtDeviceName = new TextBox();
            cmbDeviceModel = new ComboBox();
            cmbPortSetting = new ComboBox();
            checkEditSendWithTCP = new CheckBox();
            chkOutputDedector = new CheckBox();
            spinVehicleDetectorTriggerTime = new NumericUpDown();
            chkGlobalAccessCountControl = new CheckBox();
            chkGlobalMaxInControl = new CheckBox();
            chkGlobalCapacityControl = new CheckBox();
            chkGlobalAPB = new CheckBox();
            ceTemporaryEntryGroupForUsers = new CheckBox();
            ceFireAlarmBroadcast = new CheckBox();
            ceFireAlarmInputActive = new CheckBox();
            txtPanelSameTagBlockTime = new TextBox();
            cmbPanelSameTagBlockMinSecHour = new ComboBox();
            cmbPanelSameTagBlockType = new ComboBox();
            txtRelay1 = new TextBox();
            txtRelay2 = new TextBox();
            txtRelay3 = new TextBox();
            txtRelay4 = new TextBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            tableLayoutPanel3 = new TableLayoutPanel();
            label14 = new Label();
            chkListLocalAPB = new CheckedListBox();
            chkLocalZoneActive1 = new CheckBox();
            chkLocalZoneActive2 = new CheckBox();
            chkLocalCapacityClearActive1 = new CheckBox();
            chkLocalCapacityClearActive2 = new CheckBox();
            numLocalCapacityValue1 = new NumericUpDown();
            numLocalCapacityValue2 = new NumericUpDown();
            label15 = new Label();
            label16 = new Label();
            tableLayoutPanel4 = new TableLayoutPanel();
            txtIPAddress = new TextBox();
            txtPort = new TextBox();
            txtSubnetMask = new TextBox();
            txtGateway = new TextBox();
            txtRemoteIPAddress = new TextBox();
            chkStatusDataUpdateActive = new CheckBox();
            cmbStatusDataUpdateType = new ComboBox();
            cmbStatusDataUpdateTime = new ComboBox();
            label17 = new Label();
            label18 = new Label();
            label19 = new Label();
            label20 = new Label();
            label21 = new Label();
            label22 = new Label();
            label23 = new Label();
            tableLayoutPanel5 = new TableLayoutPanel();
            gridReader = new DataGridView();
            chkReaderActive = new CheckBox();
            txtReaderName = new TextBox();
            cmbMasterRelay = new ComboBox();
            cmbReaderPassType = new ComboBox();
            lueControlMode = new ComboBox();
            cmbReaderLocalZone = new ComboBox();
            lueReaderModel = new ComboBox();
            lueRelayOption = new ComboBox();
            cmbReaderButtonDedectorInput = new ComboBox();
            cmbReaderLedPanel = new ComboBox();
            label24 = new Label();
            label25 = new Label();
            label26 = new Label();
            label27 = new Label();
            label28 = new Label();
            label29 = new Label();
            label30 = new Label();
            label31 = new Label();
            label32 = new Label();
            tableLayoutPanel20 = new TableLayoutPanel();
            btnReaderSave = new Button();
            flowLayoutPanel2 = new FlowLayoutPanel();
            tableLayoutPanel6 = new TableLayoutPanel();
            lblDeviceClock = new Label();
            dateDeviceClock = new DateTimePicker();
            rbNormalMode = new RadioButton();
            rbKeepOpenMode = new RadioButton();
            btnApplyRelayMode = new Button();
            flowLayoutPanel3 = new FlowLayoutPanel();
            groupBox2 = new GroupBox();
            btnReadDateTime = new Button();
            checkEditSendPcClock = new CheckBox();
            btnUpdateDateTime = new Button();
            label33 = new Label();
            label34 = new Label();
            tableLayoutPanel7 = new TableLayoutPanel();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            tabPage3 = new TabPage();
            tabPage4 = new TabPage();
            tabPage5 = new TabPage();
            tabControl1 = new TabControl();
            tableLayoutPanel1 = new TableLayoutPanel();
            gridLedPanel = new DataGridView();
            btn4Find = new Button();
            btn4SendSettings = new Button();
            flowLayoutPanel4 = new FlowLayoutPanel();
            tableLayoutPanel8 = new TableLayoutPanel();
            rdb4FontSize1 = new RadioButton();
            rdb4FontSize2 = new RadioButton();
            rdb4FontSize3 = new RadioButton();
            flowLayoutPanel5 = new FlowLayoutPanel();
            rdb4TextPosition1 = new RadioButton();
            rdb4TextPosition2 = new RadioButton();
            rdb4TextPosition3 = new RadioButton();
            flowLayoutPanel6 = new FlowLayoutPanel();
            txt4Name = new TextBox();
            txt4IPAdres = new TextBox();
            txt4Port = new TextBox();
            txt4DefaultGateway = new TextBox();
            txt4SubnetMask = new TextBox();
            txt4MACAddress = new TextBox();
            txt4Line1 = new TextBox();
            txt4Line2 = new TextBox();
            txt4Line3 = new TextBox();
            txt4Line4 = new TextBox();
            label35 = new Label();
            label36 = new Label();
            label37 = new Label();
            label38 = new Label();
            label39 = new Label();
            label40 = new Label();
            label41 = new Label();
            label42 = new Label();
            label43 = new Label();
            label44 = new Label();
            label45 = new Label();
            label46 = new Label();
            tableLayoutPanel23 = new TableLayoutPanel();
            btn4Add = new Button();
            btn4Edit = new Button();
            btn4Delete = new Button();
            btn4Refresh = new Button();
            flowLayoutPanel7 = new FlowLayoutPanel();
            tableLayoutPanel9 = new TableLayoutPanel();
            tableLayoutPanel10 = new TableLayoutPanel();
            tabPageDevices = new TabPage();
            tabPageLedPanels = new TabPage();
            tabControlMain = new TabControl();
            tabControlMain.SuspendLayout();
            tabPageLedPanels.SuspendLayout();
            tabPageDevices.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            flowLayoutPanel7.SuspendLayout();
            tableLayoutPanel23.SuspendLayout();
            flowLayoutPanel6.SuspendLayout();
            flowLayoutPanel5.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            flowLayoutPanel4.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage5.SuspendLayout();
            tabPage4.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage1.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            groupBox2.SuspendLayout();
            flowLayoutPanel3.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            tableLayoutPanel20.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridDevice).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinVehicleDetectorTriggerTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numLocalCapacityValue1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numLocalCapacityValue2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridReader).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridLedPanel).BeginInit();
            SuspendLayout();
            // 
            // gridDevice
            // 
            gridDevice.AllowUserToAddRows = false;
            gridDevice.AllowUserToDeleteRows = false;
            gridDevice.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridDevice.Dock = DockStyle.Fill;
            gridDevice.MultiSelect = false;
            gridDevice.Name = "gridDevice";
            gridDevice.ReadOnly = true;
            gridDevice.RowTemplate.Height = 25;
            gridDevice.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridDevice.CellDoubleClick += gridDevice_CellDoubleClick;
            // 
            // btnFindAndSave
            // 
            btnFindAndSave.AutoSize = true;
            btnFindAndSave.Name = "btnFindAndSave";
            btnFindAndSave.Size = new Size(120, 30);
            btnFindAndSave.Text = "Cihaz Ara ve Kaydet";
            btnFindAndSave.UseVisualStyleBackColor = true;
            btnFindAndSave.Click += btnFindAndSave_Click;
            // 
            // btnSendDeviceSetting
            // 
            btnSendDeviceSetting.AutoSize = true;
            btnSendDeviceSetting.Name = "btnSendDeviceSetting";
            btnSendDeviceSetting.Size = new Size(120, 30);
            btnSendDeviceSetting.Text = "Ayarları Gönder";
            btnSendDeviceSetting.UseVisualStyleBackColor = true;
            btnSendDeviceSetting.Click += btnSendDeviceSetting_Click;
            // 
            // btnDeviceDelete
            // 
            btnDeviceDelete.AutoSize = true;
            btnDeviceDelete.Name = "btnDeviceDelete";
            btnDeviceDelete.Size = new Size(120, 30);
            btnDeviceDelete.Text = "Cihazı Sil";
            btnDeviceDelete.UseVisualStyleBackColor = true;
            btnDeviceDelete.Click += btnDeviceDelete_Click;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(btnFindAndSave);
            flowLayoutPanel1.Controls.Add(btnSendDeviceSetting);
            flowLayoutPanel1.Controls.Add(btnDeviceDelete);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(gridDevice, 0, 0);
            tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 0, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel2);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Name = "groupBox1";
            groupBox1.Text = "Cihazlar";
            // 
            // txtMacAddress
            // 
            txtMacAddress.Dock = DockStyle.Fill;
            txtMacAddress.Name = "txtMacAddress";
            // 
            // txtDeviceId
            // 
            txtDeviceId.Dock = DockStyle.Fill;
            txtDeviceId.Name = "txtDeviceId";
            // 
            // txtDeviceName
            // 
            txtDeviceName.Dock = DockStyle.Fill;
            txtDeviceName.Name = "txtDeviceName";
            // 
            // cmbDeviceModel
            // 
            cmbDeviceModel.Dock = DockStyle.Fill;
            cmbDeviceModel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDeviceModel.FormattingEnabled = true;
            cmbDeviceModel.Name = "cmbDeviceModel";
            // 
            // cmbPortSetting
            // 
            cmbPortSetting.Dock = DockStyle.Fill;
            cmbPortSetting.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPortSetting.FormattingEnabled = true;
            cmbPortSetting.Name = "cmbPortSetting";
            // 
            // checkEditSendWithTCP
            // 
            checkEditSendWithTCP.Anchor = AnchorStyles.Left;
            checkEditSendWithTCP.AutoSize = true;
            checkEditSendWithTCP.Name = "checkEditSendWithTCP";
            checkEditSendWithTCP.Text = "Ağ Üzeri Ayar Gönder (TCP)";
            checkEditSendWithTCP.UseVisualStyleBackColor = true;
            // 
            // chkOutputDedector
            // 
            chkOutputDedector.Anchor = AnchorStyles.Left;
            chkOutputDedector.AutoSize = true;
            chkOutputDedector.Name = "chkOutputDedector";
            chkOutputDedector.Text = "Çıkış Dedektör Butonu";
            chkOutputDedector.UseVisualStyleBackColor = true;
            // 
            // spinVehicleDetectorTriggerTime
            // 
            spinVehicleDetectorTriggerTime.Dock = DockStyle.Fill;
            spinVehicleDetectorTriggerTime.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            spinVehicleDetectorTriggerTime.Name = "spinVehicleDetectorTriggerTime";
            // 
            // chkGlobalAccessCountControl
            // 
            chkGlobalAccessCountControl.Anchor = AnchorStyles.Left;
            chkGlobalAccessCountControl.AutoSize = true;
            chkGlobalAccessCountControl.Name = "chkGlobalAccessCountControl";
            chkGlobalAccessCountControl.Text = "Global Geçiş Sayısı Kontrolü";
            chkGlobalAccessCountControl.UseVisualStyleBackColor = true;
            // 
            // chkGlobalMaxInControl
            // 
            chkGlobalMaxInControl.Anchor = AnchorStyles.Left;
            chkGlobalMaxInControl.AutoSize = true;
            chkGlobalMaxInControl.Name = "chkGlobalMaxInControl";
            chkGlobalMaxInControl.Text = "Global İçeri Alma Kontrolü";
            chkGlobalMaxInControl.UseVisualStyleBackColor = true;
            // 
            // chkGlobalCapacityControl
            // 
            chkGlobalCapacityControl.Anchor = AnchorStyles.Left;
            chkGlobalCapacityControl.AutoSize = true;
            chkGlobalCapacityControl.Name = "chkGlobalCapacityControl";
            chkGlobalCapacityControl.Text = "Global Kapasite Kontrolü";
            chkGlobalCapacityControl.UseVisualStyleBackColor = true;
            // 
            // chkGlobalAPB
            // 
            chkGlobalAPB.Anchor = AnchorStyles.Left;
            chkGlobalAPB.AutoSize = true;
            chkGlobalAPB.Name = "chkGlobalAPB";
            chkGlobalAPB.Text = "Global APB";
            chkGlobalAPB.UseVisualStyleBackColor = true;
            // 
            // ceTemporaryEntryGroupForUsers
            // 
            ceTemporaryEntryGroupForUsers.Anchor = AnchorStyles.Left;
            ceTemporaryEntryGroupForUsers.AutoSize = true;
            ceTemporaryEntryGroupForUsers.Name = "ceTemporaryEntryGroupForUsers";
            ceTemporaryEntryGroupForUsers.Text = "Ziyaretçiler için Geçici Giriş Grubu";
            ceTemporaryEntryGroupForUsers.UseVisualStyleBackColor = true;
            // 
            // ceFireAlarmBroadcast
            // 
            ceFireAlarmBroadcast.Anchor = AnchorStyles.Left;
            ceFireAlarmBroadcast.AutoSize = true;
            ceFireAlarmBroadcast.Name = "ceFireAlarmBroadcast";
            ceFireAlarmBroadcast.Text = "Yangın Anonsu";
            ceFireAlarmBroadcast.UseVisualStyleBackColor = true;
            // 
            // ceFireAlarmInputActive
            // 
            ceFireAlarmInputActive.Anchor = AnchorStyles.Left;
            ceFireAlarmInputActive.AutoSize = true;
            ceFireAlarmInputActive.Name = "ceFireAlarmInputActive";
            ceFireAlarmInputActive.Text = "Yangın Alarm Girişini Aktif Et";
            ceFireAlarmInputActive.UseVisualStyleBackColor = true;
            // 
            // txtPanelSameTagBlockTime
            // 
            txtPanelSameTagBlockTime.Dock = DockStyle.Fill;
            txtPanelSameTagBlockTime.Name = "txtPanelSameTagBlockTime";
            // 
            // cmbPanelSameTagBlockMinSecHour
            // 
            cmbPanelSameTagBlockMinSecHour.Dock = DockStyle.Fill;
            cmbPanelSameTagBlockMinSecHour.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPanelSameTagBlockMinSecHour.FormattingEnabled = true;
            cmbPanelSameTagBlockMinSecHour.Name = "cmbPanelSameTagBlockMinSecHour";
            // 
            // cmbPanelSameTagBlockType
            // 
            cmbPanelSameTagBlockType.Dock = DockStyle.Fill;
            cmbPanelSameTagBlockType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPanelSameTagBlockType.FormattingEnabled = true;
            cmbPanelSameTagBlockType.Name = "cmbPanelSameTagBlockType";
            // 
            // txtRelay1
            // 
            txtRelay1.Dock = DockStyle.Fill;
            txtRelay1.Name = "txtRelay1";
            // 
            // txtRelay2
            // 
            txtRelay2.Dock = DockStyle.Fill;
            txtRelay2.Name = "txtRelay2";
            // 
            // txtRelay3
            // 
            txtRelay3.Dock = DockStyle.Fill;
            txtRelay3.Name = "txtRelay3";
            // 
            // txtRelay4
            // 
            txtRelay4.Dock = DockStyle.Fill;
            txtRelay4.Name = "txtRelay4";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Name = "label1";
            label1.Text = "MAC Adresi";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Name = "label2";
            label2.Text = "Cihaz No";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Name = "label3";
            label3.Text = "Cihaz Adı";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Name = "label4";
            label4.Text = "Cihaz Modeli";
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Name = "label5";
            label5.Text = "RS485 Port Ayarı";
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Name = "label6";
            label6.Text = "Araç Dedektör Tetiklenme Süresi";
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Name = "label7";
            label7.Text = "Aynı Tag Engelleme Süresi";
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Left;
            label8.AutoSize = true;
            label8.Name = "label8";
            label8.Text = "Aynı Tag Engelleme Birimi";
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Name = "label9";
            label9.Text = "Aynı Tag Engelleme Tipi";
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Left;
            label10.AutoSize = true;
            label10.Name = "label10";
            label10.Text = "Master Röle 1 Süresi";
            // 
            // label11
            // 
            label11.Anchor = AnchorStyles.Left;
            label11.AutoSize = true;
            label11.Name = "label11";
            label11.Text = "Master Röle 2 Süresi";
            // 
            // label12
            // 
            label12.Anchor = AnchorStyles.Left;
            label12.AutoSize = true;
            label12.Name = "label12";
            label12.Text = "Master Röle 3 Süresi";
            // 
            // label13
            // 
            label13.Anchor = AnchorStyles.Left;
            label13.AutoSize = true;
            label13.Name = "label13";
            label13.Text = "Master Röle 4 Süresi";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 4;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(label1, 0, 0);
            tableLayoutPanel3.Controls.Add(txtMacAddress, 1, 0);
            tableLayoutPanel3.Controls.Add(label2, 2, 0);
            tableLayoutPanel3.Controls.Add(txtDeviceId, 3, 0);
            tableLayoutPanel3.Controls.Add(label3, 0, 1);
            tableLayoutPanel3.Controls.Add(txtDeviceName, 1, 1);
            tableLayoutPanel3.Controls.Add(label4, 2, 1);
            tableLayoutPanel3.Controls.Add(cmbDeviceModel, 3, 1);
            tableLayoutPanel3.Controls.Add(label5, 0, 2);
            tableLayoutPanel3.Controls.Add(cmbPortSetting, 1, 2);
            tableLayoutPanel3.Controls.Add(checkEditSendWithTCP, 2, 2);
            tableLayoutPanel3.SetColumnSpan(checkEditSendWithTCP, 2);
            tableLayoutPanel3.Controls.Add(chkOutputDedector, 0, 3);
            tableLayoutPanel3.SetColumnSpan(chkOutputDedector, 2);
            tableLayoutPanel3.Controls.Add(label6, 2, 3);
            tableLayoutPanel3.Controls.Add(spinVehicleDetectorTriggerTime, 3, 3);
            tableLayoutPanel3.Controls.Add(chkGlobalAccessCountControl, 0, 4);
            tableLayoutPanel3.SetColumnSpan(chkGlobalAccessCountControl, 2);
            tableLayoutPanel3.Controls.Add(chkGlobalMaxInControl, 2, 4);
            tableLayoutPanel3.SetColumnSpan(chkGlobalMaxInControl, 2);
            tableLayoutPanel3.Controls.Add(chkGlobalCapacityControl, 0, 5);
            tableLayoutPanel3.SetColumnSpan(chkGlobalCapacityControl, 2);
            tableLayoutPanel3.Controls.Add(chkGlobalAPB, 2, 5);
            tableLayoutPanel3.SetColumnSpan(chkGlobalAPB, 2);
            tableLayoutPanel3.Controls.Add(ceTemporaryEntryGroupForUsers, 0, 6);
            tableLayoutPanel3.SetColumnSpan(ceTemporaryEntryGroupForUsers, 2);
            tableLayoutPanel3.Controls.Add(ceFireAlarmBroadcast, 2, 6);
            tableLayoutPanel3.SetColumnSpan(ceFireAlarmBroadcast, 2);
            tableLayoutPanel3.Controls.Add(ceFireAlarmInputActive, 0, 7);
            tableLayoutPanel3.SetColumnSpan(ceFireAlarmInputActive, 2);
            tableLayoutPanel3.Controls.Add(label7, 0, 8);
            tableLayoutPanel3.Controls.Add(txtPanelSameTagBlockTime, 1, 8);
            tableLayoutPanel3.Controls.Add(label8, 2, 8);
            tableLayoutPanel3.Controls.Add(cmbPanelSameTagBlockMinSecHour, 3, 8);
            tableLayoutPanel3.Controls.Add(label9, 0, 9);
            tableLayoutPanel3.Controls.Add(cmbPanelSameTagBlockType, 1, 9);
            tableLayoutPanel3.Controls.Add(label10, 0, 10);
            tableLayoutPanel3.Controls.Add(txtRelay1, 1, 10);
            tableLayoutPanel3.Controls.Add(label11, 2, 10);
            tableLayoutPanel3.Controls.Add(txtRelay2, 3, 10);
            tableLayoutPanel3.Controls.Add(label12, 0, 11);
            tableLayoutPanel3.Controls.Add(txtRelay3, 1, 11);
            tableLayoutPanel3.Controls.Add(label13, 2, 11);
            tableLayoutPanel3.Controls.Add(txtRelay4, 3, 11);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 13;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // label14
            // 
            label14.Anchor = AnchorStyles.Left;
            label14.AutoSize = true;
            label14.Name = "label14";
            label14.Text = "Lokal APB";
            // 
            // chkListLocalAPB
            // 
            chkListLocalAPB.CheckOnClick = true;
            chkListLocalAPB.Dock = DockStyle.Fill;
            chkListLocalAPB.FormattingEnabled = true;
            chkListLocalAPB.Name = "chkListLocalAPB";
            // 
            // chkLocalZoneActive1
            // 
            chkLocalZoneActive1.Anchor = AnchorStyles.Left;
            chkLocalZoneActive1.AutoSize = true;
            chkLocalZoneActive1.Name = "chkLocalZoneActive1";
            chkLocalZoneActive1.Text = "1. Lokal Bölge Aktif";
            chkLocalZoneActive1.UseVisualStyleBackColor = true;
            // 
            // chkLocalZoneActive2
            // 
            chkLocalZoneActive2.Anchor = AnchorStyles.Left;
            chkLocalZoneActive2.AutoSize = true;
            chkLocalZoneActive2.Name = "chkLocalZoneActive2";
            chkLocalZoneActive2.Text = "2. Lokal Bölge Aktif";
            chkLocalZoneActive2.UseVisualStyleBackColor = true;
            // 
            // chkLocalCapacityClearActive1
            // 
            chkLocalCapacityClearActive1.Anchor = AnchorStyles.Left;
            chkLocalCapacityClearActive1.AutoSize = true;
            chkLocalCapacityClearActive1.Name = "chkLocalCapacityClearActive1";
            chkLocalCapacityClearActive1.Text = "1. Bölge Kapasite Temizleme Aktif";
            chkLocalCapacityClearActive1.UseVisualStyleBackColor = true;
            // 
            // chkLocalCapacityClearActive2
            // 
            chkLocalCapacityClearActive2.Anchor = AnchorStyles.Left;
            chkLocalCapacityClearActive2.AutoSize = true;
            chkLocalCapacityClearActive2.Name = "chkLocalCapacityClearActive2";
            chkLocalCapacityClearActive2.Text = "2. Bölge Kapasite Temizleme Aktif";
            chkLocalCapacityClearActive2.UseVisualStyleBackColor = true;
            // 
            // numLocalCapacityValue1
            // 
            numLocalCapacityValue1.Dock = DockStyle.Fill;
            numLocalCapacityValue1.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            numLocalCapacityValue1.Name = "numLocalCapacityValue1";
            // 
            // numLocalCapacityValue2
            // 
            numLocalCapacityValue2.Dock = DockStyle.Fill;
            numLocalCapacityValue2.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            numLocalCapacityValue2.Name = "numLocalCapacityValue2";
            // 
            // label15
            // 
            label15.Anchor = AnchorStyles.Left;
            label15.AutoSize = true;
            label15.Name = "label15";
            label15.Text = "1. Bölge Kapasite Değeri";
            // 
            // label16
            // 
            label16.Anchor = AnchorStyles.Left;
            label16.AutoSize = true;
            label16.Name = "label16";
            label16.Text = "2. Bölge Kapasite Değeri";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 4;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.Controls.Add(chkLocalZoneActive1, 0, 0);
            tableLayoutPanel4.SetColumnSpan(chkLocalZoneActive1, 2);
            tableLayoutPanel4.Controls.Add(chkLocalZoneActive2, 2, 0);
            tableLayoutPanel4.SetColumnSpan(chkLocalZoneActive2, 2);
            tableLayoutPanel4.Controls.Add(chkLocalCapacityClearActive1, 0, 1);
            tableLayoutPanel4.SetColumnSpan(chkLocalCapacityClearActive1, 2);
            tableLayoutPanel4.Controls.Add(chkLocalCapacityClearActive2, 2, 1);
            tableLayoutPanel4.SetColumnSpan(chkLocalCapacityClearActive2, 2);
            tableLayoutPanel4.Controls.Add(label15, 0, 2);
            tableLayoutPanel4.Controls.Add(numLocalCapacityValue1, 1, 2);
            tableLayoutPanel4.Controls.Add(label16, 2, 2);
            tableLayoutPanel4.Controls.Add(numLocalCapacityValue2, 3, 2);
            tableLayoutPanel4.Controls.Add(label14, 0, 3);
            tableLayoutPanel4.Controls.Add(chkListLocalAPB, 1, 3);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 5;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // txtIPAddress
            // 
            txtIPAddress.Dock = DockStyle.Fill;
            txtIPAddress.Name = "txtIPAddress";
            // 
            // txtPort
            // 
            txtPort.Dock = DockStyle.Fill;
            txtPort.Name = "txtPort";
            // 
            // txtSubnetMask
            // 
            txtSubnetMask.Dock = DockStyle.Fill;
            txtSubnetMask.Name = "txtSubnetMask";
            // 
            // txtGateway
            // 
            txtGateway.Dock = DockStyle.Fill;
            txtGateway.Name = "txtGateway";
            // 
            // txtRemoteIPAddress
            // 
            txtRemoteIPAddress.Dock = DockStyle.Fill;
            txtRemoteIPAddress.Name = "txtRemoteIPAddress";
            // 
            // chkStatusDataUpdateActive
            // 
            chkStatusDataUpdateActive.Anchor = AnchorStyles.Left;
            chkStatusDataUpdateActive.AutoSize = true;
            chkStatusDataUpdateActive.Name = "chkStatusDataUpdateActive";
            chkStatusDataUpdateActive.Text = "Otomatik Güncelleme";
            chkStatusDataUpdateActive.UseVisualStyleBackColor = true;
            // 
            // cmbStatusDataUpdateType
            // 
            cmbStatusDataUpdateType.Dock = DockStyle.Fill;
            cmbStatusDataUpdateType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStatusDataUpdateType.FormattingEnabled = true;
            cmbStatusDataUpdateType.Name = "cmbStatusDataUpdateType";
            // 
            // cmbStatusDataUpdateTime
            // 
            cmbStatusDataUpdateTime.Dock = DockStyle.Fill;
            cmbStatusDataUpdateTime.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStatusDataUpdateTime.FormattingEnabled = true;
            cmbStatusDataUpdateTime.Name = "cmbStatusDataUpdateTime";
            // 
            // label17
            // 
            label17.Anchor = AnchorStyles.Left;
            label17.AutoSize = true;
            label17.Name = "label17";
            label17.Text = "IP Adresi";
            // 
            // label18
            // 
            label18.Anchor = AnchorStyles.Left;
            label18.AutoSize = true;
            label18.Name = "label18";
            label18.Text = "Port";
            // 
            // label19
            // 
            label19.Anchor = AnchorStyles.Left;
            label19.AutoSize = true;
            label19.Name = "label19";
            label19.Text = "Alt Ağ Maskesi";
            // 
            // label20
            // 
            label20.Anchor = AnchorStyles.Left;
            label20.AutoSize = true;
            label20.Name = "label20";
            label20.Text = "Varsayılan Ağ Geçidi";
            // 
            // label21
            // 
            label21.Anchor = AnchorStyles.Left;
            label21.AutoSize = true;
            label21.Name = "label21";
            label21.Text = "Uzak IP Adresi";
            // 
            // label22
            // 
            label22.Anchor = AnchorStyles.Left;
            label22.AutoSize = true;
            label22.Name = "label22";
            label22.Text = "Otomatik Güncelleme Tipi";
            // 
            // label23
            // 
            label23.Anchor = AnchorStyles.Left;
            label23.AutoSize = true;
            label23.Name = "label23";
            label23.Text = "Otomatik Güncelleme Zamanı";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 4;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.Controls.Add(label17, 0, 0);
            tableLayoutPanel5.Controls.Add(txtIPAddress, 1, 0);
            tableLayoutPanel5.Controls.Add(label18, 2, 0);
            tableLayoutPanel5.Controls.Add(txtPort, 3, 0);
            tableLayoutPanel5.Controls.Add(label19, 0, 1);
            tableLayoutPanel5.Controls.Add(txtSubnetMask, 1, 1);
            tableLayoutPanel5.Controls.Add(label20, 2, 1);
            tableLayoutPanel5.Controls.Add(txtGateway, 3, 1);
            tableLayoutPanel5.Controls.Add(label21, 0, 2);
            tableLayoutPanel5.Controls.Add(txtRemoteIPAddress, 1, 2);
            tableLayoutPanel5.Controls.Add(chkStatusDataUpdateActive, 2, 2);
            tableLayoutPanel5.SetColumnSpan(chkStatusDataUpdateActive, 2);
            tableLayoutPanel5.Controls.Add(label22, 0, 3);
            tableLayoutPanel5.Controls.Add(cmbStatusDataUpdateType, 1, 3);
            tableLayoutPanel5.Controls.Add(label23, 2, 3);
            tableLayoutPanel5.Controls.Add(cmbStatusDataUpdateTime, 3, 3);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 5;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // gridReader
            // 
            gridReader.AllowUserToAddRows = false;
            gridReader.AllowUserToDeleteRows = false;
            gridReader.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridReader.Dock = DockStyle.Fill;
            gridReader.MultiSelect = false;
            gridReader.Name = "gridReader";
            gridReader.ReadOnly = true;
            gridReader.RowTemplate.Height = 25;
            gridReader.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridReader.CellClick += gridReader_CellClick;
            // 
            // chkReaderActive
            // 
            chkReaderActive.Anchor = AnchorStyles.Left;
            chkReaderActive.AutoSize = true;
            chkReaderActive.Name = "chkReaderActive";
            chkReaderActive.Text = "Okuyucu Aktif";
            chkReaderActive.UseVisualStyleBackColor = true;
            // 
            // txtReaderName
            // 
            txtReaderName.Dock = DockStyle.Fill;
            txtReaderName.Name = "txtReaderName";
            // 
            // cmbMasterRelay
            // 
            cmbMasterRelay.Dock = DockStyle.Fill;
            cmbMasterRelay.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMasterRelay.FormattingEnabled = true;
            cmbMasterRelay.Name = "cmbMasterRelay";
            // 
            // cmbReaderPassType
            // 
            cmbReaderPassType.Dock = DockStyle.Fill;
            cmbReaderPassType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbReaderPassType.FormattingEnabled = true;
            cmbReaderPassType.Name = "cmbReaderPassType";
            // 
            // lueControlMode
            // 
            lueControlMode.Dock = DockStyle.Fill;
            lueControlMode.DropDownStyle = ComboBoxStyle.DropDownList;
            lueControlMode.FormattingEnabled = true;
            lueControlMode.Name = "lueControlMode";
            // 
            // cmbReaderLocalZone
            // 
            cmbReaderLocalZone.Dock = DockStyle.Fill;
            cmbReaderLocalZone.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbReaderLocalZone.FormattingEnabled = true;
            cmbReaderLocalZone.Name = "cmbReaderLocalZone";
            // 
            // lueReaderModel
            // 
            lueReaderModel.Dock = DockStyle.Fill;
            lueReaderModel.DropDownStyle = ComboBoxStyle.DropDownList;
            lueReaderModel.FormattingEnabled = true;
            lueReaderModel.Name = "lueReaderModel";
            // 
            // lueRelayOption
            // 
            lueRelayOption.Dock = DockStyle.Fill;
            lueRelayOption.DropDownStyle = ComboBoxStyle.DropDownList;
            lueRelayOption.FormattingEnabled = true;
            lueRelayOption.Name = "lueRelayOption";
            // 
            // cmbReaderButtonDedectorInput
            // 
            cmbReaderButtonDedectorInput.Dock = DockStyle.Fill;
            cmbReaderButtonDedectorInput.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbReaderButtonDedectorInput.FormattingEnabled = true;
            cmbReaderButtonDedectorInput.Name = "cmbReaderButtonDedectorInput";
            // 
            // cmbReaderLedPanel
            // 
            cmbReaderLedPanel.Dock = DockStyle.Fill;
            cmbReaderLedPanel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbReaderLedPanel.FormattingEnabled = true;
            cmbReaderLedPanel.Name = "cmbReaderLedPanel";
            // 
            // label24
            // 
            label24.Anchor = AnchorStyles.Left;
            label24.AutoSize = true;
            label24.Name = "label24";
            label24.Text = "Okuyucu Adı";
            // 
            // label25
            // 
            label25.Anchor = AnchorStyles.Left;
            label25.AutoSize = true;
            label25.Name = "label25";
            label25.Text = "Master Röle";
            // 
            // label26
            // 
            label26.Anchor = AnchorStyles.Left;
            label26.AutoSize = true;
            label26.Name = "label26";
            label26.Text = "Geçiş Tipi";
            // 
            // label27
            // 
            label27.Anchor = AnchorStyles.Left;
            label27.AutoSize = true;
            label27.Name = "label27";
            label27.Text = "Kontrol Modu";
            // 
            // label28
            // 
            label28.Anchor = AnchorStyles.Left;
            label28.AutoSize = true;
            label28.Name = "label28";
            label28.Text = "Lokal Bölge";
            // 
            // label29
            // 
            label29.Anchor = AnchorStyles.Left;
            label29.AutoSize = true;
            label29.Name = "label29";
            label29.Text = "Okuyucu Modeli";
            // 
            // label30
            // 
            label30.Anchor = AnchorStyles.Left;
            label30.AutoSize = true;
            label30.Name = "label30";
            label30.Text = "Röle Seçeneği";
            // 
            // label31
            // 
            label31.Anchor = AnchorStyles.Left;
            label31.AutoSize = true;
            label31.Name = "label31";
            label31.Text = "Buton / Dedektör Girişi";
            // 
            // label32
            // 
            label32.Anchor = AnchorStyles.Left;
            label32.AutoSize = true;
            label32.Name = "label32";
            label32.Text = "Led Panel";
            // 
            // tableLayoutPanel20
            // 
            tableLayoutPanel20.ColumnCount = 4;
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel20.Controls.Add(chkReaderActive, 0, 0);
            tableLayoutPanel20.SetColumnSpan(chkReaderActive, 2);
            tableLayoutPanel20.Controls.Add(label24, 2, 0);
            tableLayoutPanel20.Controls.Add(txtReaderName, 3, 0);
            tableLayoutPanel20.Controls.Add(label25, 0, 1);
            tableLayoutPanel20.Controls.Add(cmbMasterRelay, 1, 1);
            tableLayoutPanel20.Controls.Add(label26, 2, 1);
            tableLayoutPanel20.Controls.Add(cmbReaderPassType, 3, 1);
            tableLayoutPanel20.Controls.Add(label27, 0, 2);
            tableLayoutPanel20.Controls.Add(lueControlMode, 1, 2);
            tableLayoutPanel20.Controls.Add(label28, 2, 2);
            tableLayoutPanel20.Controls.Add(cmbReaderLocalZone, 3, 2);
            tableLayoutPanel20.Controls.Add(label29, 0, 3);
            tableLayoutPanel20.Controls.Add(lueReaderModel, 1, 3);
            tableLayoutPanel20.Controls.Add(label30, 2, 3);
            tableLayoutPanel20.Controls.Add(lueRelayOption, 3, 3);
            tableLayoutPanel20.Controls.Add(label31, 0, 4);
            tableLayoutPanel20.Controls.Add(cmbReaderButtonDedectorInput, 1, 4);
            tableLayoutPanel20.Controls.Add(label32, 2, 4);
            tableLayoutPanel20.Controls.Add(cmbReaderLedPanel, 3, 4);
            tableLayoutPanel20.Dock = DockStyle.Fill;
            tableLayoutPanel20.Name = "tableLayoutPanel20";
            tableLayoutPanel20.RowCount = 5;
            tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            // 
            // btnReaderSave
            // 
            btnReaderSave.AutoSize = true;
            btnReaderSave.Name = "btnReaderSave";
            btnReaderSave.Size = new Size(120, 30);
            btnReaderSave.Text = "Okuyucuyu Kaydet";
            btnReaderSave.UseVisualStyleBackColor = true;
            btnReaderSave.Click += btnReaderSave_Click;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add(btnReaderSave);
            flowLayoutPanel2.Dock = DockStyle.Fill;
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 1;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel6.Controls.Add(gridReader, 0, 0);
            tableLayoutPanel6.Controls.Add(tableLayoutPanel20, 0, 1);
            tableLayoutPanel6.Controls.Add(flowLayoutPanel2, 0, 2);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 3;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 156F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            // 
            // lblDeviceClock
            // 
            lblDeviceClock.Anchor = AnchorStyles.Left;
            lblDeviceClock.AutoSize = true;
            lblDeviceClock.Name = "lblDeviceClock";
            lblDeviceClock.Text = "-";
            // 
            // dateDeviceClock
            // 
            dateDeviceClock.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            dateDeviceClock.Dock = DockStyle.Fill;
            dateDeviceClock.Format = DateTimePickerFormat.Custom;
            dateDeviceClock.Name = "dateDeviceClock";
            // 
            // rbNormalMode
            // 
            rbNormalMode.AutoSize = true;
            rbNormalMode.Checked = true;
            rbNormalMode.Name = "rbNormalMode";
            rbNormalMode.Text = "Normal";
            rbNormalMode.TabStop = true;
            rbNormalMode.UseVisualStyleBackColor = true;
            // 
            // rbKeepOpenMode
            // 
            rbKeepOpenMode.AutoSize = true;
            rbKeepOpenMode.Name = "rbKeepOpenMode";
            rbKeepOpenMode.Text = "Sürekli Açık";
            rbKeepOpenMode.UseVisualStyleBackColor = true;
            // 
            // btnApplyRelayMode
            // 
            btnApplyRelayMode.AutoSize = true;
            btnApplyRelayMode.Name = "btnApplyRelayMode";
            btnApplyRelayMode.Size = new Size(120, 30);
            btnApplyRelayMode.Text = "Uygula";
            btnApplyRelayMode.UseVisualStyleBackColor = true;
            btnApplyRelayMode.Click += btnApplyRelayMode_Click;
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.Controls.Add(rbNormalMode);
            flowLayoutPanel3.Controls.Add(rbKeepOpenMode);
            flowLayoutPanel3.Controls.Add(btnApplyRelayMode);
            flowLayoutPanel3.Dock = DockStyle.Fill;
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(flowLayoutPanel3);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Name = "groupBox2";
            groupBox2.Text = "Röle Modu";
            // 
            // btnReadDateTime
            // 
            btnReadDateTime.AutoSize = true;
            btnReadDateTime.Name = "btnReadDateTime";
            btnReadDateTime.Size = new Size(120, 30);
            btnReadDateTime.Text = "Saati Oku";
            btnReadDateTime.UseVisualStyleBackColor = true;
            btnReadDateTime.Click += btnReadDateTime_Click;
            // 
            // checkEditSendPcClock
            // 
            checkEditSendPcClock.Anchor = AnchorStyles.Left;
            checkEditSendPcClock.AutoSize = true;
            checkEditSendPcClock.Name = "checkEditSendPcClock";
            checkEditSendPcClock.Text = "Bilgisayar Saatini Gönder";
            checkEditSendPcClock.UseVisualStyleBackColor = true;
            // 
            // btnUpdateDateTime
            // 
            btnUpdateDateTime.AutoSize = true;
            btnUpdateDateTime.Name = "btnUpdateDateTime";
            btnUpdateDateTime.Size = new Size(120, 30);
            btnUpdateDateTime.Text = "Saati Güncelle";
            btnUpdateDateTime.UseVisualStyleBackColor = true;
            btnUpdateDateTime.Click += btnUpdateDateTime_Click;
            // 
            // label33
            // 
            label33.Anchor = AnchorStyles.Left;
            label33.AutoSize = true;
            label33.Name = "label33";
            label33.Text = "Cihaz Saati";
            // 
            // label34
            // 
            label34.Anchor = AnchorStyles.Left;
            label34.AutoSize = true;
            label34.Name = "label34";
            label34.Text = "Yeni Saat";
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 4;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.Controls.Add(label33, 0, 0);
            tableLayoutPanel7.Controls.Add(lblDeviceClock, 1, 0);
            tableLayoutPanel7.Controls.Add(btnReadDateTime, 2, 0);
            tableLayoutPanel7.SetColumnSpan(btnReadDateTime, 2);
            tableLayoutPanel7.Controls.Add(label34, 0, 1);
            tableLayoutPanel7.Controls.Add(dateDeviceClock, 1, 1);
            tableLayoutPanel7.Controls.Add(checkEditSendPcClock, 2, 1);
            tableLayoutPanel7.SetColumnSpan(checkEditSendPcClock, 2);
            tableLayoutPanel7.Controls.Add(btnUpdateDateTime, 2, 2);
            tableLayoutPanel7.SetColumnSpan(btnUpdateDateTime, 2);
            tableLayoutPanel7.Controls.Add(groupBox2, 0, 3);
            tableLayoutPanel7.SetColumnSpan(groupBox2, 4);
            tableLayoutPanel7.Dock = DockStyle.Fill;
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 5;
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(tableLayoutPanel3);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Text = "Genel Ayarlar";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(tableLayoutPanel4);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Text = "Lokal Bölgeler";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(tableLayoutPanel5);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Text = "Ağ Ayarları";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(tableLayoutPanel6);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new Padding(3);
            tabPage4.Text = "Okuyucular";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(tableLayoutPanel7);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new Padding(3);
            tabPage5.Text = "Saat ve Röle Modu";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 340F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel1.Controls.Add(tabControl1, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // gridLedPanel
            // 
            gridLedPanel.AllowUserToAddRows = false;
            gridLedPanel.AllowUserToDeleteRows = false;
            gridLedPanel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridLedPanel.Dock = DockStyle.Fill;
            gridLedPanel.MultiSelect = false;
            gridLedPanel.Name = "gridLedPanel";
            gridLedPanel.ReadOnly = true;
            gridLedPanel.RowTemplate.Height = 25;
            gridLedPanel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridLedPanel.CellClick += gridLedPanel_CellClick;
            // 
            // btn4Find
            // 
            btn4Find.AutoSize = true;
            btn4Find.Name = "btn4Find";
            btn4Find.Size = new Size(120, 30);
            btn4Find.Text = "Led Panel Ara";
            btn4Find.UseVisualStyleBackColor = true;
            btn4Find.Click += btn4Find_Click;
            // 
            // btn4SendSettings
            // 
            btn4SendSettings.AutoSize = true;
            btn4SendSettings.Name = "btn4SendSettings";
            btn4SendSettings.Size = new Size(120, 30);
            btn4SendSettings.Text = "Ayarları Gönder";
            btn4SendSettings.UseVisualStyleBackColor = true;
            btn4SendSettings.Click += btn4SendSettings_Click;
            // 
            // flowLayoutPanel4
            // 
            flowLayoutPanel4.Controls.Add(btn4Find);
            flowLayoutPanel4.Controls.Add(btn4SendSettings);
            flowLayoutPanel4.Dock = DockStyle.Fill;
            flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 1;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.Controls.Add(gridLedPanel, 0, 0);
            tableLayoutPanel8.Controls.Add(flowLayoutPanel4, 0, 1);
            tableLayoutPanel8.Dock = DockStyle.Fill;
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 2;
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            // 
            // rdb4FontSize1
            // 
            rdb4FontSize1.AutoSize = true;
            rdb4FontSize1.Checked = true;
            rdb4FontSize1.Name = "rdb4FontSize1";
            rdb4FontSize1.Text = "Küçük";
            rdb4FontSize1.TabStop = true;
            rdb4FontSize1.UseVisualStyleBackColor = true;
            // 
            // rdb4FontSize2
            // 
            rdb4FontSize2.AutoSize = true;
            rdb4FontSize2.Name = "rdb4FontSize2";
            rdb4FontSize2.Text = "Orta";
            rdb4FontSize2.UseVisualStyleBackColor = true;
            // 
            // rdb4FontSize3
            // 
            rdb4FontSize3.AutoSize = true;
            rdb4FontSize3.Name = "rdb4FontSize3";
            rdb4FontSize3.Text = "Büyük";
            rdb4FontSize3.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel5
            // 
            flowLayoutPanel5.Controls.Add(rdb4FontSize1);
            flowLayoutPanel5.Controls.Add(rdb4FontSize2);
            flowLayoutPanel5.Controls.Add(rdb4FontSize3);
            flowLayoutPanel5.Dock = DockStyle.Fill;
            flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // rdb4TextPosition1
            // 
            rdb4TextPosition1.AutoSize = true;
            rdb4TextPosition1.Checked = true;
            rdb4TextPosition1.Name = "rdb4TextPosition1";
            rdb4TextPosition1.Text = "Sol";
            rdb4TextPosition1.TabStop = true;
            rdb4TextPosition1.UseVisualStyleBackColor = true;
            // 
            // rdb4TextPosition2
            // 
            rdb4TextPosition2.AutoSize = true;
            rdb4TextPosition2.Name = "rdb4TextPosition2";
            rdb4TextPosition2.Text = "Orta";
            rdb4TextPosition2.UseVisualStyleBackColor = true;
            // 
            // rdb4TextPosition3
            // 
            rdb4TextPosition3.AutoSize = true;
            rdb4TextPosition3.Name = "rdb4TextPosition3";
            rdb4TextPosition3.Text = "Sağ";
            rdb4TextPosition3.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel6
            // 
            flowLayoutPanel6.Controls.Add(rdb4TextPosition1);
            flowLayoutPanel6.Controls.Add(rdb4TextPosition2);
            flowLayoutPanel6.Controls.Add(rdb4TextPosition3);
            flowLayoutPanel6.Dock = DockStyle.Fill;
            flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // txt4Name
            // 
            txt4Name.Dock = DockStyle.Fill;
            txt4Name.Name = "txt4Name";
            // 
            // txt4IPAdres
            // 
            txt4IPAdres.Dock = DockStyle.Fill;
            txt4IPAdres.Name = "txt4IPAdres";
            // 
            // txt4Port
            // 
            txt4Port.Dock = DockStyle.Fill;
            txt4Port.Name = "txt4Port";
            // 
            // txt4DefaultGateway
            // 
            txt4DefaultGateway.Dock = DockStyle.Fill;
            txt4DefaultGateway.Name = "txt4DefaultGateway";
            // 
            // txt4SubnetMask
            // 
            txt4SubnetMask.Dock = DockStyle.Fill;
            txt4SubnetMask.Name = "txt4SubnetMask";
            // 
            // txt4MACAddress
            // 
            txt4MACAddress.Dock = DockStyle.Fill;
            txt4MACAddress.Name = "txt4MACAddress";
            // 
            // txt4Line1
            // 
            txt4Line1.Dock = DockStyle.Fill;
            txt4Line1.Name = "txt4Line1";
            // 
            // txt4Line2
            // 
            txt4Line2.Dock = DockStyle.Fill;
            txt4Line2.Name = "txt4Line2";
            // 
            // txt4Line3
            // 
            txt4Line3.Dock = DockStyle.Fill;
            txt4Line3.Name = "txt4Line3";
            // 
            // txt4Line4
            // 
            txt4Line4.Dock = DockStyle.Fill;
            txt4Line4.Name = "txt4Line4";
            // 
            // label35
            // 
            label35.Anchor = AnchorStyles.Left;
            label35.AutoSize = true;
            label35.Name = "label35";
            label35.Text = "Adı";
            // 
            // label36
            // 
            label36.Anchor = AnchorStyles.Left;
            label36.AutoSize = true;
            label36.Name = "label36";
            label36.Text = "IP Adresi";
            // 
            // label37
            // 
            label37.Anchor = AnchorStyles.Left;
            label37.AutoSize = true;
            label37.Name = "label37";
            label37.Text = "Port";
            // 
            // label38
            // 
            label38.Anchor = AnchorStyles.Left;
            label38.AutoSize = true;
            label38.Name = "label38";
            label38.Text = "Varsayılan Ağ Geçidi";
            // 
            // label39
            // 
            label39.Anchor = AnchorStyles.Left;
            label39.AutoSize = true;
            label39.Name = "label39";
            label39.Text = "Alt Ağ Maskesi";
            // 
            // label40
            // 
            label40.Anchor = AnchorStyles.Left;
            label40.AutoSize = true;
            label40.Name = "label40";
            label40.Text = "MAC Adresi";
            // 
            // label41
            // 
            label41.Anchor = AnchorStyles.Left;
            label41.AutoSize = true;
            label41.Name = "label41";
            label41.Text = "Sabit Yazı 1. Satır";
            // 
            // label42
            // 
            label42.Anchor = AnchorStyles.Left;
            label42.AutoSize = true;
            label42.Name = "label42";
            label42.Text = "Sabit Yazı 2. Satır";
            // 
            // label43
            // 
            label43.Anchor = AnchorStyles.Left;
            label43.AutoSize = true;
            label43.Name = "label43";
            label43.Text = "Sabit Yazı 3. Satır";
            // 
            // label44
            // 
            label44.Anchor = AnchorStyles.Left;
            label44.AutoSize = true;
            label44.Name = "label44";
            label44.Text = "Sabit Yazı 4. Satır";
            // 
            // label45
            // 
            label45.Anchor = AnchorStyles.Left;
            label45.AutoSize = true;
            label45.Name = "label45";
            label45.Text = "Yazı Boyutu";
            // 
            // label46
            // 
            label46.Anchor = AnchorStyles.Left;
            label46.AutoSize = true;
            label46.Name = "label46";
            label46.Text = "Yazı Konumu";
            // 
            // tableLayoutPanel23
            // 
            tableLayoutPanel23.ColumnCount = 2;
            tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel23.Controls.Add(label35, 0, 0);
            tableLayoutPanel23.Controls.Add(txt4Name, 1, 0);
            tableLayoutPanel23.Controls.Add(label36, 0, 1);
            tableLayoutPanel23.Controls.Add(txt4IPAdres, 1, 1);
            tableLayoutPanel23.Controls.Add(label37, 0, 2);
            tableLayoutPanel23.Controls.Add(txt4Port, 1, 2);
            tableLayoutPanel23.Controls.Add(label38, 0, 3);
            tableLayoutPanel23.Controls.Add(txt4DefaultGateway, 1, 3);
            tableLayoutPanel23.Controls.Add(label39, 0, 4);
            tableLayoutPanel23.Controls.Add(txt4SubnetMask, 1, 4);
            tableLayoutPanel23.Controls.Add(label40, 0, 5);
            tableLayoutPanel23.Controls.Add(txt4MACAddress, 1, 5);
            tableLayoutPanel23.Controls.Add(label41, 0, 6);
            tableLayoutPanel23.Controls.Add(txt4Line1, 1, 6);
            tableLayoutPanel23.Controls.Add(label42, 0, 7);
            tableLayoutPanel23.Controls.Add(txt4Line2, 1, 7);
            tableLayoutPanel23.Controls.Add(label43, 0, 8);
            tableLayoutPanel23.Controls.Add(txt4Line3, 1, 8);
            tableLayoutPanel23.Controls.Add(label44, 0, 9);
            tableLayoutPanel23.Controls.Add(txt4Line4, 1, 9);
            tableLayoutPanel23.Controls.Add(label45, 0, 10);
            tableLayoutPanel23.Controls.Add(flowLayoutPanel5, 1, 10);
            tableLayoutPanel23.Controls.Add(label46, 0, 11);
            tableLayoutPanel23.Controls.Add(flowLayoutPanel6, 1, 11);
            tableLayoutPanel23.Dock = DockStyle.Fill;
            tableLayoutPanel23.Name = "tableLayoutPanel23";
            tableLayoutPanel23.RowCount = 13;
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // btn4Add
            // 
            btn4Add.AutoSize = true;
            btn4Add.Name = "btn4Add";
            btn4Add.Size = new Size(120, 30);
            btn4Add.Text = "Ekle";
            btn4Add.UseVisualStyleBackColor = true;
            btn4Add.Click += btn4Add_Click;
            // 
            // btn4Edit
            // 
            btn4Edit.AutoSize = true;
            btn4Edit.Enabled = false;
            btn4Edit.Name = "btn4Edit";
            btn4Edit.Size = new Size(120, 30);
            btn4Edit.Text = "Güncelle";
            btn4Edit.UseVisualStyleBackColor = true;
            btn4Edit.Click += btn4Edit_Click;
            // 
            // btn4Delete
            // 
            btn4Delete.AutoSize = true;
            btn4Delete.Enabled = false;
            btn4Delete.Name = "btn4Delete";
            btn4Delete.Size = new Size(120, 30);
            btn4Delete.Text = "Sil";
            btn4Delete.UseVisualStyleBackColor = true;
            btn4Delete.Click += btn4Delete_Click;
            // 
            // btn4Refresh
            // 
            btn4Refresh.AutoSize = true;
            btn4Refresh.Name = "btn4Refresh";
            btn4Refresh.Size = new Size(120, 30);
            btn4Refresh.Text = "Temizle";
            btn4Refresh.UseVisualStyleBackColor = true;
            btn4Refresh.Click += btn4Refresh_Click;
            // 
            // flowLayoutPanel7
            // 
            flowLayoutPanel7.Controls.Add(btn4Add);
            flowLayoutPanel7.Controls.Add(btn4Edit);
            flowLayoutPanel7.Controls.Add(btn4Delete);
            flowLayoutPanel7.Controls.Add(btn4Refresh);
            flowLayoutPanel7.Dock = DockStyle.Fill;
            flowLayoutPanel7.Name = "flowLayoutPanel7";
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.ColumnCount = 1;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.Controls.Add(tableLayoutPanel23, 0, 0);
            tableLayoutPanel9.Controls.Add(flowLayoutPanel7, 0, 1);
            tableLayoutPanel9.Dock = DockStyle.Fill;
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 2;
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.ColumnCount = 2;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            tableLayoutPanel10.Controls.Add(tableLayoutPanel8, 0, 0);
            tableLayoutPanel10.Controls.Add(tableLayoutPanel9, 1, 0);
            tableLayoutPanel10.Dock = DockStyle.Fill;
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 1;
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // tabPageDevices
            // 
            tabPageDevices.Controls.Add(tableLayoutPanel1);
            tabPageDevices.Name = "tabPageDevices";
            tabPageDevices.Padding = new Padding(3);
            tabPageDevices.Text = "Cihazlar";
            tabPageDevices.UseVisualStyleBackColor = true;
            // 
            // tabPageLedPanels
            // 
            tabPageLedPanels.Controls.Add(tableLayoutPanel10);
            tabPageLedPanels.Name = "tabPageLedPanels";
            tabPageLedPanels.Padding = new Padding(3);
            tabPageLedPanels.Text = "Led Paneller";
            tabPageLedPanels.UseVisualStyleBackColor = true;
            // 
            // tabControlMain
            // 
            tabControlMain.Controls.Add(tabPageDevices);
            tabControlMain.Controls.Add(tabPageLedPanels);
            tabControlMain.Dock = DockStyle.Fill;
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            // 
            // UcMw305DeviceSetting
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabControlMain);
            Name = "UcMw305DeviceSetting";
            Size = new Size(1258, 720);
            Load += UcMw305DeviceSetting_Load;
            ((System.ComponentModel.ISupportInitialize)gridDevice).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinVehicleDetectorTriggerTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)numLocalCapacityValue1).EndInit();
            ((System.ComponentModel.ISupportInitialize)numLocalCapacityValue2).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridReader).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridLedPanel).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            groupBox1.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tableLayoutPanel20.ResumeLayout(false);
            tableLayoutPanel20.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            flowLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel3.PerformLayout();
            groupBox2.ResumeLayout(false);
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tabPage5.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel4.ResumeLayout(false);
            flowLayoutPanel4.PerformLayout();
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            flowLayoutPanel5.ResumeLayout(false);
            flowLayoutPanel5.PerformLayout();
            flowLayoutPanel6.ResumeLayout(false);
            flowLayoutPanel6.PerformLayout();
            tableLayoutPanel23.ResumeLayout(false);
            tableLayoutPanel23.PerformLayout();
            flowLayoutPanel7.ResumeLayout(false);
            flowLayoutPanel7.PerformLayout();
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel10.PerformLayout();
            tabPageDevices.ResumeLayout(false);
            tabPageLedPanels.ResumeLayout(false);
            tabControlMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DataGridView gridDevice;
        private Button btnFindAndSave;
        private Button btnSendDeviceSetting;
        private Button btnDeviceDelete;
        private FlowLayoutPanel flowLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox1;
        private TextBox txtMacAddress;
        private TextBox txtDeviceId;
        private TextBox txtDeviceName;
        private ComboBox cmbDeviceModel;
        private ComboBox cmbPortSetting;
        private CheckBox checkEditSendWithTCP;
        private CheckBox chkOutputDedector;
        private NumericUpDown spinVehicleDetectorTriggerTime;
        private CheckBox chkGlobalAccessCountControl;
        private CheckBox chkGlobalMaxInControl;
        private CheckBox chkGlobalCapacityControl;
        private CheckBox chkGlobalAPB;
        private CheckBox ceTemporaryEntryGroupForUsers;
        private CheckBox ceFireAlarmBroadcast;
        private CheckBox ceFireAlarmInputActive;
        private TextBox txtPanelSameTagBlockTime;
        private ComboBox cmbPanelSameTagBlockMinSecHour;
        private ComboBox cmbPanelSameTagBlockType;
        private TextBox txtRelay1;
        private TextBox txtRelay2;
        private TextBox txtRelay3;
        private TextBox txtRelay4;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label14;
        private CheckedListBox chkListLocalAPB;
        private CheckBox chkLocalZoneActive1;
        private CheckBox chkLocalZoneActive2;
        private CheckBox chkLocalCapacityClearActive1;
        private CheckBox chkLocalCapacityClearActive2;
        private NumericUpDown numLocalCapacityValue1;
        private NumericUpDown numLocalCapacityValue2;
        private Label label15;
        private Label label16;
        private TableLayoutPanel tableLayoutPanel4;
        private TextBox txtIPAddress;
        private TextBox txtPort;
        private TextBox txtSubnetMask;
        private TextBox txtGateway;
        private TextBox txtRemoteIPAddress;
        private CheckBox chkStatusDataUpdateActive;
        private ComboBox cmbStatusDataUpdateType;
        private ComboBox cmbStatusDataUpdateTime;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private TableLayoutPanel tableLayoutPanel5;
        private DataGridView gridReader;
        private CheckBox chkReaderActive;
        private TextBox txtReaderName;
        private ComboBox cmbMasterRelay;
        private ComboBox cmbReaderPassType;
        private ComboBox lueControlMode;
        private ComboBox cmbReaderLocalZone;
        private ComboBox lueReaderModel;
        private ComboBox lueRelayOption;
        private ComboBox cmbReaderButtonDedectorInput;
        private ComboBox cmbReaderLedPanel;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private TableLayoutPanel tableLayoutPanel20;
        private Button btnReaderSave;
        private FlowLayoutPanel flowLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lblDeviceClock;
        private DateTimePicker dateDeviceClock;
        private RadioButton rbNormalMode;
        private RadioButton rbKeepOpenMode;
        private Button btnApplyRelayMode;
        private FlowLayoutPanel flowLayoutPanel3;
        private GroupBox groupBox2;
        private Button btnReadDateTime;
        private CheckBox checkEditSendPcClock;
        private Button btnUpdateDateTime;
        private Label label33;
        private Label label34;
        private TableLayoutPanel tableLayoutPanel7;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabControl tabControl1;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView gridLedPanel;
        private Button btn4Find;
        private Button btn4SendSettings;
        private FlowLayoutPanel flowLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel8;
        private RadioButton rdb4FontSize1;
        private RadioButton rdb4FontSize2;
        private RadioButton rdb4FontSize3;
        private FlowLayoutPanel flowLayoutPanel5;
        private RadioButton rdb4TextPosition1;
        private RadioButton rdb4TextPosition2;
        private RadioButton rdb4TextPosition3;
        private FlowLayoutPanel flowLayoutPanel6;
        private TextBox txt4Name;
        private TextBox txt4IPAdres;
        private TextBox txt4Port;
        private TextBox txt4DefaultGateway;
        private TextBox txt4SubnetMask;
        private TextBox txt4MACAddress;
        private TextBox txt4Line1;
        private TextBox txt4Line2;
        private TextBox txt4Line3;
        private TextBox txt4Line4;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private TableLayoutPanel tableLayoutPanel23;
        private Button btn4Add;
        private Button btn4Edit;
        private Button btn4Delete;
        private Button btn4Refresh;
        private FlowLayoutPanel flowLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel tableLayoutPanel10;
        private TabPage tabPageDevices;
        private TabPage tabPageLedPanels;
        private TabControl tabControlMain;
    }
}
