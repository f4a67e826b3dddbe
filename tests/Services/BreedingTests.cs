/*
 * Runs the breeding data sources end to end through a shared host fixture: the animal-type code
 * list, an animal card's insert, edit, detail and summary grid, a family tree link's lifecycle,
 * and genealogy diagram links. Each test creates its own animals with host.NewAnimal, named with
 * Calls.Tag, and reads results by key from what host.Q returns. No test relies on rows made by
 * another test.
 */
using System;
using System.Data;
using System.Linq;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Xunit;
using static elmeVio.Tests.Services.HostFixture;

namespace elmeVio.Tests.Services
{
    /// <summary>
    /// Tests in the "host" collection share one HostFixture instance, and xUnit does not run them
    /// in parallel with each other.
    /// </summary>
    [Collection("host")]
    public class BreedingTests
    {
        readonly HostFixture host;
        public BreedingTests(HostFixture host) { this.host = host; }

        [Fact]
        public void CodeListReturnsTheSeededValues()
        {
            var table = host.Components.QueryCis(DataSourceNameCis.AnimalType, In()).Response;
            // Rows are compared in order, so the seeded sort order is part of what this asserts.
            Assert.Equal(new[] { "Krava", "Býk", "Jalovica", "Teľa" }, table.Rows.Cast<DataRow>().Select(r => (string)r["display_member"]));
            // The first type has value 1, which the summary test later passes as its animal type
            // filter.
            Assert.Equal(1, table.Rows[0]["value_member"]);
        }

        [Fact]
        public void AnimalCardIsInsertedReadEditedAndFoundInTheSummary()
        {
            string name = Calls.Tag();
            int id = host.NewAnimal(name);
            var detail = host.Q(DataSourceNameQuery.BreedingDetail, id);
            Assert.Equal(name, detail["name"]);
            Assert.Equal(new DateTime(2020, 3, 1), detail["birth_date"]);
            // A new card has no ear number, so the caption item comes back with a null Value.
            Assert.Null(((ItemWithCaption)detail["ear_number_id"]).Value);

            var form = Calls.AnimalForm(name + "x", null, 1);
            // Setting the card's id, as a string, makes this form edit the existing card.
            form["idTextEdit"] = id.ToString();
            form["bonitationDateEdit"] = new DateTime(2021, 5, 2);
            host.Q(DataSourceNameQuery.BreedingEdit, form);
            detail = host.Q(DataSourceNameQuery.BreedingDetail, id);
            Assert.Equal(name + "x", detail["name"]);
            // The 1 given to AnimalForm comes back as the gender id.
            Assert.Equal(1, detail["animal_gender_id"]);
            Assert.Equal(new DateTime(2021, 5, 2), detail["bonitation_date"]);

            // Page 1 is requested. The ear number filter is empty, and the breed and drove filters
            // are empty or null. The card must still be found, so these filters do not exclude it.
            var grid = host.Grid(DataSourceNameGrid.BreedingSummary, 1, "earNumberTextEdit", "", "zliVliTextEdit", name + "x",
                "animalTypeCheckedListBoxControl", In(1), "breedCheckedListBoxControl", In(), "droveCheckedListBoxControl", null, "animalGenderCheckedListBoxControl", In(1, 2));
            Assert.Equal(new long[] { id }, grid.Ids());
            Assert.Equal(1, grid.TotalRowsCount);
            Assert.False(grid.MorePages);
            // For id 7 and name "Ax", the caption would be "7, Ax, Ax, ".
            Assert.Equal(id + ", " + name + "x, " + name + "x, ", ((ItemWithCaption)host.Q(DataSourceNameQuery.BreedingBaseInfo, id)["breeding_id"]).Caption);
        }

        [Fact]
        public void FamilyTreeItemsAreAddedMovedAndRemoved()
        {
            int child = host.NewAnimal(Calls.Tag()), mother = host.NewAnimal(Calls.Tag()), father = host.NewAnimal(Calls.Tag(), null, 1);
            // the insert stores the value sent as the child in parent_animal_id (BreedingView adds a parent that way)
            var added = host.Q(DataSourceNameQuery.FamilyTreeItemInsert, Form("Id", child, "parentSearchComboBoxEdit", child, "childrenSearchComboBoxEdit", mother, "type_id", (int)PedigreeType.Parent));
            Assert.IsType<int>(added["record_id"]);
            // The raw Components.Query response is used here so that its Informations can be read.
            // Repeating the identical insert must produce exactly one message.
            var again = host.Components.Query(DataSourceNameQuery.FamilyTreeItemInsert, In(Form("Id", child, "parentSearchComboBoxEdit", child, "childrenSearchComboBoxEdit", mother, "type_id", (int)PedigreeType.Parent)));
            Assert.Equal("Táto položka už existuje.", again.Informations.Single().Message);
            // Item1 and Item2 hold the child and parent ids. Item5 holds a type caption from the
            // code list.
            var tree = (Tuple<int, int, string, string, string, byte[], int>[])host.Q(DataSourceNameQuery.AnimalPedigree, child, (int)PedigreeType.Parent)["result"];
            Assert.Equal(Tuple.Create(child, mother), tree.Select(t => Tuple.Create(t.Item1, t.Item2)).Single());
            Assert.Equal("Krava", tree[0].Item5);

            // The existing link is located by parentId and childrenId, and its parent is replaced
            // with the father.
            host.Q(DataSourceNameQuery.FamilyTreeItemEdit, Form("Id", child, "parentId", mother, "childrenId", child, "parentSearchComboBoxEdit", father, "childrenSearchComboBoxEdit", child, "pedigreeType", (int)PedigreeType.Parent));
            tree = (Tuple<int, int, string, string, string, byte[], int>[])host.Q(DataSourceNameQuery.AnimalPedigree, child, (int)PedigreeType.Parent)["result"];
            Assert.Equal(father, tree.Single().Item2);
            Assert.StartsWith(father + ", ", ((ItemWithCaption)host.Q(DataSourceNameQuery.FamilyTreeDetail, father)["breeding_id"]).Caption);

            // The delete must report exactly one affected row, and the pedigree must then be
            // empty.
            Assert.Equal(1, host.Q(DataSourceNameQuery.DeleteParentFamilyTreeItem, Form("breedingId", child, "animalId", child, "parentId", father, "typeId", (int)PedigreeType.Parent))["affectedRows"]);
            Assert.Empty((Array)host.Q(DataSourceNameQuery.AnimalPedigree, child, (int)PedigreeType.Parent)["result"]);
        }

        [Fact]
        public void GenealogyLinksAreAddedListedAndRemoved()
        {
            int parent = host.NewAnimal(Calls.Tag()), child = host.NewAnimal(Calls.Tag());
            Assert.IsType<int>(host.Q(DataSourceNameQuery.GenealogyConnectionAdd, Form("parent_id", parent, "child_id", child))["connectionId"]);
            var all = host.Q(DataSourceNameQuery.GenealogyConnections);
            Assert.Contains(Tuple.Create(parent, child), (Tuple<int, int>[])all["diagramConnections"]);
            // The child must appear as a diagram item whose fourth value is 2.
            Assert.Contains((Tuple<int, string, byte[], int>[])all["diagramItems"], i => i.Item1 == child && i.Item4 == 2);

            // The link is removed by the same parent and child pair that was used to add it.
            host.Q(DataSourceNameQuery.GenealogyConnectionRemove, Form("parent_id", parent, "child_id", child));
            Assert.DoesNotContain(Tuple.Create(parent, child), (Tuple<int, int>[])host.Q(DataSourceNameQuery.GenealogyConnections)["diagramConnections"]);
        }
    }
}
