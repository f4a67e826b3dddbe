using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace elmeVio.CarRental.Components
{
    /// <summary>
    /// Marks a view that ControllerUtils.OpenView always opens as a dialog.
    /// </summary>
    public interface IBaseViewDialogOnly
    {
    }

    /// <summary>
    /// Modal window around a BaseView, with the view's buttons along the bottom. It closes with OK when
    /// the view closes itself after a save (save and close), or on any save when the view's
    /// CloseOnReturn is set; closed by the user it gives OK if something was saved meanwhile.
    /// </summary>
    public class ViewDialog : XtraForm
    {
        private readonly BaseView view;
        private readonly Size viewSize;
        private readonly FlowLayoutPanel buttons;

        public ViewDialog(BaseView view)
        {
            this.view = view;
            view.CreateAdditionalButtons();
            buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(6) };
            buttons.Controls.AddRange(view.StandardButtons.ToArray());
            viewSize = view.Size;
            // the window starts at the view's size, so the view's anchored groups keep their sizes when it fills the window
            ClientSize = viewSize;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
            Controls.Add(buttons);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            view.ViewModeChanged += (s, e) => Text = view.ActualModeCaption;
            view.ViewClosed += (s, e) => DialogResult = DialogResult.OK;
            view.ViewSaved += (s, e) => { if (view.CloseOnReturn) DialogResult = DialogResult.OK; };
        }

        /// <summary>Sized when shown: the buttons take their height only once the view's mode shows them; a layout that
        /// its editors made wider than the view's designer (the calendar's months) widens the window.</summary>
        protected override void OnLoad(EventArgs e)
        {
            int width = view.Controls.OfType<ScrollableControl>().Select(c => c.AutoScrollMinSize.Width).DefaultIfEmpty(0).Max();
            ClientSize = new Size(Math.Max(viewSize.Width, width), viewSize.Height + buttons.PreferredSize.Height);
            base.OnLoad(e);
        }

        public new DialogResult ShowDialog()
        {
            var result = base.ShowDialog();
            return result != DialogResult.OK && view.IsViewChanged ? DialogResult.OK : result;
        }
    }
}
