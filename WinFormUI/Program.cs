using DataAccess.Concrete.Contexts;
using Microsoft.EntityFrameworkCore;
using WinFormUI.Utilities;

namespace WinFormUI
{
    internal static class Program
    {
        /// <summary>
        /// Creates or updates the database file mw305db in the working folder, with its seed rows,
        /// before the main window opens, because both screens read lists from it on load.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono ends the program on an exception that leaves a handler (a validator's, for
            // example); its message is shown instead, as the .NET dialog does.
            Application.ThreadException += (sender, e) => ControlToolHelper.ErrorMessageBox(e.Exception.Message);

            using (var context = new Mw305Context())
            {
                context.Database.Migrate();
            }

            Application.Run(new FrmMain());
        }
    }
}
