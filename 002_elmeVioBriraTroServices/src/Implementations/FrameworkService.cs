/*
 * Exposes the framework's WCF operations: logging a user in from a registered device, logging out,
 * test pings, password change, plus static helpers that other services call for rights checks, log
 * filtering, client log rows and dynamic SQL filters. Every operation reads the caller's login
 * from ServiceSecurityContext and talks to PostgreSQL through a fresh connection from
 * ServicesUtils.Default, which also holds the per-user session and the logger. Connect must run
 * first: it loads the User with its access rights and log levels and opens the session. Session,
 * CheckRight and CheckServiceLogLevel then read that session, and Disconnect closes it.
 */
namespace elmeVio.BriraTro.Services.Implementations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;    
    using Npgsql;
    using elmeVio.BriraTro.Services.Interfaces;
    using Shared.DataContracts;
    using Shared.Enums;
    using elmeVio.BriraTro.Services.Properties;
    using elmeVio.BriraTro.Shared;
    using Newtonsoft.Json;
    using elmeVio.BriraTro.Shared.Framework;
    using elmeVio.BriraTro.Shared.Extensions;
    using elmeVio.BriraTro.Classes;

	/// <summary>
	/// PerCall gives each request a new service instance, so nothing is kept in fields between
	/// calls; all per-user state lives in the ServicesUtils.Default session and in the database.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "http://services.example/Services")]
	[CustomBehavior]
	public class FrameworkService : ELMEVIOService, IFrameworkService
    {
		/// <summary>
		/// Authenticates the current WCF identity for the device identified by macAddress and
		/// builds its User. Steps run in a fixed order: identity lookup, login-statistics update,
		/// rights expansion, Login-right check, log-level loading, then session opening. Any failed
		/// check returns a ResponseContract holding null and leaves no session open.
		/// </summary>
		public ResponseContract<User> Connect(string macAddress)
        {
            // Stays null until the identity query finds a row, and every early return hands back
            // null instead.
            User user = null;

            // The using block disposes the connection before OpenSession runs, so the session only
            // gets the filled User object and not the connection.
            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                // Matches only an active account whose login equals the WCF identity name and that
                // is linked, through uzivatel_pristupove_miesto, to an access point with the given
                // MAC address. The same account called from an unregistered device gets no row.
                NpgsqlCommand myCommand = new NpgsqlCommand("select u.uzivatel_id, u.meno, u.priezvisko, u.email, u.telefon " +
                                                            "from framework.uzivatel u " +
                                                            "where u.login=:login " +
                                                            "and u.aktivny=true " +
                                                            "AND EXISTS " + 
                                                            "(SELECT 1 " +
                                                            "FROM framework.uzivatel_pristupove_miesto up " +
                                                            "JOIN framework.pristupove_miesto pm ON (up.pristupove_miesto_id=pm.pristupove_miesto_id) " +
                                                            "WHERE up.uzivatel_id=u.uzivatel_id " +
                                                            "AND pm.mac_adresa=:inmac_adresa)", conn);
                myCommand.Parameters.AddWithValue("login", ServiceSecurityContext.Current.PrimaryIdentity.Name);
                myCommand.Parameters.AddWithValue("inmac_adresa", macAddress);
                using (var dr = myCommand.ExecuteReader())
                {
                    // Only the first row is read. The login is expected to be unique, so more rows
                    // would be ignored.
                    if (dr.Read())
                    {
                        user = new User();
                        // Each column value is turned into text by interpolation, so a DBNull
                        // column gives an empty part and the name keeps the separating space on
                        // that side.
                        user.Name = $"{dr["meno"]} {dr["priezvisko"]}";
                        // Login comes from the authenticated identity rather than from the row;
                        // the query already required the two to be equal.
                        user.Login = ServiceSecurityContext.Current.PrimaryIdentity.Name;
                        user.Email = dr["email"].ToString();
                        user.Phone = dr["telefon"].ToString();
                        // Falls back to 0 when the column value is not a boxed int.
                        user.Id = dr["uzivatel_id"] as int? ?? 0;
                    }
                    else
                    {
                        // The reader is disposed by the return, and no statistics are written for
                        // a failed lookup.
                        return new ResponseContract<User>(null);
                    }
                }

                // The transaction is committed right after the single update and is not used by
                // the later read-only queries.
                var myTran = conn.BeginTransaction();

                // Records a successful login: the timestamp becomes now(), the counter goes from
                // NULL or n to 1 or n+1 through coalesce, and the current bad-login counter is
                // reset to 0. This runs before the Login right is checked, so a user later
                // rejected for lacking that right is still counted as logged in.
                NpgsqlCommand myCommand2 = new NpgsqlCommand("update framework.uzivatel set posledne_prihlasenie=now(), pocet_prihlaseni=coalesce(pocet_prihlaseni,0)+1,pocet_zlych_prihlaseni_aktualne=0 where login=:login and aktivny=true", conn);
                myCommand2.Parameters.AddWithValue("login", ServiceSecurityContext.Current.PrimaryIdentity.Name);
                myCommand2.ExecuteNonQuery();
                
                myTran.Commit();

                // The recursive CTE starts from rights granted to the user that are active, not
                // closed (platnost_do is null) and already valid (platnost_od before now). It then
                // keeps adding every right whose parent is already in the set, so granting a
                // parent right brings in its whole subtree. UNION removes duplicates, which also
                // ends the recursion if a parent chain loops back on itself.
                NpgsqlCommand myCommand3 = new NpgsqlCommand("with recursive prava(pristupove_pravo_id, pristupove_pravo_otec_id) as (\r\n" +
                                                            "select pristupove_pravo_id, pristupove_pravo_otec_id from framework.uzivatel_pristupove_pravo upp left join framework.pristupove_pravo pp using (pristupove_pravo_id) \r\n" +
                                                            "where uzivatel_id=:uzivatel_id and aktivny=true and platnost_do is null and platnost_od<now()\r\n" +
                                                            "union \r\n" +
                                                            "select pp.pristupove_pravo_id, pp.pristupove_pravo_otec_id from prava p, framework.pristupove_pravo pp where pp.pristupove_pravo_otec_id=p.pristupove_pravo_id\r\n" +
                                                            ")\r\n" +
                                                            "select pristupove_pravo_id from prava", conn);
                myCommand3.Parameters.AddWithValue("uzivatel_id", user.Id);
                using (var dr = myCommand3.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Each database id is cast straight to the AccessRight enum, so ids
                        // missing from the enum still end up in the list as unnamed values.
                        user.AccessRights.Add((AccessRight)dr["pristupove_pravo_id"]);
                    }
                }

                // The expanded rights are written out as JSON at Debug level so they can be
                // checked when a login is refused.
                var accessRightsMessage = "AccessRights = " + JsonConvert.SerializeObject(user.AccessRights);
                ServicesUtils.Default.Log(accessRightsMessage, ServiceLogLevel.Debug);

                // Login is the right that decides whether a session may open. Its absence is
                // logged at Exception level with an attached Exception, and a null response is
                // returned.
                if (!user.AccessRights.Contains(AccessRight.Login))
                {
                    string message = string.Format("{0} connected, session NOT opened - user has no Login AccessRight", ServiceSecurityContext.Current.PrimaryIdentity.Name);
                    ServicesUtils.Default.Log(message, ServiceLogLevel.Exception, new Exception(message));
                    return new ResponseContract<User>(null);
                }

                // Loads the client-side log levels assigned to the user. No rows leave the list
                // empty.
                NpgsqlCommand myCommand4 = new NpgsqlCommand("select ull.log_level_id from framework.user_log_level ull where ull.user_id=:user_id", conn);
                myCommand4.Parameters.AddWithValue("user_id", user.Id);
                using (var dr = myCommand4.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        user.LogLevels.Add((LogLevel)dr["log_level_id"]);
                    }
                }

                // Loads the service-side log levels. CheckServiceLogLevel later reads this list
                // from the session to decide what gets logged for this user.
                NpgsqlCommand myCommand5 = new NpgsqlCommand("select usll.service_log_level_id from framework.user_service_log_level usll where usll.user_id=:user_id", conn);
                myCommand5.Parameters.AddWithValue("user_id", user.Id);
                using (var dr = myCommand5.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        user.ServiceLogLevels.Add((ServiceLogLevel)dr["service_log_level_id"]);
                    }
                }
            }

            // The session is opened only after every check has passed and the User is complete, so
            // the session never holds a partly built user.
            ServicesUtils.Default.OpenSession(user);
            ServicesUtils.Default.Log(string.Format("{0} connected, session opened", ServiceSecurityContext.Current.PrimaryIdentity.Name), ServiceLogLevel.Debug);

            return new ResponseContract<User>(user);
        }

        /// <summary>
        /// Logs the logout first, then closes the session kept by ServicesUtils.Default, then
        /// clears the session id on the current WcfOperationContext so later code in this call sees
        /// no session.
        /// </summary>
        public void Disconnect()
        {
            ServicesUtils.Default.Log(string.Format("{0} disconnected, session closed", ServiceSecurityContext.Current.PrimaryIdentity.Name), ServiceLogLevel.Debug);
            ServicesUtils.Default.CloseSession();
            WcfOperationContext.Current.SessionId = null;
        }

		/// <summary>
		/// Echo test: returns the input followed by ".response." and the current session id, so
		/// ping "abc" in session "42" gives "abc.response.42". The same text is also sent as an
		/// information message.
		/// </summary>
		public ResponseContract<string> Ping(string ping)
		{
			ResponseContract<string> resp = new ResponseContract<string>();

            // Reads the session id through the Session member of the base service, which assumes
            // Connect has already opened a session for this caller.
            string s = Session.SessionId;

			resp.Response = ping + ".response." + s;

            ServicesUtils.Default.Log("test", ServiceLogLevel.Debug);

            resp.Response = ping + ".response." + s;

            // Copies the response text into the Informations list so a client can show it as a
            // message as well as read it as data.
            resp.Informations.Add(new ResponseMessage(resp.Response));

            return resp;
		}

        /// <summary>
        /// Builds the same response text as Ping and logs at Debug level, then throws from the time
        /// check below, so the caller gets the exception through the WCF pipeline and not the
        /// ResponseContract.
        /// </summary>
        public ResponseContract<string> PingException(string ping)
        {
            ResponseContract<string> resp = new ResponseContract<string>();

            string s = Session.SessionId;

            resp.Response = ping + ".response." + s;

            ServicesUtils.Default.Log("test", ServiceLogLevel.Debug);

            if (DateTime.Now < DateTime.Now.AddHours(1))
            {
                throw new Exception("Moja chyba");
            }

            return resp;
        }

        /// <summary>
        /// Shows the confirmation handshake: the client sends the request again, each time adding
        /// to SkipWarnings the key of the warning it has accepted. Each unconfirmed key stops the
        /// call with one warning. Only after warning1, warning2 and warning3 have all been sent
        /// back is the real response built.
        /// </summary>
        public ResponseContract<string> PingWarning(RequestContract<string> ping)
        {
            ResponseContract<string> resp = new ResponseContract<string>();

            string s = Session.SessionId;

            // Checks run in a fixed order, so SkipWarnings {"warning1"} returns warning2, and
            // {"warning2","warning3"} still returns warning1.
            if (!ping.SkipWarnings.Contains("warning1"))
            {
                // The second ResponseMessage argument is the key the client must add to
                // SkipWarnings to get past this check.
                resp.AddWarning(new ResponseMessage("Ste si isty (1) ?", "warning1"));
                return resp;
            }

		    if (!ping.SkipWarnings.Contains("warning2"))
            {
                resp.AddWarning(new ResponseMessage("Ste si isty (2) ?", "warning2"));
                return resp;
		    }

            if (!ping.SkipWarnings.Contains("warning3"))
            {
                resp.AddWarning(new ResponseMessage("Ste si isty (3) ?", "warning3"));
                return resp;
            }

            // Reached only when all three keys are present; the response has the same format as in
            // Ping.
            resp.Response = ping.Request + ".response." + s;

            resp.Informations.Add(new ResponseMessage(resp.Response));

            return resp;
        }

        /// <summary>
        /// Changes the current user's password after confirming oldPwd. On success the new password
        /// is returned as Response; on failure a localized error is added and Response stays unset.
        /// </summary>
        public ResponseContract<string> ChangePassword(string oldPwd , string newPwd)
        {
            ResponseContract<string> resp = new ResponseContract<string>();

            // Keeps the stored password read back from the database and stays at its initial value
            // when no row matches.
            string s = "";

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                // A row comes back only when the login, the old password and the active flag all
                // match, so a wrong old password or an inactive account gives no row.
                NpgsqlCommand myCommand = new NpgsqlCommand("select heslo from framework.uzivatel where login=:login and heslo=:heslo and aktivny=true", conn);
                myCommand.Parameters.AddWithValue("login", ServiceSecurityContext.Current.PrimaryIdentity.Name);
                myCommand.Parameters.AddWithValue("heslo", oldPwd);
                using (var dr = myCommand.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        s = dr["heslo"].ToString();
                    }
                }

                // Compares the stored value with oldPwd before writing.
                if (s.Equals(oldPwd))
                {
                    var myTran = conn.BeginTransaction();

                    // The WHERE clause repeats the old-password and active conditions, so the
                    // update changes nothing if the row was changed between the select and this
                    // statement. The row count is not checked, so success is reported either way.
                    NpgsqlCommand myCommand2 = new NpgsqlCommand("update framework.uzivatel set heslo=:noveHeslo where login=:login and aktivny=true and heslo=:heslo", conn);
                    myCommand2.Parameters.AddWithValue("login", ServiceSecurityContext.Current.PrimaryIdentity.Name);
                    myCommand2.Parameters.AddWithValue("noveHeslo", newPwd);
                    myCommand2.Parameters.AddWithValue("heslo", oldPwd);
                    myCommand2.ExecuteNonQuery();

                    myTran.Commit();
                    // Returns the new password to the caller as confirmation.
                    resp.Response = newPwd;
                    return resp;
                }
            }
            
            // Reached only when the stored password did not match; the using block has already
            // closed the connection.
            resp.AddError(new ResponseMessage(Services.Localization.Errors.CHANGE_PASSWORD_ERROR));

            return resp;
		}

        /// <summary>
        /// Checks against the database whether the session user has been granted accessRight
        /// directly. Unlike the recursive query in Connect, only rows in uzivatel_pristupove_pravo
        /// for the user match, with no filter on validity dates or active flag, so a right held
        /// only through a parent right returns false here.
        /// </summary>
        public static bool CheckRight(AccessRight accessRight)
		{
			using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
			{
				conn.Open();

				NpgsqlCommand myCommand = new NpgsqlCommand("select 1 from framework.uzivatel_pristupove_pravo where uzivatel_id =:inuzivatel_id AND pristupove_pravo_id=:inpristupove_pravo_id", conn);
				if (myCommand != null)
				{
					// Without a session the user id used is 0. The result then depends on whether
					// rows exist for id 0.
					myCommand.Parameters.AddWithValue("inuzivatel_id", ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id);
					// The enum value is passed as its integer id, the same numbering Connect casts
					// back from.
					myCommand.Parameters.AddWithValue("inpristupove_pravo_id", (int)accessRight);
					using (var dr = myCommand.ExecuteReader())
					{
						if (dr.Read())
						{
							// Any returned row means granted. The return exits the reader and
							// connection using blocks and disposes both.
							return true;
						}
					}
				}
			}
            return false;
		}

        /// <summary>
        /// Decides whether a message at logLevel should be logged for the current caller. It
        /// returns false only when a session with a user exists and that user's ServiceLogLevels,
        /// loaded by Connect, lack the level. With no session or no user every level is allowed, so
        /// messages logged before login are kept.
        /// </summary>
        public static bool CheckServiceLogLevel(ServiceLogLevel logLevel)
        {
            if (ServicesUtils.Default.Session != null && ServicesUtils.Default.Session.User != null && !ServicesUtils.Default.Session.User.ServiceLogLevels.Contains(logLevel))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes a new version of a client record into the client_log table on the caller's
        /// connection, which the caller must already have opened. The method opens no transaction
        /// of its own. It returns the number of rows updated plus the number inserted.
        /// </summary>
        public static int AddLogRecord<T>(T to, NpgsqlConnection connection) where T : LogTO
        {
            int result = 0;

            // Both counts stay 0 when the branch below is skipped, so the method then returns 0.
            int delete_rows = 0;
            int insert_rows = 0;

            if (to.GetType() == typeof(int))
            {
                // Closes the client's current version by setting valid_to on the row with the
                // latest valid_from, so that the insert below becomes the newest version. The
                // schema name comes from settings and is joined into the SQL text, while row
                // values go in as parameters.
                NpgsqlCommand updateLogRecordCommand = new NpgsqlCommand("UPDATE " +
                    Properties.Settings.Default.DBSchema + ".client_log c " +
                    "set valid_to = :valid_to where c.client_id = :client_id " +
                    "and c.valid_from = (select MAX(valid_from) from " + Properties.Settings.Default.DBSchema + ".client_log cc where cc.client_id = :client_id)", connection);

                if (updateLogRecordCommand != null)
                {
                    // The formatted command text is logged at Command level before it runs.
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(updateLogRecordCommand), ServiceLogLevel.Command);
                    delete_rows = updateLogRecordCommand.ExecuteNonQuery();

                    // The affected-row count is logged only when rows changed, so a client with no
                    // earlier log row leaves no update line in the log.
                    if (0 < delete_rows)
                    {
                        ServicesUtils.Default.Log("Update log affected rows: " + delete_rows, ServiceLogLevel.Command);
                    }
                }

                // Inserts the new version with the full set of client columns, including
                // logged_by_client_id, the validity range and the active flag.
                NpgsqlCommand insertNewLogRecordCommand = new NpgsqlCommand("INSERT INTO " +
                    Properties.Settings.Default.DBSchema + ".client_log (" +
                    "logged_by_client_id," +
                    "valid_from," +
                    "valid_to," +
                    "client_id," +
                    "name," +
                    "surr_name," +
                    "street," +
                    "city," +
                    "state_id," +
                    "first_name," +
                    "company_name," +
                    "type_id," +
                    "post_code," +
                    "ico," +
                    "dic," +
                    "icdph," +
                    "rent_number," +
                    "email," +
                    "phone_number," +
                    "property_id," +
                    "id_card_number," +
                    "driving_licence_number," +
                    "birthdate," +
                    "active)" +
                    "VALUES (" +
                    ":logged_by_client_id," +
                    ":valid_from," +
                    ":valid_to," +
                    ":client_id," +
                    ":name," +
                    ":surr_name," +
                    ":street," +
                    ":city," +
                    ":state_id," +
                    ":first_name," +
                    ":company_name," +
                    ":type_id," +
                    ":post_code," +
                    ":ico," +
                    ":dic," +
                    ":icdph," +
                    ":rent_number," +
                    ":email," +
                    ":phone_number," +
                    ":property_id," +
                    ":id_card_number," +
                    ":driving_licence_number," +
                    ":birthdate," +
                    ":active)", connection);

                if (insertNewLogRecordCommand != null)
                {
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(insertNewLogRecordCommand), ServiceLogLevel.Command);
                    insert_rows = insertNewLogRecordCommand.ExecuteNonQuery();

                    // As with the update, the row count is logged only when positive.
                    if (0 < insert_rows)
                    {
                        ServicesUtils.Default.Log("Insert log affected rows: " + insert_rows, ServiceLogLevel.Command);
                    }
                }
            }


            // For example, one closed version and one inserted row give 2.
            result = delete_rows + insert_rows;
            return result;
        }

        /// <summary>
        /// Builds an SQL fragment of extra JOINs and a WHERE clause, plus its named parameters,
        /// from filter values. Each tuple holds the dictionary key, the column name used in SQL,
        /// and an optional key into additionalJoins. Keys missing from the dictionary, null values
        /// and values equal to their type's "no filter" marker add nothing. Matched join keys are
        /// removed from the caller's additionalJoins, so the caller's dictionary is changed.
        /// </summary>
        public static Tuple<string,List<Tuple<string, object>>> GetAdditionalJoinAndWhereWithParameters(Tuple<string, string, string>[] keysWithColumnNamesAndJoinIdentifiers, Dictionary<string, object> dictionary, Dictionary<string, string> additionalJoins)
        {
            Tuple<string, List<Tuple<string, object>>> retVal = null;

            // -1 means "no filter" for numeric values. Here it is used only for decimal? values;
            // the other numeric branches compare with the literal -1.
            int noFilterValue = -1;

            Tuple<string, List<Tuple<string, object>>> result = null;
            List<Tuple<string, object>> parametersList = new List<Tuple<string, object>>();
            string where = "";
            // Set by the first condition added: that condition gets " where " in front and every
            // later one " and ".
            bool anyValue = false;
            // Collects join clauses in the order their filters are met. Each join is added at most
            // once, because its key is removed from additionalJoins when used.
            string joinColumns = "";

            // Tuple order decides the order of joins and conditions, which matters when one join
            // clause refers to another.
            foreach (var t in keysWithColumnNamesAndJoinIdentifiers)
            {
                if (dictionary.ContainsKey(t.Item1))
                {
                    // A boxed value matches only one branch, in this order: DateTime,
                    // List<object>, string, then the numeric and bool types. A value of any other
                    // type is skipped.
                    if (dictionary[t.Item1] is DateTime)
                    {
                        // DateTime.MinValue means no date filter.
                        if ((dictionary[t.Item1] as DateTime?) != DateTime.MinValue)
                        {
                            if (t.Item3 != null)
                            {
                                // The join is added only if its key is still present, so a second
                                // filter using the same join reuses the one already added.
                                if (additionalJoins.ContainsKey(t.Item3))
                                {
                                    joinColumns += string.Concat(" ", additionalJoins[t.Item3], " ");
                                    additionalJoins.Remove(t.Item3);
                                }
                            }

                            if (!anyValue)
                            {
                                anyValue = true;
                                where += " where ";
                            }
                            else
                            {
                                where += " and ";
                            }

                            where += " " + t.Item2 + "::date =:" + t.Item2 + "::date";

                            // The date is formatted as "yyyy-MM-dd HH:mm:ss" and passed through
                            // GetFormatedCompareParameter. The condition compares both sides as
                            // dates, so the time part does not affect the match.
                            parametersList.Add(new Tuple<string, object>(t.Item2, ServicesUtils.Default.GetFormatedCompareParameter((dictionary[t.Item1] as DateTime?).ObjectToDateTime().ToString("yyyy-MM-dd HH:mm:ss"))));
                        }
                    }
                    else if (dictionary[t.Item1] is List<object>)
                    {
                        // An empty list adds nothing; otherwise it becomes an IN list with one
                        // parameter per element.
                        if ((dictionary[t.Item1] as List<object>).Count > 0)
                        {
                            if (t.Item3 != null)
                            {
                                if (additionalJoins.ContainsKey(t.Item3))
                                {
                                    joinColumns += string.Concat(" ", additionalJoins[t.Item3], " ");
                                    additionalJoins.Remove(t.Item3);
                                }
                            }

                            if (!anyValue)
                            {
                                anyValue = true;
                                where += " where ";
                            }
                            else
                            {
                                where += " and ";
                            }

                            where += " " + t.Item2 + " in (";

                            for (int i = 0; i < (dictionary[t.Item1] as List<object>).Count; i++)
                            {
                                // Dots in the column name become underscores, so column
                                // "c.state_id" with two items gives " c.state_id in
                                // (:c_state_id_in_0, :c_state_id_in_1)".
                                string parameterName = t.Item2.Replace(".", "_") + "_in_" + i;
                                where += (i > 0 ? ", " : "") + ":" + parameterName;
                                parametersList.Add(new Tuple<string, object>(parameterName, (dictionary[t.Item1] as List<object>)[i]));
                            }

                            where += ")";
                        }
                    }
                    else if (dictionary[t.Item1] is string)
                    {
                        // An empty string or "*" means no filter; any other text goes through
                        // GetFormatedCompareString, which builds the comparison condition for the
                        // column.
                        if ((dictionary[t.Item1] as string) != "" && (dictionary[t.Item1] as string) != "*")
                        {
                            if (t.Item3 != null)
                            {
                                if (additionalJoins.ContainsKey(t.Item3))
                                {
                                    joinColumns += string.Concat(" ", additionalJoins[t.Item3], " ");
                                    additionalJoins.Remove(t.Item3);
                                }
                            }

                            if (!anyValue)
                            {
                                anyValue = true;
                                where += " where ";
                            }
                            else
                            {
                                where += " and ";
                            }

                            where += " " + ServicesUtils.Default.GetFormatedCompareString(t.Item2, (dictionary[t.Item1] as string).ObjectToString(), false) + " ";

                            parametersList.Add(new Tuple<string, object>(t.Item2, ServicesUtils.Default.GetFormatedCompareParameter((dictionary[t.Item1] as string).ObjectToString())));
                        }
                    }
                    else if (dictionary[t.Item1] is int)
                    {
                        // An int of -1 means no filter. A boxed nullable int arrives as a plain
                        // int, so it is handled here as well.
                        if (dictionary[t.Item1] as int? != -1)
                        {
                            if (t.Item3 != null)
                            {
                                if (additionalJoins.ContainsKey(t.Item3))
                                {
                                    joinColumns += string.Concat(" ", additionalJoins[t.Item3], " ");
                                    additionalJoins.Remove(t.Item3);
                                }
                            }

                            if (!anyValue)
                            {
                                anyValue = true;
                                where += " where ";
                            }
                            else
                            {
                                where += " and ";
                            }

                            where += " " + ServicesUtils.Default.GetFormatedCompareString(t.Item2, (dictionary[t.Item1] as int?).ObjectToString(), false) + " ";

                            parametersList.Add(new Tuple<string, object>(t.Item2, ServicesUtils.Default.GetFormatedCompareParameter((dictionary[t.Item1] as int?).ObjectToString())));
                        }
                    }
                    else if (dictionary[t.Item1] is long)
                    {
                        // A long of -1 means no filter; the value is compared as text, like the
                        // int branch.
                        if (dictionary[t.Item1] as long? != -1)
                        {
                            if (t.Item3 != null)
                            {
                                if (additionalJoins.ContainsKey(t.Item3))
                                {
                                    joinColumns += string.Concat(" ", additionalJoins[t.Item3], " ");
                                    additionalJoins.Remove(t.Item3);
                                }
                            }

                            if (!anyValue)
                            {
                                anyValue = true;
                                where += " where ";
                            }
                            else
                            {
                                where += " and ";
                            }

                            where += " " + ServicesUtils.Default.GetFormatedCompareString(t.Item2, (dictionary[t.Item1] as long?).ObjectToString(), false) + " ";

                            parametersList.Add(new Tuple<string, object>(t.Item2, ServicesUtils.Default.GetFormatedCompareParameter((dictionary[t.Item1] as long?).ObjectToString())));
                        }
                    }
                    else if (dictionary[t.Item1] is int?)
                    {
                        if (dictionary[t.Item1] as int? != -1)
                        {
                            if (t.Item3 != null)
                            {
                                if (additionalJoins.ContainsKey(t.Item3))
                                {
                                    joinColumns += string.Concat(" ", additionalJoins[t.Item3], " ");
                                    additionalJoins.Remove(t.Item3);
                                }
                            }

                            if (!anyValue)
                            {
                                anyValue = true;
                                where += " where ";
                            }
                            else
                            {
                                where += " and ";
                            }

                            where += " " + ServicesUtils.Default.GetFormatedCompareString(t.Item2, (dictionary[t.Item1] as int?).ObjectToString(), false) + " ";

                            parametersList.Add(new Tuple<string, object>(t.Item2, ServicesUtils.Default.GetFormatedCompareParameter((dictionary[t.Item1] as int?).ObjectToString())));
                        }
                    }
                    else if (dictionary[t.Item1] is long?)
                    {
                        if (dictionary[t.Item1] as long? != -1)
                        {
                            if (t.Item3 != null)
                            {
                                if (additionalJoins.ContainsKey(t.Item3))
                                {
                                    joinColumns += string.Concat(" ", additionalJoins[t.Item3], " ");
                                    additionalJoins.Remove(t.Item3);
                                }
                            }

                            if (!anyValue)
                            {
                                anyValue = true;
                                where += " where ";
                            }
                            else
                            {
                                where += " and ";
                            }

                            where += " " + ServicesUtils.Default.GetFormatedCompareString(t.Item2, (dictionary[t.Item1] as long?).ObjectToString(), false) + " ";

                            parametersList.Add(new Tuple<string, object>(t.Item2, ServicesUtils.Default.GetFormatedCompareParameter((dictionary[t.Item1] as long?).ObjectToString())));
                        }
                    }
                    else if (dictionary[t.Item1] is decimal?)
                    {
                        // Compares with noFilterValue, converted to decimal, so -1m means no
                        // filter.
                        if (dictionary[t.Item1] as decimal? != noFilterValue)
                        {
                            if (t.Item3 != null)
                            {
                                if (additionalJoins.ContainsKey(t.Item3))
                                {
                                    joinColumns += string.Concat(" ", additionalJoins[t.Item3], " ");
                                    additionalJoins.Remove(t.Item3);
                                }
                            }

                            if (!anyValue)
                            {
                                anyValue = true;
                                where += " where ";
                            }
                            else
                            {
                                where += " and ";
                            }

                            where += " " + ServicesUtils.Default.GetFormatedCompareString(t.Item2, (dictionary[t.Item1] as decimal?).ObjectToString(), false) + " ";

                            parametersList.Add(new Tuple<string, object>(t.Item2, ServicesUtils.Default.GetFormatedCompareParameter((dictionary[t.Item1] as decimal?).ObjectToString())));
                        }
                    }
                    else if (dictionary[t.Item1] is double?)
                    {
                        // A double of -1 means no filter.
                        if (dictionary[t.Item1] as double? != -1)
                        {
                            if (t.Item3 != null)
                            {
                                if (additionalJoins.ContainsKey(t.Item3))
                                {
                                    joinColumns += string.Concat(" ", additionalJoins[t.Item3], " ");
                                    additionalJoins.Remove(t.Item3);
                                }
                            }

                            if (!anyValue)
                            {
                                anyValue = true;
                                where += " where ";
                            }
                            else
                            {
                                where += " and ";
                            }

                            where += " " + ServicesUtils.Default.GetFormatedCompareString(t.Item2, (dictionary[t.Item1] as double?).ObjectToString(), false) + " ";

                            parametersList.Add(new Tuple<string, object>(t.Item2, ServicesUtils.Default.GetFormatedCompareParameter((dictionary[t.Item1] as double?).ObjectToString())));
                        }
                    }
                    else if (dictionary[t.Item1] is bool?)
                    {
                        // A bool has no "no filter" marker: both true and false always add a
                        // condition and a parameter.
                        if (t.Item3 != null)
                        {
                            if (additionalJoins.ContainsKey(t.Item3))
                            {
                                joinColumns += string.Concat(" ", additionalJoins[t.Item3], " ");
                                additionalJoins.Remove(t.Item3);
                            }
                        }

                        if (!anyValue)
                        {
                            anyValue = true;
                            where += " where ";
                        }
                        else
                        {
                            where += " and ";
                        }

                        where += " " + ServicesUtils.Default.GetFormatedCompareString(t.Item2, (dictionary[t.Item1] as bool?).ObjectToString(), false) + " ";

                        parametersList.Add(new Tuple<string, object>(t.Item2, ServicesUtils.Default.GetFormatedCompareParameter((dictionary[t.Item1] as bool?).ObjectToString())));
                    }
                }

            }

            // Joins come before the WHERE clause so the result can follow a FROM clause directly.
            // With no active filters both strings stay empty, and the list has no entries. The
            // parameter list is copied into a new list before it is returned.
            result = new Tuple<string, List<Tuple<string, object>>>(joinColumns + where, new List<Tuple<string, object>>(parametersList));

            retVal = result;
            return retVal;
        }
    }
}
