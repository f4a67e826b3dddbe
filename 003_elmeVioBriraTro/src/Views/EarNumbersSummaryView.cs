/*
 * Lists ear numbers in a grid filtered by the ear-number box, refreshed on Enter and after a
 * delete. It has two roles keyed on ViewMode. In NewMode a double-click or Save hands the selected
 * rows to the caller through Data. Otherwise a double-click opens that row's record in detail
 * mode. The toolbar buttons declared by the designer are wired to the create and delete handlers
 * by their Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.CarRental;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using Microsoft.Practices.Unity;
using DevExpress.XtraGrid.Views.Grid;

namespace elmeVio.BriraTro.Views
{
    /// <summary>
    /// The ear-number overview and picker. In NewMode it is a picker: Save writes the selected rows into Data["earNumbers"] as
    /// (ID, caption) pairs. Otherwise a double-click opens the row's EarNumberView, and the toolbar makes a new ear number or deletes the selected one.
    /// </summary>
    public partial class EarNumbersSummaryView : BaseView
    {
        public EarNumbersSummaryView()
        {
            InitializeComponent();
            earNumberSummaryGrid.gridControl.DoubleClick += grid_DoubleClick;
            // Any tag other than "new" is routed to delete, so another button needs its own branch
            // here.
            foreach (BaseViewButton button in Buttons)
                button.Click += button.Tag.ToString() == "new" ? (EventHandler)newEarNumber_Click : deleteEarNumber_Click;
        }

        private void newEarNumber_Click(object sender, EventArgs e)
        {
            ControllerUtils.Default.OpenView<EarNumberView>(true, BaseViewMode.NewMode);
        }

        private void deleteEarNumber_Click(object sender, EventArgs e)
        {
            GridView view = earNumberSummaryGrid.gridView;
            // Each condition short-circuits: no selection, a No answer or a null delete result
            // stops before the refresh. With several rows selected, only the first selected row's
            // ID is deleted.
            if (view.SelectedRowsCount > 0 && DialogResult.Yes == MessageBox.Show("Naozaj si prajete zmazať ušnú známku?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                && Query(DataSourceNameQuery.EarNumberDelete, new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id", Convert.ToInt32(view.GetRowCellValue(view.GetSelectedRows()[0], "ID")))) }) != null)
            {
                RefreshView();
                MessageBox.Show("Záznam úspešne vymazaný.", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public override void RefreshView()
        {
            base.RefreshView();

            // The filter is sent under the name "earNumberTextEdit", with a null Text sent as an
            // empty string.
            QueryGrid(DataSourceNameGrid.EarNumberSummary, GetNamesAndValuesFromComponents(new Tuple<string, object>("earNumberTextEdit", earNumberTextEdit.Text ?? "")), earNumberSummaryGrid);
        }

        private void filterTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                RefreshView();
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            GridView view = earNumberSummaryGrid.gridView;
            var hit = view.CalcHitInfo(earNumberSummaryGrid.gridControl.PointToClient(Control.MousePosition));
            // Clicks on headers, on empty space or on rows with a negative handle, such as group
            // rows, are ignored.
            if (!(hit.InRow || hit.InRowCell) || hit.RowHandle < 0) return;
            if (ViewMode == BaseViewMode.NewMode)
                SaveAndCloseOnEnter();
            else
                ControllerUtils.Default.OpenView<EarNumberView>(true, BaseViewMode.DetailMode, Convert.ToInt32(view.GetRowCellValue(hit.RowHandle, "ID")));
        }

        public override bool Save()
        {
            // Rows are written only in NewMode, with a selection and a dictionary in Data. For
            // example, ID 7, Známka "A1" and Typ známky "B" give (7, "A1, B").
            if (ViewMode == BaseViewMode.NewMode && earNumberSummaryGrid.gridView.SelectedRowsCount > 0 && Data is IDictionary<string, object>)
            {
                var rows = new List<Tuple<int, string>>();
                foreach (int row in earNumberSummaryGrid.gridView.GetSelectedRows())
                    rows.Add(new Tuple<int, string>(Convert.ToInt32(earNumberSummaryGrid.gridView.GetRowCellValue(row, "ID")),
                        Convert.ToString(earNumberSummaryGrid.gridView.GetRowCellValue(row, "Známka")) + ", " + Convert.ToString(earNumberSummaryGrid.gridView.GetRowCellValue(row, "Typ známky"))));
                Data["earNumbers"] = rows;
            }
            // base.Save runs in every case, even when nothing was written.
            return base.Save();
        }
    }
}
