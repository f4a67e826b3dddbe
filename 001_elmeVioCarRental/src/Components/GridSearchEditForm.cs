using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeVio.BriraTro.Shared.DataContracts;

namespace elmeVio.CarRental.Components
{
    /// <summary>
    /// GridSearchEdit's drop-down: a Grid whose focused row is the chosen item (value: the row's first
    /// column; caption: its other columns).
    /// </summary>
    public class GridSearchEditForm : PopupContainerControl
    {
        public Grid grid = new Grid { Dock = DockStyle.Fill };

        public GridSearchEditForm()
        {
            Size = new System.Drawing.Size(500, 300);
            Controls.Add(grid);
        }

        public ItemWithCaption SelectedItem
        {
            get
            {
                var row = (grid.gridView.GetFocusedRow() as DataRowView)?.Row;
                if (row == null) return null;
                return new ItemWithCaption(row[0], string.Join(" ", row.ItemArray.Skip(1).Where(v => v != null && v != System.DBNull.Value)));
            }
        }
    }
}
