/*
 * A GridView that turns off column moving, filtering, sorting, grouping, quick hiding, the column
 * menu and the group panel when constructed, and best-fits a detail view's columns whenever a
 * master row expands. It also holds DetailViewWidth, which the control's ViewRegistered handler
 * sets to 300 on each registered view.
 */
using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace elmeVio.CarRental.Components.CarClientGrid
{
	class CarClientGridView : GridView
	{
		public CarClientGridView(CarClientGridControl ownerGrid) : base(ownerGrid)
		{
			this.MasterRowExpanded += new CustomMasterRowEventHandler(myGridView_MasterRowExpanded);
			this.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(myGridView_CustomColumnDisplayText);

			this.OptionsCustomization.AllowColumnMoving = false;
			this.OptionsCustomization.AllowFilter = false;
			this.OptionsCustomization.AllowSort = false;
			this.OptionsCustomization.AllowGroup = false;
			this.OptionsCustomization.AllowQuickHideColumns = false;

			this.OptionsMenu.EnableColumnMenu = false;
			this.OptionsView.ShowGroupPanel = false;
		}

		/// <summary>
		/// Repeats the owner-grid constructor's setup, but writes the field directly, so
		/// DetailViewWidth reads 0 until the property is set.
		/// </summary>
		public CarClientGridView()  {
			this.MasterRowExpanded += new CustomMasterRowEventHandler(myGridView_MasterRowExpanded);
			this.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(myGridView_CustomColumnDisplayText);

			this.OptionsCustomization.AllowColumnMoving = false;
			this.OptionsCustomization.AllowFilter = false;
			this.OptionsCustomization.AllowSort = false;
			this.OptionsCustomization.AllowGroup = false;
			this.OptionsCustomization.AllowQuickHideColumns = false;

			this.OptionsMenu.EnableColumnMenu = false;
			this.OptionsView.ShowGroupPanel = false;

			this.detailViewWidth = 0;
		}

		int detailViewWidth;
		public int DetailViewWidth
		{
			get { return this.detailViewWidth; }
			// Clamps to a minimum of 100: setting 300 stores 300, while 50 or a negative value
			// stores 100.
			set { this.detailViewWidth = Math.Max(value,100); }
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			this.MasterRowExpanded -= new CustomMasterRowEventHandler(myGridView_MasterRowExpanded);
			this.CustomColumnDisplayText -= new CustomColumnDisplayTextEventHandler(myGridView_CustomColumnDisplayText);
		}

		/// <summary>
		/// Must match the registrator's ViewName so the grid finds this view by name.
		/// </summary>
		protected override string ViewName { get { return "MyGridView"; } }

		private void myGridView_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
		{
			GridView gridView = ((GridView)sender).GetDetailView(e.RowHandle, e.RelationIndex) as GridView;
			// Resizing is switched on only around BestFitColumns, matching the control, whose own
			// comment says best fit needs resizing enabled; it is switched off again afterwards.
			gridView.OptionsCustomization.AllowColumnResizing = true;
			gridView.BestFitColumns();
			gridView.OptionsCustomization.AllowColumnResizing = false;
		}

		private void myGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
		}
	}
}
