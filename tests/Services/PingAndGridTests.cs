/*
 * PingTests checks the framework pings: the echo carries the session id, PingWarning raises its
 * warnings one by one until each is listed in SkipWarnings, and a server fault reaches the client
 * with its message. GridTests writes rows straight into the database. It then checks that the
 * grids keep inactive rows out, apply their filters and fill their computed columns, and that two
 * queries read the same rows.
 */
using System;
using System.Data;
using System.Linq;
using System.ServiceModel;
using elmeVio.BriraTro.Services.Interfaces;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Xunit;
using static elmeVio.Tests.Services.HostFixture;

namespace elmeVio.Tests.Services
{
    [Collection("host")]
    public class PingTests
    {
        readonly HostFixture host;
        public PingTests(HostFixture host) { this.host = host; }

        [Fact]
        public void PingsAnswerWithTheSessionWarnUntilSkippedAndFaultReachesTheClient()
        {
            var ping = host.Framework.Ping("ahoj");
            // The answer is the input, then '.response.', then a 36-character session id, and it
            // is repeated as the only information message.
            Assert.Matches("^ahoj\\.response\\.[0-9a-f-]{36}$", ping.Response);
            Assert.Equal(ping.Response, ping.Informations.Single().Message);
            string session = ping.Response.Substring("ahoj.response.".Length);

            var request = new RequestContract<string> { Request = "x" };
            // Each call stops at the next warning not yet skipped and gives a null response;
            // adding that warning's code lets the next call pass it.
            foreach (var warning in new[] { "warning1", "warning2", "warning3" })
            {
                var answer = host.Framework.PingWarning(request);
                Assert.Equal(((string)null, warning), (answer.Response, answer.Warnings.Single().Code));
                request.SkipWarnings.Add(warning);
            }
            // With all three warnings skipped, the call answers as Ping does, with the same
            // session id.
            Assert.Equal("x.response." + session, host.Framework.PingWarning(request).Response);

            // Uses a fresh channel; the fault's message arrives unchanged.
            var fault = Assert.ThrowsAny<FaultException>(() => Channel<IFrameworkService>("FrameworkService").PingException("ahoj"));
            Assert.Equal("Moja chyba", fault.Message);
        }
    }

    /// <summary>The grids and queries of 002 that no screen calls, on rows the tests write.</summary>
    [Collection("host")]
    public class GridTests
    {
        readonly HostFixture host;
        public GridTests(HostFixture host) { this.host = host; }

        DataRow[] Grid(DataSourceNameGrid grid, params object[] filter)
        {
            var response = host.Components.QueryGrid(grid, true, 0, true, In(Form(filter)));
            Assert.Empty(response.Errors);
            // A missing total counts as 0, and equality means that every matching row came on page
            // 0.
            Assert.Equal(response.Response.DataTable.Rows.Count, response.Response.TotalRowsCount ?? 0);
            return response.Response.DataTable.Rows.Cast<DataRow>().ToArray();
        }

        /// <summary>
        /// Unboxing needs the returned id to be a long.
        /// </summary>
        static long Insert(string sql, params object[] values) => (long)Db.Scalar(sql, values);

        [Fact]
        public void ClientSummaryAndContactsShowOnlyActiveRowsThatMatch()
        {
            string company = "Farma " + Guid.NewGuid().ToString("N");
            long client = Insert("INSERT INTO briratro.client (company_name, ico, surname, country_id) VALUES (@p0, '4455', 'Kováč', 1) RETURNING client_id", company);
            // An inactive client with the same name and ICO must not be listed.
            Insert("INSERT INTO briratro.client (company_name, ico, active) VALUES (@p0, '4455', false) RETURNING client_id", company);
            // The leading * lets the tail of the name match, and '*ovac' finds the accented
            // surname inserted above.
            var row = Grid(DataSourceNameGrid.ClientSummary, "comnanyNameTextEdit", "*" + company.Substring(6), "icoTextEdit", "4455", "surnameTextEdit", "*ovac").Single();
            Assert.Equal((client, "Slovensko"), (row["ID"], row["Krajina"]));
            // An id filter that names another client empties the result.
            Assert.Empty(Grid(DataSourceNameGrid.ClientSummary, "comnanyNameTextEdit", company, "IdTextEdit", (client + 1).ToString()));

            long contact = Insert("INSERT INTO briratro.client_contact (client_id, name, email) VALUES (@p0, 'Eva', 'eva@mail.example') RETURNING contact_id", client);
            Insert("INSERT INTO briratro.client_contact (client_id, name, active) VALUES (@p0, 'Zmazaná', false) RETURNING contact_id", client);
            // The inactive contact is left out.
            Assert.Equal((contact, "eva@mail.example"), Grid(DataSourceNameGrid.ClientContactSummary, "idTextEdit", client.ToString()).Select(r => ((long)r["ID"], (string)r["Email"])).Single());
        }

        [Fact]
        public void BreedingGridsAndQueriesReadTheAnimalsRecords()
        {
            long bull = Insert("INSERT INTO briratro.breeding (name, zli_vli, animal_gender_id, animal_breed_id, birth_date) VALUES ('Býk', 'ZV1', 1, 2, '2020-01-02') RETURNING breeding_id");
            long tag = Insert("INSERT INTO briratro.ear_number (ear_number, assigned_breeding_id, type_id, note) VALUES (@p0, @p1, 1, 'ľavé') RETURNING ear_number_id", "SK" + bull, bull);
            // The tag and the animal point at each other.
            Db.Scalar("UPDATE briratro.breeding SET ear_number_id = @p0 WHERE breeding_id = @p1", tag, bull);
            long cow = Insert("INSERT INTO briratro.breeding (name, animal_gender_id) VALUES ('Krava', 2) RETURNING breeding_id");
            // With 10 in stock, 3 used and 1 damaged, the stock grid shows 10 − 3 − 1 = 6 unused.
            long dose = Insert("INSERT INTO briratro.stock_invertory (item_type_id, breeding_id, total_count, used_count, damaged_count) VALUES (1, @p0, 10, 3, 1) RETURNING item_id", bull);
            long insemination = Insert(@"INSERT INTO briratro.insemination_history (date_of_insemination, breeding_id, animal_id, insemination_dose_id, type_id, success)
                VALUES ('2026-04-05', @p0, @p1, @p2, 2, true) RETURNING insemination_id", bull, cow, dose);
            // The cow's pedigree record names the bull as its parent.
            Insert("INSERT INTO briratro.animal_pedigree (breeding_id, animal_id, parent_animal_id, type_id) VALUES (@p0, @p1, @p0, 1) RETURNING record_id", cow, bull);

            // The detail caption joins the name, zli_vli and ear number; the full caption puts the
            // id first.
            string detail = $"Býk, ZV1, SK{bull}", full = $"{bull}, {detail}";
            foreach (var grid in new[] { DataSourceNameGrid.Insemination, DataSourceNameGrid.InseminationSummary })
                Assert.Equal((insemination, "Umelá", detail), Grid(grid, "inseminationIdTextEdit", insemination.ToString(), "breedingIdSearchComboBoxEdit", bull).Select(r => ((long)r["ID"], (string)r["Typ"], (string)r["Inseminátor detail"])).Single());
            var stock = Grid(DataSourceNameGrid.StockInvertorySummary, "itemIdTextEdit", dose.ToString(), "itemTypeCheckedListBoxControl", In(1), "breedingIdSearchComboBoxEdit", bull).Single();
            Assert.Equal(($"{bull} - Býk", 6), (stock["ID - Meno zvieraťa"], stock["Nepoužité ks"]));
            var ear = Grid(DataSourceNameGrid.EarNumberSummary, "itemIdTextEdit", tag.ToString(), "earNumberTextEdit", "SK" + bull, "breedingIdSearchComboBoxEdit", bull).Single();
            // Gender 1 and breed 2 must show as the captions asserted.
            Assert.Equal(("Býk", "Hereford", full), (ear["Pohlavie"], ear["Plemeno"], ear["Zviera detail"]));

            var animal = host.Components.Query(DataSourceNameQuery.InseminatorAnimal, In(dose)).Response.Single();
            Assert.Equal(("breeding_id", full), (animal.Item1, ((ItemWithCaption)animal.Item2).Caption));
            // The pedigree query answers with one named item that holds an array of tuples; only
            // the first five parts of each tuple are compared.
            var pedigree = (Tuple<int, int, string, string, string, byte[], int>[])host.Components.Query(DataSourceNameQuery.AnimalPedigree, In(cow, 1)).Response.Single().Item2;
            Assert.Equal(((int)bull, (int)cow, "Býk", "SK" + bull, "Býk"), pedigree.Select(p => (p.Item1, p.Item2, p.Item3, p.Item4, p.Item5)).Single());
        }
    }
}
