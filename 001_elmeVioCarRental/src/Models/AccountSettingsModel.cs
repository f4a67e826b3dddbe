using elmeVio.CarRental.Services;
using elmeVio.BriraTro.Shared.DataContracts;
using Microsoft.Practices.Unity;
using System;
using System.Threading.Tasks;

namespace elmeVio.CarRental.Models
{
    /// <summary>
    /// The logged user's account settings: the password change.
    /// </summary>
    public class AccountSettingsModel : BaseModel
    {
        [Dependency]
        public StatusModel StatusModel { get; set; }

        /// <summary>
        /// True when the server changed the password; a refusal has been shown to the user by the call.
        /// </summary>
        public async Task<bool> ChangePassword(String oldPwd, String newPwd)
        {
            String statusId = StatusModel.AddStatus(@"Prebieha zmena hesla", true);
            var result = await new ServiceUtils<IFrameworkService, ResponseContract<String>>().CallAsync("ChangePasswordAsync", oldPwd, newPwd);
            StatusModel.RemoveStatus(statusId);
            return result != null;
        }
    }
}
