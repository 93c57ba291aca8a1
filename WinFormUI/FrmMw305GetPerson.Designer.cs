namespace WinFormUI
{
    partial class FrmMw305GetPerson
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
            cmbDevice = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            numStartUserNo = new System.Windows.Forms.NumericUpDown();
            label3 = new System.Windows.Forms.Label();
            numEndUserNo = new System.Windows.Forms.NumericUpDown();
            btnGetPerson = new System.Windows.Forms.Button();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numStartUserNo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numEndUserNo).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(cmbDevice, 1, 0);
            tableLayoutPanel1.Controls.Add(label2, 0, 1);
            tableLayoutPanel1.Controls.Add(numStartUserNo, 1, 1);
            tableLayoutPanel1.Controls.Add(label3, 0, 2);
            tableLayoutPanel1.Controls.Add(numEndUserNo, 1, 2);
            tableLayoutPanel1.Controls.Add(btnGetPerson, 1, 3);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(9);
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(384, 161);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(38, 15);
            label1.TabIndex = 0;
            label1.Text = "Cihaz";
            // 
            // cmbDevice
            // 
            cmbDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDevice.Location = new System.Drawing.Point(152, 12);
            cmbDevice.Name = "cmbDevice";
            cmbDevice.Size = new System.Drawing.Size(220, 23);
            cmbDevice.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 39);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(120, 15);
            label2.TabIndex = 2;
            label2.Text = "Başlangıç Kullanıcı No";
            // 
            // numStartUserNo
            // 
            numStartUserNo.Dock = System.Windows.Forms.DockStyle.Fill;
            numStartUserNo.Location = new System.Drawing.Point(152, 42);
            numStartUserNo.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            numStartUserNo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numStartUserNo.Name = "numStartUserNo";
            numStartUserNo.Size = new System.Drawing.Size(220, 23);
            numStartUserNo.TabIndex = 3;
            numStartUserNo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 69);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(100, 15);
            label3.TabIndex = 4;
            label3.Text = "Bitiş Kullanıcı No";
            // 
            // numEndUserNo
            // 
            numEndUserNo.Dock = System.Windows.Forms.DockStyle.Fill;
            numEndUserNo.Location = new System.Drawing.Point(152, 72);
            numEndUserNo.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            numEndUserNo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numEndUserNo.Name = "numEndUserNo";
            numEndUserNo.Size = new System.Drawing.Size(220, 23);
            numEndUserNo.TabIndex = 5;
            numEndUserNo.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // btnGetPerson
            // 
            btnGetPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            btnGetPerson.Location = new System.Drawing.Point(152, 102);
            btnGetPerson.Name = "btnGetPerson";
            btnGetPerson.Size = new System.Drawing.Size(220, 28);
            btnGetPerson.TabIndex = 6;
            btnGetPerson.Text = "Kullanıcıları Cihazdan Al";
            btnGetPerson.UseVisualStyleBackColor = true;
            btnGetPerson.Click += btnGetPerson_Click;
            // 
            // FrmMw305GetPerson
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(384, 161);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmMw305GetPerson";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Cihazdan Kullanıcı Al";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numStartUserNo).EndInit();
            ((System.ComponentModel.ISupportInitialize)numEndUserNo).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbDevice;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numStartUserNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numEndUserNo;
        private System.Windows.Forms.Button btnGetPerson;
    }
}
