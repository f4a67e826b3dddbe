/*
 * Exercises service rules through the shared host. A write is refused when the user lacks a right.
 * An ear number can belong to only one animal. The summary grid is checked for paging. Each test
 * tags its data with a fresh value so rows left by other runs cannot match its filters.
 */
using System.Linq;
using elmeVio.BriraTro.Shared.Enums;
using Xunit;
using static elmeVio.BriraTro.Shared.Enums.DataSourceNameQuery;
using static elmeVio.Tests.Services.HostFixture;

namespace elmeVio.Tests.Services
{
    /// <summary>The rules the jobs rest on: access rights, the ear number's single owner, paging.</summary>
    [Collection("host")]
    public class RulesTests
    {
        readonly HostFixture host;
        public RulesTests(HostFixture host) { this.host = host; }

        [Fact]
        public void WriteWithoutTheRightIsRefusedAndWritesNothing()
        {
            // Removing the right directly in the database simulates a user without it.
            const string right = "DELETE FROM framework.uzivatel_pristupove_pravo WHERE uzivatel_id = :u AND pristupove_pravo_id = :r";
            Calls.Sql(right, "u", host.User.Id, "r", (int)AccessRight.BreedingCreateBreed);
            string name = Calls.Tag();
            // The finally block restores the right even when an assertion fails, because the other
            // tests share this user.
            try
            {
                Assert.Equal(elmeVio.BriraTro.Services.Localization.Errors.NOT_ALLOWED_PERMISION, host.Errors(BreedingInsert, Calls.AnimalForm(name)));
                Assert.Null(Calls.Sql("SELECT breeding_id FROM briratro.breeding WHERE name = :n", "n", name));
            }
            finally
            {
                Calls.Sql("INSERT INTO framework.uzivatel_pristupove_pravo (uzivatel_id, pristupove_pravo_id) VALUES (:u, :r)", "u", host.User.Id, "r", (int)AccessRight.BreedingCreateBreed);
            }
            // Saving the same form once the right is back shows that the refusal came from the
            // missing right alone.
            host.NewAnimal(name);
        }

        [Fact]
        public void EarNumberOfAnotherAnimalIsRefused()
        {
            // Creates an ear number that is not yet tied to any animal.
            var number = Form("earNumberTextEdit", "SK" + Calls.Tag(), "breedingIdSearchComboBoxEdit", null, "noteMemoEdit", "", "earNumberTypeComboBoxEdit", 1);
            int earNumber = (int)host.Q(EarNumberInsert, number)["ear_number_id"];
            string first = Calls.Tag(), second = Calls.Tag();
            int id = host.NewAnimal(first, earNumber);

            // Inserting a second animal with that ear number returns the error and writes no row.
            Assert.Contains("ušné číslo sa používa u iného zvieraťa", host.Errors(BreedingInsert, Calls.AnimalForm(second, earNumber)));
            Assert.Null(Calls.Sql("SELECT breeding_id FROM briratro.breeding WHERE name = :n", "n", second));
            // The owning animal is first re-saved with its own number, then another animal's edit
            // is tried with it.
            var edit = Calls.AnimalForm(first, earNumber);
            edit["idTextEdit"] = id.ToString();
            host.Q(BreedingEdit, edit);
            int other = host.NewAnimal(second);
            edit = Calls.AnimalForm(second, earNumber);
            edit["idTextEdit"] = other.ToString();
            Assert.Contains("ušné číslo sa používa u iného zvieraťa", host.Errors(BreedingEdit, edit));
        }

        [Fact]
        public void GridPagesByHundredAndTellsWhetherMorePagesFollow()
        {
            string tag = Calls.Tag();
            // Inserts 105 rows named p1..p105, with birth dates rising with g and tagged through
            // zli_vli so that only this filter finds them.
            Calls.Sql("INSERT INTO briratro.breeding (name, zli_vli, birth_date) SELECT 'p' || g, :t, date '2020-01-01' + g FROM generate_series(1, 105) g", "t", tag);
            var filter = new object[] { "earNumberTextEdit", "", "zliVliTextEdit", tag, "animalTypeCheckedListBoxControl", null,
                "breedCheckedListBoxControl", null, "droveCheckedListBoxControl", null, "animalGenderCheckedListBoxControl", null };
            var first = host.Grid(DataSourceNameGrid.BreedingSummary, 1, filter);
            Assert.Equal(100, first.CurrentRowsCount);
            Assert.True(first.MorePages);
            Assert.Equal(105, first.TotalRowsCount);
            Assert.Equal(2, first.TotalPagesCount);
            // p105 coming first, not p99, shows the rows are not sorted as text by name; it fits
            // the latest birth date coming first.
            Assert.Equal("p105", first.DataTable.Rows[0]["Meno"]);
            // Asking for page 0 returns the last page, here page 2 with the remaining five rows.
            var last = host.Grid(DataSourceNameGrid.BreedingSummary, 0, filter);
            Assert.Equal(2, last.CurrentPage);
            Assert.False(last.MorePages);
            Assert.Equal(new[] { "p5", "p4", "p3", "p2", "p1" }, last.DataTable.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Meno"]));
        }
    }
}
