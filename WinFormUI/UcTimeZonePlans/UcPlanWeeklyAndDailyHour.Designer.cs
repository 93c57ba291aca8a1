namespace WinFormUI.UcTimeZonePlans
{
    partial class UcPlanWeeklyAndDailyHour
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
            txtName = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            timeStart1 = new System.Windows.Forms.DateTimePicker();
            timeStart2 = new System.Windows.Forms.DateTimePicker();
            timeStart3 = new System.Windows.Forms.DateTimePicker();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            timeEnd2 = new System.Windows.Forms.DateTimePicker();
            timeEnd3 = new System.Windows.Forms.DateTimePicker();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            btnSave = new System.Windows.Forms.Button();
            timeEnd1 = new System.Windows.Forms.DateTimePicker();
            timeStart4 = new System.Windows.Forms.DateTimePicker();
            timeEnd4 = new System.Windows.Forms.DateTimePicker();
            timeStart5 = new System.Windows.Forms.DateTimePicker();
            timeEnd5 = new System.Windows.Forms.DateTimePicker();
            timeStart6 = new System.Windows.Forms.DateTimePicker();
            timeEnd6 = new System.Windows.Forms.DateTimePicker();
            chk1 = new System.Windows.Forms.CheckBox();
            chk2 = new System.Windows.Forms.CheckBox();
            chk3 = new System.Windows.Forms.CheckBox();
            chk4 = new System.Windows.Forms.CheckBox();
            chk5 = new System.Windows.Forms.CheckBox();
            chk6 = new System.Windows.Forms.CheckBox();
            chk7 = new System.Windows.Forms.CheckBox();
            timeStart7 = new System.Windows.Forms.DateTimePicker();
            timeEnd7 = new System.Windows.Forms.DateTimePicker();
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
            tableLayoutPanel1.Controls.Add(txtName, 1, 0);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(timeStart1, 1, 2);
            tableLayoutPanel1.Controls.Add(timeStart2, 1, 3);
            tableLayoutPanel1.Controls.Add(timeStart3, 1, 4);
            tableLayoutPanel1.Controls.Add(label6, 1, 1);
            tableLayoutPanel1.Controls.Add(label7, 2, 1);
            tableLayoutPanel1.Controls.Add(timeEnd2, 2, 3);
            tableLayoutPanel1.Controls.Add(timeEnd3, 2, 4);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 10);
            tableLayoutPanel1.Controls.Add(timeEnd1, 2, 2);
            tableLayoutPanel1.Controls.Add(timeStart4, 1, 5);
            tableLayoutPanel1.Controls.Add(timeEnd4, 2, 5);
            tableLayoutPanel1.Controls.Add(timeStart5, 1, 6);
            tableLayoutPanel1.Controls.Add(timeEnd5, 2, 6);
            tableLayoutPanel1.Controls.Add(timeStart6, 1, 7);
            tableLayoutPanel1.Controls.Add(timeEnd6, 2, 7);
            tableLayoutPanel1.Controls.Add(chk1, 0, 2);
            tableLayoutPanel1.Controls.Add(chk2, 0, 3);
            tableLayoutPanel1.Controls.Add(chk3, 0, 4);
            tableLayoutPanel1.Controls.Add(chk4, 0, 5);
            tableLayoutPanel1.Controls.Add(chk5, 0, 6);
            tableLayoutPanel1.Controls.Add(chk6, 0, 7);
            tableLayoutPanel1.Controls.Add(chk7, 0, 8);
            tableLayoutPanel1.Controls.Add(timeStart7, 1, 8);
            tableLayoutPanel1.Controls.Add(timeEnd7, 2, 8);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(9);
            tableLayoutPanel1.RowCount = 11;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.Size = new System.Drawing.Size(494, 486);
            tableLayoutPanel1.TabIndex = 5;
            // 
            // txtName
            // 
            txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            txtName.Location = new System.Drawing.Point(132, 12);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(172, 23);
            txtName.TabIndex = 3;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(25, 15);
            label1.TabIndex = 0;
            label1.Text = "Adı";
            // 
            // timeStart1
            // 
            timeStart1.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart1.Location = new System.Drawing.Point(132, 58);
            timeStart1.Name = "timeStart1";
            timeStart1.Size = new System.Drawing.Size(172, 23);
            timeStart1.TabIndex = 12;
            // 
            // timeStart2
            // 
            timeStart2.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart2.Location = new System.Drawing.Point(132, 84);
            timeStart2.Name = "timeStart2";
            timeStart2.Size = new System.Drawing.Size(172, 23);
            timeStart2.TabIndex = 13;
            // 
            // timeStart3
            // 
            timeStart3.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart3.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart3.Location = new System.Drawing.Point(132, 110);
            timeStart3.Name = "timeStart3";
            timeStart3.Size = new System.Drawing.Size(172, 23);
            timeStart3.TabIndex = 14;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(132, 35);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(85, 15);
            label6.TabIndex = 16;
            label6.Text = "Başlangıç Saati";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(310, 35);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(57, 15);
            label7.TabIndex = 17;
            label7.Text = "Bitiş Saati";
            // 
            // timeEnd2
            // 
            timeEnd2.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd2.Location = new System.Drawing.Point(310, 84);
            timeEnd2.Name = "timeEnd2";
            timeEnd2.Size = new System.Drawing.Size(172, 23);
            timeEnd2.TabIndex = 22;
            // 
            // timeEnd3
            // 
            timeEnd3.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd3.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd3.Location = new System.Drawing.Point(310, 110);
            timeEnd3.Name = "timeEnd3";
            timeEnd3.Size = new System.Drawing.Size(172, 23);
            timeEnd3.TabIndex = 23;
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
            btnSave.TabIndex = 6;
            btnSave.Text = "Kaydet";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // timeEnd1
            // 
            timeEnd1.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd1.Location = new System.Drawing.Point(310, 58);
            timeEnd1.Name = "timeEnd1";
            timeEnd1.Size = new System.Drawing.Size(172, 23);
            timeEnd1.TabIndex = 21;
            // 
            // timeStart4
            // 
            timeStart4.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart4.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart4.Location = new System.Drawing.Point(132, 136);
            timeStart4.Name = "timeStart4";
            timeStart4.Size = new System.Drawing.Size(172, 23);
            timeStart4.TabIndex = 25;
            // 
            // timeEnd4
            // 
            timeEnd4.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd4.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd4.Location = new System.Drawing.Point(310, 136);
            timeEnd4.Name = "timeEnd4";
            timeEnd4.Size = new System.Drawing.Size(172, 23);
            timeEnd4.TabIndex = 26;
            // 
            // timeStart5
            // 
            timeStart5.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart5.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart5.Location = new System.Drawing.Point(132, 162);
            timeStart5.Name = "timeStart5";
            timeStart5.Size = new System.Drawing.Size(172, 23);
            timeStart5.TabIndex = 27;
            // 
            // timeEnd5
            // 
            timeEnd5.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd5.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd5.Location = new System.Drawing.Point(310, 162);
            timeEnd5.Name = "timeEnd5";
            timeEnd5.Size = new System.Drawing.Size(172, 23);
            timeEnd5.TabIndex = 28;
            // 
            // timeStart6
            // 
            timeStart6.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart6.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart6.Location = new System.Drawing.Point(132, 188);
            timeStart6.Name = "timeStart6";
            timeStart6.Size = new System.Drawing.Size(172, 23);
            timeStart6.TabIndex = 29;
            // 
            // timeEnd6
            // 
            timeEnd6.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd6.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd6.Location = new System.Drawing.Point(310, 188);
            timeEnd6.Name = "timeEnd6";
            timeEnd6.Size = new System.Drawing.Size(172, 23);
            timeEnd6.TabIndex = 30;
            // 
            // chk1
            // 
            chk1.AutoSize = true;
            chk1.Location = new System.Drawing.Point(12, 58);
            chk1.Name = "chk1";
            chk1.Size = new System.Drawing.Size(72, 19);
            chk1.TabIndex = 31;
            chk1.Text = "Pazartesi";
            chk1.UseVisualStyleBackColor = true;
            // 
            // chk2
            // 
            chk2.AutoSize = true;
            chk2.Location = new System.Drawing.Point(12, 84);
            chk2.Name = "chk2";
            chk2.Size = new System.Drawing.Size(44, 19);
            chk2.TabIndex = 32;
            chk2.Text = "Salı";
            chk2.UseVisualStyleBackColor = true;
            // 
            // chk3
            // 
            chk3.AutoSize = true;
            chk3.Location = new System.Drawing.Point(12, 110);
            chk3.Name = "chk3";
            chk3.Size = new System.Drawing.Size(79, 19);
            chk3.TabIndex = 33;
            chk3.Text = "Çarşamba";
            chk3.UseVisualStyleBackColor = true;
            // 
            // chk4
            // 
            chk4.AutoSize = true;
            chk4.Location = new System.Drawing.Point(12, 136);
            chk4.Name = "chk4";
            chk4.Size = new System.Drawing.Size(78, 19);
            chk4.TabIndex = 34;
            chk4.Text = "Perşembe";
            chk4.UseVisualStyleBackColor = true;
            // 
            // chk5
            // 
            chk5.AutoSize = true;
            chk5.Location = new System.Drawing.Point(12, 162);
            chk5.Name = "chk5";
            chk5.Size = new System.Drawing.Size(58, 19);
            chk5.TabIndex = 35;
            chk5.Text = "Cuma";
            chk5.UseVisualStyleBackColor = true;
            // 
            // chk6
            // 
            chk6.AutoSize = true;
            chk6.Location = new System.Drawing.Point(12, 188);
            chk6.Name = "chk6";
            chk6.Size = new System.Drawing.Size(80, 19);
            chk6.TabIndex = 36;
            chk6.Text = "Cumartesi";
            chk6.UseVisualStyleBackColor = true;
            // 
            // chk7
            // 
            chk7.AutoSize = true;
            chk7.Location = new System.Drawing.Point(12, 214);
            chk7.Name = "chk7";
            chk7.Size = new System.Drawing.Size(54, 19);
            chk7.TabIndex = 37;
            chk7.Text = "Pazar";
            chk7.UseVisualStyleBackColor = true;
            // 
            // timeStart7
            // 
            timeStart7.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart7.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart7.Location = new System.Drawing.Point(132, 214);
            timeStart7.Name = "timeStart7";
            timeStart7.Size = new System.Drawing.Size(172, 23);
            timeStart7.TabIndex = 38;
            // 
            // timeEnd7
            // 
            timeEnd7.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd7.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd7.Location = new System.Drawing.Point(310, 214);
            timeEnd7.Name = "timeEnd7";
            timeEnd7.Size = new System.Drawing.Size(172, 23);
            timeEnd7.TabIndex = 39;
            // 
            // UcPlanWeeklyAndDailyHour
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "UcPlanWeeklyAndDailyHour";
            Size = new System.Drawing.Size(494, 486);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker timeStart1;
        private System.Windows.Forms.DateTimePicker timeStart2;
        private System.Windows.Forms.DateTimePicker timeStart3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker timeEnd2;
        private System.Windows.Forms.DateTimePicker timeEnd3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DateTimePicker timeEnd1;
        private System.Windows.Forms.DateTimePicker timeStart4;
        private System.Windows.Forms.DateTimePicker timeEnd4;
        private System.Windows.Forms.DateTimePicker timeStart5;
        private System.Windows.Forms.DateTimePicker timeEnd5;
        private System.Windows.Forms.DateTimePicker timeStart6;
        private System.Windows.Forms.DateTimePicker timeEnd6;
        private System.Windows.Forms.CheckBox chk1;
        private System.Windows.Forms.CheckBox chk2;
        private System.Windows.Forms.CheckBox chk3;
        private System.Windows.Forms.CheckBox chk4;
        private System.Windows.Forms.CheckBox chk5;
        private System.Windows.Forms.CheckBox chk6;
        private System.Windows.Forms.CheckBox chk7;
        private System.Windows.Forms.DateTimePicker timeStart7;
        private System.Windows.Forms.DateTimePicker timeEnd7;
    }
}
