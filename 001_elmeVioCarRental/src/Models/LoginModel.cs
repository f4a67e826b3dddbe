/*
 * Logs the user in and out through the framework service, keeps the resulting User in LoggedUser
 * and reports the outcome through OnLogin and OnLogout. Both methods are async void, so callers
 * cannot await them and learn the result only from these events.
 */
using elmeVio.CarRental.Services;
using elmeVio.BriraTro.Shared.DataContracts;
using Microsoft.Practices.Unity;
using System;

namespace elmeVio.CarRental.Models
{
    public class LoginModel : BaseModel
    {
        [Dependency]
        public StatusModel StatusModel { get; set; }

        public User LoggedUser;
        private String statusId;

        public event EventHandler<ModelEventArgs> OnLogin;

        public event EventHandler<ModelEventArgs> OnLogout;

        public async void LoginAsync(String username, String password, String klientMacID)
        {
            statusId = StatusModel.AddStatus(@"Prebieha prihlasovanie", true);
            // Removes the first "Klient id: " occurrence, so "Klient id: 42" becomes "42"; text
            // without it is passed on unchanged.
            int i = klientMacID.IndexOf("Klient id: ");
            String replacedString = i < 0
                ? klientMacID
                : klientMacID.Remove(i, "Klient id: ".Length);
            ServicesUtils.Default.Init(username, password, replacedString);
            var result =
                await new ServiceUtils<IFrameworkService, ResponseContract<User>>().CallAsyncSimple(@"ConnectAsync",
                    replacedString);
            StatusModel.RemoveStatus(statusId);

            if (result != null && result.Response != null)
            {
                // On success OnLogin receives the whole ResponseContract, not the User; on failure
                // it receives null and LoggedUser keeps its previous value.
                LoggedUser = result.Response;
                if (OnLogin != null)
                {
                    OnLogin(this, new ModelEventArgs(result));
                }
            }
            else if (OnLogin != null)
            {
                OnLogin(this, new ModelEventArgs(null));
            }
        }

        public async void LogoutAsync()
        {
            statusId = StatusModel.AddStatus(@"Prebieha odhlasovanie", true);
            await new ServiceUtils<IFrameworkService>().CallAsync(@"DisconnectAsync");
            // Cleared only after DisconnectAsync completes, so access-right checks still see the
            // old user until then.
            LoggedUser = null;
            var eventHandler = OnLogout;
            StatusModel.RemoveStatus(statusId);
            if (eventHandler != null)
            {
                eventHandler(this, new ModelEventArgs(null));
            }
        }
    }
}
