/*
 * Extension helpers that let the tests call the services' jobs through the fixture's channel and
 * read the answers. Q, File and Grid wrap the input in a list, fail the test on any error, and
 * turn a name/value answer into a dictionary, while Errors returns the messages instead of
 * asserting. Sql runs one parameterised statement on a connection of its own. AnimalForm and
 * NewAnimal build and insert the animal card that the record and file tests attach their rows to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using elmeVio.BriraTro.Services;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Npgsql;
using Xunit;

namespace elmeVio.Tests.Services
{
    /// <summary>The services' jobs called as the client calls them (values typed as its editors send them).</summary>
    static class Calls
    {
        /// <summary>
        /// Takes the first 10 of the 32 hex digits of a new GUID. Tests append it to names so that
        /// filters and single-row asserts find only this run's rows, even on a database kept
        /// between runs.
        /// </summary>
        public static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>Query that must succeed; the answer as name -> value (first of each name).</summary>
        public static Dictionary<string, object> Q(this HostFixture host, DataSourceNameQuery name, params object[] input)
        {
            var r = host.Components.Query(name, HostFixture.In(input));
            // Joining the messages makes a failure show every error in one assert; an answer with
            // no errors joins to the empty string.
            Assert.Equal("", string.Join("; ", r.Errors.Select(e => e.Message)));
            return ByName(r.Response);
        }

        static Dictionary<string, object> ByName(List<Tuple<string, object>> response)
        {
            var d = new Dictionary<string, object>();
            // The first value of a name wins, so an answer of ('a', 1) then ('a', 2) gives a = 1.
            foreach (var t in response) if (!d.ContainsKey(t.Item1)) d[t.Item1] = t.Item2;
            return d;
        }

        public static string Errors(this HostFixture host, DataSourceNameQuery name, params object[] input) =>
            string.Join("; ", host.Components.Query(name, HostFixture.In(input)).Errors.Select(e => e.Message));

        public static Dictionary<string, object> File(this HostFixture host, DataSourceNameFiles name, params object[] input)
        {
            var r = host.Components.QueryFile(name, HostFixture.In(input));
            Assert.Empty(r.Errors);
            return ByName(r.Response);
        }

        public static DataSource Grid(this HostFixture host, DataSourceNameGrid name, int page, params object[] filter)
        {
            // The filter pairs become one form dictionary, which is the only input item.
            var r = host.Components.QueryGrid(name, true, page, true, HostFixture.In(HostFixture.Form(filter)));
            Assert.Equal("", string.Join("; ", r.Errors.Select(e => e.Message)));
            return r.Response;
        }

        /// <summary>
        /// Convert.ToInt64 accepts both int and long id columns, so tests can always compare with
        /// long arrays.
        /// </summary>
        public static List<long> Ids(this DataSource grid) => grid.DataTable.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r[0])).ToList();

        public static object Sql(string sql, params object[] pairs)
        {
            using (var c = ServicesUtils.Default.Connection)
            {
                c.Open();
                var cmd = new NpgsqlCommand(sql, c);
                // Arguments alternate name and value; an odd count throws
                // IndexOutOfRangeException.
                for (int i = 0; i < pairs.Length; i += 2) cmd.Parameters.AddWithValue((string)pairs[i], pairs[i + 1]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>The animal card's form (BreedingView.Save); empty dates and no ear number are null.</summary>
        public static Dictionary<string, object> AnimalForm(string name, object earNumberId = null, int gender = 2) => HostFixture.Form(
            "genderComboBoxEdit", gender, "dnaCheckEdit", false, "nameTextEdit", name, "animalTypeComboBoxEdit", 1,
            "ownedChildrenSpinEdit", 0m, "totalChildrenSpinEdit", 0m, "zliVliTextEdit", name, "breedComboBoxEdit", 1,
            "earNumberSearchComboBoxEdit", earNumberId, "farmTextEdit", "Farma", "droveComboBoxEdit", 1, "statusComboBoxEdit", 1,
            "noteMemoEdit", "", "birthDateDateEdit", new DateTime(2020, 3, 1), "bonitationDateEdit", null, "dnaDateEdit", null);

        /// <summary>
        /// The insert answers with the new id under task_id, and the cast needs it boxed as an int.
        /// </summary>
        public static int NewAnimal(this HostFixture host, string name, object earNumberId = null, int gender = 2) =>
            (int)host.Q(DataSourceNameQuery.BreedingInsert, AnimalForm(name, earNumberId, gender))["task_id"];
    }
}
