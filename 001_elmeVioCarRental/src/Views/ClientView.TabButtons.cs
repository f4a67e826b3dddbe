/*
 * Handles the buttons on a client view's tabs: contacts, photos, car and car-item prices, owned
 * and held vehicles, requirements, offers and orders. Most handlers follow one pattern. They read
 * a key column from the first selected row of a grid and open a view for that record through
 * ControllerUtils.Default. When a dialog returns OK, they requery the same grid so it shows the
 * change. Deletions ask for a Yes/No confirmation, run a delete query, then requery. Photo actions
 * first check the logged user's access rights and move file bytes through QueryFile and LoadFile.
 * Every grid reload here is keyed by this view's Id.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Components.ClientCarGrid;
using elmeVio.CarRental.Components.ClientCarItemGrid;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.DataContracts.ClientCarItemPrice;
using elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice;
using elmeVio.BriraTro.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace elmeVio.CarRental.Views
{
    public partial class ClientView : elmeVio.CarRental.Components.BaseView
    {
        /// <summary>
        /// Opens the contact dialog in edit mode for the first selected contact, passing the
        /// contact key and this client's Id. Only an OK result reloads the contacts grid, so a
        /// cancelled dialog leaves the grid as it was. With no row selected, nothing happens.
        /// </summary>
        private void showEditContact()
        {
            if (contactsGrid.gridView.SelectedRowsCount > 0)
            {
                // GetSelectedRows()[0] is the first selected row handle; if several rows are
                // selected, only that one is edited.
                if (ControllerUtils.Default.OpenViewAsDialog<ClientContactView>(
                        BaseViewMode.EditMode,
                        Convert.ToInt32(contactsGrid.gridView.GetRowCellValue(contactsGrid.gridView.GetSelectedRows()[0], "client_contact_id")),
                        Id) == DialogResult.OK)
                {
                    // Each contacts reload in this file passes the same two arguments, the client
                    // Id and true, so the grid is filled the same way after any change.
                    QueryGrid(DataSourceNameGrid.ClientContactSummary, new object[] { this.Id, true }, contactsGrid);
                }
            }
        }

        /// <summary>
        /// Works like showEditContact but opens the dialog in detail mode; an OK from the detail
        /// dialog still reloads the contacts list.
        /// </summary>
        private void showContactDetail()
        {
            if (contactsGrid.gridView.SelectedRowsCount > 0)
            {
                if (ControllerUtils.Default.OpenViewAsDialog<ClientContactView>(
                        BaseViewMode.DetailMode,
                        Convert.ToInt32(contactsGrid.gridView.GetRowCellValue(contactsGrid.gridView.GetSelectedRows()[0], "client_contact_id")),
                        Id) == DialogResult.OK)
                {
                    QueryGrid(DataSourceNameGrid.ClientContactSummary, new object[] { this.Id, true }, contactsGrid);
                }
            }
        }

        private void newContactSimpleButton_Click(object sender, EventArgs e)
        {
            showNewContact();
        }

        private void editContactSimpleButton_Click(object sender, EventArgs e)
        {
            showEditContact();
        }

        /// <summary>
        /// Deletes the first selected contact only after the user answers Yes. With nothing
        /// selected, no prompt appears.
        /// </summary>
        private void removeContactSimpleButton_Click(object sender, EventArgs e)
        {
            if (contactsGrid.gridView.SelectedRowsCount > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("Naozaj si želáte zmazať kontakt?",
                    "Potvrdenie",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The delete query gets just the contact key, converted to int, as a
                    // one-element argument array.
                    Query(DataSourceNameQuery.ClientContactDelete,
                        new object[] { Convert.ToInt32(contactsGrid.gridView.GetRowCellValue(contactsGrid.gridView.GetSelectedRows()[0], "client_contact_id")) });

                    // Reloading right after the delete drops the removed contact from the visible
                    // list.
                    QueryGrid(DataSourceNameGrid.ClientContactSummary, new object[] { Id, true }, contactsGrid);
                }
            }
        }

        /// <summary>
        /// Uploads a photo for this client, but only if the logged user holds PhotoInsert;
        /// otherwise a no-rights message is shown. Three exits happen without a message: no Id, a
        /// cancelled file dialog, or a null result from QueryFile.
        /// </summary>
        private void addPhotoSimpleButton_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.PhotoInsert))
            {
                // The photo is attached to the client through Id, which ChooseFileToUpload stores
                // under "id", so without an Id there is nothing to attach it to.
                if (Id == null)
                {
                    return;
                }

                var photoMetaData = ChooseFileToUpload();

                if (photoMetaData == null)
                {
                    return;
                }

                // A non-null result from QueryFile counts as success; only then is the photo grid
                // reloaded and the confirmation shown.
                if (QueryFile(DataSourceNameFiles.PhotoAdd, new object[] { photoMetaData }) != null)
                {
                    QueryGrid(DataSourceNameGrid.ClientPhotoGrid, new object[] { Id }, clientPhotosGrid);

                    System.Windows.Forms.MessageBox.Show("Fotka sa úspešne nahrala.",
                            "Potvrdenie",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.",
                            "Potvrdenie",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Lets the user pick one image file and reads it whole into memory. It returns the upload
        /// metadata as a dictionary: the bytes, the name without extension, the extension with its
        /// dot, the source folder, this client's Id and the fixed table name "client_photos". For
        /// C:\pics\car.png that gives fileName "car", fileExtension ".png" and filePath "C:\pics".
        /// It returns null when the dialog is cancelled, and addPhotoSimpleButton_Click then stops.
        /// </summary>
        private Dictionary<string, dynamic> ChooseFileToUpload()
        {
            var fileDialog = new OpenFileDialog();
            // The text before the bar is the label the dialog shows; the part after it lists the
            // accepted patterns, separated by semicolons.
            fileDialog.Filter = ("Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png");
            fileDialog.Title = "Upload File To";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // The full content is read before the dictionary is built, so the upload does not
                // depend on the file staying on disk afterwards.
                var array = File.ReadAllBytes(fileDialog.FileName);
                var name = Path.GetFileNameWithoutExtension(fileDialog.FileName);
                var extension = Path.GetExtension(fileDialog.FileName);
                var directory = Path.GetDirectoryName(fileDialog.FileName);

                var photoMetaData = new Dictionary<string, dynamic>
                    {
                        {"fileContent", array },
                        {"fileName", name},
                        {"fileExtension", extension },
                        {"filePath", directory },
                        {"id", Id},
                        {"tableName", "client_photos" }
                    };

                return photoMetaData;
            }

            return null;
        }

        /// <summary>
        /// Saves the first selected photo to a file the user picks, but only if the logged user
        /// holds DownloadFile. The file id, extension ("Prípona") and name ("Názov") come from the
        /// selected photo row. The save dialog is limited to that extension, and the stored bytes
        /// are written out as an image.
        /// </summary>
        private void downloadPhotoSimpleButton_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.DownloadFile))
            {
                if (clientPhotosGrid.gridView.SelectedRowsCount > 0)
                {
                    int fileId = Convert.ToInt32(clientPhotosGrid.gridView.GetRowCellValue(clientPhotosGrid.gridView.GetSelectedRows()[0], "file_id"));
                    string extension = Convert.ToString(clientPhotosGrid.gridView.GetRowCellValue(clientPhotosGrid.gridView.GetSelectedRows()[0], "Prípona"));
                    string fileName = Convert.ToString(clientPhotosGrid.gridView.GetRowCellValue(clientPhotosGrid.gridView.GetSelectedRows()[0], "Názov"));

                    var fileDialog = new SaveFileDialog();
                    // With an extension of ".jpg" the filter becomes "Data Files (*.jpg)|*.jpg",
                    // so the dialog offers only that type.
                    fileDialog.Filter = $"Data Files (*{extension})|*{extension}";
                    fileDialog.DefaultExt = extension;
                    fileDialog.FileName = fileName;
                    // AddExtension appends DefaultExt when the user types a name without an
                    // extension.
                    fileDialog.AddExtension = true;

                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        var directory = Path.GetDirectoryName(fileDialog.FileName);
                        // A path typed into the dialog can name a folder that does not exist yet,
                        // so it is created before saving.
                        if (!Directory.Exists(directory))
                        {
                            Directory.CreateDirectory(directory);
                        }

                        // LoadFile returns the stored bytes for fileId, which back the
                        // MemoryStream.
                        using (var ms = new MemoryStream(LoadFile(fileId, false)))
                        {
                            // The bytes are decoded by GDI+ and saved with Image.Save(string),
                            // which picks the encoder from the decoded image's own format, not
                            // from the file name. The save must happen inside the using block
                            // because an Image read from a stream needs that stream open while it
                            // is used.
                            Image.FromStream(ms).Save(fileDialog.FileName);

                            System.Windows.Forms.MessageBox.Show("Fotka sa úspešne stiahla.",
                                    "Potvrdenie",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.",
                            "Potvrdenie",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Deletes the first selected photo. The rights check comes first and returns early, so a
        /// user without PhotoDelete never sees the confirmation.
        /// </summary>
        private void deletePhotoSimpleButton_Click(object sender, EventArgs e)
        {
            if (!LoginModel.LoggedUser.AccessRights.Contains(AccessRight.PhotoDelete))
            {
                System.Windows.Forms.MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                return;
            }
            // Because of the short-circuit &&, the confirmation box appears only when a row is
            // selected.
            if (clientPhotosGrid.gridView.SelectedRowsCount > 0
                && System.Windows.Forms.MessageBox.Show("Naozaj si želáte zmazať fotku?", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                int fileId = Convert.ToInt32(clientPhotosGrid.gridView.GetRowCellValue(clientPhotosGrid.gridView.GetSelectedRows()[0], "file_id"));
                var success = QueryFile(DataSourceNameFiles.PhotoDelete, new object[] { fileId });
                // As with the upload, a non-null result counts as success; otherwise the grid is
                // left unchanged and no message appears.
                if (success != null)
                {
                    QueryGrid(DataSourceNameGrid.ClientPhotoGrid, new object[] { Id }, clientPhotosGrid);

                    System.Windows.Forms.MessageBox.Show("Fotka sa úspešne zmazala.",
                            "Potvrdenie",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one passes the whole selected row object rather than a
        /// key column. It reloads through RefreshClientCarItemGrid instead of QueryGrid, because
        /// that grid is bound by hand.
        /// </summary>
        private void changeCarItemPriceSimpleButton_Click(object sender, EventArgs e)
        {
            var view = this.clientCarItemGridControl.MainView as GridView;

            if (view.SelectedRowsCount > 0)
            {
                var clientCarItemRow = view.GetRow(view.GetSelectedRows()[0]);

                // The dialog gets the client's Id and the selected row object itself to know which
                // client item it edits; the saved price shows once the list is read again.
                if (ControllerUtils.Default.OpenViewAsDialog<ClientCarItemPriceView>(
                    BaseViewMode.EditMode, Id, clientCarItemRow) == DialogResult.OK)
                {
                    RefreshClientCarItemGrid();
                }
            }
        }

        /// <summary>
        /// Mirrors the car-item price handler for the car price grid. After an OK it calls
        /// RefreshClientCarGrid, which also restores the grouping.
        /// </summary>
        private void changeCarPriceSimpleButton_Click(object sender, EventArgs e)
        {
            var view = this.clientCarGridControl.MainView as GridView;

            if (view.SelectedRowsCount > 0)
            {
                var clientCarRow = view.GetRow(view.GetSelectedRows()[0]);

                // As with item prices, the client's Id and the selected car's row are passed.
                if (ControllerUtils.Default.OpenViewAsDialog<ClientCarPriceView>(
                    BaseViewMode.EditMode, Id, clientCarRow) == DialogResult.OK)
                {
                    RefreshClientCarGrid();
                }
            }
        }

        /// <summary>
        /// Opens the selected owner record in detail mode. The dictionary carries this client's Id
        /// as "clientId" for the owner view.
        /// </summary>
        private void carOwnerDetailSimpleButton_Click(object sender, EventArgs e)
        {
            if (ownedCarsGrid.gridView.SelectedRowsCount > 0)
            {
                if (ControllerUtils.Default.OpenViewAsDialog<CarOwnerView>(BaseViewMode.DetailMode,
                    Convert.ToInt32(ownedCarsGrid.gridView.GetRowCellValue(ownedCarsGrid.gridView.GetSelectedRows()[0], "car_owner_id")),
                    new Dictionary<string, int?> { { "clientId", this.Id } }) == DialogResult.OK)
                {
                    // Every owned-cars reload in this file uses the same filter, built by
                    // GetNamesAndValuesFromComponents from the pairs ("Id", this.Id) and
                    // ("active", true).
                    QueryGrid(DataSourceNameGrid.CarOwnerGridByWhere,
                        new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id", this.Id), new Tuple<string, object>("active", true)) },
                        ownedCarsGrid);
                }
            }
        }

        /// <summary>
        /// Same as the owner detail handler, but for the held-vehicles grid and its "car_holder_id"
        /// key.
        /// </summary>
        private void carHolderDetailSimpleButton_Click(object sender, EventArgs e)
        {
            if (holdedCarsGrid.gridView.SelectedRowsCount > 0)
            {
                if (ControllerUtils.Default.OpenViewAsDialog<CarHolderView>(BaseViewMode.DetailMode,
                    Convert.ToInt32(holdedCarsGrid.gridView.GetRowCellValue(holdedCarsGrid.gridView.GetSelectedRows()[0], "car_holder_id")),
                    new Dictionary<string, int?> { { "clientId", this.Id } }) == DialogResult.OK)
                {
                    QueryGrid(DataSourceNameGrid.CarHolderGridByWhere,
                        new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id", this.Id), new Tuple<string, object>("active", true)) },
                        holdedCarsGrid);
                }
            }
        }

        /// <summary>
        /// Runs FillClientCarPrices for this client and binds Item2 of the first returned tuple as
        /// the grid's data source. It then groups by the second column, index 1, and expands every
        /// group so all car rows are visible. The grouping column is chosen by position, so
        /// reordering the view's columns changes what the rows are grouped by.
        /// </summary>
        private void RefreshClientCarGrid()
        {
            var clientCars = Query(DataSourceNameQuery.FillClientCarPrices, new object[] { base.Id });
            this.clientCarGridControl.DataSource = clientCars[0].Item2;
            clientCarGridView.Columns[1].Group();
            clientCarGridView.ExpandAllGroups();
        }

        /// <summary>
        /// Same query-and-bind steps as RefreshClientCarGrid, using FillClientCarItemPrices and
        /// with no grouping.
        /// </summary>
        private void RefreshClientCarItemGrid()
        {
            var clientCarItems = Query(DataSourceNameQuery.FillClientCarItemPrices, new object[] { base.Id });
            this.clientCarItemGridControl.DataSource = clientCarItems[0].Item2;
        }

        /// <summary>
        /// NewMode gets default(int?), which is null, as the record id because no owner record
        /// exists yet; the "clientId" entry ties the new record to this client.
        /// </summary>
        private void addOwnedVehicleSimpleButton_Click(object sender, EventArgs e)
        {
            if (ControllerUtils.Default.OpenViewAsDialog<CarOwnerView>(BaseViewMode.NewMode, default(int?),
                new Dictionary<string, int?> { { "clientId", this.Id } }) == DialogResult.OK)
            {
                QueryGrid(DataSourceNameGrid.CarOwnerGridByWhere,
                    new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id", this.Id), new Tuple<string, object>("active", true)) },
                    ownedCarsGrid);
            }
        }

        /// <summary>
        /// Edits the first selected owner record and reloads the owned-cars grid only on OK.
        /// </summary>
        private void changeOwnedVehicleSimpleButton_Click(object sender, EventArgs e)
        {
            if (ownedCarsGrid.gridView.SelectedRowsCount > 0)
            {
                if (ControllerUtils.Default.OpenViewAsDialog<CarOwnerView>(BaseViewMode.EditMode,
                    Convert.ToInt32(ownedCarsGrid.gridView.GetRowCellValue(ownedCarsGrid.gridView.GetSelectedRows()[0], "car_owner_id")),
                    new Dictionary<string, int?> { { "clientId", this.Id } }) == DialogResult.OK)
                {
                    QueryGrid(DataSourceNameGrid.CarOwnerGridByWhere,
                        new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id", this.Id), new Tuple<string, object>("active", true)) },
                        ownedCarsGrid);
                }
            }
        }

        private void deleteOwnedVehicleSimpleButton_Click(object sender, EventArgs e)
        {
            if (ownedCarsGrid.gridView.SelectedRowsCount > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("Naozaj si želáte zmazať vlastníka?",
                    "Potvrdenie",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Unlike the contact delete, the key is wrapped by
                    // GetNamesAndValuesFromComponents as a named "car_owner_id" value rather than
                    // passed as a bare int.
                    Query(DataSourceNameQuery.CarOwnerDelete,
                        new object[] {
                            GetNamesAndValuesFromComponents(
                                new Tuple<string, object>("car_owner_id", Convert.ToInt32(ownedCarsGrid.gridView.GetRowCellValue(ownedCarsGrid.gridView.GetSelectedRows()[0], "car_owner_id")))
                            )});

                    QueryGrid(DataSourceNameGrid.CarOwnerGridByWhere,
                        new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id", this.Id), new Tuple<string, object>("active", true)) },
                        ownedCarsGrid);
                }
            }
        }

        /// <summary>
        /// Mirrors adding an owned vehicle, using CarHolderView and the held-vehicles grid.
        /// </summary>
        private void addHolderSimpleButton_Click(object sender, EventArgs e)
        {
            if (ControllerUtils.Default.OpenViewAsDialog<CarHolderView>(BaseViewMode.NewMode, default(int?),
                new Dictionary<string, int?> { { "clientId", this.Id } }) == DialogResult.OK)
            {
                QueryGrid(DataSourceNameGrid.CarHolderGridByWhere,
                    new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id", this.Id), new Tuple<string, object>("active", true)) },
                    holdedCarsGrid);
            }

        }

        /// <summary>
        /// Edits the first selected holder record; only an OK result reloads the held-vehicles
        /// grid.
        /// </summary>
        private void editHolderSimpleButton_Click(object sender, EventArgs e)
        {
            if (holdedCarsGrid.gridView.SelectedRowsCount > 0)
            {
                if (ControllerUtils.Default.OpenViewAsDialog<CarHolderView>(BaseViewMode.EditMode,
                    Convert.ToInt32(holdedCarsGrid.gridView.GetRowCellValue(holdedCarsGrid.gridView.GetSelectedRows()[0], "car_holder_id")),
                    new Dictionary<string, int?> { { "clientId", this.Id } }) == DialogResult.OK)
                {
                    QueryGrid(DataSourceNameGrid.CarHolderGridByWhere,
                        new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id", this.Id), new Tuple<string, object>("active", true)) },
                        holdedCarsGrid);
                }
            }
        }

        /// <summary>
        /// Deletes the first selected holder after a Yes, passing its key as a named
        /// "car_holder_id" value, then reloads.
        /// </summary>
        private void deleteHolderSimpleButton_Click(object sender, EventArgs e)
        {
            if (holdedCarsGrid.gridView.SelectedRowsCount > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("Naozaj si želáte zmazať držiteľa vozidla?",
                    "Potvrdenie",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    Query(DataSourceNameQuery.CarHolderDelete,
                        new object[] {
                            GetNamesAndValuesFromComponents(
                                new Tuple<string, object>("car_holder_id", Convert.ToInt32(holdedCarsGrid.gridView.GetRowCellValue(holdedCarsGrid.gridView.GetSelectedRows()[0], "car_holder_id")))
                            )});

                    QueryGrid(DataSourceNameGrid.CarHolderGridByWhere,
                        new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id", this.Id), new Tuple<string, object>("active", true)) },
                        holdedCarsGrid);
                }
            }
        }

        /// <summary>
        /// Opens the requirement through OpenView rather than as a dialog and ignores any result,
        /// so no grid is reloaded. The key is read from the "ID" column.
        /// </summary>
        private void requirementDetailSimpleButton_Click(object sender, EventArgs e)
        {
            if (requirementsGrid.gridView.SelectedRowsCount > 0)
            {
                ControllerUtils.Default.OpenView<RequirementView>(true, BaseViewMode.DetailMode,
                    Convert.ToInt32(requirementsGrid.gridView.GetRowCellValue(requirementsGrid.gridView.GetSelectedRows()[0], "ID")));
            }
        }

        /// <summary>
        /// Same as the requirement handler, for the offers grid.
        /// </summary>
        private void offerDetailSimpleButton_Click(object sender, EventArgs e)
        {
            if (offersGrid.gridView.SelectedRowsCount > 0)
            {
                ControllerUtils.Default.OpenView<OfferView>(true, BaseViewMode.DetailMode,
                    Convert.ToInt32(offersGrid.gridView.GetRowCellValue(offersGrid.gridView.GetSelectedRows()[0], "ID")));
            }
        }

        /// <summary>
        /// The order opens as a dialog, but its result is discarded, so the orders grid is not
        /// requeried.
        /// </summary>
        private void orderDetailSimpleButton_Click(object sender, EventArgs e)
        {
            if (ordersGrid.gridView.SelectedRowsCount > 0)
            {
                ControllerUtils.Default.OpenViewAsDialog<OrderView>(BaseViewMode.DetailMode, Convert.ToInt32(ordersGrid.gridView.GetRowCellValue(ordersGrid.gridView.GetSelectedRows()[0], "ID")));
            }
        }

        #region Auto Generated
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and exists only if any were added,
            // hence the null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
