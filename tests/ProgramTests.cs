/*
 * Starts the real program on its own UI thread in an empty working folder and waits for the main
 * window to become visible. It then counts the device and person screens inside the window and
 * fires each screen's static enable event to check that the window is disabled and re-enabled.
 * Finally it checks that startup created the database file with its seed rows.
 */
using System.Reflection;
using System.Windows.Forms;
using DataAccess.Concrete.Contexts;
using WinFormUI;
using Xunit;

namespace Tests;

public class ProgramTests
{
    /// <summary>
    /// Runs Program.Main in a new working folder: the database is migrated with its seed rows, the
    /// main window shows both screens, and a screen's device command (its FrmMainControlEnabled
    /// event) disables the window until it ends.
    /// </summary>
    [Fact]
    public void S1_ProgramStarts()
    {
        var previous = Directory.GetCurrentDirectory();
        // A new empty folder makes Main create and migrate the database from scratch.
        var directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mw305_s1_" + Guid.NewGuid().ToString("N"))).FullName;
        Directory.SetCurrentDirectory(directory);
        var seen = new List<string>();
        try
        {
            // The thread is set to STA below, which Windows Forms requires.
            var thread = new Thread(() =>
            {
                EventHandler idle = null;
                // Idle fires many times, so the handler ignores every pass until the main window
                // is visible and then unsubscribes so it runs once.
                idle = (sender, e) =>
                {
                    var main = Application.OpenForms.OfType<FrmMain>().FirstOrDefault();
                    if (main == null || !main.Visible) return;
                    Application.Idle -= idle;
                    var controls = new List<Control>();
                    void Walk(Control parent) { foreach (Control child in parent.Controls) { controls.Add(child); Walk(child); } }
                    Walk(main);
                    seen.Add($"device screens {controls.OfType<UcMw305DeviceSetting>().Count()}, person screens {controls.OfType<UcMw305PersonSetting>().Count()}");
                    foreach (var screen in new[] { typeof(UcMw305DeviceSetting), typeof(UcMw305PersonSetting) })
                    {
                        // Each screen exposes a private static delegate field that Main evidently
                        // connects to the window's Enabled. Invoking it with false and then true
                        // should disable and then re-enable the window.
                        var raise = (Delegate)screen.GetField("FrmMainControlEnabled", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                        raise.DynamicInvoke(false);
                        seen.Add($"{screen.Name} running: enabled {main.Enabled}");
                        raise.DynamicInvoke(true);
                        seen.Add($"{screen.Name} done: enabled {main.Enabled}");
                    }
                    // Closing the main window ends Main's message loop, which lets the thread
                    // finish.
                    main.Close();
                };
                Application.Idle += idle;
                // Program and Main are not public, so Main is found and invoked through
                // reflection.
                typeof(FrmMain).Assembly.GetType("WinFormUI.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Fails if the window never shows or never closes within two minutes.
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)));

            Assert.Equal(new[]
            {
                "device screens 1, person screens 1",
                "UcMw305DeviceSetting running: enabled False", "UcMw305DeviceSetting done: enabled True",
                "UcMw305PersonSetting running: enabled False", "UcMw305PersonSetting done: enabled True",
            }, seen);
            Assert.True(File.Exists(Path.Combine(directory, "mw305db")));
            using var context = new Mw305Context();
            // The seed rows across the eight lookup tables must total 64.
            Assert.Equal(64, context.DayOfMonths.Count() + context.DayOfWeeks.Count() + context.PersonCompanies.Count() + context.PersonDepartments.Count()
                + context.PersonTypes.Count() + context.Valtelix_AccessGroups.Count() + context.Valtelix_GlobalZones.Count() + context.Valtelix_TimeZones.Count());
        }
        finally
        {
            // The working folder is process-wide, so it is restored even if the test fails.
            Directory.SetCurrentDirectory(previous);
        }
    }
}
