namespace WinFormUI
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UcMw305DeviceSetting.FrmMainControlEnabled -= SetEnabled;
                UcMw305PersonSetting.FrmMainControlEnabled -= SetEnabled;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            tabControl1 = new TabControl();
            tabPageDevice = new TabPage();
            ucMw305DeviceSetting1 = new UcMw305DeviceSetting();
            tabPagePerson = new TabPage();
            ucMw305PersonSetting1 = new UcMw305PersonSetting();
            tabControl1.SuspendLayout();
            tabPageDevice.SuspendLayout();
            tabPagePerson.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPageDevice);
            tabControl1.Controls.Add(tabPagePerson);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.TabIndex = 0;
            // 
            // tabPageDevice
            // 
            tabPageDevice.Controls.Add(ucMw305DeviceSetting1);
            tabPageDevice.Name = "tabPageDevice";
            tabPageDevice.Padding = new Padding(3);
            tabPageDevice.Text = "Cihaz Ayarları";
            tabPageDevice.UseVisualStyleBackColor = true;
            // 
            // ucMw305DeviceSetting1
            // 
            ucMw305DeviceSetting1.Dock = DockStyle.Fill;
            ucMw305DeviceSetting1.Name = "ucMw305DeviceSetting1";
            // 
            // tabPagePerson
            // 
            tabPagePerson.Controls.Add(ucMw305PersonSetting1);
            tabPagePerson.Name = "tabPagePerson";
            tabPagePerson.Padding = new Padding(3);
            tabPagePerson.Text = "Kullanıcı İşlemleri";
            tabPagePerson.UseVisualStyleBackColor = true;
            // 
            // ucMw305PersonSetting1
            // 
            ucMw305PersonSetting1.Dock = DockStyle.Fill;
            ucMw305PersonSetting1.Name = "ucMw305PersonSetting1";
            // 
            // FrmMain
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1280, 800);
            Controls.Add(tabControl1);
            Name = "FrmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "MW305";
            tabControl1.ResumeLayout(false);
            tabPageDevice.ResumeLayout(false);
            tabPagePerson.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private TabControl tabControl1;
        private TabPage tabPageDevice;
        private UcMw305DeviceSetting ucMw305DeviceSetting1;
        private TabPage tabPagePerson;
        private UcMw305PersonSetting ucMw305PersonSetting1;
    }
}
