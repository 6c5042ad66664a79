/*
 * Entry point. It sets the UI culture and the formatting culture from the UserLanguage setting,
 * then runs the main form.
 */
using System;
using System.Windows.Forms;
using Dune_Explorer.Class;
using System.Threading;
using System.Globalization;
using Dune_Explorer.Properties;
using Dune_Explorer.Forms;

namespace Dune_Explorer
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // The culture has to be set before any form is created, so resources load in that
                // language; an unknown culture name throws here and lands in the catch.
                Thread.CurrentThread.CurrentUICulture =
                    new CultureInfo(Settings.Default.UserLanguage);
                Application.CurrentCulture =
                    new CultureInfo(Settings.Default.UserLanguage);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FrmMain());
            }
            catch (Exception mainExp)
            {
                // Any exception that escapes startup or the message loop ends up here instead of
                // going unhandled.
                ErrorHandling.HandleError(mainExp);
            }
        }
    }
}
