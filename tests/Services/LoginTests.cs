/*
 * Checks login through the fixture's session, refusal of a wrong password, refusal of a call made
 * without a session, and a filtered user grid.
 */
using System.Linq;
using System.ServiceModel;
using elmeVio.BriraTro.Services.Interfaces;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Framework;
using Xunit;

namespace elmeVio.Tests.Services
{
    [Collection("host")]
    public class LoginTests
    {
        readonly HostFixture host;
        public LoginTests(HostFixture host) { this.host = host; }

        [Fact]
        public void LoginReturnsTheUserWithItsRights()
        {
            Assert.NotNull(host.User);
            Assert.Equal("admin", host.User.Login);
            Assert.Contains(AccessRight.Login, host.User.AccessRights);
            Assert.Contains(AccessRight.BreedingCreateBreed, host.User.AccessRights);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            // Opens a new channel with the wrong password; ThrowsAny accepts FaultException or any
            // subclass of it.
            var framework = HostFixture.Channel<IFrameworkService>("FrameworkService", "admin", "wrong");
            Assert.ThrowsAny<FaultException>(() => framework.Connect(HostFixture.Mac));
        }

        [Fact]
        public void CallWithoutSessionIsRefusedWhereARightIsChecked()
        {
            // The session id is read and set through the type, so it is restored in finally
            // because later tests in the collection need the session.
            var session = ClientContext.SessionId;
            ClientContext.SessionId = null;
            try
            {
                var r = host.Components.Query(DataSourceNameQuery.ClientInsert, HostFixture.In(HostFixture.Form("nameTextEdit", "X")));
                // Expects exactly one error, the permission message.
                Assert.Equal(Errors.NOT_ALLOWED_PERMISION, Assert.Single(r.Errors).Message);
            }
            finally { ClientContext.SessionId = session; }
        }

        [Fact]
        public void GridWithFiltersReturnsRowsAfterLogin()
        {
            // A partial name filters the users, and the seeded admin must be among the rows.
            var grid = host.Components.QueryGrid(DataSourceNameGrid.UsersSummary, true, 0, true, HostFixture.In(HostFixture.Form("nameTextEdit", "adm")));
            Assert.Empty(grid.Errors);
            Assert.Contains(grid.Response.DataTable.Rows.Cast<System.Data.DataRow>(), r => (string)r["Email"] == "admin@localhost");
        }
    }
}
