/*
 * Edits an offer through seven editors and an item grid. RefreshView picks one of three paths:
 * copy, existing offer or new offer. Each path fills the editors through Query and then calls
 * LoadItems. LoadItems reads the date editors, so it has to run after the editors are filled. Save
 * sends the same editors plus the grid rows to insert or update. The grid's buttons open a car
 * dialog or clear an item's base.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Components.ClientOfferEditableGrid;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;

namespace elmeVio.CarRental.Views
{
    /// <summary>
    /// An offer: new (for Data["RequirementId"]), a copy of Data["CopyOfferId"], or detail and edit
    /// of the offer with this Id; its items are edited in the offer grid.
    /// </summary>
    public partial class OfferView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        public OfferView()
        {
            InitializeComponent();
            UpdateAccessRights(AccessRight.OfferCreate, AccessRight.OfferEdit);
            offerItemsGridControl.OnDetailButtonClick += offerItemsGridControl_OnDetailButtonClick;
            offerItemsGridControl.OnActionButtonClick += offerItemsGridControl_OnActionButtonClick;
        }

        /// <summary>
        /// Returns null both when Data is not a string-keyed dictionary and when the key is
        /// missing. Callers therefore treat an absent key and a null value alike.
        /// </summary>
        private object DataValue(string key)
        {
            var data = Data as IDictionary<string, object>;
            return data != null && data.ContainsKey(key) ? data[key] : null;
        }

        public override void RefreshView()
        {
            base.RefreshView();
            QueryCis(ViewMode == BaseViewMode.DetailMode ? DataSourceNameCis.OfferStatusAll : DataSourceNameCis.OfferStatus, new object[] { }, statusComboBoxEdit);
            object copyId = DataValue("CopyOfferId");
            if (copyId != null)
            {
                // The copy is filled from the source offer and saved as a new one.
                Query(DataSourceNameQuery.OfferCopy, new object[] { copyId }, Fields());
                // Items are loaded while copyId still identifies the source offer. Only afterwards
                // are the id editor and Id cleared, so the view shows no offer id.
                LoadItems(copyId);
                idTextEdit.EditValue = null;
                Id = null;
            }
            else if (Id.HasValue)
            {
                Query(DataSourceNameQuery.OfferDetail, new object[] { Id }, Fields());
                LoadItems(Id);
                // Taken after the detail query has filled idTextEdit.
                CaptionSuffix = idTextEdit.Text;
            }
            else
            {
                Query(DataSourceNameQuery.FillOfferNew, new object[] { DataValue("RequirementId") }, Fields());
                LoadItems(null);
            }
        }

        private void LoadItems(object offerId)
        {
            // Item2 of the first tuple becomes the grid rows. Item2 of the second tuple, an
            // ItemWithCaption array, becomes Bases. For example, a result with one tuple gives
            // rows but null Bases, and a null or empty result gives neither.
            var items = Query(DataSourceNameQuery.FillOfferItemsEditable, new object[] { offerId, DataValue("RequirementId") });
            offerItemsGridControl.Bases = items != null && items.Count > 1 ? new List<ItemWithCaption>((ItemWithCaption[])items[1].Item2) : null;
            // The date editors were filled by the preceding Query in RefreshView. Calling
            // LoadItems earlier would set the calendar range from empty dates.
            var calendar = CalendarMonths(dateFromDateEdit.EditValue, dateToDateEdit.EditValue);
            ((ClientOfferEditableGridView)offerItemsGridControl.MainView).CalendarFrom = calendar.Item1;
            ((ClientOfferEditableGridView)offerItemsGridControl.MainView).CalendarTo = calendar.Item2;
            // Rows are bound last, after Bases and the calendar range are set.
            offerItemsGridControl.DataSource = items != null && items.Count > 0 ? items[0].Item2 : null;
        }

        private void offerItemsGridControl_OnDetailButtonClick(object sender, ClientOfferEditableGridEvent e)
        {
            if (e.ClientOfferItemEditable != null)
            {
                ControllerUtils.Default.OpenViewAsDialog<CarView>(BaseViewMode.DetailMode, e.ClientOfferItemEditable.Id);
            }
        }

        /// <summary>The delete button takes the car out of the offer: a car is in it when it has a base.</summary>
        private void offerItemsGridControl_OnActionButtonClick(object sender, ClientOfferEditableGridEvent e)
        {
            // A null item is ignored.
            if (e.ClientOfferItemEditable != null)
            {
                e.ClientOfferItemEditable.BaseId = null;
                // Repaints the grid and its children so the cleared base shows at once.
                offerItemsGridControl.Invalidate(true);
            }
        }

        private object[] Fields()
        {
            return new object[] { idTextEdit, requirementIdTextEdit, clientTextEdit, statusComboBoxEdit, dateFromDateEdit, dateToDateEdit, noteMemoEdit };
        }

        public override bool Save()
        {
            bool isNew = ViewMode == BaseViewMode.NewMode;
            // Fields keeps one editor order for both loading and saving. "items" carries the
            // grid's DataSource as it stands, including any BaseId values cleared by the delete
            // button.
            var input = GetNamesAndValuesFromComponents(Fields());
            input["items"] = offerItemsGridControl.DataSource;
            var result = Query(isNew ? DataSourceNameQuery.OfferInsert : DataSourceNameQuery.OfferUpdate, new object[] { input });
            // A null result returns false.
            if (result == null)
            {
                return false;
            }
            if (isNew && result.Count > 0)
            {
                // In new mode the new Id is read from the first tuple's Item2. An empty result
                // leaves Id unchanged but still returns true.
                Id = Convert.ToInt32(result[0].Item2);
            }
            return true;
        }
    }
}
