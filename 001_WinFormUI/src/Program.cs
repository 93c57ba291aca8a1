using DataAccess.Concrete.Contexts;
using Microsoft.EntityFrameworkCore;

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

            using (var context = new Mw305Context())
            {
                context.Database.Migrate();
            }

            Application.Run(new FrmMain());
        }
    }
}
