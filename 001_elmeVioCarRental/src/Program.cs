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
            ControllerUtils.Default.Init();
            ControllerUtils.Default.MainForm = ControllerUtils.Default.UnityContainer.Resolve<MainForm>();
            Application.Run(ControllerUtils.Default.MainForm);
        }
    }
}
