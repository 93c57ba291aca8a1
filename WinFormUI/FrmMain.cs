namespace WinFormUI
{
    /// <summary>
    /// Main window: one tab for the device screen and one for the person screen. Each screen is
    /// created once, because the person screen subscribes to static events in its constructor.
    /// </summary>
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();

            // The screens raise these static events without a null check, so they are subscribed
            // before the window is shown.
            UcMw305DeviceSetting.FrmMainControlEnabled += SetEnabled;
            UcMw305PersonSetting.FrmMainControlEnabled += SetEnabled;
        }

        /// <summary>
        /// Disables the window while a screen runs a device command and enables it again after.
        /// </summary>
        private void SetEnabled(bool isEnabled)
        {
            Enabled = isEnabled;
        }
    }
}
