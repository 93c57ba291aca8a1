namespace WinFormUI.UcTimeZonePlans
{
    partial class UcPlanSixHour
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

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            txtName = new System.Windows.Forms.TextBox();
            chkAccessActive = new System.Windows.Forms.CheckBox();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            labelPeriod1 = new System.Windows.Forms.Label();
            timeStart1 = new System.Windows.Forms.DateTimePicker();
            timeEnd1 = new System.Windows.Forms.DateTimePicker();
            labelPeriod2 = new System.Windows.Forms.Label();
            timeStart2 = new System.Windows.Forms.DateTimePicker();
            timeEnd2 = new System.Windows.Forms.DateTimePicker();
            labelPeriod3 = new System.Windows.Forms.Label();
            timeStart3 = new System.Windows.Forms.DateTimePicker();
            timeEnd3 = new System.Windows.Forms.DateTimePicker();
            labelPeriod4 = new System.Windows.Forms.Label();
            timeStart4 = new System.Windows.Forms.DateTimePicker();
            timeEnd4 = new System.Windows.Forms.DateTimePicker();
            labelPeriod5 = new System.Windows.Forms.Label();
            timeStart5 = new System.Windows.Forms.DateTimePicker();
            timeEnd5 = new System.Windows.Forms.DateTimePicker();
            labelPeriod6 = new System.Windows.Forms.Label();
            timeStart6 = new System.Windows.Forms.DateTimePicker();
            timeEnd6 = new System.Windows.Forms.DateTimePicker();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            btnSave = new System.Windows.Forms.Button();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(txtName, 1, 0);
            tableLayoutPanel1.Controls.Add(chkAccessActive, 0, 1);
            tableLayoutPanel1.Controls.Add(label2, 1, 2);
            tableLayoutPanel1.Controls.Add(label3, 2, 2);
            tableLayoutPanel1.Controls.Add(labelPeriod1, 0, 3);
            tableLayoutPanel1.Controls.Add(timeStart1, 1, 3);
            tableLayoutPanel1.Controls.Add(timeEnd1, 2, 3);
            tableLayoutPanel1.Controls.Add(labelPeriod2, 0, 4);
            tableLayoutPanel1.Controls.Add(timeStart2, 1, 4);
            tableLayoutPanel1.Controls.Add(timeEnd2, 2, 4);
            tableLayoutPanel1.Controls.Add(labelPeriod3, 0, 5);
            tableLayoutPanel1.Controls.Add(timeStart3, 1, 5);
            tableLayoutPanel1.Controls.Add(timeEnd3, 2, 5);
            tableLayoutPanel1.Controls.Add(labelPeriod4, 0, 6);
            tableLayoutPanel1.Controls.Add(timeStart4, 1, 6);
            tableLayoutPanel1.Controls.Add(timeEnd4, 2, 6);
            tableLayoutPanel1.Controls.Add(labelPeriod5, 0, 7);
            tableLayoutPanel1.Controls.Add(timeStart5, 1, 7);
            tableLayoutPanel1.Controls.Add(timeEnd5, 2, 7);
            tableLayoutPanel1.Controls.Add(labelPeriod6, 0, 8);
            tableLayoutPanel1.Controls.Add(timeStart6, 1, 8);
            tableLayoutPanel1.Controls.Add(timeEnd6, 2, 8);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 10);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(9);
            tableLayoutPanel1.RowCount = 11;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.Size = new System.Drawing.Size(494, 486);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(21, 15);
            label1.TabIndex = 1;
            label1.Text = "Adı";
            // 
            // txtName
            // 
            txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            txtName.Location = new System.Drawing.Point(132, 9);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(172, 23);
            txtName.TabIndex = 2;
            // 
            // chkAccessActive
            // 
            tableLayoutPanel1.SetColumnSpan(chkAccessActive, 2);
            chkAccessActive.AutoSize = true;
            chkAccessActive.Location = new System.Drawing.Point(12, 35);
            chkAccessActive.Name = "chkAccessActive";
            chkAccessActive.Size = new System.Drawing.Size(97, 19);
            chkAccessActive.TabIndex = 3;
            chkAccessActive.Text = "Geçiş Aktif";
            chkAccessActive.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(132, 61);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(105, 15);
            label2.TabIndex = 4;
            label2.Text = "Başlangıç Saati";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(310, 61);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(77, 15);
            label3.TabIndex = 5;
            label3.Text = "Bitiş Saati";
            // 
            // labelPeriod1
            // 
            labelPeriod1.AutoSize = true;
            labelPeriod1.Location = new System.Drawing.Point(12, 81);
            labelPeriod1.Name = "labelPeriod1";
            labelPeriod1.Size = new System.Drawing.Size(70, 15);
            labelPeriod1.TabIndex = 6;
            labelPeriod1.Text = "1. Periyot";
            // 
            // timeStart1
            // 
            timeStart1.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart1.Location = new System.Drawing.Point(132, 81);
            timeStart1.Name = "timeStart1";
            timeStart1.Size = new System.Drawing.Size(172, 23);
            timeStart1.TabIndex = 7;
            // 
            // timeEnd1
            // 
            timeEnd1.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd1.Location = new System.Drawing.Point(310, 81);
            timeEnd1.Name = "timeEnd1";
            timeEnd1.Size = new System.Drawing.Size(172, 23);
            timeEnd1.TabIndex = 8;
            // 
            // labelPeriod2
            // 
            labelPeriod2.AutoSize = true;
            labelPeriod2.Location = new System.Drawing.Point(12, 107);
            labelPeriod2.Name = "labelPeriod2";
            labelPeriod2.Size = new System.Drawing.Size(70, 15);
            labelPeriod2.TabIndex = 9;
            labelPeriod2.Text = "2. Periyot";
            // 
            // timeStart2
            // 
            timeStart2.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart2.Location = new System.Drawing.Point(132, 107);
            timeStart2.Name = "timeStart2";
            timeStart2.Size = new System.Drawing.Size(172, 23);
            timeStart2.TabIndex = 10;
            // 
            // timeEnd2
            // 
            timeEnd2.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd2.Location = new System.Drawing.Point(310, 107);
            timeEnd2.Name = "timeEnd2";
            timeEnd2.Size = new System.Drawing.Size(172, 23);
            timeEnd2.TabIndex = 11;
            // 
            // labelPeriod3
            // 
            labelPeriod3.AutoSize = true;
            labelPeriod3.Location = new System.Drawing.Point(12, 133);
            labelPeriod3.Name = "labelPeriod3";
            labelPeriod3.Size = new System.Drawing.Size(70, 15);
            labelPeriod3.TabIndex = 12;
            labelPeriod3.Text = "3. Periyot";
            // 
            // timeStart3
            // 
            timeStart3.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart3.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart3.Location = new System.Drawing.Point(132, 133);
            timeStart3.Name = "timeStart3";
            timeStart3.Size = new System.Drawing.Size(172, 23);
            timeStart3.TabIndex = 13;
            // 
            // timeEnd3
            // 
            timeEnd3.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd3.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd3.Location = new System.Drawing.Point(310, 133);
            timeEnd3.Name = "timeEnd3";
            timeEnd3.Size = new System.Drawing.Size(172, 23);
            timeEnd3.TabIndex = 14;
            // 
            // labelPeriod4
            // 
            labelPeriod4.AutoSize = true;
            labelPeriod4.Location = new System.Drawing.Point(12, 159);
            labelPeriod4.Name = "labelPeriod4";
            labelPeriod4.Size = new System.Drawing.Size(70, 15);
            labelPeriod4.TabIndex = 15;
            labelPeriod4.Text = "4. Periyot";
            // 
            // timeStart4
            // 
            timeStart4.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart4.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart4.Location = new System.Drawing.Point(132, 159);
            timeStart4.Name = "timeStart4";
            timeStart4.Size = new System.Drawing.Size(172, 23);
            timeStart4.TabIndex = 16;
            // 
            // timeEnd4
            // 
            timeEnd4.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd4.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd4.Location = new System.Drawing.Point(310, 159);
            timeEnd4.Name = "timeEnd4";
            timeEnd4.Size = new System.Drawing.Size(172, 23);
            timeEnd4.TabIndex = 17;
            // 
            // labelPeriod5
            // 
            labelPeriod5.AutoSize = true;
            labelPeriod5.Location = new System.Drawing.Point(12, 185);
            labelPeriod5.Name = "labelPeriod5";
            labelPeriod5.Size = new System.Drawing.Size(70, 15);
            labelPeriod5.TabIndex = 18;
            labelPeriod5.Text = "5. Periyot";
            // 
            // timeStart5
            // 
            timeStart5.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart5.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart5.Location = new System.Drawing.Point(132, 185);
            timeStart5.Name = "timeStart5";
            timeStart5.Size = new System.Drawing.Size(172, 23);
            timeStart5.TabIndex = 19;
            // 
            // timeEnd5
            // 
            timeEnd5.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd5.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd5.Location = new System.Drawing.Point(310, 185);
            timeEnd5.Name = "timeEnd5";
            timeEnd5.Size = new System.Drawing.Size(172, 23);
            timeEnd5.TabIndex = 20;
            // 
            // labelPeriod6
            // 
            labelPeriod6.AutoSize = true;
            labelPeriod6.Location = new System.Drawing.Point(12, 211);
            labelPeriod6.Name = "labelPeriod6";
            labelPeriod6.Size = new System.Drawing.Size(70, 15);
            labelPeriod6.TabIndex = 21;
            labelPeriod6.Text = "6. Periyot";
            // 
            // timeStart6
            // 
            timeStart6.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart6.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart6.Location = new System.Drawing.Point(132, 211);
            timeStart6.Name = "timeStart6";
            timeStart6.Size = new System.Drawing.Size(172, 23);
            timeStart6.TabIndex = 22;
            // 
            // timeEnd6
            // 
            timeEnd6.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd6.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd6.Location = new System.Drawing.Point(310, 211);
            timeEnd6.Name = "timeEnd6";
            timeEnd6.Size = new System.Drawing.Size(172, 23);
            timeEnd6.TabIndex = 23;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 3);
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            tableLayoutPanel2.Controls.Add(btnSave, 1, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(9, 447);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(476, 30);
            tableLayoutPanel2.TabIndex = 24;
            // 
            // btnSave
            // 
            btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSave.Location = new System.Drawing.Point(359, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(114, 24);
            btnSave.TabIndex = 25;
            btnSave.Text = "Kaydet";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // UcPlanSixHour
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "UcPlanSixHour";
            Size = new System.Drawing.Size(494, 486);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.CheckBox chkAccessActive;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelPeriod1;
        private System.Windows.Forms.DateTimePicker timeStart1;
        private System.Windows.Forms.DateTimePicker timeEnd1;
        private System.Windows.Forms.Label labelPeriod2;
        private System.Windows.Forms.DateTimePicker timeStart2;
        private System.Windows.Forms.DateTimePicker timeEnd2;
        private System.Windows.Forms.Label labelPeriod3;
        private System.Windows.Forms.DateTimePicker timeStart3;
        private System.Windows.Forms.DateTimePicker timeEnd3;
        private System.Windows.Forms.Label labelPeriod4;
        private System.Windows.Forms.DateTimePicker timeStart4;
        private System.Windows.Forms.DateTimePicker timeEnd4;
        private System.Windows.Forms.Label labelPeriod5;
        private System.Windows.Forms.DateTimePicker timeStart5;
        private System.Windows.Forms.DateTimePicker timeEnd5;
        private System.Windows.Forms.Label labelPeriod6;
        private System.Windows.Forms.DateTimePicker timeStart6;
        private System.Windows.Forms.DateTimePicker timeEnd6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnSave;
    }
}
