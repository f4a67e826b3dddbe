/*
 * Runs a client and one of its contacts through insert, edit, detail, the summary grid and delete,
 * using the client's own form field names. Each step is checked through a later read. The tag on
 * the surname keeps the grid filters to this run's client.
 */
using elmeVio.BriraTro.Shared.Enums;
using Xunit;
using static elmeVio.BriraTro.Shared.Enums.DataSourceNameQuery;
using static elmeVio.Tests.Services.HostFixture;

namespace elmeVio.Tests.Services
{
    [Collection("host")]
    public class ClientTests
    {
        readonly HostFixture host;
        public ClientTests(HostFixture host) { this.host = host; }

        [Fact]
        public void ClientAndItsContactAreInsertedReadEditedListedAndDeleted()
        {
            string surname = "Novák" + Calls.Tag();
            var form = Form("nameTextEdit", "Ján", "surNameTextEdit", surname, "companyNameTextEdit", "Farma s.r.o.", "streetTextEdit", "Hlavná",
                "buildingNumberTextEdit", "1", "cityTextEdit", "Nitra", "emailTextEdit", "jan@example.sk", "phoneTextEdit", "", "icoTextEdit", "12345678",
                "dicTextEdit", "", "icdphTextEdit", "", "countryComboBoxEdit", 1, "noteMemoEdit", "");
            int id = (int)host.Q(ClientInsert, form)["client_id"];
            // Edit reuses the insert form with the new id added as text under idTextEdit; only the
            // city changes.
            form["idTextEdit"] = id.ToString();
            form["cityTextEdit"] = "Trnava";
            host.Q(ClientEdit, form);
            var detail = host.Q(ClientDetail, id);
            Assert.Equal("Trnava", detail["city"]);
            Assert.Equal(1, detail["country_id"]);
            // The simple detail's only column has no alias, so it arrives under PostgreSQL's
            // default name for an expression.
            Assert.Equal("Hlavná 1, Trnava", host.Q(ClientSimpleDetail, id)["?column?"]);
            // the surname filter ignores accents
            Assert.Equal(new long[] { id }, host.Grid(DataSourceNameGrid.ClientSummary, 1, "surnameTextEdit", "Novak" + surname.Substring(5)).Ids());

            var contact = Form("nameTextEdit", "Eva", "surNameTextEdit", "Malá", "emailTextEdit", "eva@example.sk", "phoneTextEdit", "0900", "noteMemoEdit", "", "clientId", id);
            int contactId = (int)host.Q(ClientContactInsert, contact)["contact_id"];
            // Contact edit is keyed by Id as an int, not by idTextEdit as the client edit is.
            contact["Id"] = contactId;
            contact["phoneTextEdit"] = "0911";
            host.Q(ClientContactEdit, contact);
            Assert.Equal("0911", host.Q(ClientContactDetail, contactId)["phone"]);
            // The contact grid's idTextEdit filter takes the client's id and lists that client's
            // contacts.
            Assert.Equal(new long[] { contactId }, host.Grid(DataSourceNameGrid.ClientContactSummary, 1, "idTextEdit", id.ToString()).Ids());
            host.Q(ClientContactDelete, Form("Id", contactId));
            Assert.Empty(host.Grid(DataSourceNameGrid.ClientContactSummary, 1, "idTextEdit", id.ToString()).Ids());

            host.Q(DataSourceNameQuery.ClientDelete, Form("Id", id));
            Assert.Empty(host.Grid(DataSourceNameGrid.ClientSummary, 1, "surnameTextEdit", surname).Ids());
        }
    }
}
