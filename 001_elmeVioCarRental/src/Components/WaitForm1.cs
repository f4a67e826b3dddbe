/*
 * Builds a fixed-size 280×70 wait window with a centred message filling it and a 16 px marquee bar
 * docked to the bottom; it has only this constructor.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace elmeVio.CarRental.Components
{
    /// <summary>
    /// The wait window (SplashScreenManager.ShowForm) shown while a long call runs.
    /// </summary>
    public class WaitForm1 : XtraForm
    {
        public WaitForm1()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // Without a control box the title bar offers no close button, so the window stays up
            // until the code that showed it closes it.
            ControlBox = false;
            Text = "elmeVio";
            ClientSize = new Size(280, 70);
            Controls.Add(new Label { Text = "Čakajte prosím, prebieha spracovanie...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom, Height = 16 });
        }
    }
}
