/*
 * Starts the WinForms application. It first hooks both the UI-thread and the app-domain exception
 * events, then enables visual styles and DevExpress skins, and finally runs the main form unless
 * that form reports it has expired. Both exception paths go through one routine that hides any
 * splash screen, shows a notice, logs the error and asks an open MainForm to clear its state.
 */
using DevExCommon;
using DevExpress.Skins;
using DevExpress.UserSkins;
using System;
using System.Threading;
using System.Windows.Forms;
using Common;

namespace SuperAce22
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            BonusSkins.Register();
            SkinManager.EnableFormSkins();

            var main = new MainForm();
            // The form is always constructed. An expired form is never shown, and Main then simply
            // returns.
            if (!main.HasExpired)
                Application.Run(main);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            clearException(e?.ExceptionObject as Exception);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            clearException(e?.Exception);
        }

        private static void clearException(Exception e)
        {
            SplashScreenHandler.ForceHide();
            MessageBox.Show("Application experienced an unexpected exception.\nSystem will attempt to recover to last project.\nPlease contact Redwood Field Services at 555-0142 for further assistance.");
            ErrorHandler.LogError(e);
            (Application.OpenForms["MainForm"] as MainForm)?.ClearState();
        }
    }
}
