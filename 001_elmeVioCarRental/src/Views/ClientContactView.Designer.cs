namespace elmeVio.CarRental.Views
{
    partial class ClientContactView
    {
        /// <summary>
        /// Vyžaduje sa premenná návrhára.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Metóda vyžadovaná pre podporu dizajnéra - neupravujte obsah tejto metódy v editore kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.nameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.surnameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.functionTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.phoneTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.emailTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.noteMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // idTextEdit
            // 
            this.idTextEdit.Name = "idTextEdit";
            this.idTextEdit.StyleController = this.layoutControl1;
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.StyleController = this.layoutControl1;
            // 
            // surnameTextEdit
            // 
            this.surnameTextEdit.Name = "surnameTextEdit";
            this.surnameTextEdit.StyleController = this.layoutControl1;
            // 
            // functionTextEdit
            // 
            this.functionTextEdit.Name = "functionTextEdit";
            this.functionTextEdit.StyleController = this.layoutControl1;
            // 
            // phoneTextEdit
            // 
            this.phoneTextEdit.Name = "phoneTextEdit";
            this.phoneTextEdit.StyleController = this.layoutControl1;
            // 
            // emailTextEdit
            // 
            this.emailTextEdit.Name = "emailTextEdit";
            this.emailTextEdit.StyleController = this.layoutControl1;
            // 
            // noteMemoEdit
            // 
            this.noteMemoEdit.Name = "noteMemoEdit";
            this.noteMemoEdit.StyleController = this.layoutControl1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.idTextEdit);
            this.layoutControl1.Controls.Add(this.nameTextEdit);
            this.layoutControl1.Controls.Add(this.surnameTextEdit);
            this.layoutControl1.Controls.Add(this.functionTextEdit);
            this.layoutControl1.Controls.Add(this.phoneTextEdit);
            this.layoutControl1.Controls.Add(this.emailTextEdit);
            this.layoutControl1.Controls.Add(this.noteMemoEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            var layoutItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem1.Control = this.idTextEdit;
            layoutItem1.Location = new System.Drawing.Point(0, 0);
            layoutItem1.Name = "layoutItem1";
            layoutItem1.Size = new System.Drawing.Size(450, 26);
            layoutItem1.Text = "ID";
            var layoutItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem2.Control = this.nameTextEdit;
            layoutItem2.Location = new System.Drawing.Point(450, 0);
            layoutItem2.Name = "layoutItem2";
            layoutItem2.Size = new System.Drawing.Size(450, 26);
            layoutItem2.Text = "Meno";
            var layoutItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem3.Control = this.surnameTextEdit;
            layoutItem3.Location = new System.Drawing.Point(0, 26);
            layoutItem3.Name = "layoutItem3";
            layoutItem3.Size = new System.Drawing.Size(450, 26);
            layoutItem3.Text = "Priezvisko";
            var layoutItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem4.Control = this.functionTextEdit;
            layoutItem4.Location = new System.Drawing.Point(450, 26);
            layoutItem4.Name = "layoutItem4";
            layoutItem4.Size = new System.Drawing.Size(450, 26);
            layoutItem4.Text = "Funkcia";
            var layoutItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem5.Control = this.phoneTextEdit;
            layoutItem5.Location = new System.Drawing.Point(0, 52);
            layoutItem5.Name = "layoutItem5";
            layoutItem5.Size = new System.Drawing.Size(450, 26);
            layoutItem5.Text = "Telefón";
            var layoutItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem6.Control = this.emailTextEdit;
            layoutItem6.Location = new System.Drawing.Point(450, 52);
            layoutItem6.Name = "layoutItem6";
            layoutItem6.Size = new System.Drawing.Size(450, 26);
            layoutItem6.Text = "E-mail";
            var layoutItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem7.Control = this.noteMemoEdit;
            layoutItem7.Location = new System.Drawing.Point(0, 78);
            layoutItem7.Name = "layoutItem7";
            layoutItem7.Size = new System.Drawing.Size(900, 60);
            layoutItem7.Text = "Poznámka";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem1, layoutItem2, layoutItem3, layoutItem4, layoutItem5, layoutItem6, layoutItem7 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 138);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // ClientContactView
            // 
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Detail kontaktu";
            this.NewModeCaption = "Nový kontakt";
            this.EditModeCaption = "Zmena kontaktu";
            this.Size = new System.Drawing.Size(900, 600);
            this.Name = "ClientContactView";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private elmeVio.CarRental.Components.TextEdit nameTextEdit;
        private elmeVio.CarRental.Components.TextEdit surnameTextEdit;
        private elmeVio.CarRental.Components.TextEdit functionTextEdit;
        private elmeVio.CarRental.Components.TextEdit phoneTextEdit;
        private elmeVio.CarRental.Components.TextEdit emailTextEdit;
        private elmeVio.CarRental.Components.MemoEdit noteMemoEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    }
}
