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
    /// (ID, caption) pairs. Otherwise a double-click opens the row's EarNumberView.
    /// </summary>
    public partial class EarNumbersSummaryView : BaseView
    {
        public EarNumbersSummaryView()
        {
            InitializeComponent();
            earNumberSummaryGrid.gridControl.DoubleClick += grid_DoubleClick;
        }

        public override void RefreshView()
        {
            base.RefreshView();

            QueryGrid(DataSourceNameGrid.EarNumberSummary, GetNamesAndValuesFromComponents(new Tuple<string, object>("earNumberTextEdit", earNumberTextEdit.Text ?? "")), earNumberSummaryGrid);
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            GridView view = earNumberSummaryGrid.gridView;
            var hit = view.CalcHitInfo(earNumberSummaryGrid.gridControl.PointToClient(Control.MousePosition));
            if (!(hit.InRow || hit.InRowCell) || hit.RowHandle < 0) return;
            if (ViewMode == BaseViewMode.NewMode)
                SaveAndCloseOnEnter();
            else
                ControllerUtils.Default.OpenView<EarNumberView>(true, BaseViewMode.DetailMode, Convert.ToInt32(view.GetRowCellValue(hit.RowHandle, "ID")));
        }

        public override bool Save()
        {
            if (ViewMode == BaseViewMode.NewMode && earNumberSummaryGrid.gridView.SelectedRowsCount > 0 && Data is IDictionary<string, object>)
            {
                var rows = new List<Tuple<int, string>>();
                foreach (int row in earNumberSummaryGrid.gridView.GetSelectedRows())
                    rows.Add(new Tuple<int, string>(Convert.ToInt32(earNumberSummaryGrid.gridView.GetRowCellValue(row, "ID")),
                        Convert.ToString(earNumberSummaryGrid.gridView.GetRowCellValue(row, "Známka")) + ", " + Convert.ToString(earNumberSummaryGrid.gridView.GetRowCellValue(row, "Typ známky"))));
                Data["earNumbers"] = rows;
            }
            return base.Save();
        }
    }
}
