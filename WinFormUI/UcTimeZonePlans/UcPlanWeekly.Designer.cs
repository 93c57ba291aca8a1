namespace WinFormUI.UcTimeZonePlans
{
    partial class UcPlanWeekly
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
            label4 = new System.Windows.Forms.Label();
            timeStart = new System.Windows.Forms.DateTimePicker();
            timeEnd = new System.Windows.Forms.DateTimePicker();
            chkAdditionalHour = new System.Windows.Forms.CheckBox();
            chk1 = new System.Windows.Forms.CheckBox();
            chk2 = new System.Windows.Forms.CheckBox();
            chk3 = new System.Windows.Forms.CheckBox();
            chk4 = new System.Windows.Forms.CheckBox();
            chk5 = new System.Windows.Forms.CheckBox();
            chk6 = new System.Windows.Forms.CheckBox();
            chk7 = new System.Windows.Forms.CheckBox();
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
            tableLayoutPanel1.Controls.Add(label4, 0, 3);
            tableLayoutPanel1.Controls.Add(timeStart, 1, 3);
            tableLayoutPanel1.Controls.Add(timeEnd, 2, 3);
            tableLayoutPanel1.Controls.Add(chkAdditionalHour, 1, 4);
            tableLayoutPanel1.Controls.Add(chk1, 0, 5);
            tableLayoutPanel1.Controls.Add(chk2, 0, 6);
            tableLayoutPanel1.Controls.Add(chk3, 0, 7);
            tableLayoutPanel1.Controls.Add(chk4, 0, 8);
            tableLayoutPanel1.Controls.Add(chk5, 0, 9);
            tableLayoutPanel1.Controls.Add(chk6, 0, 10);
            tableLayoutPanel1.Controls.Add(chk7, 0, 11);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 13);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(9);
            tableLayoutPanel1.RowCount = 14;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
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
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 81);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(28, 15);
            label4.TabIndex = 6;
            label4.Text = "Saat";
            // 
            // timeStart
            // 
            timeStart.Dock = System.Windows.Forms.DockStyle.Fill;
            timeStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeStart.Location = new System.Drawing.Point(132, 81);
            timeStart.Name = "timeStart";
            timeStart.Size = new System.Drawing.Size(172, 23);
            timeStart.TabIndex = 7;
            // 
            // timeEnd
            // 
            timeEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            timeEnd.Location = new System.Drawing.Point(310, 81);
            timeEnd.Name = "timeEnd";
            timeEnd.Size = new System.Drawing.Size(172, 23);
            timeEnd.TabIndex = 8;
            // 
            // chkAdditionalHour
            // 
            tableLayoutPanel1.SetColumnSpan(chkAdditionalHour, 2);
            chkAdditionalHour.AutoSize = true;
            chkAdditionalHour.Location = new System.Drawing.Point(132, 107);
            chkAdditionalHour.Name = "chkAdditionalHour";
            chkAdditionalHour.Size = new System.Drawing.Size(223, 19);
            chkAdditionalHour.TabIndex = 9;
            chkAdditionalHour.Text = "Ek saat (2 saat kontrolü yok)";
            chkAdditionalHour.UseVisualStyleBackColor = true;
            // 
            // chk1
            // 
            chk1.AutoSize = true;
            chk1.Location = new System.Drawing.Point(12, 133);
            chk1.Name = "chk1";
            chk1.Size = new System.Drawing.Size(83, 19);
            chk1.TabIndex = 10;
            chk1.Text = "Pazartesi";
            chk1.UseVisualStyleBackColor = true;
            // 
            // chk2
            // 
            chk2.AutoSize = true;
            chk2.Location = new System.Drawing.Point(12, 159);
            chk2.Name = "chk2";
            chk2.Size = new System.Drawing.Size(48, 19);
            chk2.TabIndex = 11;
            chk2.Text = "Salı";
            chk2.UseVisualStyleBackColor = true;
            // 
            // chk3
            // 
            chk3.AutoSize = true;
            chk3.Location = new System.Drawing.Point(12, 185);
            chk3.Name = "chk3";
            chk3.Size = new System.Drawing.Size(76, 19);
            chk3.TabIndex = 12;
            chk3.Text = "Çarşamba";
            chk3.UseVisualStyleBackColor = true;
            // 
            // chk4
            // 
            chk4.AutoSize = true;
            chk4.Location = new System.Drawing.Point(12, 211);
            chk4.Name = "chk4";
            chk4.Size = new System.Drawing.Size(76, 19);
            chk4.TabIndex = 13;
            chk4.Text = "Perşembe";
            chk4.UseVisualStyleBackColor = true;
            // 
            // chk5
            // 
            chk5.AutoSize = true;
            chk5.Location = new System.Drawing.Point(12, 237);
            chk5.Name = "chk5";
            chk5.Size = new System.Drawing.Size(48, 19);
            chk5.TabIndex = 14;
            chk5.Text = "Cuma";
            chk5.UseVisualStyleBackColor = true;
            // 
            // chk6
            // 
            chk6.AutoSize = true;
            chk6.Location = new System.Drawing.Point(12, 263);
            chk6.Name = "chk6";
            chk6.Size = new System.Drawing.Size(83, 19);
            chk6.TabIndex = 15;
            chk6.Text = "Cumartesi";
            chk6.UseVisualStyleBackColor = true;
            // 
            // chk7
            // 
            chk7.AutoSize = true;
            chk7.Location = new System.Drawing.Point(12, 289);
            chk7.Name = "chk7";
            chk7.Size = new System.Drawing.Size(55, 19);
            chk7.TabIndex = 16;
            chk7.Text = "Pazar";
            chk7.UseVisualStyleBackColor = true;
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
            tableLayoutPanel2.TabIndex = 17;
            // 
            // btnSave
            // 
            btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSave.Location = new System.Drawing.Point(359, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(114, 24);
            btnSave.TabIndex = 18;
            btnSave.Text = "Kaydet";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // UcPlanWeekly
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "UcPlanWeekly";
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
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker timeStart;
        private System.Windows.Forms.DateTimePicker timeEnd;
        private System.Windows.Forms.CheckBox chkAdditionalHour;
        private System.Windows.Forms.CheckBox chk1;
        private System.Windows.Forms.CheckBox chk2;
        private System.Windows.Forms.CheckBox chk3;
        private System.Windows.Forms.CheckBox chk4;
        private System.Windows.Forms.CheckBox chk5;
        private System.Windows.Forms.CheckBox chk6;
        private System.Windows.Forms.CheckBox chk7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnSave;
    }
}
