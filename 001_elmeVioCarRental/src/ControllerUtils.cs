/*
 * Keeps one shared controller that holds a Unity container and the main form, and opens, shows and
 * closes views. Init must run before any view is opened, because it creates the container and
 * registers the shared models and views. OpenView reuses or adds a tab page in the main form's tab
 * control for the resolved view. It switches to a modal dialog when the view type is dialog-only
 * or a dialog is already open. A counter shared by the dialog methods tracks how many dialogs are
 * open.
 */
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using elmeVio.CarRental.Views;
using Microsoft.Practices.Unity;
using System.Windows.Forms;

namespace elmeVio.CarRental {
	public sealed class ControllerUtils {
		/// <summary>
		/// Built once when the class is first used; the private constructor keeps every caller on
		/// this instance.
		/// </summary>
		private static readonly ControllerUtils _default = new ControllerUtils();

		private UnityContainer container;
		private MainForm mainForm;

		public UnityContainer UnityContainer {
			get { return container; }
		}

		public MainForm MainForm {
			get { return mainForm; }
			set { mainForm = value; }
		}

		ControllerUtils() {

		}
		public static ControllerUtils Default {
			get {
				return _default;
			}
		}

		public bool CanClose { get; set; }

		/// <summary>
		/// Each type is registered with a container-controlled lifetime, so every Resolve of it
		/// returns the same instance; OpenView and CloseView rely on this when they compare a tab's
		/// Tag with a freshly resolved view.
		/// </summary>
		void RegisterTypes() {
			UnityContainer.RegisterType<StatusModel>(new ContainerControlledLifetimeManager());
			UnityContainer.RegisterType<MainModel>(new ContainerControlledLifetimeManager());
            UnityContainer.RegisterType<LoginModel>(new ContainerControlledLifetimeManager());
			UnityContainer.RegisterType<ComponentsModel>(new ContainerControlledLifetimeManager());
			UnityContainer.RegisterType<AccountSettingsModel>(new ContainerControlledLifetimeManager());
			UnityContainer.RegisterType<DefaultView>(new ContainerControlledLifetimeManager());
            UnityContainer.RegisterType<LoginView>(new ContainerControlledLifetimeManager());


		}

		/// <summary>
		/// Calling Init again replaces the container, so later Resolve calls build new model and
		/// view instances.
		/// </summary>
		public void Init() {
			if(container != null)
				container.Dispose();

			CanClose = true;
			container = new UnityContainer();
			RegisterTypes();
		}

		public void OpenView<T>(bool closeButton = true, BaseViewMode viewMode = BaseViewMode.DetailMode, int? id = null, object data = null) {

			// While a dialog is open the counter is above zero, so any further view also opens as
			// a nested dialog instead of a tab.
			if(dialogModeOverride > 0 || typeof(IBaseViewDialogOnly).IsAssignableFrom(typeof(T))) {
				OpenViewAsDialog<T>(viewMode, id, data);
				return;
			}

			BaseView view = null;
			for(int i = 0; i < mainForm.mainTabControl.TabPages.Count; i++) {
				// A tab matches only when both ids are non-null and equal and its view has exactly
				// type T; opening type T with id 5 twice selects the first tab.
				if((mainForm.mainTabControl.TabPages[i].Tag as BaseView).Id != null && id != null && (mainForm.mainTabControl.TabPages[i].Tag as BaseView).Id == id && mainForm.mainTabControl.TabPages[i].Tag.GetType() == typeof(T)) {
					mainForm.mainTabControl.SelectedTabPage = mainForm.mainTabControl.TabPages[i];
					return;
				}

				// Resolved once per call and reused for the remaining tabs.
				if(view == null)
					view = Default.UnityContainer.Resolve<T>() as BaseView;

				// The shared instance is already hosted here, so it receives the new data, is
				// refreshed and selected rather than added again.
				if(mainForm.mainTabControl.TabPages[i].Tag == view) {
					((BaseView)mainForm.mainTabControl.TabPages[i].Tag).Data = data;
					((BaseView)mainForm.mainTabControl.TabPages[i].Tag).RefreshView();
					mainForm.mainTabControl.SelectedTabPage = mainForm.mainTabControl.TabPages[i];
					return;
				}
			}


			// Still null when the tab control has no pages, since the loop body never ran.
			if(view == null)
				view = Default.UnityContainer.Resolve<T>() as BaseView;

			DevExpress.XtraTab.XtraTabPage page = new DevExpress.XtraTab.XtraTabPage();
			page.Padding = new System.Windows.Forms.Padding(0);
			page.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;

			view.TabPage = page;
			view.Dock = DockStyle.Fill;
			view.Size = page.ClientSize;
			view.Parent = page;
			view.Id = id;
			view.Data = data;
			view.CreateAdditionalButtons();
			view.ViewMode = viewMode;
			page.Tag = view;

			// This overrides the close button setting made above.
			if(closeButton)
				page.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
			else
				page.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;


			mainForm.mainTabControl.TabPages.Add(page);
			if(view.RefreshEnabled)
				view.RefreshView();
			
			mainForm.mainTabControl.SelectedTabPage = page;
		}

		/// <summary>
		/// Counts open dialogs; two nested dialogs leave it at 2 until both close.
		/// </summary>
		int dialogModeOverride = 0;

		/// <summary>
		/// The closed dialog is disposed with its view here, on the UI thread, as WinForms asks of a form shown with
		/// ShowDialog; left to the finalizer, Mono lays out its buttons over images already released.
		/// </summary>
		public DialogResult OpenViewAsDialog<T>(BaseViewMode viewMode = BaseViewMode.DetailMode, int? id = null, object data = null, bool closeOnReturn = false) {
			// Resolved under the name "dialog", which RegisterTypes doesn't register, so this is
			// not the shared instance that tabs use.
			var view = Default.UnityContainer.Resolve<T>("dialog") as BaseView;
			view.Id = id;
			view.Data = data;
			view.CloseOnReturn = closeOnReturn; 
			ViewDialog viewDialog = new ViewDialog(view);
			view.ViewMode = viewMode;

			if(view.RefreshEnabled)
				view.RefreshView();

			dialogModeOverride++;
			// ShowDialog blocks until the dialog closes, so the counter stays raised for views
			// opened from inside it.
			DialogResult result = viewDialog.ShowDialog();
			dialogModeOverride--;
			viewDialog.Dispose();
			return result;
		}

		/// <summary>
		/// Same steps as the generic overload, but for a view the caller has already built.
		/// </summary>
		public DialogResult OpenViewAsDialog(BaseView view, BaseViewMode viewMode = BaseViewMode.DetailMode, int? id = null, object data = null, bool closeOnReturn = false) {
			view.Id = id;
			view.Data = data;
			view.CloseOnReturn = closeOnReturn;
			ViewDialog viewDialog = new ViewDialog(view);
			view.ViewMode = viewMode;

			if(view.RefreshEnabled)
				view.RefreshView();

			dialogModeOverride++;
			DialogResult result = viewDialog.ShowDialog();
			dialogModeOverride--;
			viewDialog.Dispose();
			return result;
		}
		
		public void CloseView<T>(int? id = null, object data = null) {
			BaseView view = null;
			for(int i = 0; i < mainForm.mainTabControl.TabPages.Count; i++) {
				if((mainForm.mainTabControl.TabPages[i].Tag as BaseView).Id != null && id != null && (mainForm.mainTabControl.TabPages[i].Tag as BaseView).Id == id && mainForm.mainTabControl.TabPages[i].Tag.GetType() == typeof(T)) {
					mainForm.mainTabControl.TabPages.RemoveAt(i);
					// After removal the previous tab is selected; removing index 3 selects index
					// 2.
					mainForm.mainTabControl.SelectedTabPageIndex = i - 1 == 0 ? 0 : i - 1;
					return;
				}

				if(view == null)
					view = Default.UnityContainer.Resolve<T>() as BaseView;

				if(mainForm.mainTabControl.TabPages[i].Tag == view) {
					mainForm.mainTabControl.TabPages.RemoveAt(i);
					mainForm.mainTabControl.SelectedTabPageIndex = i - 1 == 0 ? 0 : i - 1;
					return;
				}
			}

		}

	}
}
