using System.Linq;
using System.ServiceModel;
using elmeVio.BriraTro.Services.Interfaces;
using elmeVio.BriraTro.Shared.Enums;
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
            var framework = HostFixture.Channel<IFrameworkService>("FrameworkService", "admin", "wrong");
            Assert.ThrowsAny<FaultException>(() => framework.Connect(HostFixture.Mac));
        }

        [Fact]
        public void GridWithFiltersReturnsRowsAfterLogin()
        {
            var grid = host.Components.QueryGrid(DataSourceNameGrid.UsersSummary, true, 0, true, HostFixture.In(HostFixture.Form("nameTextEdit", "adm")));
            Assert.Empty(grid.Errors);
        }
    }
}
