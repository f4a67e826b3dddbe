/*
 * Picture editor marked as an IISWComponent, whose empty-value text is a single space.
 */
using elmeVio.BriraTro.Shared.Contracts;

namespace elmeVio.BriraTro.Components
{
    internal class PictureEdit : DevExpress.XtraEditors.PictureEdit, IISWComponent
    {
        public PictureEdit()
        {
            Properties.NullText = " ";
        }
    }
}
