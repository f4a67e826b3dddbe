using System;
using System.Windows.Forms;

namespace elmeVio.CarRental
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error in a screen's handler shows WinForms' exception dialog, to go on or to quit, as on .NET;
            // Mono has no such default and ends the process.
            Application.ThreadException += (s, e) => { using (var dialog = new ThreadExceptionDialog(e.Exception)) if (dialog.ShowDialog() == DialogResult.Abort) Environment.Exit(0); };
            ControllerUtils.Default.Init();
            ControllerUtils.Default.MainForm = ControllerUtils.Default.UnityContainer.Resolve<MainForm>();
            Application.Run(ControllerUtils.Default.MainForm);
        }
    }
}
