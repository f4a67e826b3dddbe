/*
 * Handles the buttons on the breeding record's tabs. Each add or edit button opens a modal child
 * view (insemination, grow history, veterinary check, deworming, document, activity, photo) with
 * this record's Id, and calls the tab-selection handler again when the dialog returns OK. Delete
 * buttons ask for confirmation, check the logged user's access right, send a delete query keyed by
 * the selected grid row's ID, and then make the same call. Document and photo handlers also call
 * the file service to remove or download stored bytes, or to mark a profile photo. The remaining
 * handlers keep the owned-children count within the total, choose diagram templates for genealogy
 * items, and link chosen breedings as children of a selected diagram node.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using elmeVio.CarRental.Components;
using elmeVio.CarRental;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.ComponentModel.DataAnnotations;
using System.IO;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.Utils;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Layout;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace elmeVio.BriraTro.Views
{
    public partial class BreedingView : BaseView
    {
        /// <summary>
        /// Opens the selected insemination row in edit mode. The `&amp;&amp;` short-circuits, so
        /// with no row selected no dialog opens and nothing happens. Only the first selected row is
        /// used. Its "ID" cell goes through Convert.ToInt32 and is then boxed as int? for the
        /// record-id argument. The breeding Id goes third, as the owner of the record.
        /// </summary>
        private void editInsemRecordButton_Click(object sender, EventArgs e)
        {
            if (this.inseminationGrid.gridView.SelectedRowsCount > 0 && ControllerUtils.Default.OpenViewAsDialog<InseminationView>(BaseViewMode.EditMode,
                (Convert.ToInt32(this.inseminationGrid.gridView.GetRowCellValue(this.inseminationGrid.gridView.GetSelectedRows()[0], "ID"))) as int?, Id) == DialogResult.OK)
            {
                // The tab-selection handler is called directly with a null event argument, so
                // whatever it does for the current tab runs again after the dialog saved. Every
                // handler here that changes data ends this way, except the profile-photo mark.
                tabControl1_Selected(this, null);
            }
        }

        /// <summary>
        /// New-mode dialog: the record id is null and the breeding Id is passed so the new
        /// grow-history entry belongs to this breeding. The tab handler runs only on
        /// DialogResult.OK, so a cancelled dialog leaves the grids as they were.
        /// </summary>
        private void addWeightGainSimpleButton_Click(object sender, EventArgs e)
        {
            if (ControllerUtils.Default.OpenViewAsDialog<GrowHistoryView>(BaseViewMode.NewMode, null, Id) == DialogResult.OK)
            {
                tabControl1_Selected(this, null);
            }
        }

        /// <summary>
        /// Same pattern as the insemination edit, using the weight-gain grid. The first selected
        /// row's "ID" becomes the edited record's id, and the breeding Id follows it.
        /// </summary>
        private void editWeightGainSimpleButton_Click(object sender, EventArgs e)
        {
            if (this.weightGainControlGrid.gridView.SelectedRowsCount > 0 && ControllerUtils.Default.OpenViewAsDialog<GrowHistoryView>
                (BaseViewMode.EditMode, (Convert.ToInt32(this.weightGainControlGrid.gridView.GetRowCellValue
                (this.weightGainControlGrid.gridView.GetSelectedRows()[0], "ID"))) as int?, Id) == DialogResult.OK)
            {
                tabControl1_Selected(this, null);
            }
        }

        /// <summary>
        /// The confirmation comes before any check. A missing selection and a missing
        /// GrowHistoryDelete right both fall to the same else branch, so the user sees the
        /// access-rights message in either case.
        /// </summary>
        private void deleteWeightGainSimpleButton_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Naozaj si prajete zmazať inseminačný záznam?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                if (weightGainControlGrid.gridView.SelectedRowsCount > 0 && LoginModel.LoggedUser.AccessRights.Contains(AccessRight.GrowHistoryDelete))
                {
                    // The delete query gets one argument: the name/value set built from a single
                    // ("Id", row ID) pair by GetNamesAndValuesFromComponents. A non-null response
                    // counts as success.
                    var response = Query(DataSourceNameQuery.GrowHistoryDelete,
                    new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id",
                            Convert.ToInt32(this.weightGainControlGrid.gridView.GetRowCellValue
                            (this.weightGainControlGrid.gridView.GetSelectedRows()[0], "ID")))) });

                    // With a null response nothing is refreshed and no success message is shown.
                    // The user gets no notice from this handler.
                    if (response != null)
                    {
                        tabControl1_Selected(this, null);
                        MessageBox.Show("Záznam úspešne vymazaný.", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie",
                            MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
        }

        /// <summary>
        /// The combo's Minus button and Glyph button do different jobs; any other button kind is
        /// ignored.
        /// </summary>
        private void earNumberSearchComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Minus)
            {
                Dictionary<string, Object> resultMap = new Dictionary<string, Object>();
                // The dialog's DialogResult is discarded. Whether anything happens next depends
                // only on whether the view wrote an "earNumbers" entry into resultMap.
                ControllerUtils.Default.OpenViewAsDialog<EarNumbersSummaryView>(BaseViewMode.NewMode, null, resultMap);

                if (resultMap.ContainsKey("earNumbers"))
                {
                    // The old items are cleared: an empty combo takes the reply for the first
                    // chosen number as its only item (a filled one keeps only an equal item).
                    this.earNumberSearchComboBoxEdit.Properties.Items.Clear();
                    // The second array hands the combo itself to Query as the component that
                    // receives the result. With entries [(12,"A"),(15,"B")] only id 12 is queried.
                    var response = Query(DataSourceNameQuery.EarNumberGetByParentId,
                    new object[] { ((List<Tuple<int, string>>)resultMap["earNumbers"])[0].Item1 },
                    new object[] { earNumberSearchComboBoxEdit });
                }
            }
            else if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                // Glyph opens the detail of the current ear number, read from EditValue, then reads
                // the number again into the combo (it may have been edited).
                ControllerUtils.Default.OpenViewAsDialog<EarNumberView>(BaseViewMode.DetailMode,
                Convert.ToInt32(((ItemWithCaption)this.earNumberSearchComboBoxEdit.EditValue).Value) as int?, null);
                // The dialog above reads the id from EditValue, but this reload reads it from
                // SelectedItem. Both must hold an ItemWithCaption or the cast throws. The returned
                // list is kept in a local and not used further here.
                List<Tuple<string, object>> eanNumberAdded = Query(DataSourceNameQuery.EarNumberGetByParentId,
                new object[] { Convert.ToInt32(((ItemWithCaption)earNumberSearchComboBoxEdit.SelectedItem).Value) },
                new object[] { earNumberSearchComboBoxEdit });
                
            }
        }

        /// <summary>
        /// New veterinary-check dialog for this breeding. The tab handler runs again only when the
        /// dialog returns OK.
        /// </summary>
        private void addVeterinaryChecksSimpleButton_Click(object sender, EventArgs e)
        {
            if (ControllerUtils.Default.OpenViewAsDialog<VeterinaryChecksView>(BaseViewMode.NewMode, null, Id) == DialogResult.OK)
            {
                tabControl1_Selected(this, null);
            }
        }

        /// <summary>
        /// Edits the first selected veterinary-check row. With nothing selected, the dialog is
        /// never opened.
        /// </summary>
        private void editVeterinaryCheckssimpleButton_Click(object sender, EventArgs e)
        {
            if (this.veterinaryChecksGrid.gridView.SelectedRowsCount > 0 && ControllerUtils.Default.OpenViewAsDialog<VeterinaryChecksView>
                (BaseViewMode.EditMode, (Convert.ToInt32(this.veterinaryChecksGrid.gridView.GetRowCellValue
                (this.veterinaryChecksGrid.gridView.GetSelectedRows()[0], "ID"))) as int?, Id) == DialogResult.OK)
            {
                tabControl1_Selected(this, null);
            }
        }

        /// <summary>
        /// Same flow as the grow-history delete: confirm, then both a selection and the
        /// VeterinaryChecksDelete right are required, otherwise the rights message appears.
        /// </summary>
        private void deleteVeterinaryChecksSimpleButton_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Naozaj si prajete zmazať veterinárny záznam?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                if (this.veterinaryChecksGrid.gridView.SelectedRowsCount > 0 && this.LoginModel.LoggedUser.AccessRights.Contains(AccessRight.VeterinaryChecksDelete))
                {
                    // Deletes by the first selected row's "ID". The refresh and success message
                    // depend on a non-null response.
                    var response = Query(DataSourceNameQuery.VeterinaryChecksDelete,
                    new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id",
                            Convert.ToInt32(this.veterinaryChecksGrid.gridView.GetRowCellValue(this.veterinaryChecksGrid.gridView.GetSelectedRows()[0], "ID")))) });

                    if (response != null)
                    {
                        tabControl1_Selected(this, null);
                        MessageBox.Show("Záznam úspešne vymazaný.", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie",
                            MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
        }

        /// <summary>
        /// Opens a new deworming record for this breeding. The tab handler runs only if the dialog
        /// ends with OK.
        /// </summary>
        private void dewormingAddSimpleButton_Click(object sender, EventArgs e)
        {
            if (ControllerUtils.Default.OpenViewAsDialog<DewormingView>(BaseViewMode.NewMode, null, Id) == DialogResult.OK)
            {
                tabControl1_Selected(this, null);
            }
        }

        /// <summary>
        /// Edits the first selected deworming row in edit mode, passing its ID and the breeding Id.
        /// </summary>
        private void dewormingEditSimpleButton_Click(object sender, EventArgs e)
        {
            if (this.dewormingGrid.gridView.SelectedRowsCount > 0 && ControllerUtils.Default.OpenViewAsDialog<DewormingView>
                (BaseViewMode.EditMode, (Convert.ToInt32(this.dewormingGrid.gridView.GetRowCellValue
                (this.dewormingGrid.gridView.GetSelectedRows()[0], "ID"))) as int?, Id) == DialogResult.OK)
            {
                tabControl1_Selected(this, null);
            }
        }

        /// <summary>
        /// Confirm first, then require a selected row and the DewormingDelete right. Lacking either
        /// shows the rights message.
        /// </summary>
        private void dewormingDeleteSimpleButton_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Naozaj si prajete zmazať veterinárny záznam?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                if (this.dewormingGrid.gridView.SelectedRowsCount > 0 && LoginModel.LoggedUser.AccessRights.Contains(AccessRight.DewormingDelete))
                {
                    // A single ("Id", row ID) pair is sent as the delete query's only argument.
                    var response = Query(DataSourceNameQuery.DewormingDelete,
                    new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id",
                            Convert.ToInt32(this.dewormingGrid.gridView.GetRowCellValue(this.dewormingGrid.gridView.GetSelectedRows()[0], "ID")))) });

                    if (response != null)
                    {
                        tabControl1_Selected(this, null);
                        MessageBox.Show("Záznam úspešne vymazaný.", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie",
                            MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
        }

        /// <summary>
        /// Unlike the grow-history, veterinary and deworming add calls, this passes a fourth
        /// argument, false, to OpenViewAsDialog along with null and the breeding Id.
        /// </summary>
        private void documentAddSimpleButton_Click(object sender, EventArgs e)
        {
            if (ControllerUtils.Default.OpenViewAsDialog<DocumentView>(BaseViewMode.NewMode, null, Id, false) == DialogResult.OK)
            {
                tabControl1_Selected(this, null);
            }
        }

        /// <summary>
        /// A document deletion touches two stores. The stored file is removed by its "file_id", and
        /// the document row is removed by its "ID".
        /// </summary>
        private void documentDeleteSimpleButton_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Naozaj si prajete zmazať dokument?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                if (documentGrid.gridView.SelectedRowsCount > 0 && LoginModel.LoggedUser.AccessRights.Contains(AccessRight.DocumentDelete))
                {
                    // The file delete goes first. Its result is overwritten by the next
                    // assignment, so only the DocumentDelete response decides whether the grid
                    // refreshes and the success message appears.
                    var response = QueryFile(DataSourceNameFiles.FileDelete,
                                        new object[] {Convert.ToInt32(this.documentGrid.gridView.GetRowCellValue
                                        (this.documentGrid.gridView.GetSelectedRows()[0], "file_id"))});

                    // Both calls read the same first selected row, so file_id and ID come from one
                    // record.
                    response = Query(DataSourceNameQuery.DocumentDelete,
                    new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id",
                            Convert.ToInt32(this.documentGrid.gridView.GetRowCellValue(this.documentGrid.gridView.GetSelectedRows()[0], "ID")))) });

                    if (response != null)
                    {
                        tabControl1_Selected(this, null);

                        MessageBox.Show("Záznam úspešne vymazaný.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Upozornenie",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Downloading needs a selected row. A cancelled folder dialog returns without any file
        /// request.
        /// </summary>
        private void downloadDocumentSimpleButton_Click(object sender, EventArgs e)
        {
            if (documentGrid.gridView.SelectedRowsCount > 0)
            {
                DialogResult dr = this.folderBrowserDialog1.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    string selectedFolder = this.folderBrowserDialog1.SelectedPath;

                    // FileDownload returns a list of name/value tuples. Entry 0 holds the file
                    // bytes (cast to byte[]) and entry 1 holds a name or path.
                    var response = QueryFile(DataSourceNameFiles.FileDownload,
                                        new object[] {Convert.ToInt32(this.documentGrid.gridView.GetRowCellValue
                                        (this.documentGrid.gridView.GetSelectedRows()[0], "file_id"))});

                    if (response != null && response.Count > 0)
                    {
                        // Path.GetFileName drops any directory part of the stored name:
                        // "docs/report.pdf" with folder C:\Out is written as C:\Out/report.pdf.
                        // File.WriteAllBytes replaces an existing file of that name without
                        // asking.
                        File.WriteAllBytes(selectedFolder + "/" + Path.GetFileName(response.ElementAt(1).Item2.ToString()), (byte[])response[0].Item2);
                        MessageBox.Show("Súbor sa úspešne stiahol.", "Informácia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// New activity dialog with the extra false argument, like the document add. The tab
        /// handler runs only on OK.
        /// </summary>
        private void addActivitySimpleButton_Click(object sender, EventArgs e)
        {
            if (ControllerUtils.Default.OpenViewAsDialog<ActivityView>(BaseViewMode.NewMode, null, Id, false) == DialogResult.OK)
            {
                tabControl1_Selected(this, null);
            }
        }

        /// <summary>
        /// Edits the first selected activity row. When no row is selected, the short-circuit skips
        /// the dialog.
        /// </summary>
        private void editActivitySimpleButton2_Click(object sender, EventArgs e)
        {
            if (this.activityGrid.gridView.SelectedRowsCount > 0 && ControllerUtils.Default.OpenViewAsDialog<ActivityView>
                (BaseViewMode.EditMode, (Convert.ToInt32(this.activityGrid.gridView.GetRowCellValue
                (this.activityGrid.gridView.GetSelectedRows()[0], "ID"))) as int?, Id) == DialogResult.OK)
            {
                tabControl1_Selected(this, null);
            }
        }

        /// <summary>
        /// Confirm, then require a selected row and the ActivityDelete right before sending the
        /// delete query.
        /// </summary>
        private void deleteActivitySimpleButton_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Naozaj si prajete zmazať záznam?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                if (this.activityGrid.gridView.SelectedRowsCount > 0 && LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ActivityDelete))
                {
                    // Deletes the activity by the first selected row's "ID". A non-null response
                    // triggers the refresh and the success message.
                    var response = Query(DataSourceNameQuery.ActivityDelete,
                    new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id",
                            Convert.ToInt32(this.activityGrid.gridView.GetRowCellValue(this.activityGrid.gridView.GetSelectedRows()[0], "ID")))) });

                    if (response != null)
                    {
                        tabControl1_Selected(this, null);
                        MessageBox.Show("Záznam úspešne vymazaný.", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie",
                            MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
        }

        /// <summary>
        /// Keeps the owned count from exceeding the total. Both spin edits are parsed as uint, so
        /// empty, negative or non-numeric text fails TryParse and nothing changes. Total 3 and
        /// owned 5 gives owned "3"; total 5 and owned 3 is left alone.
        /// </summary>
        private void ownedChildrenSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            uint totalChildren, ownedChildren;
            if (uint.TryParse(this.totalChildrenSpinEdit.Text, out totalChildren) && uint.TryParse(this.ownedChildrenSpinEdit.Text, out ownedChildren)
                && totalChildren < ownedChildren)
            {
                // The total's text is copied as-is, so after a clamp both editors show the same
                // string.
                this.ownedChildrenSpinEdit.Text = this.totalChildrenSpinEdit.Text;
            }
        }

        /// <summary>
        /// Chooses the diagram template for each bound data object. Objects that are not
        /// GenealogyItem, and genders other than the four checked, leave e.Item unset.
        /// </summary>
        private void diagramDataBindingController1_GenerateItem(object sender, DiagramGenerateItemEventArgs e)
        {
            if (e.DataObject is GenealogyItem)
            {
                // The Root item uses the Root templates: Krava and Jalovica get RootItemFemale,
                // Byk and PlemenntByk get RootItemMale.
                if ((e.DataObject as GenealogyItem).Type.Equals(GenealogyItemType.Root))
                {
                    if ((e.DataObject as GenealogyItem).Gender.Equals(GenealogyItemGender.Krava))
                    {
                        e.Item = e.CreateItemFromTemplate("RootItemFemale");
                    }
                    else if ((e.DataObject as GenealogyItem).Gender.Equals(GenealogyItemGender.Jalovica))
                    {
                        e.Item = e.CreateItemFromTemplate("RootItemFemale");
                    }
                    else if ((e.DataObject as GenealogyItem).Gender.Equals(GenealogyItemGender.Byk))
                    {
                        e.Item = e.CreateItemFromTemplate("RootItemMale");
                    }
                    else if ((e.DataObject as GenealogyItem).Gender.Equals(GenealogyItemGender.PlemenntByk))
                    {
                        e.Item = e.CreateItemFromTemplate("RootItemMale");
                    }
                }
                else
                {
                    // Non-root items follow the same split: Krava and Jalovica map to RedItem, Byk
                    // and PlemenntByk to GreenItem.
                    if ((e.DataObject as GenealogyItem).Gender.Equals(GenealogyItemGender.Krava))
                    {
                        e.Item = e.CreateItemFromTemplate("RedItem");
                    }
                    else if ((e.DataObject as GenealogyItem).Gender.Equals(GenealogyItemGender.Jalovica))
                    {
                        e.Item = e.CreateItemFromTemplate("RedItem");
                    }
                    else if ((e.DataObject as GenealogyItem).Gender.Equals(GenealogyItemGender.Byk))
                    {
                        e.Item = e.CreateItemFromTemplate("GreenItem");
                    }
                    else if ((e.DataObject as GenealogyItem).Gender.Equals(GenealogyItemGender.PlemenntByk))
                    {
                        e.Item = e.CreateItemFromTemplate("GreenItem");
                    }
                }
            }
        }

        private void diagramDataBindingController1_CustomLayoutItems(object sender, DiagramCustomLayoutItemsEventArgs e)
        {
        }

        private void diagramDataBindingController1_UpdateItem(object sender, DiagramUpdateItemEventArgs e)
        {
        }

        /// <summary>
        /// Here the breeding Id goes in the second position and null in the third, the reverse of
        /// the other add handlers, followed by false.
        /// </summary>
        private void addPhotoSimpleButton_Click(object sender, EventArgs e)
        {
            if (ControllerUtils.Default.OpenViewAsDialog<PhotoView>(BaseViewMode.NewMode, Id, null, false) == DialogResult.OK)
            {
                tabControl1_Selected(this, null);
            }
        }

        /// <summary>
        /// Two selection checks guard the download: the selected-rows array must be non-empty and
        /// SelectedRowsCount above zero. Only then does the folder dialog open.
        /// </summary>
        private void downloadPhotoSimpleButton_Click(object sender, EventArgs e)
        {
            if (this.animalPhotosGrid.gridView.GetSelectedRows().Length != 0)
            {
                if (animalPhotosGrid.gridView.SelectedRowsCount > 0)
                {
                    DialogResult dr = this.folderBrowserDialog1.ShowDialog();

                    if (dr == DialogResult.OK)
                    {
                        string selectedFolder = this.folderBrowserDialog1.SelectedPath;

                        // Requests the stored photo by the first selected row's "file_id". The
                        // reply has the same layout as a document download: bytes at index 0, name
                        // at index 1.
                        var response = QueryFile(DataSourceNameFiles.FileDownload,
                                            new object[] {Convert.ToInt32(this.animalPhotosGrid.gridView.GetRowCellValue
                                        (this.animalPhotosGrid.gridView.GetSelectedRows()[0], "file_id"))});

                        if (response != null && response.Count > 0)
                        {
                            // Writes into the chosen folder under the bare file name. An existing
                            // file with that name is overwritten.
                            File.WriteAllBytes(selectedFolder + "/" + Path.GetFileName(response.ElementAt(1).Item2.ToString()), (byte[])response[0].Item2);
                            MessageBox.Show("Súbor sa úspešne stiahol.", "Informácia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The selection is checked before the confirmation, so without a selected row no prompt
        /// appears.
        /// </summary>
        private void deletePhotoSimpleButton_Click(object sender, EventArgs e)
        {
            if (this.animalPhotosGrid.gridView.GetSelectedRows().Length != 0)
            {
                if (DialogResult.Yes == MessageBox.Show("Naozaj si prajete zmazať dokument?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (animalPhotosGrid.gridView.SelectedRowsCount > 0 && LoginModel.LoggedUser.AccessRights.Contains(AccessRight.PhotoDelete))
                    {
                        // As with documents, the stored file goes first by "file_id" and the photo
                        // row second by "ID". Only the second response decides the refresh.
                        var response = QueryFile(DataSourceNameFiles.FileDelete,
                                            new object[] {Convert.ToInt32(this.animalPhotosGrid.gridView.GetRowCellValue
                                            (this.animalPhotosGrid.gridView.GetSelectedRows()[0], "file_id"))});

                        response = Query(DataSourceNameQuery.PhotoDelete,
                        new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id",
                            Convert.ToInt32(this.animalPhotosGrid.gridView.GetRowCellValue(this.animalPhotosGrid.gridView.GetSelectedRows()[0], "ID")))) });

                        if (response != null)
                        {
                            tabControl1_Selected(this, null);
                            MessageBox.Show("Záznam úspešne vymazaný.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Upozornenie",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// The order differs from the delete handlers. The AnimalPhotoMark right is checked first
        /// with no confirmation, and a user with the right but no selection sees no message.
        /// </summary>
        private void markAsProfilePhotoSimpleButton_Click(object sender, EventArgs e)
        {
            if (this.LoginModel.LoggedUser.AccessRights.Contains(AccessRight.AnimalPhotoMark))
            {
                if (animalPhotosGrid.gridView.SelectedRowsCount > 0)
                {
                    // PhotoMark gets two ints from the first selected row: the photo's "ID" and
                    // its "breeding_id".
                    var tuple = QueryFile(DataSourceNameFiles.PhotoMark,
                    new object[] { Convert.ToInt32(this.animalPhotosGrid.gridView.GetRowCellValue(this.animalPhotosGrid.gridView.GetSelectedRows()[0], "ID")),
                                    Convert.ToInt32(this.animalPhotosGrid.gridView.GetRowCellValue(this.animalPhotosGrid.gridView.GetSelectedRows()[0], "breeding_id")) });
                    if (tuple != null)
                    {
                        // RefreshView is called here instead of the tab-selection handler. This is
                        // the one success path in this group that does not call the tab handler.
                        RefreshView();
                        MessageBox.Show("Fotka sa úspešne označila.", "Potvrdenie",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie",
                        MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Links breedings chosen in a dialog as children of the node selected in the parents
        /// diagram. Without a selected node, only a notice is shown.
        /// </summary>
        private void addChildSimpleButton_Click(object sender, EventArgs e)
        {
            if(this.ParentsDiagramDataBindingController.Diagram.SelectedItems.Count > 0)
            {
                // The first selected diagram item's DataContext is cast to GenealogyItem. Its Id
                // becomes the parent for every link added below.
                int parentId = ((this.ParentsDiagramDataBindingController.Diagram.SelectedItems[0].DataContext as GenealogyItem).Id);
                Dictionary<string, object> resultMap = new Dictionary<string, object>();
                // As with the ear-number picker, the DialogResult is ignored. The presence of a
                // "Breedings" entry in resultMap decides whether links are added.
                ControllerUtils.Default.OpenViewAsDialog<BreedingSummaryView>(BaseViewMode.NewMode, null, resultMap);

                if (resultMap.ContainsKey("Breedings"))
                {
                    bool isNew = false;

                    foreach (Tuple<int, string> breeding in (List< Tuple<int, string>> )resultMap["Breedings"])
                    {
                        // diag.AddConnection is asked first. Only when it returns true is the link
                        // stored with GenealogyConnectionAdd, so a pair it refuses is never sent.
                        // With three chosen breedings of which two are accepted, two queries are
                        // sent.
                        if (this.diag.AddConnection(parentId, breeding.Item1, true, true))
                        {
                            var response = this.Query(DataSourceNameQuery.GenealogyConnectionAdd,
                                        new object[] 
                                        { GetNamesAndValuesFromComponents(
                                            new Tuple<string, object>("parent_id", parentId),
                                            new Tuple<string, object>("child_id", breeding.Item1))});
                            isNew = true;
                        }
                    }

                    // The diagram is rebuilt once after the loop, and only if at least one link
                    // was added. With no accepted link it is left unchanged.
                    if (isNew) refreshParentsGenealogy(10);
                }
            }
            else
            {
                MessageBox.Show("Nevybrali ste žiadnu položku. Najprv označte položku v strome.", "Potvrdenie",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
