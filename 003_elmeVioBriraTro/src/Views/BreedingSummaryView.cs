/*
 * Lists animals in a grid filtered by the ear-number and ZLI/VLI text boxes, re-querying when
 * Enter is pressed in a filter box. A double-click on a data row either finishes picking or opens
 * that animal's detail, depending on ViewMode. Save copies the picked rows into Data before the
 * base save runs.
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
    /// The animal overview and picker. In NewMode it is a picker: Save writes the selected rows into Data["Breedings"] as
    /// (ID, caption) pairs. Otherwise a double-click opens the row's BreedingView.
    /// </summary>
    public partial class BreedingSummaryView : BaseView
    {
        public BreedingSummaryView()
        {
            InitializeComponent();
            // The handler is attached to the inner grid control, the same grid that RefreshView
            // fills.
            breedingSummaryGrid.gridControl.DoubleClick += grid_DoubleClick;
        }

        public override void RefreshView()
        {
            base.RefreshView();
            // The server reads every filter key without checking it is there, so all are sent.
            QueryGrid(DataSourceNameGrid.BreedingSummary, GetNamesAndValuesFromComponents(
                new Tuple<string, object>("earNumberTextEdit", earNumberTextEdit.Text ?? ""),
                new Tuple<string, object>("zliVliTextEdit", zliVliTextEdit.Text ?? ""),
                new Tuple<string, object>("animalTypeCheckedListBoxControl", null),
                new Tuple<string, object>("breedCheckedListBoxControl", null),
                new Tuple<string, object>("droveCheckedListBoxControl", null),
                new Tuple<string, object>("animalGenderCheckedListBoxControl", null)), breedingSummaryGrid);
        }

        private void filterTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                RefreshView();
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            GridView view = breedingSummaryGrid.gridView;
            // CalcHitInfo needs grid-client coordinates, so the screen mouse position is converted
            // at the moment of the event.
            var hit = view.CalcHitInfo(breedingSummaryGrid.gridControl.PointToClient(Control.MousePosition));
            // Clicks on headers, empty space or group rows, whose handles are negative, stop here,
            // so the ID lookup below only reads data rows.
            if (!(hit.InRow || hit.InRowCell) || hit.RowHandle < 0) return;
            if (ViewMode == BaseViewMode.NewMode)
                SaveAndCloseOnEnter();
            else
                ControllerUtils.Default.OpenView<BreedingView>(true, BaseViewMode.DetailMode, Convert.ToInt32(view.GetRowCellValue(hit.RowHandle, "ID")));
        }

        public override bool Save()
        {
            // If no row is selected or Data is not a dictionary, Data["Breedings"] is left
            // untouched.
            if (ViewMode == BaseViewMode.NewMode && breedingSummaryGrid.gridView.SelectedRowsCount > 0 && Data is IDictionary<string, object>)
            {
                var rows = new List<Tuple<int, string>>();
                // The caption joins Meno and Zli/Vli, so "Bella" and "123" give "Bella, 123"; an
                // empty cell converts to "", giving ", 123".
                foreach (int row in breedingSummaryGrid.gridView.GetSelectedRows())
                    rows.Add(new Tuple<int, string>(Convert.ToInt32(breedingSummaryGrid.gridView.GetRowCellValue(row, "ID")),
                        Convert.ToString(breedingSummaryGrid.gridView.GetRowCellValue(row, "Meno")) + ", " + Convert.ToString(breedingSummaryGrid.gridView.GetRowCellValue(row, "Zli/Vli"))));
                Data["Breedings"] = rows;
            }
            // The base save runs whether or not the list was written.
            return base.Save();
        }
    }
}
