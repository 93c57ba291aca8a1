namespace WinFormUI
{
    partial class FrmImportPerson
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
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            btnSelectFile = new System.Windows.Forms.Button();
            btnImport = new System.Windows.Forms.Button();
            gridPerson = new System.Windows.Forms.DataGridView();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridPerson).BeginInit();
            SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(btnSelectFile);
            flowLayoutPanel1.Controls.Add(btnImport);
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(784, 36);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // btnSelectFile
            // 
            btnSelectFile.Location = new System.Drawing.Point(3, 3);
            btnSelectFile.Name = "btnSelectFile";
            btnSelectFile.Size = new System.Drawing.Size(140, 28);
            btnSelectFile.TabIndex = 0;
            btnSelectFile.Text = "Excel Dosyası Seç";
            btnSelectFile.UseVisualStyleBackColor = true;
            btnSelectFile.Click += btnSelectFile_Click;
            // 
            // btnImport
            // 
            btnImport.Location = new System.Drawing.Point(149, 3);
            btnImport.Name = "btnImport";
            btnImport.Size = new System.Drawing.Size(140, 28);
            btnImport.TabIndex = 1;
            btnImport.Text = "İçe Aktar";
            btnImport.UseVisualStyleBackColor = true;
            btnImport.Click += btnImport_Click;
            // 
            // gridPerson
            // 
            gridPerson.AllowUserToAddRows = false;
            gridPerson.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            gridPerson.Location = new System.Drawing.Point(0, 36);
            gridPerson.Name = "gridPerson";
            gridPerson.ReadOnly = true;
            gridPerson.Size = new System.Drawing.Size(784, 425);
            gridPerson.TabIndex = 1;
            // 
            // FrmImportPerson
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 461);
            Controls.Add(gridPerson);
            Controls.Add(flowLayoutPanel1);
            Name = "FrmImportPerson";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Excel'den Kullanıcı Aktar";
            flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridPerson).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.DataGridView gridPerson;
    }
}
