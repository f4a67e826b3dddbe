/*
 * Lists check and return protocols in a grid filtered by seven filter controls. The filter is
 * re-read and the grid re-queried on every RefreshView. In NewMode the view works as a picker for
 * the client in Id: the action button and a double-click add the selected rows to the caller's
 * list and close the dialog. In other modes the same actions open the first selected protocol in
 * ReturnProtocolView or CheckProtocolView, depending on its type. The reloadCis flag is the only
 * state kept between refreshes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;

namespace elmeVio.CarRental.Views
{
    /// <summary>
    /// Overview of the check and return protocols. Opened in NewMode as a picker with the client in Id: "Vybrať" puts (protocol_id, caption) of the selected rows into the caller's Data["Protocols"] list and closes.
    /// </summary>
    public partial class ProtocolSummaryView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        /// <summary>
        /// Cleared after the first RefreshView, so the two combo code lists are queried once per
        /// view instance and not on every filter use or refresh.
        /// </summary>
        private bool reloadCis = true;

        public ProtocolSummaryView()
        {
            InitializeComponent();
            // A double-click goes through the same handler as the button, so in NewMode it picks
            // the selected rows instead of opening a detail.
            protocolSummaryGrid.gridControl.DoubleClick += (s, e) => detailSimpleButton_Click(s, e);
        }

        public override void RefreshView()
        {
            base.RefreshView();
            if (reloadCis)
            {
                QueryCis(DataSourceNameCis.ProtocolType, new object[] { }, protocolTypeComboBoxEdit);
                QueryCis(DataSourceNameCis.ProtocolStatusAll, new object[] { }, statusComboBoxEdit);
                reloadCis = false;
            }
            // The caption is set on every refresh because it depends on ViewMode, which the view
            // reads here and not in the constructor.
            detailSimpleButton.Text = ViewMode == BaseViewMode.NewMode ? "Vybrať" : "Detail";
            // The dictionary is keyed by control name, which is why the status check below reads
            // the "statusComboBoxEdit" entry.
            var filter = GetNamesAndValuesFromComponents(idTextEdit, orderIdTextEdit, plateNumberTextEdit, protocolTypeComboBoxEdit, statusComboBoxEdit, dateFromDateEdit, dateToDateEdit);
            // A cancelled protocol is no longer active: the status filter alone decides once a status is chosen.
            filter["active"] = filter["statusComboBoxEdit"] == null ? (object)true : null;
            // The client Id is sent only in picker mode; every other mode passes null for
            // clientId.
            filter["clientId"] = ViewMode == BaseViewMode.NewMode ? Id : null;
            QueryGrid(DataSourceNameGrid.ProtocolSummary, new object[] { filter }, new object[] { protocolSummaryGrid });
        }

        private void useFilterSimpleButton_Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void eraseFilterSimpleButton_Click(object sender, EventArgs e)
        {
            // Refreshing straight after clearing makes the grid match the emptied filter at once.
            ClearComponentsValues(idTextEdit, orderIdTextEdit, plateNumberTextEdit, protocolTypeComboBoxEdit, statusComboBoxEdit, dateFromDateEdit, dateToDateEdit);
            RefreshView();
        }

        private void detailSimpleButton_Click(object sender, EventArgs e)
        {
            // With no row selected neither the picker nor a detail does anything.
            if (protocolSummaryGrid.gridView.SelectedRowsCount > 0)
            {
                // Only the first selected row is used for a detail; PickProtocols takes every
                // selected row.
                int row = protocolSummaryGrid.gridView.GetSelectedRows()[0];
                int protocolId = Convert.ToInt32(protocolSummaryGrid.gridView.GetRowCellValue(row, "protocol_id"));
                if (ViewMode == BaseViewMode.NewMode)
                {
                    PickProtocols();
                }
                else if (Convert.ToInt32(protocolSummaryGrid.gridView.GetRowCellValue(row, "protocol_type_id")) == 2)
                {
                    // ReturnProtocolView reads its check protocol, order car and "editable" from Data.
                    ControllerUtils.Default.OpenView<ReturnProtocolView>(true, BaseViewMode.DetailMode, protocolId, new Dictionary<string, object> { { "CheckProtocolId", Convert.ToInt32(protocolSummaryGrid.gridView.GetRowCellValue(row, "check_protocol_id")) },
                        { "OrderCarId", Convert.ToInt32(protocolSummaryGrid.gridView.GetRowCellValue(row, "order_car_id")) }, { "editable", true } });
                }
                else
                {
                    // CheckProtocolView copies protocols for the order car in Data.
                    ControllerUtils.Default.OpenView<CheckProtocolView>(true, BaseViewMode.DetailMode, protocolId, new Dictionary<string, object> { { "OrderCarId", Convert.ToInt32(protocolSummaryGrid.gridView.GetRowCellValue(row, "order_car_id")) } });
                }
            }
        }

        private void PickProtocols()
        {
            // The caller's list is changed in place, so the caller sees the added rows after the
            // dialog returns. The result is null when Data is not a dictionary or the "Protocols"
            // value is not a List<Tuple<int, string>>.
            var protocols = (Data as IDictionary<string, object>)?["Protocols"] as List<Tuple<int, string>>;
            if (protocols == null)
            {
                // Without a target list nothing is added and the form stays open.
                return;
            }
            // Rows are added in selection order with no check against entries already in the list,
            // so picking a protocol twice adds it twice.
            foreach (int row in protocolSummaryGrid.gridView.GetSelectedRows())
            {
                protocols.Add(new Tuple<int, string>(Convert.ToInt32(protocolSummaryGrid.gridView.GetRowCellValue(row, "protocol_id")),
                    Convert.ToString(protocolSummaryGrid.gridView.GetRowCellValue(row, "protocol_id"))));
            }
            Form form = FindForm();
            // Setting DialogResult on a modal form closes it and returns OK to the caller. When
            // the view is not in a modal form, the rows are still added but nothing closes.
            if (form != null && form.Modal)
            {
                form.DialogResult = DialogResult.OK;
            }
        }
    }
}
