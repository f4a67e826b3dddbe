using DevExpress.XtraSplashScreen;
using elmeVio.CarRental.Components;
using elmeVio.CarRental;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace elmeVio.BriraTro.Views
{
    /// <summary>
    /// Pohlad reprezentujuci dialog dokumentu.
    /// </summary>
    public class PhotoView : BaseView
    {
        /// <summary>
        /// Skupina pre zaklady data, doklad.
        /// </summary>
        private elmeVio.CarRental.Components.GroupControl aplicationTypeGroupControl;

        /// <summary>
        /// Textovy popis pre stitok (poznamka).
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl5;

        /// <summary>
        /// Textove pole pre dlhy text (poznamka).
        /// </summary>
        private elmeVio.CarRental.Components.MemoEdit noteMemoEdit;

        /// <summary>
        /// Textovy popis pre stitok (dátum foteniea).
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl2;

        /// <summary>
        /// Tlačidlo pre otvorenie dialogu pre vyber suboru.
        /// </summary>
        private elmeVio.CarRental.Components.SimpleButton openFileSimpleButton;

        /// <summary>
        /// PopUpContainer pre vyber suboru (Text Edit)
        /// </summary>
        private elmeVio.CarRental.Components.TextEdit filePathTextEdit;

        /// <summary>
        /// Textovy popis pre stitok (cesta k suboru).
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl3;

        /// <summary>
        /// Zobrazenie dát v TextEdit pre dátum fotenia
        /// </summary>
        private elmeVio.CarRental.Components.DateEdit photoDateEdit;

        /// <summary>
        /// Povinný model na riadenie používateľskej relácie a prístupu používateľov k aplikácii.
        /// Parameter je dodaný automaticky z triedy <see cref="ViewResolver"/>, ktorá je zodpovedná za tvorbu jednotlivých pohľadov a povinné modely, ktoré daný pohľad vyžaduje. 
        /// </summary>
        [Dependency]
        public LoginModel LoginModel { get; set; }

        /// <summary>
        /// Dictionary nesúci informáciu o súbore, ktorý užívateľ nahrá na server.
        /// </summary>
        private Dictionary<string, object> uploadFileDictionary = null;

        /// <summary>
        /// Kontajner komponentov vytvorených dizajnérom.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Inicializační konstruktor pre pohľad, ktorý zobrazuje detaily fotografie.
        /// </summary>
        public PhotoView()
        {
            // The designer controls must exist before access rights are applied, since the rights
            // update may change control state.
            InitializeComponent();

            // aktualizovanie prav aplikacie
            UpdateAccessRights(AccessRight.PhotoInsert, AccessRight.PhotoInsert);
        }

        /// <summary>
        /// Sekcia určená na programovú inicializáciu GUI prvkov až po inicializácii prvkov vygenerovaných v rámci metódy 
        /// <see cref="InitializeComponent"/> a že jednotlivé prvky načítali svoju definíciu. Takto sú zabezpečené deterministické GUI, 
        /// ktoré doplňajú prvky s dynamickým obsahom alebo dodatočnou logikou. 
        /// </summary>
        public override void UpdateViewLayout()
        {
            base.UpdateViewLayout();
        }

        /// <summary>
        /// Implementácia vlastných validačných pravidiel. Ak validačné pravidlo nie je splnené je nutné nastaviť príslušnému validačnému prostriedku 
        /// text chyby.
        /// </summary>
        protected override void CustomValidations()
        {
        }

        /// <summary>
        /// Implementácia procesu ukladania dát do databázy
        /// </summary>
        /// <returns>True – operácia prebehla úspešne, inak false</returns>
        public override bool Save()
        {
            // Only new mode saves anything; in any other mode, or when a right is missing, the
            // method returns false and no query runs.
            bool result = false;

            // Ak vkladame hodnoty v novom rezime
            if (ViewMode == BaseViewMode.NewMode)
            {
                // kontrola prav
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.PhotoInsert))
                {
                    // Ak nie je upload súboru v NewMode, ukončím metódu
                    if (uploadFileDictionary == null)
                    {
                        // Returning here leaves the dialog open with result false and shows no
                        // message, so saving in new mode requires a file to have been chosen
                        // first.
                        return result;
                    }

                    // Vytvorenie ukladacieho procesu
                    SplashScreenManager.ShowForm(typeof(WaitForm1));

                    // Uloží dáta z uploadDictionary do SQL servera ako Blob
                    List<Tuple<string, object>> queryResult = 
                        QueryFile(DataSourceNameFiles.PhotoAdd, new object[]{ uploadFileDictionary }, null);

                    // Stays null if the file insert returns no usable second item; that null is
                    // passed on as the photo's file reference.
                    int? fileId = null;

                    // A null or empty result from the file insert means the upload failed; that
                    // branch closes the wait form itself before returning, because the closing
                    // call at the end of this block is never reached on that path.
                    if (queryResult != null && queryResult.Count > 0)
                    {
                        // získanie ID pre uložený súbor v DB
                        if (queryResult != null && queryResult.Count > 1 && queryResult.ElementAt(1).Item2 != null)
                        {
                            // The `as int?` cast yields null rather than throwing when the second
                            // result item is not a boxed int, so the photo row is then inserted
                            // with a null fileId instead of aborting the save.
                            fileId = queryResult.ElementAt(1).Item2 as int?;
                        }

                        // Vloží GUI dáta a ID súboru do SQL servera do tabuliek Breed_Photo
                        queryResult = Query(DataSourceNameQuery.PhotoInsert, new object[] { GetNamesAndValuesFromComponents(noteMemoEdit, photoDateEdit, new Tuple<string, object>("breeding_id", Convert.ToInt32(Id)), new Tuple<string, object>("fileId", fileId)) }, new object[] { });

                        // The photo insert is treated as successful only when it returns at least
                        // one item; otherwise result stays false and the view keeps its previous
                        // Id.
                        if (queryResult != null && queryResult.Count > 0)
                        {
                            // Ak má uživateľ práva, aby sa k zadaniu fotografie zaznamenala aj aktivita týkajúca sa danej osoby
                            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ActivityCreate))
                            {
                                // Nastavenie parametrov v DevExpress-GUI pre log do Activovy
                                List<Tuple<string, object>> columnValue = Query(DataSourceNameQuery.ActivityInsert, new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("animalId", Convert.ToInt32(Id)), new Tuple<string, object>("activityTypeComboBoxEdit", 9), new Tuple<string, object>("activityDateDateEdit", DateTime.Now), new Tuple<string, object>("noteMemoEdit", "Automaticky vytvorená aktivita systémom.")) }, new object[] { });
                            }

                            // Nastavenie ID z DB
                            Id = (int)queryResult[0].Item2;

                            // Uloženie je v poriadku
                            result = true;
                        }
                    }
                    else
                    {
                        // The wait form is closed before the message box so the box is not hidden
                        // behind it.
                        SplashScreenManager.CloseForm();
                        MessageBox.Show(string.Format($"Nepodarilo sa nahrať súbor na server."), "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return result;
                    }

                    // Ukoncenie ukladacieho procesu
                    SplashScreenManager.CloseForm();
                }
                else
                {
                    // je potrebné zobraziť hlášku, že užívateľ nemá právo pridávať
                    MessageBox.Show($"Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }

            // Reached with true only after both the file and the photo rows were stored; the
            // activity insert does not affect the outcome.
            return result;
        }

        /// <summary>
        /// Implementácia databázových dotazov pre inicializáciu a obnovu obsahu dynamických GUI prvkov na formulári.
        /// </summary>
        public override void RefreshView()
        {
            base.RefreshView();

            // Ak je pohľad v rezime detailu
            if (Id != null && ViewMode != BaseViewMode.NewMode) 
            {
                // Query fills the date and note editors with the stored detail values; the
                // returned list is not used further.
                List<Tuple<string, object>> ownerResult = Query(DataSourceNameQuery.BreedingPhotoDetail, new object[] { Id }, new object[] { photoDateEdit, noteMemoEdit });
            }
        }

        /// <summary>
        /// Udalosť po kliknutí na tlačidlo pre výber súboru.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openFileSimpleButton_Click(object sender, EventArgs e)
        {
            // Vybratý súbor, bude vložený do TextEditu a skonvertovaný na byte[] v DB
            uploadFileDictionary = ChooseFileToUpload("breed_photo");

            // A null result (dialog cancelled) leaves the text box unchanged, but the field was
            // already overwritten with null above, so a previously chosen file is dropped.
            if (uploadFileDictionary != null)
            {
                // The displayed path joins the directory and the file's name with its extension
                // (which holds its leading dot), e.g. "C:\img" + "cow" + ".jpg".
                this.filePathTextEdit.Text = System.IO.Path.Combine(uploadFileDictionary["filePath"].ToString(), uploadFileDictionary["fileName"].ToString() + uploadFileDictionary["fileExtension"].ToString());
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Methods required by the designer -- do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoView));
            this.aplicationTypeGroupControl = new elmeVio.CarRental.Components.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.openFileSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.filePathTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.noteMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
            this.photoDateEdit = new elmeVio.CarRental.Components.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.aplicationTypeGroupControl)).BeginInit();
            this.aplicationTypeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filePathTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.photoDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.photoDateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // saveCloseButton
            // 
            this.saveCloseButton.Size = new System.Drawing.Size(100, 22);
            // 
            // aplicationTypeGroupControl
            // 
            this.aplicationTypeGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.aplicationTypeGroupControl.Controls.Add(this.photoDateEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl3);
            this.aplicationTypeGroupControl.Controls.Add(this.openFileSimpleButton);
            this.aplicationTypeGroupControl.Controls.Add(this.filePathTextEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl2);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl5);
            this.aplicationTypeGroupControl.Controls.Add(this.noteMemoEdit);
            this.aplicationTypeGroupControl.Location = new System.Drawing.Point(3, 3);
            this.aplicationTypeGroupControl.Name = "aplicationTypeGroupControl";
            this.aplicationTypeGroupControl.Padding = new System.Windows.Forms.Padding(3);
            this.aplicationTypeGroupControl.Size = new System.Drawing.Size(554, 128);
            this.aplicationTypeGroupControl.TabIndex = 0;
            this.aplicationTypeGroupControl.Text = "Dokument";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 103);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(76, 13);
            this.labelControl3.TabIndex = 32;
            this.labelControl3.Text = "Cesta k súboru:";
            // 
            // openFileSimpleButton
            // 
            this.openFileSimpleButton.Image = new System.Drawing.Bitmap(16, 16); // blank placeholder: the view has no .resx
            this.openFileSimpleButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.openFileSimpleButton.Location = new System.Drawing.Point(377, 98);
            this.openFileSimpleButton.Name = "openFileSimpleButton";
            this.openFileSimpleButton.Size = new System.Drawing.Size(23, 23);
            this.openFileSimpleButton.TabIndex = 3;
            this.openFileSimpleButton.Click += new System.EventHandler(this.openFileSimpleButton_Click);
            // 
            // filePathTextEdit
            // 
            this.filePathTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.filePathTextEdit.Location = new System.Drawing.Point(121, 100);
            this.filePathTextEdit.Name = "filePathTextEdit";
            this.filePathTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.filePathTextEdit.Size = new System.Drawing.Size(250, 20);
            this.filePathTextEdit.TabIndex = 30;
            this.filePathTextEdit.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 13);
            this.labelControl2.TabIndex = 29;
            this.labelControl2.Text = "Dátum fotenia:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 55);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(52, 13);
            this.labelControl5.TabIndex = 27;
            this.labelControl5.Text = "Poznámka:";
            // 
            // noteMemoEdit
            // 
            this.noteMemoEdit.Location = new System.Drawing.Point(121, 53);
            this.noteMemoEdit.Name = "noteMemoEdit";
            this.noteMemoEdit.Size = new System.Drawing.Size(425, 39);
            this.noteMemoEdit.TabIndex = 2;
            // 
            // photoDateEdit
            // 
            this.photoDateEdit.EditValue = null;
            this.photoDateEdit.Location = new System.Drawing.Point(121, 27);
            this.photoDateEdit.Name = "photoDateEdit";
            this.photoDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.photoDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.photoDateEdit.Size = new System.Drawing.Size(153, 20);
            this.photoDateEdit.TabIndex = 35;
            // 
            // PhotoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aplicationTypeGroupControl);
            this.DetailModeCaption = "Detail dokumentu";
            this.EditModeCaption = "Zmena dokumentu";
            this.Name = "PhotoView";
            this.NewModeCaption = "Nový dokument";
            this.ResizeableDialog = false;
            this.SaveButtonText = "Uložiť";
            this.Size = new System.Drawing.Size(560, 134);
            ((System.ComponentModel.ISupportInitialize)(this.aplicationTypeGroupControl)).EndInit();
            this.aplicationTypeGroupControl.ResumeLayout(false);
            this.aplicationTypeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filePathTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.photoDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.photoDateEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
