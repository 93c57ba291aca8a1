namespace WinFormUI;

public partial class UcMw305DeviceSetting : UserControl
{
    /// <summary>
    /// Declared inside the page class, so other code refers to it as
    /// UcMw305DeviceSetting.FrmMainControlEnabledHandler. It returns void, so a handler cannot
    /// report back or refuse the requested state; when handlers are combined, each one receives the
    /// same flag.
    /// </summary>
    public delegate void FrmMainControlEnabledHandler(bool isEnabled);
    /// <summary>
    /// Raised with false before a device command and with true after it. The handlers call Invoke
    /// with no null check, so the main form must subscribe before any button is used.
    /// </summary>
    public static event FrmMainControlEnabledHandler FrmMainControlEnabled;
}
