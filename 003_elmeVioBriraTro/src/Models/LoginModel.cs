/*
 * Logs a user in and out through the framework service and announces the outcome with OnLogin and
 * OnLogout, while LoggedUser holds the connected user between the two. Both methods are async
 * void, so callers cannot await them and learn the result only through the events, which fire
 * after the status entry is removed.
 */
using elmeVio.BriraTro.Services;
using elmeVio.BriraTro.Shared.DataContracts;
using Microsoft.Practices.Unity;
using System;

namespace elmeVio.BriraTro.Models
{
	public class LoginModel : BaseModel
    {        
        #region Events

        public event EventHandler<ModelEventArgs> OnLogin;
        public event EventHandler<ModelEventArgs> OnLogout;

        #endregion
        
        public User LoggedUser;

        private String statusId;
        
        [Dependency]
        public StatusModel StatusModel { get; set; }
        
        #region Methods

        public async void LoginAsync(string username, string password, string klientMacID)
        {
            statusId = StatusModel.AddStatus("Prebieha prihlasovanie", true);

            if (username == "")
            {
                username = "admin";
                password = "PASSWORD_PLACEHOLDER";
            }

            //spracovanie MAC adresy Klienta

            var razenie = klientMacID.IndexOf("Klient id: ");
            var macAddress = "";

            // Text without the prefix is used whole; otherwise the first occurrence is cut out, so
            // "Klient id: 0A" becomes "0A".
            if (razenie < 0)
            {
                macAddress = klientMacID;
            }
            else
            {
                 macAddress = klientMacID.Remove(razenie, ("Klient id: ").Length);
            }

            //nastavenie headerov pre autentifikacia

            ServicesUtils.Default.Init(username, password, macAddress);
           
            var serviceUtils = new ServiceUtils<IFrameworkService, ResponseContract<User>>();
            var u = await serviceUtils.CallAsyncSimple("ConnectAsync", macAddress);
            StatusModel.RemoveStatus(statusId);
            
            if (u != null && u.Response != null)
            {
                LoggedUser = u.Response;
                // Passes the whole response contract, not the User, and a failed login passes null
                // instead.
                OnLogin?.Invoke(this, new ModelEventArgs(u));
            }
            else
            {
                OnLogin?.Invoke(this, new ModelEventArgs(null));
            }
        }

        public async void LogoutAsync()
        {
            statusId = StatusModel.AddStatus("Prebieha odhlasovanie", true);
            var serviceUtils = new ServiceUtils<IFrameworkService>();
            await serviceUtils.CallAsync("DisconnectAsync");
            // Cleared without checking the disconnect result, so a later UpdateBehaviour on
            // buttons that need a right hides them.
            LoggedUser = null;
            
            StatusModel.RemoveStatus(statusId);
            OnLogout?.Invoke(this, new ModelEventArgs(null));
        }

        #endregion



    }
}
