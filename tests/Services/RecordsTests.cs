/*
 * Exercises each card record type end to end against the shared host: a form of control-name and
 * value pairs is inserted, the returned id is put back into the same form, and the form is edited.
 * The detail query, the summary grids and the delete are then checked. Each test creates its own
 * animal through NewAnimal and filters grids by that animal or by a value specific to the test, so
 * records left by other tests in the shared fixture do not change the expected single-id lists.
 * The edit forms carry the key in two ways: some take an int under "Id", others a string under
 * "idTextEdit".
 */
using System;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Xunit;
using static elmeVio.BriraTro.Shared.Enums.DataSourceNameQuery;
using static elmeVio.Tests.Services.HostFixture;

namespace elmeVio.Tests.Services
{
    /// <summary>The records kept on an animal card: each is inserted, read, edited, listed by animal and deleted.</summary>
    [Collection("host")]
    public class RecordsTests
    {
        /// <summary>
        /// Injected by xUnit as the fixture of the "host" collection, so every test here works on
        /// one shared instance and the tests in that collection do not run in parallel.
        /// </summary>
        readonly HostFixture host;
        public RecordsTests(HostFixture host) { this.host = host; }

        /// <summary>
        /// Lists a summary grid with only the animal filter set and the item id filter left empty;
        /// the long parameter also accepts the int animal id of the Activity test.
        /// </summary>
        DataSource ByAnimal(DataSourceNameGrid grid, long animal) => host.Grid(grid, 1, "breedingIdSearchComboBoxEdit", animal, "itemIdTextEdit", "");

        [Fact]
        public void StockItemAndInsemination()
        {
            // Two animals are needed: the bull is referenced by the stock item and named in the
            // insemination, while the cow receives the insemination.
            long cow = host.NewAnimal(Calls.Tag()), bull = host.NewAnimal(Calls.Tag(), null, 1);
            var stock = Form("typeComboBoxEdit", 1, "priceWithoutVATSpinEdit", 12.5m, "clientIdSearchComboBoxEdit", null, "breedingIdSearchComboBoxEdit", bull,
                "totalPCSspinEdit", 10m, "usedPCSSpinEdit", 2m, "damagedPCSSpinEdit", 1m, "noteMemoEdit", "dávky");
            // The insert result row carries the new key under "item_id"; it is written back into
            // the form as a string so the same form drives the edit.
            int dose = (int)host.Q(StockInventoryInsert, stock)["item_id"];
            stock["idTextEdit"] = dose.ToString();
            stock["usedPCSSpinEdit"] = 3m;
            host.Q(StockInventoryEdit, stock);
            var item = host.Q(StockInventoryDetail, dose);
            // Convert.ToInt32 keeps the check independent of the numeric type the detail reports;
            // the edit changed the used pieces from 2 to 3.
            Assert.Equal(3, Convert.ToInt32(item["used_count"]));
            // Filtering the stock summary by the bull must list exactly this dose, which shows
            // that the breeding field of the stock form links the item to that animal.
            Assert.Equal(new long[] { dose }, ByAnimal(DataSourceNameGrid.StockInvertorySummary, bull).Ids());
            // Reading the dose through the inseminator query returns the same bull as its
            // breeding_id.
            Assert.Equal(bull, ((ItemWithCaption)host.Q(InseminatorAnimal, dose)["breeding_id"]).Value);

            // The insemination starts as unsuccessful so that the edit below can flip it and the
            // detail can show the change.
            var form = Form("inseminationDateEdit", new DateTime(2024, 4, 1, 10, 0, 0), "animalIdSearchComboBoxEdit", bull, "inseminationDoseIdSearchComboBoxEdit", (long)dose,
                "typeComboBoxEdit", 2, "animalId", (int)cow, "successCheckEdit", false);
            int id = (int)host.Q(InseminationInsert, form)["insemination_id"];
            form["Id"] = id;
            form["successCheckEdit"] = true;
            host.Q(InseminationEdit, form);
            var detail = host.Q(InseminatioDetail, id);
            Assert.Equal(true, detail["success"]);
            Assert.Equal((long)dose, ((ItemWithCaption)detail["insemination_dose_id"]).Value);
            // The cow's grid and the summary searched by the id text must each list only this
            // insemination; after the delete the cow's grid is empty.
            Assert.Equal(new long[] { id }, host.Grid(DataSourceNameGrid.Insemination, 1, "animalId", (int)cow, "inseminationIdTextEdit", "").Ids());
            Assert.Equal(new long[] { id }, host.Grid(DataSourceNameGrid.InseminationSummary, 1, "inseminationIdTextEdit", id.ToString()).Ids());
            host.Q(InseminationDelete, Form("Id", id));
            Assert.Empty(host.Grid(DataSourceNameGrid.Insemination, 1, "animalId", (int)cow).Ids());
        }

        [Fact]
        public void WeightRecord()
        {
            long cow = host.NewAnimal(Calls.Tag());
            // Only the birth weight and the 120-day measure are filled; the other measures go in
            // as null, and the edit below sets just the 210-day weight.
            var form = Form("earNumberTextEdit", "SK123", "birthDateDateEdit", new DateTime(2020, 3, 1), "breedingIdSearchComboBoxEdit", cow, "birthWeightSpinEdit", 35.5m,
                "d120WeightSpinEdit", 150m, "d210WeightspinEdit", null, "d360WeightSpinEdit", null, "d500WeightSpinEdit", null, "heightInCrosesSpinEdit", null,
                "measureDateEdit", null, "d120DateEdit", new DateTime(2020, 6, 29), "d210DateEdit", null, "d360DateEdit", null, "d500DateEdit", null);
            int id = (int)host.Q(GrowHistoryInsert, form)["record_id"];
            form["Id"] = id;
            form["d210WeightspinEdit"] = 240.25m;
            host.Q(GrowHistoryEdit, form);
            var detail = host.Q(GrowHistoryDetail, id);
            // The expected values are double literals, so these checks pass only if the detail
            // reports the weights as double, although they were sent as decimal. 240.25 and 35.5
            // are exact in binary, so rounding does not affect the comparison.
            Assert.Equal(240.25, detail["days_weight_210"]);
            Assert.Equal(35.5, detail["birth_weight"]);
            Assert.Equal(new long[] { id }, ByAnimal(DataSourceNameGrid.GrowthHistorySummary, cow).Ids());
            host.Q(GrowHistoryDelete, Form("Id", id));
            Assert.Empty(ByAnimal(DataSourceNameGrid.GrowthHistorySummary, cow).Ids());
        }

        [Fact]
        public void VeterinaryCheck()
        {
            long cow = host.NewAnimal(Calls.Tag());
            // The grid search by this number must return just this check, so the number must
            // belong to no other record in the shared store.
            string number = "SK" + Calls.Tag();
            // The ear number is registered on the cow first so the veterinary summary can later be
            // searched by it.
            host.Q(EarNumberInsert, Form("earNumberTextEdit", number, "breedingIdSearchComboBoxEdit", cow, "noteMemoEdit", "", "earNumberTypeComboBoxEdit", 1));
            var form = Form("idTextEdit", "", "breedingIdSearchComboBoxEdit", cow, "checkActionDateEdit", new DateTime(2024, 2, 3), "droveComboBoxEdit", 1,
                "diagnosisMemoEdit", "zdravá", "veterinaryActionMemoEdit", "", "medicamentMemoEdit", "", "quantityTextEdit", "", "checkDurationTextEdit", "1 h",
                "aplicationTypeComboBoxEdit", null, "checkTypeComboBoxEdit", 1);
            int id = (int)host.Q(VeterinaryChecksInsert, form)["check_id"];
            form["idTextEdit"] = id.ToString();
            // The application type is inserted as null and set to 2 by the edit, which the detail
            // then shows.
            form["aplicationTypeComboBoxEdit"] = 2;
            host.Q(VeterinaryChecksEdit, form);
            var detail = host.Q(VeterinaryChecksDetail, id);
            Assert.Equal(2, detail["aplication_type_id"]);
            Assert.Equal("zdravá", detail["diagnose"]);
            Assert.Equal(new long[] { id }, ByAnimal(DataSourceNameGrid.VeterinaryChecksSummary, cow).Ids());
            // The search by ear number reaches the check through the number registered on the cow.
            Assert.Equal(new long[] { id }, host.Grid(DataSourceNameGrid.VeterinaryChecksSummary, 1, "earNumberTextEdit", number).Ids());
            host.Q(VeterinaryChecksDelete, Form("Id", id));
            Assert.Empty(ByAnimal(DataSourceNameGrid.VeterinaryChecksSummary, cow).Ids());
        }

        [Fact]
        public void Deworming()
        {
            long cow = host.NewAnimal(Calls.Tag());
            var form = Form("breedingIdSearchComboBoxEdit", cow, "dewormingDateEdit", new DateTime(2024, 3, 4), "medicamentAmountTextEdit", "10 ml",
                "medicamentMemoEdit", "Ivomec", "noteMemoEdit", "");
            int id = (int)host.Q(DewormingInsert, form)["deworming_id"];
            form["idTextEdit"] = id.ToString();
            form["medicamentAmountTextEdit"] = "12 ml";
            host.Q(DewormingEdit, form);
            Assert.Equal("12 ml", host.Q(DewormingDetail, id)["medicament_amount"]);
            // A record dated 4 March passes the 1 March lower bound, and the null upper bound
            // leaves it in the list.
            Assert.Equal(new long[] { id }, host.Grid(DataSourceNameGrid.DewormingSummary, 1, "breedingIdSearchComboBoxEdit", cow,
                "dewormingFromDateEdit", new DateTime(2024, 3, 1), "dewormingToDateEdit", null).Ids());
            host.Q(DewormingDelete, Form("Id", id));
            Assert.Empty(ByAnimal(DataSourceNameGrid.DewormingSummary, cow).Ids());
        }

        [Fact]
        public void Activity()
        {
            // Kept as int here; it is widened to long for the breeding filter and for ByAnimal.
            int cow = host.NewAnimal(Calls.Tag());
            var form = Form("animalId", cow, "activityTypeComboBoxEdit", 2, "activityDateDateEdit", new DateTime(2024, 1, 5), "noteMemoEdit", "kúpa");
            int id = (int)host.Q(ActivityInsert, form)["activity_id"];
            form["Id"] = id;
            form["activityTypeComboBoxEdit"] = 5;
            host.Q(ActivityEdit, form);
            var detail = host.Q(ActivityDetail, id);
            Assert.Equal(5, detail["status_id"]);
            Assert.Equal("kúpa", detail["note"]);
            // The type filter asks for 5, so the record is listed only because the edit changed
            // its type from 2 to 5.
            Assert.Equal(new long[] { id }, host.Grid(DataSourceNameGrid.ActivitySummary, 1, "breedingIdSearchComboBoxEdit", (long)cow, "activityTypeComboBoxEdit", In(5)).Ids());
            host.Q(ActivityDelete, Form("Id", id));
            Assert.Empty(ByAnimal(DataSourceNameGrid.ActivitySummary, cow).Ids());
        }

        [Fact]
        public void EarNumber()
        {
            long cow = host.NewAnimal(Calls.Tag());
            string number = "SK" + Calls.Tag();
            var form = Form("earNumberTextEdit", number, "breedingIdSearchComboBoxEdit", cow, "noteMemoEdit", "", "earNumberTypeComboBoxEdit", 1);
            int id = (int)host.Q(EarNumberInsert, form)["ear_number_id"];
            // Inserting the ear number also sets it as the animal's current number, as the
            // breeding detail shows.
            Assert.Equal((long)id, ((ItemWithCaption)host.Q(BreedingDetail, (int)cow)["ear_number_id"]).Value);
            form["Id"] = id;
            form["noteMemoEdit"] = "náhrada";
            form["earNumberTypeComboBoxEdit"] = 2;
            host.Q(EarNumberEdit, form);
            var detail = host.Q(EarNumberDetail, id);
            Assert.Equal("náhrada", detail["note"]);
            Assert.Equal(cow, ((ItemWithCaption)detail["assigned_breeding_id"]).Value);
            form["breedingIdSearchComboBoxEdit"] = null;  // taken off the animal
            host.Q(EarNumberEdit, form);
            // Clearing the animal on the number also removes the link from the breeding detail,
            // leaving a null value.
            Assert.Null(((ItemWithCaption)host.Q(BreedingDetail, (int)cow)["ear_number_id"]).Value);
            // The number's type was edited to 2, so the search by number with that type filter
            // finds it; the next search finds it by id with no number given.
            Assert.Equal(new long[] { id }, host.Grid(DataSourceNameGrid.EarNumberSummary, 1, "earNumberTextEdit", number, "activityTypeComboBoxEdit", In(2)).Ids());
            Assert.Equal(new long[] { id }, host.Grid(DataSourceNameGrid.EarNumberSummary, 1, "earNumberTextEdit", null, "itemIdTextEdit", id).Ids());
            host.Q(EarNumberDelete, Form("Id", id));
            // Once the number is deleted, the search by number returns nothing.
            Assert.Empty(host.Grid(DataSourceNameGrid.EarNumberSummary, 1, "earNumberTextEdit", number).Ids());
        }
    }
}
