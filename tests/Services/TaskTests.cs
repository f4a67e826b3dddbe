/*
 * Tests the task services through the shared host, reading results back with raw SQL. Db.Scalar
 * runs each statement on a fresh services connection. The helpers build task forms and grid
 * filters and insert a task, returning its id. Mail is checked through the host's captured
 * messages, each picked by a unique subject. The tests cover mailing on insert, status changes on
 * update and close, counts and filters of overdue tasks, direct mail, and the timer job that
 * generates due tasks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using elmeVio.BriraTro.Services;
using elmeVio.BriraTro.Services.Implementations;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Npgsql;
using Xunit;
using static elmeVio.Tests.Services.HostFixture;

namespace elmeVio.Tests.Services
{
    /// <summary>SQL for test data and checks, on the services' own connection.</summary>
    static class Db
    {
        /// <summary>
        /// Opens and disposes a new connection on every call. Values are bound as p0, p1 and so on,
        /// in order. Returns the first column of the first row, or null when no row comes back.
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var c = ServicesUtils.Default.Connection)
            {
                c.Open();
                var command = new NpgsqlCommand(sql, c);
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }
    }

    [Collection("host")]
    public class TaskTests
    {
        readonly HostFixture host;
        public TaskTests(HostFixture host) { this.host = host; }

        /// <summary>
        /// Maps each user to a TaskUser whose address is system@localhost for user 0 and
        /// admin@localhost otherwise. The task always points at an Order object with id 0.
        /// </summary>
        Dictionary<string, object> NewTask(string name, TaskType type, DateTime deadline, params int[] users) => Form("nameTextEdit", name, "descriptionMemoEdit", "popis " + name,
            "taskTypeComboBoxEdit", (int)type, "deadlineDateEdit", deadline, "inobjectid", 0, "inobjectdata", 0, "inobjecttypeid", (int)TaskObjectType.Order,
            "assignedUsers", users.Select(u => new TaskUser(u, "", u == 0 ? "system@localhost" : "admin@localhost")).ToArray());

        /// <summary>
        /// Fails the test on any error, then converts the task_id entry to long whatever numeric
        /// type it comes back as.
        /// </summary>
        long Insert(Dictionary<string, object> task)
        {
            var response = host.Components.Query(DataSourceNameQuery.TaskInsert, In(task));
            Assert.Empty(response.Errors);
            return Convert.ToInt64(response.Response.Single(t => t.Item1 == "task_id").Item2);
        }

        /// <summary>
        /// By default the filter lists only the user's own tasks and notifications, leaving general
        /// tasks out.
        /// </summary>
        static Dictionary<string, object> Filter(bool mine = true, bool opened = false, bool afterDeadline = false, DateTime? from = null, DateTime? to = null) => Form("dateFromDateEdit", from, "dateToDateEdit", to,
            "myTasksCheckEdit", mine, "tasksCheckEdit", true, "notificationsCheckEdit", true, "generalTasksCheckEdit", false, "afterDeadline", afterDeadline, "opened", opened);

        DataTable Grid(DataSourceNameGrid grid, object filter)
        {
            var response = host.Components.QueryGrid(grid, true, 0, true, In(filter));
            Assert.Empty(response.Errors);
            return response.Response.DataTable;
        }

        [Fact]
        public void TaskInsertWithEmailMailsTheAssignedUsersAndTheGridsShowIt()
        {
            string name = "Úloha " + Guid.NewGuid();
            long id = Insert(NewTask(name, TaskType.TaskWithEmail, DateTime.Today.AddDays(3), host.User.Id));
            // The Guid in the name singles out this test's mail among all messages the host has
            // captured.
            var mail = host.Mail.Messages.Single(m => m.Subject.Contains(name));
            Assert.True(mail.Secure);
            Assert.Equal(new[] { "admin@localhost" }, mail.To);
            Assert.StartsWith("Úloha: " + name + " - popis " + name, mail.Subject);

            var row = Grid(DataSourceNameGrid.TaskSummary, Filter(opened: true)).Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == id);
            Assert.Equal(name, row["Názov"]);
            Assert.Equal((int)TaskStatus.Open, Convert.ToInt32(row["status_id"]));
            // The assigned users grid for the new task lists exactly one row, the host user.
            Assert.Equal(host.User.Id, Grid(DataSourceNameGrid.AssignedUsersSummary, Form("Id", id)).Rows.Cast<DataRow>().Single()["ID"]);
            Assert.Contains(Grid(DataSourceNameGrid.UsersSummary, Form()).Rows.Cast<DataRow>(), r => (string)r["Email"] == "admin@localhost");

            // a notification is finished at once by the system; a plain task sends no mail
            long notice = Insert(NewTask("Notifikácia " + name, TaskType.Notification, DateTime.Today, host.User.Id));
            Assert.Equal(0, Db.Scalar("SELECT finished_by_user_id FROM briratro.task WHERE task_id = @p0 AND task_status_id = 2", notice));
            Insert(NewTask("Bez mailu " + name, TaskType.Task, DateTime.Today, host.User.Id));
            Assert.DoesNotContain(host.Mail.Messages, m => m.Subject.Contains("Bez mailu " + name));
        }

        [Fact]
        public void TaskActualizeUpdatesThenClosesOnlyTasksAssignedToTheUser()
        {
            long id = Insert(NewTask("Aktualizácia", TaskType.Task, DateTime.Today.AddDays(1), host.User.Id));
            Assert.Empty(host.Components.Query(DataSourceNameQuery.TaskActualize, In(Form("Id", id, "closeTaskCheckEdit", false, "noteMemoEdit", "rozpracované"))).Errors);
            // After an update without closing, the status is 4 and the note is stored.
            Assert.Equal("4 rozpracované", Db.Scalar("SELECT task_status_id || ' ' || notice FROM briratro.task WHERE task_id = @p0", id));

            // closing with an empty note keeps the note written before
            Assert.Empty(host.Components.Query(DataSourceNameQuery.TaskActualize, In(Form("Id", id, "closeTaskCheckEdit", true, "noteMemoEdit", ""))).Errors);
            // Closing sets status 2, records the closing user and sets the finish timestamp. The
            // note from the earlier update stays.
            Assert.Equal($"2 rozpracované {host.User.Id}", Db.Scalar("SELECT task_status_id || ' ' || notice || ' ' || finished_by_user_id FROM briratro.task WHERE task_id = @p0 AND finished_timestamp IS NOT NULL", id));

            // User 0 is the only assignee, so the host user is not allowed to change this task.
            long foreign = Insert(NewTask("Cudzia", TaskType.Task, DateTime.Today.AddDays(1), 0));
            var refused = host.Components.Query(DataSourceNameQuery.TaskActualize, In(Form("Id", foreign, "closeTaskCheckEdit", true, "noteMemoEdit", "")));
            // The refusal comes back as an information message, not an error, and the task keeps
            // status 1.
            Assert.Equal("Nemáte právo meniť túto úlohu.", refused.Informations.Single().Message);
            Assert.Equal(1, Db.Scalar("SELECT task_status_id FROM briratro.task WHERE task_id = @p0", foreign));
        }

        [Fact]
        public void TaskActualCountAndTheTaskGridFilterTheUsersOverdueTasks()
        {
            Dictionary<string, int> Counts() => host.Components.Query(DataSourceNameQuery.TaskActualCount, In(Filter())).Response.ToDictionary(t => t.Item1, t => (int)t.Item2);
            var before = Counts();
            long overdue = Insert(NewTask("Po termíne", TaskType.Task, DateTime.Now.AddDays(-2), host.User.Id));
            long foreign = Insert(NewTask("Cudzia po termíne", TaskType.Task, DateTime.Now.AddDays(-2), 0));
            var after = Counts();
            Assert.Equal(new[] { "afterDeadline", "opened", "allTasks" }, after.Keys);
            // Each of the three counts rises by exactly one. The user's own overdue task is
            // counted, while the task assigned to user 0 is not, because the filter covers only
            // the user's tasks.
            Assert.All(after, c => Assert.Equal(before[c.Key] + 1, c.Value));

            // A window from three days to one day back holds both deadlines of two days ago; only
            // the user's own task is listed.
            var ids = Grid(DataSourceNameGrid.TaskSummary, Filter(afterDeadline: true, from: DateTime.Now.AddDays(-3), to: DateTime.Now.AddDays(-1))).Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ID"])).ToList();
            Assert.Contains(overdue, ids);
            Assert.DoesNotContain(foreign, ids);
            Assert.Contains(foreign, Grid(DataSourceNameGrid.TaskSummary, Filter(mine: false, afterDeadline: true)).Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ID"])));
        }

        [Fact]
        public void TaskMailSendsToEveryAddress()
        {
            string subject = "Pošta " + Guid.NewGuid();
            // The comma-separated mailTo value becomes one message with two recipients.
            Assert.Empty(host.Components.Query(DataSourceNameQuery.SendEmail, In(Form("subject", subject, "body", "text", "mailTo", "a@mail.example,b@mail.example"))).Errors);
            var mail = host.Mail.Messages.Single(m => m.Subject == subject);
            Assert.Equal(new[] { "a@mail.example", "b@mail.example" }, mail.To);
            Assert.Equal("notifications@mail.example", mail.User);
        }

        [Fact]
        public void TheTimersGenerateTasksCreatesTheDueTasksAsTheSystemUser()
        {
            // an animal born 113 days ago is due for its 120-day check (assigned to the holders of right TaskCheckGrowth)
            long animal = (long)Db.Scalar("INSERT INTO briratro.breeding (name, birth_date, created_by_user_id) VALUES ('Gen', CURRENT_DATE - 113, 1) RETURNING breeding_id");
            // a daily planned task whose deadline has passed is due for its first repetition
            var planned = NewTask("Plánovaná " + Guid.NewGuid(), TaskType.TaskWithEmail, DateTime.Now.AddHours(-1), host.User.Id);
            // The interval and day count make the planned task repeat, so the generator has a
            // repetition due.
            planned["intervalComboBoxEdit"] = 1;
            planned["dayCountSpinEdit"] = 0;
            long plannedId = Insert(planned);

            // Runs the timer job directly with an empty state list instead of waiting for a timer.
            TaskInternalService.GenerateTasks(new List<object>());

            Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM briratro.task t JOIN briratro.task_assignment ta USING (task_id) WHERE task_object_id = @p0 AND task_object_type_id = 5 AND task_object_data = '120' AND t.created_by_user_id = 0 AND ta.assigned_user_id = @p1", animal, host.User.Id));
            Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM briratro.task WHERE task_object_id = @p0 AND task_object_type_id = 11 AND task_object_data = '1' AND created_by_user_id = 0", plannedId));
            // Two mails carry the planned task's name: one from the insert and one from the
            // generated repetition.
            Assert.Equal(2, host.Mail.Messages.Count(m => m.Subject.Contains((string)planned["nameTextEdit"])));

            // a second run finds nothing more due
            TaskInternalService.GenerateTasks(new List<object>());
            // The second run still leaves exactly one repetition, so generation does not duplicate
            // tasks already created.
            Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM briratro.task WHERE task_object_id = @p0 AND task_object_type_id = 11", plannedId));
        }
    }
}
