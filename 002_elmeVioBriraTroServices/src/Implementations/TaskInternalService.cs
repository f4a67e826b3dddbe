/*
 * Serves the task module against PostgreSQL through Npgsql. Some methods only build an
 * NpgsqlCommand that a caller runs as a paged list or as a count. Others open their own connection
 * and read or write task rows directly. Every public entry point expects inputParameters to hold
 * exactly one Dictionary<string, object> keyed by form field names, and it reports problems by
 * adding messages to the ResponseContract it receives. TaskInsert is the only writer of new tasks:
 * GenerateTasks builds dictionaries in the same shape a form sends and passes them to TaskInsert,
 * which calls SendEmail per assigned user when the task type asks for mail. Task tables take the
 * schema prefix from settings, while user tables always come from the framework schema.
 */
using System;
using System.Collections.Generic;
using elmeVio.BriraTro.Shared.DataContracts;
using System.Linq;
using elmeVio.BriraTro.Services.Localization;
using Npgsql;
using elmeVio.BriraTro.Shared.Extensions;
using elmeVio.BriraTro.Shared.Enums;


namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Static and stateless. Session, settings and connections are reached through
    /// ServicesUtils.Default and Properties.Settings.Default, so the database is the only state the
    /// methods share.
    /// </summary>
    public static class TaskInternalService
    {
        /// <summary>
        /// Returns a command for the task grid without running it. With countCommand it is a bare
        /// count(*); otherwise it is one page of rows ordered by task id, newest first. The WHERE
        /// clause is assembled from optional filter flags, and all values travel as named
        /// parameters. On bad input it records a validation error and returns null, so callers must
        /// check for null before executing.
        /// </summary>
        public static NpgsqlCommand GetCommandForTaskSummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            // Anything other than one dictionary, including an empty list, is rejected before any
            // key is read.
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }

            // whereAppend collects the filter text and where records whether " where " has been
            // written yet. Each active filter puts " where " before itself if it is the first, and
            // " AND " otherwise. Example: dates set and myTasksCheckEdit true gives " where
            // t.deadline BETWEEN ... AND  ta.assigned_user_id = :userID ".
            string whereAppend = "";
            bool where = false;
            // Both date bounds must be non-null for the range to apply; one bound alone adds no
            // date condition. Every key read here must exist in the dictionary, even with a null
            // value, because the Dictionary indexer throws KeyNotFoundException for a missing key.
            if ((inputParameters[0] as Dictionary<string, object>)["dateFromDateEdit"] != null && (inputParameters[0] as Dictionary<string, object>)["dateToDateEdit"] != null)
            {
                if (!where)
                {
                    where = true;
                    whereAppend += " where ";
                }
                else
                {
                    whereAppend += " AND ";
                }
                whereAppend += " t.deadline BETWEEN :dateFromDateEdit AND :dateToDateEdit ";
            }
            // Limits rows to tasks assigned to the logged-in user; the :userID parameter is bound
            // further down from the session.
            if ((inputParameters[0] as Dictionary<string, object>)["myTasksCheckEdit"] != null)
            {
                if (((inputParameters[0] as Dictionary<string, object>)["myTasksCheckEdit"]).ObjectToBoolean())
                {
                    if (!where)
                    {
                        where = true;
                        whereAppend += " where ";
                    }
                    else
                    {
                        whereAppend += " AND ";
                    }
                    whereAppend += " ta.assigned_user_id = :userID ";
                }
            }
            // Entered when either type flag is present. Then ObjectToBoolean is applied to both
            // flags, so both keys must exist. The IN list is written only if at least one flag is
            // true.
            if ((inputParameters[0] as Dictionary<string, object>)["tasksCheckEdit"] != null || (inputParameters[0] as Dictionary<string, object>)["notificationsCheckEdit"] != null)
            {
                if ((((inputParameters[0] as Dictionary<string, object>)["notificationsCheckEdit"]).ObjectToBoolean()) || ((inputParameters[0] as Dictionary<string, object>)["tasksCheckEdit"]).ObjectToBoolean())
                {
                    if (!where)
                    {
                        where = true;
                        whereAppend += " where ";
                    }
                    else
                    {
                        whereAppend += " AND ";
                    }
                    // The list opens with 0 so that each flag can prefix its ids with a comma
                    // without tracking whether it is first. Example: notifications only gives
                    // "t.task_type_id IN (0 ,2,3) ", both flags give "IN (0 ,2,3,1,4) ".
                    whereAppend += " t.task_type_id IN (0 ";
                    if (((inputParameters[0] as Dictionary<string, object>)["notificationsCheckEdit"]).ObjectToBoolean())
                    {
                        whereAppend += ",2,3";
                    }
                    if (((inputParameters[0] as Dictionary<string, object>)["tasksCheckEdit"]).ObjectToBoolean())
                    {
                        whereAppend += ",1,4";
                    }
                    whereAppend += ") ";
                }
            }
            // Keeps only tasks that have an interval set, which are the rows GenerateTasks treats
            // as templates for repeated tasks.
            if ((inputParameters[0] as Dictionary<string, object>)["generalTasksCheckEdit"] != null)
            {
                if (((inputParameters[0] as Dictionary<string, object>)["generalTasksCheckEdit"]).ObjectToBoolean())
                {
                    if (!where)
                    {
                        where = true;
                        whereAppend += " where ";
                    }
                    else
                    {
                        whereAppend += " AND ";
                    }
                    whereAppend += " t.task_interval_id is not null ";
                }
            }
            // Applies the same condition that TaskActualCount counts under the "afterDeadline"
            // key: deadline already passed and status in (1,4).
            if ((inputParameters[0] as Dictionary<string, object>)["afterDeadline"] != null)
            {
                if (((inputParameters[0] as Dictionary<string, object>)["afterDeadline"]).ObjectToBoolean())
                {
                    if (!where)
                    {
                        where = true;
                        whereAppend += " where ";
                    }
                    else
                    {
                        whereAppend += " AND ";
                    }
                    whereAppend += " t.deadline < CURRENT_TIMESTAMP(6) AND t.task_status_id IN (1,4)";
                }
            }
            // Applies the status condition that TaskActualCount counts under the "opened" key. If
            // afterDeadline is also set, the status test simply appears twice and the result is
            // the same.
            if ((inputParameters[0] as Dictionary<string, object>)["opened"] != null)
            {
                if (((inputParameters[0] as Dictionary<string, object>)["opened"]).ObjectToBoolean())
                {
                    if (!where)
                    {
                        where = true;
                        whereAppend += " where ";
                    }
                    else
                    {
                        whereAppend += " AND ";
                    }
                    whereAppend += " t.task_status_id IN (1,4) ";
                }
            }


            NpgsqlCommand command = new NpgsqlCommand();
            // The count and page statements share the same FROM and the same whereAppend, so both
            // see the same filter. Only the page statement binds :inlimit and :inoffset.
            if (countCommand)
            {
                // count(*) counts joined rows, so a task with several task_assignment rows is
                // counted once per assignment.
                command = new NpgsqlCommand(string.Format(@"SELECT count(*) FROM 
" + Services.Properties.Settings.Default.DBSchema +
                    @".task t 
JOIN framework.uzivatel u ON (t.created_by_user_id=u.uzivatel_id)
LEFT JOIN framework.uzivatel u1 ON (t.finished_by_user_id=u1.uzivatel_id)
JOIN " + Services.Properties.Settings.Default.DBSchema + @".task_assignment ta ON (t.task_id=ta.task_id)
JOIN framework.uzivatel u2 ON (ta.assigned_user_id=u2.uzivatel_id)
JOIN " + Services.Properties.Settings.Default.DBSchema + @".code_task_status ts ON (t.task_status_id=ts.task_status_id)
JOIN " + Services.Properties.Settings.Default.DBSchema + @".code_task_object_type ot ON (t.task_object_type_id = ot.task_object_type_id) 
{0} ", whereAppend));
            }
            else
            {
                // The quoted aliases become the result column names the caller displays. The id
                // columns without aliases (status_id, task_object_type_id, task_object_id,
                // task_type_id) are returned as data for the caller. "order by 1" sorts on the
                // first column, t.task_id.
                command = new NpgsqlCommand(string.Format(@"
SELECT 
t.task_id as ""ID"",
t.name as ""Názov"",
t.description as ""Popis"",
t.notice as ""Poznámka"",
t.task_status_id as ""status_id"",
u.meno||' '||u.priezvisko as ""Vytvoril"",
t.created_timestamp as ""Dátum vytvorenia"",
u1.meno||' '||u1.priezvisko as ""Uzatvoril"",
t.finished_timestamp as ""Dátum ukončenia"",
u2.meno||' '||u2.priezvisko as ""Užívateľ"",
t.deadline as ""Termín ukončenia"",
ts.name as ""Status"",
t.task_object_type_id,
t.task_object_id,
ot.name as ""Objekt"",
t.task_type_id
FROM 
" + Services.Properties.Settings.Default.DBSchema +
                    @".task t 
JOIN framework.uzivatel u ON (t.created_by_user_id=u.uzivatel_id)
LEFT JOIN framework.uzivatel u1 ON (t.finished_by_user_id=u1.uzivatel_id)
LEFT JOIN " + Services.Properties.Settings.Default.DBSchema + @".task_assignment ta ON (t.task_id=ta.task_id)
LEFT JOIN framework.uzivatel u2 ON (ta.assigned_user_id=u2.uzivatel_id)
LEFT JOIN " + Services.Properties.Settings.Default.DBSchema + @".code_task_status ts ON (t.task_status_id=ts.task_status_id)
LEFT JOIN " + Services.Properties.Settings.Default.DBSchema + @".code_task_object_type ot ON (t.task_object_type_id = ot.task_object_type_id) 
{0} order by 1 desc limit :inlimit OFFSET :inoffset", whereAppend));
            }
            if (command != null)
            {
                // All parameters are added whichever filters were written, so the dictionary
                // values for both dates are bound even when the date range was skipped.
                command.Parameters.AddWithValue("dateFromDateEdit", (inputParameters[0] as Dictionary<string, object>)["dateFromDateEdit"]);
                command.Parameters.AddWithValue("dateToDateEdit", (inputParameters[0] as Dictionary<string, object>)["dateToDateEdit"]);
                // Dereferences Session.User without a null check, so this method needs a logged-in
                // session even when the my-tasks filter is off.
                command.Parameters.AddWithValue("userID", ServicesUtils.Default.Session.User.Id);
                int parsedLimit;
                int parsedOffset;
                // A limit or offset that does not parse as int is bound as NULL. In PostgreSQL
                // LIMIT NULL means no limit and OFFSET NULL means offset 0. Example: limit "50"
                // and offset "x" return the first 50 rows.
                command.Parameters.AddWithValue("inlimit", int.TryParse(limit, out parsedLimit) ? (object)parsedLimit : DBNull.Value);
                command.Parameters.AddWithValue("inoffset", int.TryParse(offset, out parsedOffset) ? (object)parsedOffset : DBNull.Value);
            }

            // The command has no connection attached; the caller must assign one before executing
            // it.
            return command;
        }


        /// <summary>
        /// Entry point for sending one mail from form data. Only the count check produces a
        /// response error; delivery failures are logged by the private overload and never reach the
        /// response.
        /// </summary>
        public static void SendEmail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else
            {
                Dictionary<string, object> input = inputParameters[0] as Dictionary<string, object>;

                // The dictionary must contain subject, body and mailTo. mailTo may list several
                // recipients separated by commas.
                SendEmail(input["subject"].ObjectToString(), input["body"].ObjectToString(), input["mailTo"].ObjectToString());
            }
        }


        /// <summary>
        /// Builds and sends a single message through SMTP using the host, port and credentials from
        /// settings. The whole body sits in one try block, so a bad port setting, an invalid
        /// address, a null recipient string or a network error is all logged and swallowed. The
        /// caller cannot tell a sent mail from a failed one.
        /// </summary>
        private static void SendEmail(string subject, string body, string emailTo)
        {
            try
            {
                // Logs the recipients and the full body at Debug level both before and after
                // sending.
                ServicesUtils.Default.Log(String.Format("Trying to sent {0}: {1}", emailTo, body), ServiceLogLevel.Debug);
                System.Net.Mail.MailMessage mmsg = new System.Net.Mail.MailMessage();
                // The sender address is the configured SMTP user name, and the same value is used
                // as the login below.
                mmsg.From = new System.Net.Mail.MailAddress(Properties.Settings.Default.EmailSMTPUsername);
                // Empty entries are dropped, so "first,,second" yields two recipients and a
                // trailing comma adds none. Entries are not trimmed.
                foreach (var emailAddress in emailTo.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries))
                {
                    mmsg.To.Add(emailAddress);
                }

                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient();
                // int.Parse throws on a non-numeric port setting; that exception is caught below,
                // so no mail is sent.
                client.Port = int.Parse(Properties.Settings.Default.EmailSMTPPort);
                client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                client.UseDefaultCredentials = false;
                client.Credentials = new System.Net.NetworkCredential(Properties.Settings.Default.EmailSMTPUsername, Properties.Settings.Default.EmailSMTPPassword);
                client.Host = Properties.Settings.Default.EmailSMTPHost;
                // TLS is always requested, so the configured host must accept it on the configured
                // port.
                client.EnableSsl = true;

                mmsg.Subject = subject;
                mmsg.Body = body;

                // Send is synchronous and blocks until the server accepts or rejects the message.
                client.Send(mmsg);
                // Reached only after a successful Send, so the success line is never logged for a
                // failed attempt.
                ServicesUtils.Default.Log(String.Format("Email sent {0}: {1}", emailTo, body), ServiceLogLevel.Debug);
            }
            catch (Exception ex)
            {
                // write log
                ServicesUtils.Default.Log("Error sending Email", ServiceLogLevel.Exception, ex);
            }
        }


        /// <summary>
        /// Creates one task and its assignments in a single transaction on its own connection, then
        /// fills response.Response with the new task_id. It checks the count first and then the
        /// TaskCreateTask right. Next it derives status, finish data and the mail flag from the
        /// task type, inserts the task row, optionally sets interval fields, and inserts one
        /// assignment per user. Mail goes to each user as that user's assignment is written.
        /// </summary>
        public static void TaskInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> data = new List<Tuple<string, object>>();
            // Both rejection paths still skip to the end without touching the database, and
            // response.Response stays unset.
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else if (!FrameworkService.CheckRight(AccessRight.TaskCreateTask))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
            }
            else
            {
                Dictionary<string, object> input = inputParameters[0] as Dictionary<string, object>;

                // Defaults for a plain task: open status, no finisher, no finish time and no mail.
                // The type checks below override them.
                bool generateEmailNotification = false;

                int outtaskstatusid = (int)TaskStatus.Open;
                int? outfinishedbyuserid = null;
                DateTime? outdatefinished = null;

                // Convert.ToInt32 returns 0 for a null value, so a missing type value takes none
                // of the three branches and the task stays open without mail.
                if (Convert.ToInt32(input["taskTypeComboBoxEdit"]) == (int)TaskType.Notification)
                {
                    outtaskstatusid = (int)TaskStatus.Finished;
                    outdatefinished = DateTime.Now;
                    // Notifications are stored already finished at insert time, with finisher id 0
                    // and the local server time.
                    outfinishedbyuserid = 0; // system
                }
                if (Convert.ToInt32(input["taskTypeComboBoxEdit"]) == (int)TaskType.NotificationWithEmail)
                {
                    outtaskstatusid = (int)TaskStatus.Finished;
                    outdatefinished = DateTime.Now;
                    outfinishedbyuserid = 0; // system
                    generateEmailNotification = true;
                }
                // TaskWithEmail keeps the open status and only turns on the mail.
                if (Convert.ToInt32(input["taskTypeComboBoxEdit"]) == (int)TaskType.TaskWithEmail)
                {
                    generateEmailNotification = true;
                }

                // A new connection per call. When GenerateTasks calls this method, each insert
                // therefore commits independently of the transaction GenerateTasks holds.
                using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
                {
                    connection.Open();
                    // The transaction is committed only at the end of the success path. The using
                    // block then closes the connection whether or not a commit happened.
                    NpgsqlTransaction transaction = connection.BeginTransaction();

                    // add new task
                    NpgsqlCommand command = new NpgsqlCommand(@"INSERT into " + Services.Properties.Settings.Default.DBSchema + @".task 
    (created_by_user_id,
    name,
    description,
    notice,
    task_status_id,
    task_type_id,
    created_timestamp,
    deadline,
    finished_timestamp,
    finished_by_user_id,
    task_object_id,
    task_object_data,
    task_object_type_id,
    active)
	values (:inuserid,
    :inname,
    :indescription,
    :innotice,
    :outtaskstatusid,
    :intasktypeid,
    now(),
    :indeadline,
    :outdatefinished,
    :outfinishedbyuserid,
    :inobjectid,
    :inobjectdata,
    :inobjecttypeid,
    true)
	returning task_id", connection);
                    // The INSERT text above writes created_timestamp with now() and active as
                    // true, and returns the generated task_id.
                    if (command != null)
                    {
                        // Without a session the creator is stored as 0. This is the value used
                        // when no user is logged in.
                        command.Parameters.AddWithValue("inuserid", (ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id));
                        command.Parameters.AddWithValue("inname", input["nameTextEdit"]);
                        command.Parameters.AddWithValue("indescription", input["descriptionMemoEdit"]);
                        // Notice always starts empty; TaskActualize is where a notice gets
                        // written.
                        command.Parameters.AddWithValue("innotice", "");
                        command.Parameters.AddWithValue("outtaskstatusid", (int)outtaskstatusid);
                        // The raw dictionary value is bound, not the converted int, so its type
                        // reaches Npgsql as given.
                        command.Parameters.AddWithValue("intasktypeid", input["taskTypeComboBoxEdit"]);
                        command.Parameters.AddWithValue("indeadline", input["deadlineDateEdit"]);
                        // Null finish values are swapped for DBNull.Value so the columns receive
                        // SQL NULL.
                        command.Parameters.AddWithValue("outdatefinished", (object)outdatefinished ?? DBNull.Value);
                        command.Parameters.AddWithValue("outfinishedbyuserid", (object)outfinishedbyuserid ?? DBNull.Value);
                        // inobjectid, inobjectdata and inobjecttypeid link the task to another
                        // record. GenerateTasks relies on them to avoid creating the same task
                        // twice.
                        command.Parameters.AddWithValue("inobjectid", input["inobjectid"]);
                        command.Parameters.AddWithValue("inobjectdata", input["inobjectdata"]);
                        command.Parameters.AddWithValue("inobjecttypeid", input["inobjecttypeid"]);


                        // Subject and body are built once and reused for every recipient.
                        string subject = "";
                        string body = "";
                        if (generateEmailNotification)
                        {
                            // The deadline is turned into text with the object's default ToString.
                            // Example: type TaskWithEmail, name "Feed", description "Check" gives
                            // "Úloha: Feed - Check (do <deadline>)".
                            subject = (Convert.ToInt32(input["taskTypeComboBoxEdit"]) == (int)TaskType.NotificationWithEmail ? "Notifikácia" : "Úloha") + ": " + input["nameTextEdit"] + " - " + input["descriptionMemoEdit"] + " (do " + input["deadlineDateEdit"] + ")";
                            body += (Convert.ToInt32(input["taskTypeComboBoxEdit"]) == (int)TaskType.NotificationWithEmail ? "Notifikácia" : "Úloha") +
                                "\n" +
                                input["nameTextEdit"] +
                                "\n" +
                                input["descriptionMemoEdit"] +
                                "\ntreba urobiť do dátumu: " + input["deadlineDateEdit"] + ".";

                        }


                        // use cause we need to know id of newly created task - to set data of assigned users
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                        // ExecuteScalar returns the single RETURNING value, the new task_id. The
                        // later steps need this id, which is why the insert runs first.
                        Object val = command.ExecuteScalar();
                        // Only a 64-bit integer result continues. Any other result skips the
                        // interval update, the assignments and the commit, and data stays empty.
                        if (val is Int64)
                        {
                            data.Add(new Tuple<string, object>("task_id", val.ObjectToNullableInt32()));

                            // assignedUsers is required and must be a TaskUser[]. A value of
                            // another type throws InvalidCastException, and null makes the List
                            // constructor throw ArgumentNullException.
                            TaskUser[] users = (TaskUser[])input["assignedUsers"];
                            List<TaskUser> assignedUsers = new List<TaskUser>(users);

                            // new part - interval task
                            if (input.ContainsKey("intervalComboBoxEdit") && input["intervalComboBoxEdit"] != null)
                            {
                                // This step is optional, guarded by ContainsKey, so callers such
                                // as GenerateTasks may omit intervalComboBoxEdit. When it is
                                // present, dayCountSpinEdit must be present too.
                                command = new NpgsqlCommand(@"Update " + Services.Properties.Settings.Default.DBSchema + @".task 
set task_interval_id=:intervalId,deadline_days=:indeadlineDays
where task_id=:intaskid", connection);
                                if (command != null)
                                {
                                    command.Parameters.AddWithValue("intaskid", val.ObjectToNullableInt32());
                                    command.Parameters.AddWithValue("indeadlineDays", input["dayCountSpinEdit"]);
                                    command.Parameters.AddWithValue("intervalId", input["intervalComboBoxEdit"]);
                                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                                    int ret = command.ExecuteNonQuery();
                                }
                            }

                            // insert users to assigned users
                            for (int i = 0; i < assignedUsers.Count; i++)
                            {
                                // One row per user, always with assignment_type_id 1. If the same
                                // user appears twice in the array, the row is inserted twice.
                                command = new NpgsqlCommand(@"insert into " + Services.Properties.Settings.Default.DBSchema + @".task_assignment 
                                (task_id,assignment_type_id,assigned_user_id) 
                                values 
                                    (:outtaskid,1,:outuserid)", connection);
                                if (command != null)
                                {
                                    command.Parameters.AddWithValue("outtaskid", val.ObjectToNullableInt32());
                                    command.Parameters.AddWithValue("outuserid", assignedUsers.ElementAt(i).Id);
                                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                                    // The result is ignored; the call is made only to run the
                                    // insert.
                                    command.ExecuteScalar();

                                    if (generateEmailNotification)
                                    {
                                        // Mail is sent per user inside the open transaction and
                                        // before the commit. A failed send is only logged, so it
                                        // never blocks the insert.
                                        SendEmail(subject, body, assignedUsers.ElementAt(i).Email);
                                    }
                                }
                            }


                            // The response may be shared across calls. GenerateTasks passes one
                            // response to every TaskInsert, so an error recorded earlier in that
                            // run also prevents this commit.
                            if (response.Errors.Count == 0)
                            {
                                transaction.Commit();
                            }

                        }
                    }
                }

                // On success this holds one ("task_id", id) pair. If no id came back, it is an
                // empty list.
                response.Response = data;
            }
        }


        /// <summary>
        /// Returns a command listing every active user with ID, full name (meno and priezvisko
        /// joined with a space) and email. The caller executes it.
        /// </summary>
        public static NpgsqlCommand GetCommandForUsersSummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                // Same contract as the other command builders: a validation error in the response
                // and a null command.
                return null;
            }

            NpgsqlCommand command = new NpgsqlCommand();
            if (countCommand)
            {
                // The statement has no parameters, so the command can run as soon as the caller
                // attaches a connection.
                command = new NpgsqlCommand(string.Format(
                    @"SELECT uzivatel_id as ""ID"", meno||' '||priezvisko as ""Užívateľ"", email as ""Email""
FROM framework.uzivatel WHERE aktivny"));
            }
            else
            {
                command = new NpgsqlCommand(string.Format(
                    @"SELECT uzivatel_id as ""ID"", meno||' '||priezvisko as ""Užívateľ"", email as ""Email""
FROM framework.uzivatel WHERE aktivny"));
            }

            return command;
        }


        /// <summary>
        /// Returns a command listing the active users assigned to one task, identified by
        /// input["Id"]. A user with several assignment rows for that task appears once per row.
        /// </summary>
        public static NpgsqlCommand GetCommandForAssignedUsersSummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            // The dictionary must contain "Id"; its value is bound to :intaskid below.
            Dictionary<string, object> input = inputParameters[0] as Dictionary<string, object>;

            NpgsqlCommand command = new NpgsqlCommand();
            if (countCommand)
            {
                command = new NpgsqlCommand(string.Format(
                    @"SELECT u.uzivatel_id as ""ID"", u.meno||' '||u.priezvisko as ""Užívateľ"", u.email as ""Email""
FROM framework.uzivatel u
JOIN " + Services.Properties.Settings.Default.DBSchema + @".task_assignment t ON (t.assigned_user_id=u.uzivatel_id)
WHERE u.aktivny AND t.task_id=:intaskid"));
            }
            else
            {
                command = new NpgsqlCommand(string.Format(
                    @"SELECT u.uzivatel_id as ""ID"", u.meno||' '||u.priezvisko as ""Užívateľ"", u.email as ""Email""
FROM framework.uzivatel u
JOIN " + Services.Properties.Settings.Default.DBSchema + @".task_assignment t ON (t.assigned_user_id=u.uzivatel_id)
WHERE u.aktivny AND t.task_id=:intaskid"));
            }
            if (command != null)
            {
                // Every inactive user is filtered out by u.aktivny, even when still assigned.
                command.Parameters.AddWithValue("intaskid", input["Id"]);
            }

            return command;
        }


        /// <summary>
        /// Updates an existing task in one transaction. It checks the TaskActualizeTask right and
        /// then that the session user is assigned to the task. Then it either closes the task with
        /// status 2 and a finish time, or records a change with status 4 and a change time. Both
        /// paths store the note and set finished_by_user_id to the current user.
        /// </summary>
        public static void TaskActualize(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> data = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else if (!FrameworkService.CheckRight(AccessRight.TaskActualizeTask))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
            }
            else
            {
                Dictionary<string, object> input = inputParameters[0] as Dictionary<string, object>;

                using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
                {
                    connection.Open();
                    // The transaction covers the check and the update. Early returns leave it
                    // uncommitted, so nothing is written for a refused user.
                    NpgsqlTransaction transaction = connection.BeginTransaction();

                    // first check if user can update this task
                    int count = 0;
                    // Counts assignment rows that link this task to the session user. A result of
                    // zero means the user may not change the task.
                    NpgsqlCommand command = new NpgsqlCommand(@"
select count(*) from 
" + Services.Properties.Settings.Default.DBSchema + @".task t
JOIN " + Services.Properties.Settings.Default.DBSchema + @".task_assignment ta ON (t.task_id=ta.task_id)
where t.task_id=:intaskid 
and ta.assigned_user_id IN (:inuserid) ", connection);
                    if (command != null)
                    {
                        command.Parameters.AddWithValue("intaskid", input["Id"]);

                        // The session user is read without a null check, so this method needs a
                        // logged-in session.
                        command.Parameters.AddWithValue("inuserid", ServicesUtils.Default.Session.User.Id);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                        using (NpgsqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                count = reader[0].ObjectToInt32();
                                // A refusal is added as an information message, not an error, and
                                // the method returns before setting response.Response.
                                if (count == 0)
                                {
                                    response.AddInformation(new ResponseMessage("Nemáte právo meniť túto úlohu."));
                                    return;
                                }
                            }
                            else
                            {
                                response.AddInformation(new ResponseMessage("Nemáte právo meniť túto úlohu."));
                                return;
                            }
                        }
                    }

                    // Holds the current task values. Its fields are loaded from the database only
                    // on the closing path.
                    TaskTO task = new TaskTO();

                    // When closing, the stored notice is read first so that an empty note field
                    // can fall back to it.
                    if (input["closeTaskCheckEdit"].ObjectToBoolean())
                    {
                        command = new NpgsqlCommand(@"
select task_id, task_status_id, notice from " + Services.Properties.Settings.Default.DBSchema + @".task where task_id=:intaskid ", connection);
                        if (command != null)
                        {
                            command.Parameters.AddWithValue("intaskid", input["Id"]);
                            ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                            using (NpgsqlDataReader reader = command.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    task.Id = reader[0].ObjectToInt32();
                                    task.Status = reader[1].ObjectToInt32();
                                    task.Notice = reader[2].ObjectToString();
                                }
                            }
                        }
                    }

                    // An empty note is replaced by task.Notice, which the query above fills only
                    // when closing. The dictionary entry is overwritten in place, so the caller's
                    // input is modified.
                    if (input["noteMemoEdit"].ObjectToString().Equals(""))
                    {
                        input["noteMemoEdit"] = task.Notice;
                    }

                    if (input["closeTaskCheckEdit"].ObjectToBoolean())
                    {
                        // Closing sets status 2, finished_timestamp, the finisher and the note in
                        // one statement.
                        command = new NpgsqlCommand(@"Update " + Services.Properties.Settings.Default.DBSchema + @".task 
set finished_by_user_id=:inuserid,finished_timestamp=now(),notice=:innotice,task_status_id=2 
where task_id=:intaskid", connection);
                        if (command != null)
                        {
                            command.Parameters.AddWithValue("inuserid", ServicesUtils.Default.Session.User.Id);
                            command.Parameters.AddWithValue("innotice", input["noteMemoEdit"]);
                            command.Parameters.AddWithValue("intaskid", input["Id"]);
                            ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                            int ret = command.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // The non-closing path sets status 4, changed_timestamp and the note, and
                        // also writes the current user into finished_by_user_id.
                        command = new NpgsqlCommand(@"Update " + Services.Properties.Settings.Default.DBSchema + @".task 
set finished_by_user_id=:inuserid,changed_timestamp=now(),notice=:innotice,task_status_id=4 
where task_id=:intaskid", connection);
                        if (command != null)
                        {
                            command.Parameters.AddWithValue("inuserid", ServicesUtils.Default.Session.User.Id);
                            command.Parameters.AddWithValue("innotice", input["noteMemoEdit"]);
                            command.Parameters.AddWithValue("intaskid", input["Id"]);
                            ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                            int ret = command.ExecuteNonQuery();
                        }
                    }

                    // Reached only when the permission check passed. Both update paths are
                    // committed here.
                    transaction.Commit();
                }

                // data is never filled, so success always returns an empty list.
                response.Response = data;
            }
        }


        /// <summary>
        /// Returns three counts for the task overview, each under its own key: "afterDeadline",
        /// "opened" and "allTasks". All three use the same optional filters as
        /// GetCommandForTaskSummary, except the afterDeadline and opened flags. Instead of being
        /// filters, those two conditions are built into the first two counts.
        /// </summary>
        public static void TaskActualCount(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> data = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else
            {
                // where starts true because every base query below already contains a WHERE. Each
                // filter is therefore joined with " AND ", and the " where " branch is never
                // taken.
                string whereAppend = " ";
                bool where = true;
                // As in GetCommandForTaskSummary, every filter key must exist in the dictionary,
                // and both dates must be non-null for the range to apply.
                if ((inputParameters[0] as Dictionary<string, object>)["dateFromDateEdit"] != null && (inputParameters[0] as Dictionary<string, object>)["dateToDateEdit"] != null)
                {
                    if (!where)
                    {
                        where = true;
                        whereAppend += " where ";
                    }
                    else
                    {
                        whereAppend += " AND ";
                    }
                    whereAppend += " t.deadline BETWEEN :dateFromDateEdit AND :dateToDateEdit ";
                }
                if ((inputParameters[0] as Dictionary<string, object>)["myTasksCheckEdit"] != null)
                {
                    if (((inputParameters[0] as Dictionary<string, object>)["myTasksCheckEdit"]).ObjectToBoolean())
                    {
                        if (!where)
                        {
                            where = true;
                            whereAppend += " where ";
                        }
                        else
                        {
                            whereAppend += " AND ";
                        }
                        whereAppend += " ta.assigned_user_id = :userID ";
                    }
                }
                // Uses the same type list construction as GetCommandForTaskSummary, for example
                // "AND  t.task_type_id IN (0 ,1,4) " when only tasksCheckEdit is true.
                if ((inputParameters[0] as Dictionary<string, object>)["tasksCheckEdit"] != null || (inputParameters[0] as Dictionary<string, object>)["notificationsCheckEdit"] != null)
                {
                    if ((((inputParameters[0] as Dictionary<string, object>)["notificationsCheckEdit"]).ObjectToBoolean()) || ((inputParameters[0] as Dictionary<string, object>)["tasksCheckEdit"]).ObjectToBoolean())
                    {
                        if (!where)
                        {
                            where = true;
                            whereAppend += " where ";
                        }
                        else
                        {
                            whereAppend += " AND ";
                        }
                        whereAppend += " t.task_type_id IN (0 ";
                        if (((inputParameters[0] as Dictionary<string, object>)["notificationsCheckEdit"]).ObjectToBoolean())
                        {
                            whereAppend += ",2,3";
                        }
                        if (((inputParameters[0] as Dictionary<string, object>)["tasksCheckEdit"]).ObjectToBoolean())
                        {
                            whereAppend += ",1,4";
                        }
                        whereAppend += ") ";
                    }
                }
                if ((inputParameters[0] as Dictionary<string, object>)["generalTasksCheckEdit"] != null)
                {
                    if (((inputParameters[0] as Dictionary<string, object>)["generalTasksCheckEdit"]).ObjectToBoolean())
                    {
                        if (!where)
                        {
                            where = true;
                            whereAppend += " where ";
                        }
                        else
                        {
                            whereAppend += " AND ";
                        }
                        whereAppend += " t.task_interval_id is not null ";
                    }
                }

                // Runs three read-only queries on one connection without a transaction, so each
                // count reflects the table at the moment it runs.
                using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
                {
                    connection.Open();

                    // set new number of counted open after deadline tasks
                    NpgsqlCommand command = new NpgsqlCommand(@"
SELECT 
count(*)
FROM 
" + Services.Properties.Settings.Default.DBSchema +
                    @".task t 
JOIN framework.uzivatel u ON (t.created_by_user_id=u.uzivatel_id)
LEFT JOIN framework.uzivatel u1 ON (t.finished_by_user_id=u1.uzivatel_id)
LEFT JOIN " + Services.Properties.Settings.Default.DBSchema + @".task_assignment ta ON (t.task_id=ta.task_id)
LEFT JOIN framework.uzivatel u2 ON (ta.assigned_user_id=u2.uzivatel_id)
LEFT JOIN " + Services.Properties.Settings.Default.DBSchema + @".code_task_status ts ON (t.task_status_id=ts.task_status_id)
LEFT JOIN " + Services.Properties.Settings.Default.DBSchema + @".code_task_object_type ot ON (t.task_object_type_id = ot.task_object_type_id)
 where t.deadline < CURRENT_TIMESTAMP(6) AND t.task_status_id IN (1,4) " + whereAppend, connection);
                    // Counts rows with a passed deadline and status in (1,4), plus the filters.
                    // count(*) counts joined rows, so a task with n assignment rows adds n.
                    if (command != null)
                    {
                        command.Parameters.AddWithValue("dateFromDateEdit", (inputParameters[0] as Dictionary<string, object>)["dateFromDateEdit"]);
                        command.Parameters.AddWithValue("dateToDateEdit", (inputParameters[0] as Dictionary<string, object>)["dateToDateEdit"]);
                        // The session user is bound for all three queries, so a logged-in session
                        // is required even when the my-tasks filter is off.
                        command.Parameters.AddWithValue("userID", ServicesUtils.Default.Session.User.Id);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                        using (NpgsqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // A missing row adds no entry. A count query always returns one
                                // row, so in practice each key is present.
                                data.Add(new Tuple<string, object>("afterDeadline", reader[0].ObjectToInt32()));
                            }
                        }
                    }
                    // set new number of counted open tasks
                    command = new NpgsqlCommand(@"
SELECT 
count(*)
FROM 
" + Services.Properties.Settings.Default.DBSchema +
                    @".task t 
JOIN framework.uzivatel u ON (t.created_by_user_id=u.uzivatel_id)
LEFT JOIN framework.uzivatel u1 ON (t.finished_by_user_id=u1.uzivatel_id)
LEFT JOIN " + Services.Properties.Settings.Default.DBSchema + @".task_assignment ta ON (t.task_id=ta.task_id)
LEFT JOIN framework.uzivatel u2 ON (ta.assigned_user_id=u2.uzivatel_id)
LEFT JOIN " + Services.Properties.Settings.Default.DBSchema + @".code_task_status ts ON (t.task_status_id=ts.task_status_id)
LEFT JOIN " + Services.Properties.Settings.Default.DBSchema + @".code_task_object_type ot ON (t.task_object_type_id = ot.task_object_type_id)
where t.task_status_id IN (1,4) " + whereAppend, connection);
                    // Same joins and filters, but only the status condition, with no deadline
                    // test.
                    if (command != null)
                    {
                        command.Parameters.AddWithValue("dateFromDateEdit", (inputParameters[0] as Dictionary<string, object>)["dateFromDateEdit"]);
                        command.Parameters.AddWithValue("dateToDateEdit", (inputParameters[0] as Dictionary<string, object>)["dateToDateEdit"]);
                        command.Parameters.AddWithValue("userID", ServicesUtils.Default.Session.User.Id);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                        using (NpgsqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                data.Add(new Tuple<string, object>("opened", reader[0].ObjectToInt32()));
                            }
                        }
                    }


                    // set new number of all tasks
                    command = new NpgsqlCommand(@"
SELECT 
count(*)
FROM 
" + Services.Properties.Settings.Default.DBSchema +
                    @".task t 
JOIN framework.uzivatel u ON (t.created_by_user_id=u.uzivatel_id)
LEFT JOIN framework.uzivatel u1 ON (t.finished_by_user_id=u1.uzivatel_id)
LEFT JOIN " + Services.Properties.Settings.Default.DBSchema + @".task_assignment ta ON (t.task_id=ta.task_id)
LEFT JOIN framework.uzivatel u2 ON (ta.assigned_user_id=u2.uzivatel_id)
LEFT JOIN " + Services.Properties.Settings.Default.DBSchema + @".code_task_status ts ON (t.task_status_id=ts.task_status_id)
LEFT JOIN " + Services.Properties.Settings.Default.DBSchema + @".code_task_object_type ot ON (t.task_object_type_id = ot.task_object_type_id)
where 1=1 " + whereAppend, connection);
                    // "where 1=1" gives the filter text a WHERE to append " AND ..." to, so this
                    // count applies the filters alone.
                    if (command != null)
                    {
                        command.Parameters.AddWithValue("dateFromDateEdit", (inputParameters[0] as Dictionary<string, object>)["dateFromDateEdit"]);
                        command.Parameters.AddWithValue("dateToDateEdit", (inputParameters[0] as Dictionary<string, object>)["dateToDateEdit"]);
                        command.Parameters.AddWithValue("userID", ServicesUtils.Default.Session.User.Id);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                        using (NpgsqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                data.Add(new Tuple<string, object>("allTasks", reader[0].ObjectToInt32()));
                            }
                        }
                    }
                }

                // The response carries three pairs in a fixed order: afterDeadline, opened,
                // allTasks.
                response.Response = data;
            }
        }


        /// <summary>
        /// Scheduled generator that creates tasks through TaskInsert. There are four fixed animal
        /// age milestones for breeding records, plus repeats of open interval tasks. Each block
        /// reads its candidates fully into memory before calling TaskInsert, so no reader is open
        /// while inserts run. inputParameters is not read, and the errors collected in the local
        /// response are not returned.
        /// </summary>
        public static void GenerateTasks(List<object> inputParameters)
        {
            // One response is shared by every TaskInsert call in this run. After the first
            // recorded error, later inserts skip their commit, and the final commit below is
            // skipped as well.
            ResponseContract<List<Tuple<string, object>>> response = new ResponseContract<List<Tuple<string, object>>>();


            #region Generate task - breeding research

            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // This transaction wraps only the SELECTs on this connection. The task inserts run
                // on TaskInsert's own connections and commit there.
                NpgsqlTransaction transaction = connection.BeginTransaction();


                #region Generate task - breeding research - 120 days

                // get data for notification
                NpgsqlCommand command = new NpgsqlCommand(@"
SELECT b.breeding_id, b.birth_date, array_agg(t.uzivatelWithEmail) as usersWithEmails
FROM " + Services.Properties.Settings.Default.DBSchema + @".breeding b 
,(
SELECT upp.uzivatel_id||'X'||u.email as uzivatelWithEmail from framework.uzivatel_pristupove_pravo upp 
JOIN framework.uzivatel u on (u.uzivatel_id = upp.uzivatel_id)
WHERE upp.pristupove_pravo_id IN (60) and upp.aktivny = true
) t
WHERE 
(b.birth_date)::date = (CURRENT_DATE - INTERVAL '113 day')::date
AND
NOT EXISTS 
(
SELECT 1 
FROM " + Services.Properties.Settings.Default.DBSchema + @".task t 
WHERE t.task_object_id = b.breeding_id 
AND t.task_object_data::int8 = 120
) 
GROUP BY b.breeding_id, b.birth_date", connection);

                // The statement above cross-joins every breeding row born exactly 113 days before
                // CURRENT_DATE with every active holder of access right 60. It groups per animal
                // with an array of "idXemail" strings, and skips animals that already have a task
                // with task_object_data 120. The match is on one exact date, so each animal
                // qualifies only on a single day. If there are no such users, the comma join
                // yields no rows and no tasks are made.
                if (command != null)
                {
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);

                    // Rows are copied into TaskTO objects first; TaskInsert runs only after the
                    // reader is disposed.
                    List<TaskTO> orderToBeResearched = new List<TaskTO>();
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // read
                            TaskTO order = new TaskTO();

                            // OrderId carries the breeding_id and OrderCarId carries the milestone
                            // tag. Both are later stored on the task as inobjectid and
                            // inobjectdata.
                            order.OrderId = reader["breeding_id"].ObjectToInt32();
                            order.OrderCarId = 120;

                            // The aggregated text[] column arrives as string[] and is copied into
                            // a list.
                            List<string> userWithEmails = new List<string>(reader["usersWithEmails"] as string[]);

                            order.UsersFromFilial = new List<Tuple<int, string>>();
                            foreach (string userWithEmail in userWithEmails)
                            {
                                // The id ends at the first "X". Since the id part is numeric, an X
                                // inside the email stays in the email. Example: "15Xmail" gives id
                                // 15 and email "mail".
                                int id = Convert.ToInt32(userWithEmail.Substring(0, userWithEmail.IndexOf("X")));
                                string email = userWithEmail.Substring(userWithEmail.IndexOf("X") + 1);
                                order.UsersFromFilial.Add(new Tuple<int, string>(id, email));
                            }

                            orderToBeResearched.Add(order);
                        }

                    }

                    #region create task

                    // One task per animal, assigned to all collected users.
                    for (int i = 0; i < orderToBeResearched.Count; i++)
                    {
                        List<object> list = new List<object>();
                        Dictionary<string, object> parameter = new Dictionary<string, object>();
                        parameter.Add("taskTypeComboBoxEdit", (int)TaskType.Task);
                        // The deadline is tomorrow at 19:59:59.9999999 local time: today's
                        // midnight plus one day, plus 20 hours, minus one tick. Example: a run on
                        // 10 March gives 11 March 19:59:59.9999999.
                        parameter.Add("deadlineDateEdit", new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(1).AddHours(20).AddTicks(-1));
                        parameter.Add("nameTextEdit", "Kontrola úžitkovosti");
                        // The description embeds the breeding id and the milestone tag, for
                        // example 120.
                        parameter.Add("descriptionMemoEdit", "Pre zviera: " + orderToBeResearched.ElementAt(i).OrderId + " je potrebné vykonať kontrolu úžitkovosti po: " + orderToBeResearched.ElementAt(i).OrderCarId + " dňoch od narodenia.");

                        List<TaskUser> assignedUsers = new List<TaskUser>();
                        for (int j = 0; j < orderToBeResearched.ElementAt(i).UsersFromFilial.Count; j++)
                        {
                            // TaskUser receives id, an empty second argument and the email.
                            // TaskInsert uses Id and Email from it.
                            TaskUser assign = new TaskUser(orderToBeResearched.ElementAt(i).UsersFromFilial.ElementAt(j).Item1.ObjectToInt32(), "", orderToBeResearched.ElementAt(i).UsersFromFilial.ElementAt(j).Item2.ObjectToString());
                            assignedUsers.Add(assign);
                        }

                        parameter.Add("finished_timestamp", null);
                        parameter.Add("finished_by_user_id", null);
                        parameter.Add("assignedUsers", assignedUsers.ToArray());
                        // Storing the milestone tag in inobjectdata lets the NOT EXISTS check in
                        // the query skip this animal on any later run.
                        parameter.Add("inobjectid", orderToBeResearched.ElementAt(i).OrderId);
                        parameter.Add("inobjectdata", orderToBeResearched.ElementAt(i).OrderCarId);
                        parameter.Add("inobjecttypeid", (Int32)TaskObjectType.Breeding);


                        list.Add(parameter);
                        // Each call opens its own connection, checks the right, inserts, and
                        // commits if the shared response has no errors.
                        TaskInsert(response, list);

                    }


                    #endregion


                }

                #endregion


                #region Generate task - breeding research - 210 days

                // get data for notification
                command = new NpgsqlCommand(@"
SELECT b.breeding_id, b.birth_date, array_agg(t.uzivatelWithEmail) as usersWithEmails
FROM " + Services.Properties.Settings.Default.DBSchema + @".breeding b 
,(
SELECT upp.uzivatel_id||'X'||u.email as uzivatelWithEmail from framework.uzivatel_pristupove_pravo upp 
JOIN framework.uzivatel u on (u.uzivatel_id = upp.uzivatel_id)
WHERE upp.pristupove_pravo_id IN (60) and upp.aktivny = true
) t
WHERE 
(b.birth_date)::date = (CURRENT_DATE - INTERVAL '203 day')::date
AND
NOT EXISTS 
(
SELECT 1 
FROM " + Services.Properties.Settings.Default.DBSchema + @".task t 
WHERE t.task_object_id = b.breeding_id 
AND t.task_object_data::int8 = 210
) 
GROUP BY b.breeding_id, b.birth_date", connection);

                // Same steps as the 120 block. The birth date must be exactly 203 days before
                // CURRENT_DATE, and the duplicate check and stored tag both use 210.
                if (command != null)
                {
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);

                    List<TaskTO> orderToBeResearched = new List<TaskTO>();
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // read
                            TaskTO order = new TaskTO();

                            order.OrderId = reader["breeding_id"].ObjectToInt32();
                            order.OrderCarId = 210;

                            List<string> userWithEmails = new List<string>(reader["usersWithEmails"] as string[]);

                            order.UsersFromFilial = new List<Tuple<int, string>>();
                            foreach (string userWithEmail in userWithEmails)
                            {
                                int id = Convert.ToInt32(userWithEmail.Substring(0, userWithEmail.IndexOf("X")));
                                string email = userWithEmail.Substring(userWithEmail.IndexOf("X") + 1);
                                order.UsersFromFilial.Add(new Tuple<int, string>(id, email));
                            }

                            orderToBeResearched.Add(order);
                        }

                    }

                    #region create task

                    for (int i = 0; i < orderToBeResearched.Count; i++)
                    {
                        List<object> list = new List<object>();
                        Dictionary<string, object> parameter = new Dictionary<string, object>();
                        parameter.Add("taskTypeComboBoxEdit", (int)TaskType.Task);
                        parameter.Add("deadlineDateEdit", new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(1).AddHours(20).AddTicks(-1));
                        parameter.Add("nameTextEdit", "Kontrola úžitkovosti");
                        parameter.Add("descriptionMemoEdit", "Pre zviera: " + orderToBeResearched.ElementAt(i).OrderId + " je potrebné vykonať kontrolu úžitkovosti po: " + orderToBeResearched.ElementAt(i).OrderCarId + " dňoch od narodenia.");

                        List<TaskUser> assignedUsers = new List<TaskUser>();
                        for (int j = 0; j < orderToBeResearched.ElementAt(i).UsersFromFilial.Count; j++)
                        {
                            TaskUser assign = new TaskUser(orderToBeResearched.ElementAt(i).UsersFromFilial.ElementAt(j).Item1.ObjectToInt32(), "", orderToBeResearched.ElementAt(i).UsersFromFilial.ElementAt(j).Item2.ObjectToString());
                            assignedUsers.Add(assign);
                        }

                        parameter.Add("finished_timestamp", null);
                        parameter.Add("finished_by_user_id", null);
                        parameter.Add("assignedUsers", assignedUsers.ToArray());
                        parameter.Add("inobjectid", orderToBeResearched.ElementAt(i).OrderId);
                        parameter.Add("inobjectdata", orderToBeResearched.ElementAt(i).OrderCarId);
                        parameter.Add("inobjecttypeid", (Int32)TaskObjectType.Breeding);


                        list.Add(parameter);
                        TaskInsert(response, list);

                    }


                    #endregion


                }

                #endregion


                #region Generate task - breeding research - 365 days

                // get data for notification
                command = new NpgsqlCommand(@"
SELECT b.breeding_id, b.birth_date, array_agg(t.uzivatelWithEmail) as usersWithEmails
FROM " + Services.Properties.Settings.Default.DBSchema + @".breeding b 
,(
SELECT upp.uzivatel_id||'X'||u.email as uzivatelWithEmail from framework.uzivatel_pristupove_pravo upp 
JOIN framework.uzivatel u on (u.uzivatel_id = upp.uzivatel_id)
WHERE upp.pristupove_pravo_id IN (60) and upp.aktivny = true
) t
WHERE 
(b.birth_date)::date = (CURRENT_DATE - INTERVAL '358 day')::date
AND
NOT EXISTS 
(
SELECT 1 
FROM " + Services.Properties.Settings.Default.DBSchema + @".task t 
WHERE t.task_object_id = b.breeding_id 
AND t.task_object_data::int8 = 365
) 
GROUP BY b.breeding_id, b.birth_date", connection);

                // Same steps as the 120 block. The birth date must be exactly 358 days before
                // CURRENT_DATE, and the duplicate check and stored tag both use 365.
                if (command != null)
                {
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);

                    List<TaskTO> orderToBeResearched = new List<TaskTO>();
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // read
                            TaskTO order = new TaskTO();

                            order.OrderId = reader["breeding_id"].ObjectToInt32();
                            order.OrderCarId = 365;

                            List<string> userWithEmails = new List<string>(reader["usersWithEmails"] as string[]);

                            order.UsersFromFilial = new List<Tuple<int, string>>();
                            foreach (string userWithEmail in userWithEmails)
                            {
                                int id = Convert.ToInt32(userWithEmail.Substring(0, userWithEmail.IndexOf("X")));
                                string email = userWithEmail.Substring(userWithEmail.IndexOf("X") + 1);
                                order.UsersFromFilial.Add(new Tuple<int, string>(id, email));
                            }

                            orderToBeResearched.Add(order);
                        }

                    }

                    #region create task

                    for (int i = 0; i < orderToBeResearched.Count; i++)
                    {
                        List<object> list = new List<object>();
                        Dictionary<string, object> parameter = new Dictionary<string, object>();
                        parameter.Add("taskTypeComboBoxEdit", (int)TaskType.Task);
                        parameter.Add("deadlineDateEdit", new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(1).AddHours(20).AddTicks(-1));
                        parameter.Add("nameTextEdit", "Kontrola úžitkovosti");
                        parameter.Add("descriptionMemoEdit", "Pre zviera: " + orderToBeResearched.ElementAt(i).OrderId + " je potrebné vykonať kontrolu úžitkovosti po: " + orderToBeResearched.ElementAt(i).OrderCarId + " dňoch od narodenia.");

                        List<TaskUser> assignedUsers = new List<TaskUser>();
                        for (int j = 0; j < orderToBeResearched.ElementAt(i).UsersFromFilial.Count; j++)
                        {
                            TaskUser assign = new TaskUser(orderToBeResearched.ElementAt(i).UsersFromFilial.ElementAt(j).Item1.ObjectToInt32(), "", orderToBeResearched.ElementAt(i).UsersFromFilial.ElementAt(j).Item2.ObjectToString());
                            assignedUsers.Add(assign);
                        }

                        parameter.Add("finished_timestamp", null);
                        parameter.Add("finished_by_user_id", null);
                        parameter.Add("assignedUsers", assignedUsers.ToArray());
                        parameter.Add("inobjectid", orderToBeResearched.ElementAt(i).OrderId);
                        parameter.Add("inobjectdata", orderToBeResearched.ElementAt(i).OrderCarId);
                        parameter.Add("inobjecttypeid", (Int32)TaskObjectType.Breeding);


                        list.Add(parameter);
                        TaskInsert(response, list);

                    }


                    #endregion


                }

                #endregion


                #region Generate task - breeding research - 493 days

                // get data for notification
                command = new NpgsqlCommand(@"
SELECT b.breeding_id, b.birth_date, array_agg(t.uzivatelWithEmail) as usersWithEmails
FROM " + Services.Properties.Settings.Default.DBSchema + @".breeding b 
,(
SELECT upp.uzivatel_id||'X'||u.email as uzivatelWithEmail from framework.uzivatel_pristupove_pravo upp 
JOIN framework.uzivatel u on (u.uzivatel_id = upp.uzivatel_id)
WHERE upp.pristupove_pravo_id IN (60) and upp.aktivny = true
) t
WHERE 
(b.birth_date)::date = (CURRENT_DATE - INTERVAL '493 day')::date
AND
NOT EXISTS 
(
SELECT 1 
FROM " + Services.Properties.Settings.Default.DBSchema + @".task t 
WHERE t.task_object_id = b.breeding_id 
AND t.task_object_data::int8 = 500
) 
GROUP BY b.breeding_id, b.birth_date", connection);

                // Same steps as the 120 block, but the date offset in the query is 493 days while
                // the duplicate check, stored tag and description all use 500.
                if (command != null)
                {
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);

                    List<TaskTO> orderToBeResearched = new List<TaskTO>();
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // read
                            TaskTO order = new TaskTO();

                            order.OrderId = reader["breeding_id"].ObjectToInt32();
                            order.OrderCarId = 500;

                            List<string> userWithEmails = new List<string>(reader["usersWithEmails"] as string[]);

                            order.UsersFromFilial = new List<Tuple<int, string>>();
                            foreach (string userWithEmail in userWithEmails)
                            {
                                int id = Convert.ToInt32(userWithEmail.Substring(0, userWithEmail.IndexOf("X")));
                                string email = userWithEmail.Substring(userWithEmail.IndexOf("X") + 1);
                                order.UsersFromFilial.Add(new Tuple<int, string>(id, email));
                            }

                            orderToBeResearched.Add(order);
                        }

                    }

                    #region create task

                    for (int i = 0; i < orderToBeResearched.Count; i++)
                    {
                        List<object> list = new List<object>();
                        Dictionary<string, object> parameter = new Dictionary<string, object>();
                        parameter.Add("taskTypeComboBoxEdit", (int)TaskType.Task);
                        parameter.Add("deadlineDateEdit", new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(1).AddHours(20).AddTicks(-1));
                        parameter.Add("nameTextEdit", "Kontrola úžitkovosti");
                        parameter.Add("descriptionMemoEdit", "Pre zviera: " + orderToBeResearched.ElementAt(i).OrderId + " je potrebné vykonať kontrolu úžitkovosti po: " + orderToBeResearched.ElementAt(i).OrderCarId + " dňoch od narodenia.");

                        List<TaskUser> assignedUsers = new List<TaskUser>();
                        for (int j = 0; j < orderToBeResearched.ElementAt(i).UsersFromFilial.Count; j++)
                        {
                            TaskUser assign = new TaskUser(orderToBeResearched.ElementAt(i).UsersFromFilial.ElementAt(j).Item1.ObjectToInt32(), "", orderToBeResearched.ElementAt(i).UsersFromFilial.ElementAt(j).Item2.ObjectToString());
                            assignedUsers.Add(assign);
                        }

                        parameter.Add("finished_timestamp", null);
                        parameter.Add("finished_by_user_id", null);
                        parameter.Add("assignedUsers", assignedUsers.ToArray());
                        parameter.Add("inobjectid", orderToBeResearched.ElementAt(i).OrderId);
                        parameter.Add("inobjectdata", orderToBeResearched.ElementAt(i).OrderCarId);
                        parameter.Add("inobjecttypeid", (Int32)TaskObjectType.Breeding);


                        list.Add(parameter);
                        TaskInsert(response, list);

                    }


                    #endregion


                }

                #endregion


                #region Generate task - regular

                // get data for notification
                command = new NpgsqlCommand(@"
SELECT t.task_id, t.task_type_id, t.deadline_days, t.description, t.deadline, t.name, array_agg(DISTINCT u.uzivatel_id||'X'||u.email) as usersWithEmails, ((SELECT count(*) FROM " + Services.Properties.Settings.Default.DBSchema + @".task t3 WHERE t3.task_object_id=t.task_id AND t3.task_object_type_id = :intaskObjectTypeId)+1) as count
FROM " + Services.Properties.Settings.Default.DBSchema + @".task t
JOIN " + Services.Properties.Settings.Default.DBSchema + @".task_assignment ta ON(t.task_id = ta.task_id)
JOIN framework.uzivatel u ON(u.uzivatel_id = ta.assigned_user_id)
WHERE
t.task_interval_id IS NOT NULL
AND t.task_status_id = 1
AND
(t.deadline
- ('' || t.deadline_days || ' day')::INTERVAL
+ (('' || (Select cti.value FROM " + Services.Properties.Settings.Default.DBSchema + @".code_task_interval cti WHERE cti.task_interval_id = t.task_interval_id)::INT || ' day')::INTERVAL
* (SELECT count(*) FROM " + Services.Properties.Settings.Default.DBSchema + @".task WHERE task_object_id = t.task_id AND task_object_type_id = :intaskObjectTypeId))
) < CURRENT_TIMESTAMP(6)
AND NOT EXISTS
(
SELECT 1
FROM " + Services.Properties.Settings.Default.DBSchema + @".task t2
WHERE COALESCE(t2.task_object_data::int, 0) > ((SELECT count(*) FROM " + Services.Properties.Settings.Default.DBSchema + @".task t3 WHERE t3.task_object_id = t.task_id AND t3.task_object_type_id = :intaskObjectTypeId) + 1)
AND t2.task_object_type_id = :intaskObjectTypeId
AND t2.task_object_id = t.task_id)
GROUP BY t.deadline_days, t.deadline, t.name, t.task_id, t.description", connection);

                // The statement above selects open (status 1) tasks that have an interval and
                // assigned users. For each it counts the tasks already spawned from it (object
                // type PlannedTask, object id equal to its task_id); the count column is that
                // number plus 1. A row is returned once deadline − deadline_days days + interval
                // value days × spawned count is before now. Example: deadline 1 March 08:00,
                // deadline_days 5, interval value 7 and 2 spawned tasks give 10 March 08:00; after
                // that moment the row returns with count 3.
                if (command != null)
                {
                    // The one parameter serves every subquery that counts spawned tasks, including
                    // the NOT EXISTS check. That check skips a template if any spawned task has
                    // task_object_data greater than the spawned count plus 1.
                    command.Parameters.AddWithValue("intaskObjectTypeId", (int)TaskObjectType.PlannedTask);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);

                    // read data from select query, deep copy of datareader
                    List<TaskTO> orderToBeResearched = new List<TaskTO>();
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // read
                            TaskTO order = new TaskTO(reader["task_id"].ObjectToInt32(), reader["deadline_days"].ObjectToInt32(), reader["name"].ObjectToString(), reader["task_type_id"].ObjectToInt32());

                            // The array uses DISTINCT, so a user assigned twice to the template is
                            // listed once.
                            List<string> userWithEmails = new List<string>(reader["usersWithEmails"] as string[]);

                            order.UsersFromFilial = new List<Tuple<int, string>>();
                            foreach (string userWithEmail in userWithEmails)
                            {
                                int id = Convert.ToInt32(userWithEmail.Substring(0, userWithEmail.IndexOf("X")));
                                string email = userWithEmail.Substring(userWithEmail.IndexOf("X") + 1);
                                order.UsersFromFilial.Add(new Tuple<int, string>(id, email));
                            }
                            order.Description = reader["description"].ObjectToString();
                            // PreviousTaskCount receives the count column (spawned so far plus 1)
                            // and becomes inobjectdata of the new task. Spawned tasks are numbered
                            // 1, 2, 3 and so on.
                            order.PreviousTaskCount = reader["count"].ObjectToInt32();
                            order.Deadline = reader["deadline"].ObjectToDateTime();
                            orderToBeResearched.Add(order);
                        }
                    }

                    // The logged number is how many templates are due in this run, before any
                    // insert.
                    ServicesUtils.Default.Log("GenerateTasks - AFTER Generate regular task. New tasks count: " + orderToBeResearched.Count + "<<<", ServiceLogLevel.Debug);

                    #region create task

                    for (int i = 0; i < orderToBeResearched.Count; i++)
                    {
                        List<object> list = new List<object>();
                        Dictionary<string, object> parameter = new Dictionary<string, object>();
                        // The spawned task keeps the template's type, so TaskInsert applies the
                        // same status and mail rules as for the original.
                        parameter.Add("taskTypeComboBoxEdit", orderToBeResearched.ElementAt(i).TaskTypeId);

                        int day = 0;
                        // Keeps the template's day of month when the current month has that day;
                        // otherwise it uses today's day. Example: a template due on the 31st, run
                        // on 5 April (30 days), gives day 5. A template due on the 15th gives 15
                        // April.
                        if (orderToBeResearched.ElementAt(i).Deadline.Day <= DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month))
                        {
                            day = Convert.ToInt32(orderToBeResearched.ElementAt(i).Deadline.Day);
                        }
                        else
                        {
                            day = DateTime.Now.Day;
                        }

                        // Year and month come from the current date; hour and minute come from the
                        // template deadline, with seconds set to zero. Example: template 15 Jan
                        // 14:45 run in April gives 15 April 14:45:00.
                        DateTime deadline = new DateTime(DateTime.Now.Year, DateTime.Now.Month, day, orderToBeResearched.ElementAt(i).Deadline.Hour, orderToBeResearched.ElementAt(i).Deadline.Minute, 0);

                        parameter.Add("deadlineDateEdit", deadline);
                        parameter.Add("nameTextEdit", orderToBeResearched.ElementAt(i).Name);
                        parameter.Add("descriptionMemoEdit", orderToBeResearched.ElementAt(i).Description);

                        List<TaskUser> assignedUsers = new List<TaskUser>();
                        for (int j = 0; j < orderToBeResearched.ElementAt(i).UsersFromFilial.Count; j++)
                        {
                            TaskUser assign = new TaskUser(orderToBeResearched.ElementAt(i).UsersFromFilial.ElementAt(j).Item1.ObjectToInt32(), "", orderToBeResearched.ElementAt(i).UsersFromFilial.ElementAt(j).Item2.ObjectToString());
                            assignedUsers.Add(assign);
                        }

                        parameter.Add("finished_timestamp", null);
                        parameter.Add("finished_by_user_id", null);
                        parameter.Add("assignedUsers", assignedUsers.ToArray());                        
                        // The link back to the template (task id plus object type PlannedTask) is
                        // what the spawned-count subqueries above count on the next run.
                        parameter.Add("inobjectid", orderToBeResearched.ElementAt(i).TaskId);
                        parameter.Add("inobjectdata", orderToBeResearched.ElementAt(i).PreviousTaskCount);
                        parameter.Add("inobjecttypeid", (Int32)TaskObjectType.PlannedTask);

                        list.Add(parameter);
                        // No interval key is passed, so the spawned task is a plain task and never
                        // becomes a template itself.
                        TaskInsert(response, list);
                    }

                    // Logged after all spawned tasks for due templates have been attempted.
                    ServicesUtils.Default.Log("GenerateTasks - AFTER FIRST SELECT READER", ServiceLogLevel.Debug);


                    #endregion

                }

                #endregion


                // Commits only the read transaction of this connection. Each insert's own commit
                // was decided earlier inside TaskInsert.
                if (response.Errors.Count == 0)
                {
                    transaction.Commit();
                }
            }

            #endregion

        }
    }
}
