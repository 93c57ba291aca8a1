namespace WinFormUI
{
    partial class UcMw305PersonSetting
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
            tableLayoutPanel1 = new TableLayoutPanel();
            label1 = new Label();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tableLayoutPanel2 = new TableLayoutPanel();
            groupBox1 = new GroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            cmbGroup = new ComboBox();
            cmbBlock = new ComboBox();
            cmbDepartment = new ComboBox();
            txtSurname = new TextBox();
            txtName = new TextBox();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            txtIdentity = new TextBox();
            txtApartment = new TextBox();
            txtTagId = new TextBox();
            txtPlate = new TextBox();
            cmbCompany = new ComboBox();
            txtEmail = new TextBox();
            label8 = new Label();
            label9 = new Label();
            txtPhone = new TextBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            btn1Add = new Button();
            btn1Edit = new Button();
            btn1Refresh = new Button();
            btnExportExcel = new Button();
            btnImportExcel = new Button();
            btnGetUser = new Button();
            grid1Person = new DataGridView();
            tabPage2 = new TabPage();
            tableLayoutPanel5 = new TableLayoutPanel();
            groupBox2 = new GroupBox();
            tableLayoutPanel6 = new TableLayoutPanel();
            tableLayoutPanel7 = new TableLayoutPanel();
            groupBox4 = new GroupBox();
            tableLayoutPanel9 = new TableLayoutPanel();
            cmbGlobalZoneNoForMaxPersonVehicleCount = new ComboBox();
            txtMaxNumberOfPeopleInsideForAccessGroup = new TextBox();
            label17 = new Label();
            label18 = new Label();
            label14 = new Label();
            chkAntipassbackForAccessGroup = new CheckBox();
            chkRepetitiveAccessBlocking = new CheckBox();
            chkLocalCapacityControlForAccessGroup = new CheckBox();
            chkMaxPersonCountDeleteNight = new CheckBox();
            groupBox5 = new GroupBox();
            tableLayoutPanel14 = new TableLayoutPanel();
            label20 = new Label();
            txtCurrentInsideCount = new TextBox();
            btnReadCounter = new Button();
            btnResetCounter = new Button();
            txt2Name = new TextBox();
            groupBox3 = new GroupBox();
            tableLayoutPanel8 = new TableLayoutPanel();
            label15 = new Label();
            label16 = new Label();
            txtAccessCount = new TextBox();
            cmbGlobalZoneNoForAccessCount = new ComboBox();
            grid2GroupSetting = new DataGridView();
            tableLayoutPanel10 = new TableLayoutPanel();
            btn2Add = new Button();
            btn2Edit = new Button();
            btn2Delete = new Button();
            btn2Refresh = new Button();
            grid2Device = new DataGridView();
            grid2Group = new DataGridView();
            tabPage3 = new TabPage();
            tableLayoutPanel11 = new TableLayoutPanel();
            grid3Device = new DataGridView();
            grid3TimeZone = new DataGridView();
            tableLayoutPanel12 = new TableLayoutPanel();
            tableLayoutPanel13 = new TableLayoutPanel();
            label19 = new Label();
            cmb3TimeZonePlan = new ComboBox();
            btn3Refresh = new Button();
            btn3Delete = new Button();
            panelContainer = new Panel();
            tableLayoutPanel1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid1Person).BeginInit();
            tabPage2.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            groupBox2.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            groupBox4.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            groupBox5.SuspendLayout();
            tableLayoutPanel14.SuspendLayout();
            groupBox3.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid2GroupSetting).BeginInit();
            tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid2Device).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grid2Group).BeginInit();
            tabPage3.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid3Device).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grid3TimeZone).BeginInit();
            tableLayoutPanel12.SuspendLayout();
            tableLayoutPanel13.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(tabControl1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(1258, 635);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("Segoe UI", 18F, FontStyle.Regular, GraphicsUnit.Point);
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Size = new Size(1252, 40);
            label1.TabIndex = 1;
            label1.Text = "Kullanıcı İşlemleri";
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(3, 43);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1252, 589);
            tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(tableLayoutPanel2);
            tabPage1.Location = new Point(4, 24);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(1244, 561);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Kullanıcı";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel2.Controls.Add(grid1Person, 0, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 180F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(1238, 555);
            tableLayoutPanel2.TabIndex = 3;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel3);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(1232, 174);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Kullanıcı Bilgileri";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 6;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel3.Controls.Add(cmbGroup, 1, 3);
            tableLayoutPanel3.Controls.Add(cmbBlock, 5, 1);
            tableLayoutPanel3.Controls.Add(cmbDepartment, 3, 1);
            tableLayoutPanel3.Controls.Add(txtSurname, 5, 0);
            tableLayoutPanel3.Controls.Add(txtName, 3, 0);
            tableLayoutPanel3.Controls.Add(label5, 0, 1);
            tableLayoutPanel3.Controls.Add(label6, 2, 1);
            tableLayoutPanel3.Controls.Add(label7, 4, 1);
            tableLayoutPanel3.Controls.Add(label10, 4, 2);
            tableLayoutPanel3.Controls.Add(label11, 2, 3);
            tableLayoutPanel3.Controls.Add(label12, 4, 3);
            tableLayoutPanel3.Controls.Add(label13, 0, 3);
            tableLayoutPanel3.Controls.Add(label4, 0, 0);
            tableLayoutPanel3.Controls.Add(label3, 4, 0);
            tableLayoutPanel3.Controls.Add(label2, 2, 0);
            tableLayoutPanel3.Controls.Add(txtIdentity, 1, 0);
            tableLayoutPanel3.Controls.Add(txtApartment, 5, 2);
            tableLayoutPanel3.Controls.Add(txtTagId, 3, 3);
            tableLayoutPanel3.Controls.Add(txtPlate, 5, 3);
            tableLayoutPanel3.Controls.Add(cmbCompany, 1, 1);
            tableLayoutPanel3.Controls.Add(txtEmail, 3, 2);
            tableLayoutPanel3.Controls.Add(label8, 0, 2);
            tableLayoutPanel3.Controls.Add(label9, 2, 2);
            tableLayoutPanel3.Controls.Add(txtPhone, 1, 2);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 0, 5);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(3, 19);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 6;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel3.Size = new Size(1226, 152);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // cmbGroup
            // 
            cmbGroup.Dock = DockStyle.Fill;
            cmbGroup.FormattingEnabled = true;
            cmbGroup.Location = new Point(103, 81);
            cmbGroup.Name = "cmbGroup";
            cmbGroup.Size = new Size(302, 23);
            cmbGroup.TabIndex = 24;
            // 
            // cmbBlock
            // 
            cmbBlock.Dock = DockStyle.Fill;
            cmbBlock.FormattingEnabled = true;
            cmbBlock.Location = new Point(919, 29);
            cmbBlock.Name = "cmbBlock";
            cmbBlock.Size = new Size(304, 23);
            cmbBlock.TabIndex = 23;
            // 
            // cmbDepartment
            // 
            cmbDepartment.Dock = DockStyle.Fill;
            cmbDepartment.FormattingEnabled = true;
            cmbDepartment.Location = new Point(511, 29);
            cmbDepartment.Name = "cmbDepartment";
            cmbDepartment.Size = new Size(302, 23);
            cmbDepartment.TabIndex = 22;
            // 
            // txtSurname
            // 
            txtSurname.Dock = DockStyle.Fill;
            txtSurname.Location = new Point(919, 3);
            txtSurname.Name = "txtSurname";
            txtSurname.Size = new Size(304, 23);
            txtSurname.TabIndex = 15;
            // 
            // txtName
            // 
            txtName.Dock = DockStyle.Fill;
            txtName.Location = new Point(511, 3);
            txtName.Name = "txtName";
            txtName.Size = new Size(302, 23);
            txtName.TabIndex = 14;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(3, 26);
            label5.Name = "label5";
            label5.Size = new Size(37, 15);
            label5.TabIndex = 3;
            label5.Text = "Firma";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(411, 26);
            label6.Name = "label6";
            label6.Size = new Size(66, 15);
            label6.TabIndex = 4;
            label6.Text = "Departman";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(819, 26);
            label7.Name = "label7";
            label7.Size = new Size(30, 15);
            label7.TabIndex = 5;
            label7.Text = "Blok";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(819, 52);
            label10.Name = "label10";
            label10.Size = new Size(79, 15);
            label10.TabIndex = 9;
            label10.Text = "Apartman No";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(411, 78);
            label11.Name = "label11";
            label11.Size = new Size(36, 15);
            label11.TabIndex = 10;
            label11.Text = "Etiket";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(819, 78);
            label12.Name = "label12";
            label12.Size = new Size(35, 15);
            label12.TabIndex = 11;
            label12.Text = "Plaka";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(3, 78);
            label13.Name = "label13";
            label13.Size = new Size(71, 15);
            label13.TabIndex = 12;
            label13.Text = "Geçiş Grubu";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(3, 0);
            label4.Name = "label4";
            label4.Size = new Size(40, 15);
            label4.TabIndex = 2;
            label4.Text = "Kimlik";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(819, 0);
            label3.Name = "label3";
            label3.Size = new Size(39, 15);
            label3.TabIndex = 1;
            label3.Text = "Soyad";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(411, 0);
            label2.Name = "label2";
            label2.Size = new Size(22, 15);
            label2.TabIndex = 0;
            label2.Text = "Ad";
            // 
            // txtIdentity
            // 
            txtIdentity.Dock = DockStyle.Fill;
            txtIdentity.Location = new Point(103, 3);
            txtIdentity.Name = "txtIdentity";
            txtIdentity.Size = new Size(302, 23);
            txtIdentity.TabIndex = 13;
            // 
            // txtApartment
            // 
            txtApartment.Dock = DockStyle.Fill;
            txtApartment.Location = new Point(919, 55);
            txtApartment.Name = "txtApartment";
            txtApartment.Size = new Size(304, 23);
            txtApartment.TabIndex = 18;
            // 
            // txtTagId
            // 
            txtTagId.Dock = DockStyle.Fill;
            txtTagId.Location = new Point(511, 81);
            txtTagId.Name = "txtTagId";
            txtTagId.Size = new Size(302, 23);
            txtTagId.TabIndex = 19;
            // 
            // txtPlate
            // 
            txtPlate.Dock = DockStyle.Fill;
            txtPlate.Location = new Point(919, 81);
            txtPlate.Name = "txtPlate";
            txtPlate.Size = new Size(304, 23);
            txtPlate.TabIndex = 20;
            // 
            // cmbCompany
            // 
            cmbCompany.Dock = DockStyle.Fill;
            cmbCompany.FormattingEnabled = true;
            cmbCompany.Location = new Point(103, 29);
            cmbCompany.Name = "cmbCompany";
            cmbCompany.Size = new Size(302, 23);
            cmbCompany.TabIndex = 21;
            // 
            // txtEmail
            // 
            txtEmail.Dock = DockStyle.Fill;
            txtEmail.Location = new Point(511, 55);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new Size(302, 23);
            txtEmail.TabIndex = 16;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(3, 52);
            label8.Name = "label8";
            label8.Size = new Size(46, 15);
            label8.TabIndex = 8;
            label8.Text = "Telefon";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(411, 52);
            label9.Name = "label9";
            label9.Size = new Size(36, 15);
            label9.TabIndex = 7;
            label9.Text = "Email";
            // 
            // txtPhone
            // 
            txtPhone.Dock = DockStyle.Fill;
            txtPhone.Location = new Point(103, 55);
            txtPhone.Name = "txtPhone";
            txtPhone.Size = new Size(302, 23);
            txtPhone.TabIndex = 17;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 7;
            tableLayoutPanel3.SetColumnSpan(tableLayoutPanel4, 6);
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel4.Controls.Add(btn1Add, 4, 0);
            tableLayoutPanel4.Controls.Add(btn1Edit, 5, 0);
            tableLayoutPanel4.Controls.Add(btn1Refresh, 6, 0);
            tableLayoutPanel4.Controls.Add(btnExportExcel, 1, 0);
            tableLayoutPanel4.Controls.Add(btnImportExcel, 0, 0);
            tableLayoutPanel4.Controls.Add(btnGetUser, 2, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(0, 118);
            tableLayoutPanel4.Margin = new Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new Size(1226, 34);
            tableLayoutPanel4.TabIndex = 25;
            // 
            // btn1Add
            // 
            btn1Add.Dock = DockStyle.Fill;
            btn1Add.Location = new Point(869, 3);
            btn1Add.Name = "btn1Add";
            btn1Add.Size = new Size(114, 28);
            btn1Add.TabIndex = 0;
            btn1Add.Text = "Ekle";
            btn1Add.UseVisualStyleBackColor = true;
            btn1Add.Click += btn1Add_Click;
            // 
            // btn1Edit
            // 
            btn1Edit.Dock = DockStyle.Fill;
            btn1Edit.Location = new Point(989, 3);
            btn1Edit.Name = "btn1Edit";
            btn1Edit.Size = new Size(114, 28);
            btn1Edit.TabIndex = 1;
            btn1Edit.Text = "Güncelle";
            btn1Edit.UseVisualStyleBackColor = true;
            btn1Edit.Click += btn1Edit_Click;
            // 
            // btn1Refresh
            // 
            btn1Refresh.Dock = DockStyle.Fill;
            btn1Refresh.Location = new Point(1109, 3);
            btn1Refresh.Name = "btn1Refresh";
            btn1Refresh.Size = new Size(114, 28);
            btn1Refresh.TabIndex = 3;
            btn1Refresh.Text = "Yenile";
            btn1Refresh.UseVisualStyleBackColor = true;
            btn1Refresh.Click += btn1Refresh_Click;
            // 
            // btnExportExcel
            // 
            btnExportExcel.Dock = DockStyle.Fill;
            btnExportExcel.Location = new Point(123, 3);
            btnExportExcel.Name = "btnExportExcel";
            btnExportExcel.Size = new Size(114, 28);
            btnExportExcel.TabIndex = 4;
            btnExportExcel.Text = "Excel'e Aktar";
            btnExportExcel.UseVisualStyleBackColor = true;
            btnExportExcel.Click += btnExportExcel_Click;
            // 
            // btnImportExcel
            // 
            btnImportExcel.Dock = DockStyle.Fill;
            btnImportExcel.Location = new Point(3, 3);
            btnImportExcel.Name = "btnImportExcel";
            btnImportExcel.Size = new Size(114, 28);
            btnImportExcel.TabIndex = 5;
            btnImportExcel.Text = "Excel'den Al";
            btnImportExcel.UseVisualStyleBackColor = true;
            btnImportExcel.Click += btnImportExcel_Click;
            // 
            // btnGetUser
            // 
            btnGetUser.Dock = DockStyle.Fill;
            btnGetUser.Location = new Point(243, 3);
            btnGetUser.Name = "btnGetUser";
            btnGetUser.Size = new Size(114, 28);
            btnGetUser.TabIndex = 6;
            btnGetUser.Text = "Kullanıcıları Al";
            btnGetUser.UseVisualStyleBackColor = true;
            btnGetUser.Click += btnGetUser_Click;
            // 
            // grid1Person
            // 
            grid1Person.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid1Person.Dock = DockStyle.Fill;
            grid1Person.Location = new Point(3, 183);
            grid1Person.Name = "grid1Person";
            grid1Person.RowTemplate.Height = 25;
            grid1Person.Size = new Size(1232, 369);
            grid1Person.TabIndex = 1;
            grid1Person.CellClick += grid1Person_CellClick;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(tableLayoutPanel5);
            tabPage2.Location = new Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(1244, 561);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Geçiş Grubu";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 3;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            tableLayoutPanel5.Controls.Add(groupBox2, 1, 0);
            tableLayoutPanel5.Controls.Add(grid2Device, 0, 0);
            tableLayoutPanel5.Controls.Add(grid2Group, 2, 0);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(3, 3);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            tableLayoutPanel5.Size = new Size(1238, 555);
            tableLayoutPanel5.TabIndex = 0;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(tableLayoutPanel6);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new Point(253, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(732, 549);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Geçiş Grubu Bilgileri";
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 1;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel6.Controls.Add(tableLayoutPanel7, 0, 0);
            tableLayoutPanel6.Controls.Add(grid2GroupSetting, 0, 1);
            tableLayoutPanel6.Controls.Add(tableLayoutPanel10, 0, 3);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Location = new Point(3, 19);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 4;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 260F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel6.Size = new Size(726, 527);
            tableLayoutPanel6.TabIndex = 0;
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 4;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.Controls.Add(groupBox4, 0, 4);
            tableLayoutPanel7.Controls.Add(label14, 0, 0);
            tableLayoutPanel7.Controls.Add(chkAntipassbackForAccessGroup, 0, 1);
            tableLayoutPanel7.Controls.Add(chkRepetitiveAccessBlocking, 2, 1);
            tableLayoutPanel7.Controls.Add(chkLocalCapacityControlForAccessGroup, 0, 2);
            tableLayoutPanel7.Controls.Add(chkMaxPersonCountDeleteNight, 2, 2);
            tableLayoutPanel7.Controls.Add(groupBox5, 0, 5);
            tableLayoutPanel7.Controls.Add(txt2Name, 1, 0);
            tableLayoutPanel7.Controls.Add(groupBox3, 0, 3);
            tableLayoutPanel7.Dock = DockStyle.Fill;
            tableLayoutPanel7.Location = new Point(3, 3);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 6;
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            tableLayoutPanel7.Size = new Size(720, 254);
            tableLayoutPanel7.TabIndex = 0;
            // 
            // groupBox4
            // 
            tableLayoutPanel7.SetColumnSpan(groupBox4, 4);
            groupBox4.Controls.Add(tableLayoutPanel9);
            groupBox4.Dock = DockStyle.Fill;
            groupBox4.Location = new Point(3, 137);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(714, 50);
            groupBox4.TabIndex = 7;
            groupBox4.TabStop = false;
            groupBox4.Text = "İçerideki Kişi/Araç Sınırı (Grup Bazında 0:Sınırsız, Max:10000)";
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.ColumnCount = 4;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel9.Controls.Add(cmbGlobalZoneNoForMaxPersonVehicleCount, 3, 0);
            tableLayoutPanel9.Controls.Add(txtMaxNumberOfPeopleInsideForAccessGroup, 1, 0);
            tableLayoutPanel9.Controls.Add(label17, 0, 0);
            tableLayoutPanel9.Controls.Add(label18, 2, 0);
            tableLayoutPanel9.Dock = DockStyle.Fill;
            tableLayoutPanel9.Location = new Point(3, 19);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 1;
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.Size = new Size(708, 28);
            tableLayoutPanel9.TabIndex = 0;
            // 
            // cmbGlobalZoneNoForMaxPersonVehicleCount
            // 
            cmbGlobalZoneNoForMaxPersonVehicleCount.Anchor = AnchorStyles.Left;
            cmbGlobalZoneNoForMaxPersonVehicleCount.FormattingEnabled = true;
            cmbGlobalZoneNoForMaxPersonVehicleCount.Location = new Point(457, 3);
            cmbGlobalZoneNoForMaxPersonVehicleCount.Name = "cmbGlobalZoneNoForMaxPersonVehicleCount";
            cmbGlobalZoneNoForMaxPersonVehicleCount.Size = new Size(248, 23);
            cmbGlobalZoneNoForMaxPersonVehicleCount.TabIndex = 11;
            // 
            // txtMaxNumberOfPeopleInsideForAccessGroup
            // 
            txtMaxNumberOfPeopleInsideForAccessGroup.Anchor = AnchorStyles.Left;
            txtMaxNumberOfPeopleInsideForAccessGroup.Location = new Point(103, 3);
            txtMaxNumberOfPeopleInsideForAccessGroup.Name = "txtMaxNumberOfPeopleInsideForAccessGroup";
            txtMaxNumberOfPeopleInsideForAccessGroup.Size = new Size(248, 23);
            txtMaxNumberOfPeopleInsideForAccessGroup.TabIndex = 10;
            // 
            // label17
            // 
            label17.Anchor = AnchorStyles.Left;
            label17.AutoSize = true;
            label17.Location = new Point(3, 6);
            label17.Name = "label17";
            label17.Size = new Size(60, 15);
            label17.TabIndex = 7;
            label17.Text = "Araç Sınırı";
            // 
            // label18
            // 
            label18.Anchor = AnchorStyles.Left;
            label18.AutoSize = true;
            label18.Location = new Point(357, 6);
            label18.Name = "label18";
            label18.Size = new Size(74, 15);
            label18.TabIndex = 8;
            label18.Text = "Global Bölge";
            // 
            // label14
            // 
            label14.Anchor = AnchorStyles.Left;
            label14.AutoSize = true;
            label14.Location = new Point(3, 5);
            label14.Name = "label14";
            label14.Size = new Size(25, 15);
            label14.TabIndex = 0;
            label14.Text = "Adı";
            // 
            // chkAntipassbackForAccessGroup
            // 
            chkAntipassbackForAccessGroup.Anchor = AnchorStyles.Left;
            chkAntipassbackForAccessGroup.AutoSize = true;
            tableLayoutPanel7.SetColumnSpan(chkAntipassbackForAccessGroup, 2);
            chkAntipassbackForAccessGroup.Location = new Point(3, 29);
            chkAntipassbackForAccessGroup.Name = "chkAntipassbackForAccessGroup";
            chkAntipassbackForAccessGroup.Size = new Size(122, 19);
            chkAntipassbackForAccessGroup.TabIndex = 1;
            chkAntipassbackForAccessGroup.Text = "Antipassback İptal";
            chkAntipassbackForAccessGroup.UseVisualStyleBackColor = true;
            // 
            // chkRepetitiveAccessBlocking
            // 
            chkRepetitiveAccessBlocking.Anchor = AnchorStyles.Left;
            chkRepetitiveAccessBlocking.AutoSize = true;
            tableLayoutPanel7.SetColumnSpan(chkRepetitiveAccessBlocking, 2);
            chkRepetitiveAccessBlocking.Location = new Point(363, 29);
            chkRepetitiveAccessBlocking.Name = "chkRepetitiveAccessBlocking";
            chkRepetitiveAccessBlocking.Size = new Size(158, 19);
            chkRepetitiveAccessBlocking.TabIndex = 2;
            chkRepetitiveAccessBlocking.Text = "Mükerrer Engelleme İptal";
            chkRepetitiveAccessBlocking.UseVisualStyleBackColor = true;
            // 
            // chkLocalCapacityControlForAccessGroup
            // 
            chkLocalCapacityControlForAccessGroup.Anchor = AnchorStyles.Left;
            chkLocalCapacityControlForAccessGroup.AutoSize = true;
            tableLayoutPanel7.SetColumnSpan(chkLocalCapacityControlForAccessGroup, 2);
            chkLocalCapacityControlForAccessGroup.Location = new Point(3, 55);
            chkLocalCapacityControlForAccessGroup.Name = "chkLocalCapacityControlForAccessGroup";
            chkLocalCapacityControlForAccessGroup.Size = new Size(176, 19);
            chkLocalCapacityControlForAccessGroup.TabIndex = 3;
            chkLocalCapacityControlForAccessGroup.Text = "Lokal Kapasite Kontrolü İptal";
            chkLocalCapacityControlForAccessGroup.UseVisualStyleBackColor = true;
            // 
            // chkMaxPersonCountDeleteNight
            // 
            chkMaxPersonCountDeleteNight.Anchor = AnchorStyles.Left;
            chkMaxPersonCountDeleteNight.AutoSize = true;
            tableLayoutPanel7.SetColumnSpan(chkMaxPersonCountDeleteNight, 2);
            chkMaxPersonCountDeleteNight.Location = new Point(363, 55);
            chkMaxPersonCountDeleteNight.Name = "chkMaxPersonCountDeleteNight";
            chkMaxPersonCountDeleteNight.Size = new Size(231, 19);
            chkMaxPersonCountDeleteNight.TabIndex = 4;
            chkMaxPersonCountDeleteNight.Text = "İçerideki Kişi/Araç Sayacını Gece Sıfırlar";
            chkMaxPersonCountDeleteNight.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            tableLayoutPanel7.SetColumnSpan(groupBox5, 4);
            groupBox5.Controls.Add(tableLayoutPanel14);
            groupBox5.Dock = DockStyle.Fill;
            groupBox5.Location = new Point(3, 193);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(714, 58);
            groupBox5.TabIndex = 8;
            groupBox5.TabStop = false;
            groupBox5.Text = "İçerideki Kişi/Araç Ayarları";
            // 
            // tableLayoutPanel14
            // 
            tableLayoutPanel14.ColumnCount = 4;
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel14.Controls.Add(label20, 0, 0);
            tableLayoutPanel14.Controls.Add(txtCurrentInsideCount, 1, 0);
            tableLayoutPanel14.Controls.Add(btnReadCounter, 2, 0);
            tableLayoutPanel14.Controls.Add(btnResetCounter, 3, 0);
            tableLayoutPanel14.Dock = DockStyle.Fill;
            tableLayoutPanel14.Location = new Point(3, 19);
            tableLayoutPanel14.Name = "tableLayoutPanel14";
            tableLayoutPanel14.RowCount = 1;
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel14.Size = new Size(708, 36);
            tableLayoutPanel14.TabIndex = 0;
            // 
            // label20
            // 
            label20.Anchor = AnchorStyles.Left;
            label20.AutoSize = true;
            label20.Location = new Point(3, 13);
            label20.Margin = new Padding(3, 5, 3, 0);
            label20.Name = "label20";
            label20.Size = new Size(110, 15);
            label20.TabIndex = 0;
            label20.Text = "İçerideki Araç Sayısı";
            // 
            // txtCurrentInsideCount
            // 
            txtCurrentInsideCount.Anchor = AnchorStyles.Left;
            txtCurrentInsideCount.Location = new Point(123, 6);
            txtCurrentInsideCount.Name = "txtCurrentInsideCount";
            txtCurrentInsideCount.ReadOnly = true;
            txtCurrentInsideCount.Size = new Size(382, 23);
            txtCurrentInsideCount.TabIndex = 1;
            // 
            // btnReadCounter
            // 
            btnReadCounter.Dock = DockStyle.Fill;
            btnReadCounter.Location = new Point(511, 3);
            btnReadCounter.Name = "btnReadCounter";
            btnReadCounter.Size = new Size(94, 30);
            btnReadCounter.TabIndex = 2;
            btnReadCounter.Text = "Sorgula";
            btnReadCounter.UseVisualStyleBackColor = true;
            btnReadCounter.Click += btnReadCounter_Click;
            // 
            // btnResetCounter
            // 
            btnResetCounter.Dock = DockStyle.Fill;
            btnResetCounter.Location = new Point(611, 3);
            btnResetCounter.Name = "btnResetCounter";
            btnResetCounter.Size = new Size(94, 30);
            btnResetCounter.TabIndex = 3;
            btnResetCounter.Text = "Sıfırla";
            btnResetCounter.UseVisualStyleBackColor = true;
            btnResetCounter.Click += btnResetCounter_Click;
            // 
            // txt2Name
            // 
            txt2Name.Anchor = AnchorStyles.Left;
            tableLayoutPanel7.SetColumnSpan(txt2Name, 2);
            txt2Name.Location = new Point(103, 3);
            txt2Name.Name = "txt2Name";
            txt2Name.Size = new Size(354, 23);
            txt2Name.TabIndex = 5;
            // 
            // groupBox3
            // 
            tableLayoutPanel7.SetColumnSpan(groupBox3, 4);
            groupBox3.Controls.Add(tableLayoutPanel8);
            groupBox3.Dock = DockStyle.Fill;
            groupBox3.Location = new Point(3, 81);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(714, 50);
            groupBox3.TabIndex = 6;
            groupBox3.TabStop = false;
            groupBox3.Text = "Giriş Sayısı (Kullanıcı Bazında 0:Sınırsız, Max:255)";
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 4;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.Controls.Add(label15, 0, 0);
            tableLayoutPanel8.Controls.Add(label16, 2, 0);
            tableLayoutPanel8.Controls.Add(txtAccessCount, 1, 0);
            tableLayoutPanel8.Controls.Add(cmbGlobalZoneNoForAccessCount, 3, 0);
            tableLayoutPanel8.Dock = DockStyle.Fill;
            tableLayoutPanel8.Location = new Point(3, 19);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 1;
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel8.Size = new Size(708, 28);
            tableLayoutPanel8.TabIndex = 0;
            // 
            // label15
            // 
            label15.Anchor = AnchorStyles.Left;
            label15.AutoSize = true;
            label15.Location = new Point(3, 6);
            label15.Name = "label15";
            label15.Size = new Size(62, 15);
            label15.TabIndex = 7;
            label15.Text = "Giriş Sayısı";
            // 
            // label16
            // 
            label16.Anchor = AnchorStyles.Left;
            label16.AutoSize = true;
            label16.Location = new Point(357, 6);
            label16.Name = "label16";
            label16.Size = new Size(74, 15);
            label16.TabIndex = 8;
            label16.Text = "Global Bölge";
            // 
            // txtAccessCount
            // 
            txtAccessCount.Anchor = AnchorStyles.Left;
            txtAccessCount.Location = new Point(103, 3);
            txtAccessCount.Name = "txtAccessCount";
            txtAccessCount.Size = new Size(248, 23);
            txtAccessCount.TabIndex = 9;
            // 
            // cmbGlobalZoneNoForAccessCount
            // 
            cmbGlobalZoneNoForAccessCount.Anchor = AnchorStyles.Left;
            cmbGlobalZoneNoForAccessCount.FormattingEnabled = true;
            cmbGlobalZoneNoForAccessCount.Location = new Point(457, 3);
            cmbGlobalZoneNoForAccessCount.Name = "cmbGlobalZoneNoForAccessCount";
            cmbGlobalZoneNoForAccessCount.Size = new Size(248, 23);
            cmbGlobalZoneNoForAccessCount.TabIndex = 10;
            // 
            // grid2GroupSetting
            // 
            grid2GroupSetting.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid2GroupSetting.Dock = DockStyle.Fill;
            grid2GroupSetting.Location = new Point(3, 263);
            grid2GroupSetting.Name = "grid2GroupSetting";
            grid2GroupSetting.RowTemplate.Height = 25;
            grid2GroupSetting.Size = new Size(720, 194);
            grid2GroupSetting.TabIndex = 1;
            grid2GroupSetting.CellFormatting += grid2GroupSetting_CellFormatting;
            grid2GroupSetting.DataError += grid2GroupSetting_DataError;
            grid2GroupSetting.EditingControlShowing += grid2GroupSetting_EditingControlShowing;
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.ColumnCount = 5;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel10.Controls.Add(btn2Add, 1, 0);
            tableLayoutPanel10.Controls.Add(btn2Edit, 2, 0);
            tableLayoutPanel10.Controls.Add(btn2Delete, 3, 0);
            tableLayoutPanel10.Controls.Add(btn2Refresh, 4, 0);
            tableLayoutPanel10.Dock = DockStyle.Fill;
            tableLayoutPanel10.Location = new Point(0, 493);
            tableLayoutPanel10.Margin = new Padding(0);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 1;
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel10.Size = new Size(726, 34);
            tableLayoutPanel10.TabIndex = 2;
            // 
            // btn2Add
            // 
            btn2Add.Dock = DockStyle.Fill;
            btn2Add.Location = new Point(249, 3);
            btn2Add.Name = "btn2Add";
            btn2Add.Size = new Size(114, 28);
            btn2Add.TabIndex = 0;
            btn2Add.Text = "Ekle";
            btn2Add.UseVisualStyleBackColor = true;
            btn2Add.Click += btn2Add_Click;
            // 
            // btn2Edit
            // 
            btn2Edit.Dock = DockStyle.Fill;
            btn2Edit.Location = new Point(369, 3);
            btn2Edit.Name = "btn2Edit";
            btn2Edit.Size = new Size(114, 28);
            btn2Edit.TabIndex = 1;
            btn2Edit.Text = "Güncelle";
            btn2Edit.UseVisualStyleBackColor = true;
            btn2Edit.Click += btn2Edit_Click;
            // 
            // btn2Delete
            // 
            btn2Delete.Dock = DockStyle.Fill;
            btn2Delete.Location = new Point(489, 3);
            btn2Delete.Name = "btn2Delete";
            btn2Delete.Size = new Size(114, 28);
            btn2Delete.TabIndex = 2;
            btn2Delete.Text = "Sil";
            btn2Delete.UseVisualStyleBackColor = true;
            btn2Delete.Click += btn2Delete_Click;
            // 
            // btn2Refresh
            // 
            btn2Refresh.Dock = DockStyle.Fill;
            btn2Refresh.Location = new Point(609, 3);
            btn2Refresh.Name = "btn2Refresh";
            btn2Refresh.Size = new Size(114, 28);
            btn2Refresh.TabIndex = 3;
            btn2Refresh.Text = "Temizle";
            btn2Refresh.UseVisualStyleBackColor = true;
            btn2Refresh.Click += btn2Refresh_Click;
            // 
            // grid2Device
            // 
            grid2Device.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid2Device.Dock = DockStyle.Fill;
            grid2Device.Location = new Point(3, 3);
            grid2Device.Name = "grid2Device";
            grid2Device.RowTemplate.Height = 25;
            grid2Device.Size = new Size(244, 549);
            grid2Device.TabIndex = 0;
            grid2Device.CellClick += grid2Device_CellClick;
            grid2Device.CurrentCellDirtyStateChanged += grid2Device_CurrentCellDirtyStateChanged;
            // 
            // grid2Group
            // 
            grid2Group.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid2Group.Dock = DockStyle.Fill;
            grid2Group.Location = new Point(991, 3);
            grid2Group.Name = "grid2Group";
            grid2Group.RowTemplate.Height = 25;
            grid2Group.Size = new Size(244, 549);
            grid2Group.TabIndex = 2;
            grid2Group.CellClick += grid2Group_CellClick;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(tableLayoutPanel11);
            tabPage3.Location = new Point(4, 24);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(1244, 561);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Zaman Bölgesi";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel11
            // 
            tableLayoutPanel11.ColumnCount = 3;
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            tableLayoutPanel11.Controls.Add(grid3Device, 0, 0);
            tableLayoutPanel11.Controls.Add(grid3TimeZone, 2, 0);
            tableLayoutPanel11.Controls.Add(tableLayoutPanel12, 1, 0);
            tableLayoutPanel11.Dock = DockStyle.Fill;
            tableLayoutPanel11.Location = new Point(0, 0);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.RowCount = 1;
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel11.Size = new Size(1244, 561);
            tableLayoutPanel11.TabIndex = 0;
            // 
            // grid3Device
            // 
            grid3Device.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid3Device.Dock = DockStyle.Fill;
            grid3Device.Location = new Point(3, 3);
            grid3Device.Name = "grid3Device";
            grid3Device.RowTemplate.Height = 25;
            grid3Device.Size = new Size(244, 555);
            grid3Device.TabIndex = 0;
            // 
            // grid3TimeZone
            // 
            grid3TimeZone.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid3TimeZone.Dock = DockStyle.Fill;
            grid3TimeZone.Location = new Point(897, 3);
            grid3TimeZone.Name = "grid3TimeZone";
            grid3TimeZone.RowTemplate.Height = 25;
            grid3TimeZone.Size = new Size(344, 555);
            grid3TimeZone.TabIndex = 1;
            grid3TimeZone.CellClick += grid3TimeZone_CellClick;
            // 
            // tableLayoutPanel12
            // 
            tableLayoutPanel12.ColumnCount = 1;
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel12.Controls.Add(tableLayoutPanel13, 0, 0);
            tableLayoutPanel12.Controls.Add(panelContainer, 0, 1);
            tableLayoutPanel12.Dock = DockStyle.Fill;
            tableLayoutPanel12.Location = new Point(253, 3);
            tableLayoutPanel12.Name = "tableLayoutPanel12";
            tableLayoutPanel12.RowCount = 2;
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel12.Size = new Size(638, 555);
            tableLayoutPanel12.TabIndex = 2;
            // 
            // tableLayoutPanel13
            // 
            tableLayoutPanel13.ColumnCount = 5;
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel13.Controls.Add(label19, 0, 0);
            tableLayoutPanel13.Controls.Add(cmb3TimeZonePlan, 1, 0);
            tableLayoutPanel13.Controls.Add(btn3Refresh, 4, 0);
            tableLayoutPanel13.Controls.Add(btn3Delete, 3, 0);
            tableLayoutPanel13.Dock = DockStyle.Fill;
            tableLayoutPanel13.Location = new Point(0, 0);
            tableLayoutPanel13.Margin = new Padding(0);
            tableLayoutPanel13.Name = "tableLayoutPanel13";
            tableLayoutPanel13.RowCount = 1;
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel13.Size = new Size(638, 30);
            tableLayoutPanel13.TabIndex = 0;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(3, 0);
            label19.Name = "label19";
            label19.Size = new Size(114, 15);
            label19.TabIndex = 0;
            label19.Text = "Zaman Bölgesi Planı";
            // 
            // cmb3TimeZonePlan
            // 
            cmb3TimeZonePlan.Dock = DockStyle.Fill;
            cmb3TimeZonePlan.FormattingEnabled = true;
            cmb3TimeZonePlan.Location = new Point(123, 3);
            cmb3TimeZonePlan.Name = "cmb3TimeZonePlan";
            cmb3TimeZonePlan.Size = new Size(179, 23);
            cmb3TimeZonePlan.TabIndex = 1;
            cmb3TimeZonePlan.SelectedIndexChanged += cmb3TimeZonePlan_SelectedIndexChanged;
            // 
            // btn3Refresh
            // 
            btn3Refresh.Dock = DockStyle.Fill;
            btn3Refresh.Location = new Point(520, 3);
            btn3Refresh.Name = "btn3Refresh";
            btn3Refresh.Size = new Size(115, 24);
            btn3Refresh.TabIndex = 3;
            btn3Refresh.Text = "Yenile";
            btn3Refresh.UseVisualStyleBackColor = true;
            btn3Refresh.Click += btn3Refresh_Click;
            // 
            // btn3Delete
            // 
            btn3Delete.Dock = DockStyle.Fill;
            btn3Delete.Location = new Point(400, 3);
            btn3Delete.Name = "btn3Delete";
            btn3Delete.Size = new Size(114, 24);
            btn3Delete.TabIndex = 2;
            btn3Delete.Text = "Sil";
            btn3Delete.UseVisualStyleBackColor = true;
            btn3Delete.Click += btn3Delete_Click;
            // 
            // panelContainer
            // 
            panelContainer.Dock = DockStyle.Fill;
            panelContainer.Location = new Point(3, 33);
            panelContainer.Name = "panelContainer";
            panelContainer.Size = new Size(632, 519);
            panelContainer.TabIndex = 1;
            // 
            // UcMw305PersonSetting
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "UcMw305PersonSetting";
            Size = new Size(1258, 635);
            Load += UcMw305PersonSetting_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grid1Person).EndInit();
            tabPage2.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            groupBox4.ResumeLayout(false);
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            groupBox5.ResumeLayout(false);
            tableLayoutPanel14.ResumeLayout(false);
            tableLayoutPanel14.PerformLayout();
            groupBox3.ResumeLayout(false);
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grid2GroupSetting).EndInit();
            tableLayoutPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grid2Device).EndInit();
            ((System.ComponentModel.ISupportInitialize)grid2Group).EndInit();
            tabPage3.ResumeLayout(false);
            tableLayoutPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grid3Device).EndInit();
            ((System.ComponentModel.ISupportInitialize)grid3TimeZone).EndInit();
            tableLayoutPanel12.ResumeLayout(false);
            tableLayoutPanel13.ResumeLayout(false);
            tableLayoutPanel13.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel3;
        private DataGridView grid1Person;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label9;
        private Label label8;
        private Label label10;
        private Label label11;
        private ComboBox cmbGroup;
        private ComboBox cmbBlock;
        private ComboBox cmbDepartment;
        private TextBox txtSurname;
        private TextBox txtName;
        private Label label12;
        private Label label13;
        private TextBox txtIdentity;
        private TextBox txtApartment;
        private TextBox txtTagId;
        private TextBox txtPlate;
        private ComboBox cmbCompany;
        private TextBox txtEmail;
        private TextBox txtPhone;
        private TableLayoutPanel tableLayoutPanel4;
        private Button btn1Add;
        private Button btn1Edit;
        private Button btn1Refresh;
        private TableLayoutPanel tableLayoutPanel5;
        private DataGridView grid2Device;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel6;
        private DataGridView grid2Group;
        private TableLayoutPanel tableLayoutPanel7;
        private GroupBox groupBox4;
        private TableLayoutPanel tableLayoutPanel9;
        private ComboBox cmbGlobalZoneNoForMaxPersonVehicleCount;
        private TextBox txtMaxNumberOfPeopleInsideForAccessGroup;
        private Label label17;
        private Label label18;
        private Label label14;
        private CheckBox chkAntipassbackForAccessGroup;
        private CheckBox chkRepetitiveAccessBlocking;
        private CheckBox chkLocalCapacityControlForAccessGroup;
        private CheckBox chkMaxPersonCountDeleteNight;
        private TextBox txt2Name;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label15;
        private Label label16;
        private DataGridView grid2GroupSetting;
        private TableLayoutPanel tableLayoutPanel10;
        private Button btn2Add;
        private Button btn2Edit;
        private Button btn2Delete;
        private Button btn2Refresh;
        private TextBox txtAccessCount;
        private ComboBox cmbGlobalZoneNoForAccessCount;
        private TableLayoutPanel tableLayoutPanel11;
        private DataGridView grid3Device;
        private DataGridView grid3TimeZone;
        private TableLayoutPanel tableLayoutPanel12;
        private TableLayoutPanel tableLayoutPanel13;
        private Label label19;
        private ComboBox cmb3TimeZonePlan;
        private Panel panelContainer;
        private Button btn3Delete;
        private Button btn3Refresh;
        private Button btnExportExcel;
        private Button btnImportExcel;
        private Button btnGetUser;
        private GroupBox groupBox5;
        private TableLayoutPanel tableLayoutPanel14;
        private Label label20;
        private TextBox txtCurrentInsideCount;
        private Button btnReadCounter;
        private Button btnResetCounter;
    }
}
