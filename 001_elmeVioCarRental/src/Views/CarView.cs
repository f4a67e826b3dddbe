/*
 * Shows one car in a form, either blank for a new car or filled from the car with the current Id.
 * RefreshView fills nine code-list combo boxes, then loads the car's detail into the controls that
 * Fields returns. Save reads those same controls back as names and values and runs an insert or an
 * update. Because both steps use Fields, a control added there is loaded and saved alike.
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
    /// A car: new, or detail and edit of the car with this Id.
    /// </summary>
    public partial class CarView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        public CarView()
        {
            InitializeComponent();
            UpdateAccessRights(AccessRight.EditCar, AccessRight.EditCar);
        }

        /// <summary>
        /// In detail the code lists hold inactive entries too, so an old value still shows.
        /// </summary>
        public override void RefreshView()
        {
            base.RefreshView();
            // Only detail mode uses the lists that include inactive entries; new and edit modes
            // offer just the current ones.
            bool all = ViewMode == BaseViewMode.DetailMode;
            QueryCis(all ? DataSourceNameCis.ManufacturerAll : DataSourceNameCis.Manufacturer, new object[] { }, manufacturerComboBoxEdit);
            QueryCis(all ? DataSourceNameCis.CarModelAll : DataSourceNameCis.CarModel, new object[] { }, modelComboBoxEdit);
            QueryCis(all ? DataSourceNameCis.TransmissionAll : DataSourceNameCis.Transmission, new object[] { }, transmisionComboBoxEdit);
            QueryCis(all ? DataSourceNameCis.FuelAll : DataSourceNameCis.Fuel, new object[] { }, fuelComboBoxEdit);
            QueryCis(all ? DataSourceNameCis.WheelDriveAll : DataSourceNameCis.WheelDrive, new object[] { }, wheelDriveComboBoxEdit);
            QueryCis(all ? DataSourceNameCis.CarColorAll : DataSourceNameCis.CarColor, new object[] { }, colorComboBoxEdit);
            QueryCis(all ? DataSourceNameCis.VehicleClassificationAll : DataSourceNameCis.VehicleClassification, new object[] { }, vehicleClassificationComboBoxEdit);
            QueryCis(all ? DataSourceNameCis.CarStatusAll : DataSourceNameCis.CarStatus, new object[] { }, carStatusComboBoxEdit);
            QueryCis(all ? DataSourceNameCis.CarClassAll : DataSourceNameCis.CarClass, new object[] { }, carClassComboBoxEdit);
            if (Id.HasValue)
            {
                Query(DataSourceNameQuery.CarDetail, new object[] { Id }, Fields());
                // This runs after the detail query, so it takes the plate number that the query
                // has just put into the text box.
                CaptionSuffix = plateNumberTextEdit.Text;
            }
        }

        /// <summary>
        /// Used for both loading and saving, so the order and the set of controls stay the same in
        /// both directions.
        /// </summary>
        private object[] Fields()
        {
            return new object[] { idTextEdit, plateNumberTextEdit, vinTextEdit, manufacturerComboBoxEdit, modelComboBoxEdit, transmisionComboBoxEdit,
                fuelComboBoxEdit, wheelDriveComboBoxEdit, colorComboBoxEdit, vehicleClassificationComboBoxEdit, carStatusComboBoxEdit, carClassComboBoxEdit,
                engineCapacityTextEdit, manufacturedYearTextEdit, firstRegistrationDateEdit, noteMemoEdit };
        }

        public override bool Save()
        {
            bool isNew = ViewMode == BaseViewMode.NewMode;
            var input = GetNamesAndValuesFromComponents(Fields());
            // This is set on insert and on update alike, so every save sends the car as active.
            input["active"] = true;
            var result = Query(isNew ? DataSourceNameQuery.CarInsert : DataSourceNameQuery.CarUpdate, new object[] { input });
            // On a null result, Save returns false and leaves Id unchanged.
            if (result == null)
            {
                return false;
            }
            if (isNew && result.Count > 0)
            {
                // Example: if the insert returns one row whose second item is 42, Id becomes 42,
                // and the next RefreshView loads that car.
                Id = Convert.ToInt32(result[0].Item2);
            }
            return true;
        }
    }
}
