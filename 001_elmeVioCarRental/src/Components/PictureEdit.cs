/*
 * A picture editor that shows a single space instead of the default empty text.
 */
using DevExpress.XtraEditors;

namespace elmeVio.CarRental.Components
{
    internal class PictureEdit : DevExpress.XtraEditors.PictureEdit, IISWComponent
    {
        public PictureEdit()
        {
            Properties.NullText = " ";
        }

    }
}
