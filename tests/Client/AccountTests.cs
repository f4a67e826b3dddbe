/*
 * Tests the client's login, password change, logout and a faulted service call through models
 * resolved from the client's Unity container, run against the host fixture. LogIn turns
 * LoginModel's OnLogin event into an awaitable result, which the tests chain. All tests share the
 * static ClientContext.SessionId: each instance records it when created and restores it in
 * Dispose, so sessions opened by one test's logins do not carry into the next.
 */
using System;
using System.Threading.Tasks;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Framework;
using elmeVio.CarRental;
using elmeVio.CarRental.Models;
using elmeVio.CarRental.Services;
using elmeVio.CarRental.Views;
using elmeVio.Tests.Services;
using Unity;
using Xunit;

namespace elmeVio.Tests.Client
{
    /// <summary>
    /// Jobs 1-3 through the client's own models (resolved from its Unity container as the program does) against the host.
    /// </summary>
    [Collection("host")]
    public class AccountTests : IDisposable
    {
        /// <summary>
        /// Runs once, before any test resolves a type from ControllerUtils.Default.UnityContainer.
        /// </summary>
        static AccountTests() { ControllerUtils.Default.Init(); }

        /// <summary>
        /// Captured when xUnit creates the instance, so before the test body logs in.
        /// </summary>
        readonly string hostSession = ClientContext.SessionId;
        public AccountTests(HostFixture host) { }
        public void Dispose() { ClientContext.SessionId = hostSession; }

        static T Resolve<T>() => ControllerUtils.Default.UnityContainer.Resolve<T>();

        static async Task<User> LogIn(string user, string password)
        {
            var done = new TaskCompletionSource<object>();
            // TrySetResult keeps a second OnLogin raise from throwing on the already completed
            // task.
            EventHandler<BaseModel.ModelEventArgs> handler = (s, e) => done.TrySetResult(e.Data);
            var login = Resolve<LoginModel>();
            // Subscribing before LoginAsync means the event cannot fire before the handler is
            // attached.
            login.OnLogin += handler;
            login.LoginAsync(user, password, "Klient id: " + HostFixture.Mac);
            var data = await done.Task;
            login.OnLogin -= handler;
            // Data that is not a ResponseContract<User>, or one with a null Response, gives null;
            // the wrong-password assertions rely on this.
            return (data as ResponseContract<User>)?.Response;
        }

        [Fact]
        public async Task LoginGivesTheUserAndItsRightsAndAWrongPasswordGivesNone()
        {
            var user = await LogIn("admin", "admin");
            Assert.Equal("admin", user.Login);
            Assert.Contains(AccessRight.AccordionMenuEvidenciaDobytku, user.AccessRights);
            Assert.Null(await LogIn("admin", "nie"));
        }

        [Fact]
        public async Task ChangedPasswordIsNeededAtTheNextLoginAndLogoutEndsTheSession()
        {
            // the dialog waits for the server: a wrong current password keeps it open and nothing is reported as changed
            UiTests.Client(form =>
            {
                var view = Resolve<ChangePassword>();
                var data = new Password(false);
                view.Data = data;
                foreach (var (box, text) in new[] { ("oldPwdTextEdit", "zle"), ("newPwd_1TextEdit", "noveheslo"), ("newPwd_2TextEdit", "noveheslo") })
                    UiTests.Get<System.Windows.Forms.Control>(view, box).Text = text;
                // Answers the message box the failed save raises.
                UiTests.Answer = "OK";
                Assert.False(view.Save());
                Assert.False(data.Changed);
            });
            await LogIn("admin", "admin");
            Assert.True(await Resolve<AccountSettingsModel>().ChangePassword("admin", "nove"));
            // The finally block puts the password back even when an assertion fails; otherwise
            // every later admin/admin login would fail.
            try
            {
                Assert.Null(await LogIn("admin", "admin"));
                Assert.NotNull(await LogIn("admin", "nove"));
            }
            finally { Assert.True(await Resolve<AccountSettingsModel>().ChangePassword("nove", "admin")); }

            var loggedOut = new TaskCompletionSource<bool>();
            var login = Resolve<LoginModel>();
            // Subscribed before LogoutAsync for the same reason as in LogIn.
            login.OnLogout += (s, e) => loggedOut.TrySetResult(true);
            login.LogoutAsync();
            await loggedOut.Task;
            Assert.Null(login.LoggedUser);
        }

        [Fact]
        public async Task AfterAServerFaultTheNextCallOfThatServiceAnswersInTheSameSession()
        {
            await LogIn("admin", "admin");
            var frameworkService = new ServiceUtils<IFrameworkService, ResponseContract<string>>();
            // The faulting call yields null; the next call must echo the input with the unchanged
            // session id, showing the session survived the fault.
            Assert.Null(await frameworkService.CallAsyncSimple("PingExceptionAsync", "ahoj"));
            Assert.Equal("ahoj.response." + ClientContext.SessionId, (await frameworkService.CallAsyncSimple("PingAsync", "ahoj")).Response);
        }
    }
}
