/*
 * A single process-wide instance keeps an in-memory map from session id to Session, using the
 * session id carried by the current WCF operation context: OpenSession issues a new GUID and
 * stores the session, Session looks it up and refreshes its ping time, and CloseSession removes
 * it. Log filters each message by the current session user's allowed levels and writes it to the
 * console and a daily log file, and for errors also to an error file and the framework.log_error
 * table. Audit messages additionally go to framework.log_audit. The remaining helpers build SQL
 * comparison fragments from asterisk masks, render a command's text with its parameter values
 * inlined for logging, and hand out new PostgreSQL connections built from settings.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using elmeVio.BriraTro.Services.Properties;
using elmeVio.BriraTro.Shared.Enums;
using System.Diagnostics;
using Npgsql;
using System.Text.RegularExpressions;

namespace elmeVio.BriraTro.Services
{
    public sealed class ServicesUtils :  IDisposable
    {
        /// <summary>
        /// Private so that the instance behind Default is the only one.
        /// </summary>
        private ServicesUtils()
        {
            sessions = new Dictionary<string, Framework.Session>();
        }
        private static readonly ServicesUtils _default = new ServicesUtils();
        /// <summary>
        /// Serializes the console and file writes in Log across threads; the audit-table insert
        /// runs after this lock is released.
        /// </summary>
        private static readonly object _syncObject = new object();
        /// <summary>
        /// Filled from settings on the first Connection read and reused after that.
        /// </summary>
        private string _connectionString;

        /// <summary>
        /// Dictionary is not thread-safe, so every read and write below locks on this instance.
        /// </summary>
        Dictionary<string, Framework.Session> sessions { get; set; }

        #region Dispose
        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from running Dispose(false) after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Call Dispose on contained instances
            }
        }

        ~ServicesUtils()
        {
            Dispose(false);
        }

        #endregion Dispose

        /// <summary>
        /// Returns null when there is no operation context, no session id, or no stored session. A
        /// found session has SessionLastPing set to local time on every read, so Log (which reads
        /// this property) also counts as activity.
        /// </summary>
        public Framework.Session Session
        {
            get
            {
                if (Shared.Framework.WcfOperationContext.Current == null)
                    return null;
                if (Shared.Framework.WcfOperationContext.Current.SessionId == null)
                    return null;
                Framework.Session s = null;
                // Only the lookup is locked; the ping time is written on the returned object
                // outside the lock.
                lock (sessions)
                {
                    sessions.TryGetValue(Shared.Framework.WcfOperationContext.Current.SessionId, out s);
                }
                if (s != null)
                {
                    s.SessionLastPing = DateTime.Now;
                }

                return s;
            }
        }

        /// <summary>
        /// Does nothing without a context or session id; Dictionary.Remove returns false rather
        /// than throwing when the id is not stored.
        /// </summary>
        public void CloseSession()
        {
            if (Shared.Framework.WcfOperationContext.Current == null)
                return;

            if (Shared.Framework.WcfOperationContext.Current.SessionId == null)
                return;

            lock (sessions)
            {
                sessions.Remove(Shared.Framework.WcfOperationContext.Current.SessionId);
            }
        }
        /// <summary>
        /// Replaces the context's SessionId with a fresh GUID. A session stored under the previous
        /// id stays in the map unless CloseSession removed it first.
        /// </summary>
        public Framework.Session OpenSession(Shared.DataContracts.User u)
        {
            if (Shared.Framework.WcfOperationContext.Current == null)
                return null;

            Framework.Session rv = null;
            Shared.Framework.WcfOperationContext.Current.SessionId = Guid.NewGuid().ToString();
            rv = new Framework.Session();
            rv.SessionId = Shared.Framework.WcfOperationContext.Current.SessionId;
            rv.User = u;
            lock (sessions)
            {
                // Removing before Add keeps Add from throwing ArgumentException if the key already
                // exists.
                sessions.Remove(Shared.Framework.WcfOperationContext.Current.SessionId);
                sessions.Add(Shared.Framework.WcfOperationContext.Current.SessionId, rv);
            }

            return rv;
        }

        /// <summary>
        /// Default instance
        /// </summary>
        public static ServicesUtils Default
        {
            get
            {
                return _default;
            }
        }

        /// <summary>
        /// Logovanie užívateľských aktivít. Loguje sa na konzolu a do súboru a audit logu
        /// </summary>
        /// <param name="message">Textová informácia</param>
        /// <param name="logLevel">Úroveň logovania
        /// High - Informácia sa loguje vždy. Používa sa pre potreby logovania práce užívateľa na aplikácii.
        /// Low - Informácia sa loguje iba pre úroveň podrobnosti logov == All. Používa sa pre zistenia vnútorných chodov aplikácie. Napr. načitanie dát
        /// </param>
        public void Log(string message, ServiceLogLevel logLevel, Exception e = null)
        {
            // Frame 0 is this overload itself and frame 1 is its caller, so the caller's
            // "Namespace.Type:Method" is logged; a one-frame stack falls back to this method.
            StackTrace st = new StackTrace();
            StackFrame sf = st.GetFrame(0);
            if (st.FrameCount > 1)
                sf = st.GetFrame(1);

            var method = sf.GetMethod();

            Log(method.DeclaringType.FullName + ":" + method.Name, message, logLevel, e);
        }
        public void Log(string method, string message, ServiceLogLevel logLevel, Exception e = null)
        {
            // Messages are dropped only when a session with a user exists and that user's
            // ServiceLogLevels lacks the level; with no session or no user, every level is logged.
            if ((Default.Session != null) && (Default.Session.User != null) && (!Default.Session.User.ServiceLogLevels.Contains(logLevel)))
            {
                return;
            }
            string sessionId = "";
            lock (_syncObject)
            {
                // For example, "elmeVio.BriraTro.Services.X:Foo" becomes "X:Foo".
                method = method.Replace("elmeVio.BriraTro.Services.", "");
                if (Shared.Framework.WcfOperationContext.Current != null)
                    if (Shared.Framework.WcfOperationContext.Current.SessionId != null)
                        sessionId = Shared.Framework.WcfOperationContext.Current.SessionId;


                string typ = "";
                // Maps each level to the short tag written in the console and file lines; unlisted
                // levels become "OTHER".
                if (logLevel == ServiceLogLevel.LogStart)
                    typ = "LGSTA";
                else if (logLevel == ServiceLogLevel.LogEnd)
                    typ = "LGEND";
                else if (logLevel == ServiceLogLevel.Exception)
                    typ = "EXCPT";
                else if (logLevel == ServiceLogLevel.Debug)
                    typ = "DEBUG";
                else if (logLevel == ServiceLogLevel.Security)
                    typ = "SECUR";
                else if (logLevel == ServiceLogLevel.Audit)
                    typ = "AUDIT";
                else if (logLevel == ServiceLogLevel.AuditError)
                    typ = "AUDIT ERROR";
                else if (logLevel == ServiceLogLevel.Command)
                    typ = "COMMAND";
                else
                    typ = "OTHER";

                // Exception and AuditError write the exception's message and stack trace when one
                // is given, and go to both files and the error table. All other levels, Audit
                // included, go to the console and the daily log only.
                if ((logLevel == ServiceLogLevel.Exception) || (logLevel == ServiceLogLevel.AuditError))
                {
                    // Konzola
                    Console.WriteLine(string.Format("{0}|{1}|{2}{3}|{4}{5}", DateTime.Now.ToString(), typ, sessionId, method, (e != null ? e.Message : message), (e != null ? e.StackTrace : "")));
                    // Subor
                    WriteToFile(GetLogFilePath(), sessionId, method, e, message, typ);
                    WriteToFile(GetErrorLogFilePath(), sessionId, method, e, message, typ);
                    // DB tabulka
                    WriteToErrorTable(sessionId, method, message, e);
                }
                else
                {
                    // Konzola
                    Console.WriteLine(string.Format("{0}|{1}|{2}|{3}|{4}", DateTime.Now.ToString(), typ, sessionId, method, message));
                    // Subor
                    WriteToFile(GetLogFilePath(), sessionId, method, e, message, typ);
                }
            }
            // Runs outside the lock, so other threads' console and file writes are not held up by
            // the database insert.
            if (logLevel == ServiceLogLevel.Audit)
            {
                // DB tabulka                
                WriteToAuditTable(sessionId, method, message);
            }
        }
        /// <summary>
        /// Lines carry only the time of day because the file name already carries the date. With an
        /// exception, its message and stack trace are written in place of the message argument.
        /// </summary>
        private void WriteToFile(string filePath, string sessionId, string method, Exception e, string message, string typ)
        {
            StreamWriter sw;
            // Open the log file for writing
            if (!File.Exists(filePath))
            {
                sw = new StreamWriter(filePath);
            }
            else
            {
                sw = File.AppendText(filePath);
            }
            if (e != null)
            {
                sw.WriteLine(string.Format("{0}|{1}|{2}|{3}|{4}{5}", DateTime.Now.ToString("HH:mm:ss"), typ, sessionId, method, e.Message, e.StackTrace));
            }
            else
            {
                sw.WriteLine(string.Format("{0}|{1}|{2}|{3}|{4}", DateTime.Now.ToString("HH:mm:ss"), typ, sessionId, method, message));
            }
            // Closing flushes the line and releases the file handle so the next call can open the
            // file again.
            sw.Close();
        }
        private void WriteToAuditTable(string sessionId, string method, string message)
        {
            try
            {
                // Connection returns a new, unopened connection each time; the using block
                // disposes it.
                using (NpgsqlConnection conn = Connection)
                {
                    conn.Open();
                    NpgsqlCommand cmd = new NpgsqlCommand("insert into framework.log_audit(datum, session, metoda, popis) values (now(),:sessionid,:method,:message)", conn);
                    cmd.Parameters.AddWithValue("sessionid", sessionId);
                    cmd.Parameters.AddWithValue("method", method);
                    cmd.Parameters.AddWithValue("message", message);
                    int res = cmd.ExecuteNonQuery();
                    // ExecuteNonQuery returns the number of affected rows. A negative count is
                    // reported at AuditError level, which routes through Log into the error file
                    // and error table.
                    if (res < 0)
                        this.Log(method, "Chyba pri vkladani audit logu", ServiceLogLevel.AuditError);
                }
            }
            catch (Exception e)
            {
                // Any failure is logged at Exception level, which writes it to both files and
                // attempts the error table.
                Log(method, "", ServiceLogLevel.Exception, e);
            }
        }
        private void WriteToErrorTable(string sessionId, string method, string message, Exception e)
        {
            try
            {
                using (NpgsqlConnection conn = Connection)
                {
                    conn.Open();
                    // The :message column receives the exception's message, not the message
                    // argument.
                    NpgsqlCommand cmd = new NpgsqlCommand("insert into framework.log_error(datum, session, metoda, popis, exception) values (now(),:sessionid,:method,:message, :exception)", conn);
                    cmd.Parameters.AddWithValue("sessionid", sessionId);
                    cmd.Parameters.AddWithValue("method", method);
                    // Called with a null exception (e.g. the AuditError from WriteToAuditTable),
                    // this dereference throws. That exception is caught below and written to the
                    // error file.
                    cmd.Parameters.AddWithValue("message", e.Message);
                    cmd.Parameters.AddWithValue("exception", e.StackTrace);

                    int res = cmd.ExecuteNonQuery();
                    if (res < 0)
                        this.Log(method, "Chyba pri vkladani error audit logu", ServiceLogLevel.AuditError);
                }
            }
            catch (Exception ex)
            {
                // If the error table itself cannot be written, the failure goes to the error
                // log file only.
                WriteToFile(GetErrorLogFilePath(), sessionId, method, ex, message, "EXCPT");
            }
        }
        /// <summary>
        /// Produces LogFileName + "_yyyy_MM_dd" + LogFileExtension, so a new file starts each
        /// calendar day.
        /// </summary>
        private string GetLogFilePath()
        {
            return (Settings.Default.LogFileName + "_" + DateTime.Today.ToString("yyyy_MM_dd") + Settings.Default.LogFileExtension);
        }
        /// <summary>
        /// The caller owns the returned connection and must open and dispose it. The database name
        /// from settings overrides any database named in the connection string.
        /// </summary>
        public Npgsql.NpgsqlConnection Connection
        {
            get
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    _connectionString = Settings.Default.ConnectionString;
                }
                NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(_connectionString);
                builder.Database = Settings.Default.DBName;
                NpgsqlConnection conn = new NpgsqlConnection(builder.ConnectionString);
                return conn;
            }
        }
        private string GetErrorLogFilePath()
        {
            return (Settings.Default.ErrorLogFileName + "_" + DateTime.Today.ToString("yyyy_MM_dd") + Settings.Default.ErrorLogFileExtension);
        }

        /// <summary>
        /// Špeciálna metoda na tvorbu stringu na textové porovnávania. 
        /// Ak zadáme reťazec bez znakov "*", tak sa to porovnáva presne
        /// Inak ak má prvý znak "*", tak porovnávame koncovky
        /// Ak má posledný znak "*", tak porovnávame začiatky
        /// Ak má prvý aj posledný znak ""*", tak porovnávame výskyt celého reťazca v prvkoch
        /// </summary>
        /// <param name="columnName">Názov stĺpca</param>
        /// <param name="compareString">Reťazec na porovnanie a maskou</param>
        /// <param name="diakritika">Či sa bude brať do úvahy diakritika</param>
        /// <returns></returns>
        public string GetFormatedCompareString(string columnName, string compareString, bool diakritika = false)
        {
            // Builds a WHERE fragment whose bound parameter is named after the column. For
            // example, column "name" with "*abc" and DBSchema S gives
            // "S.unaccent_string(name::text) ilike '%'||S.unaccent_string(:name)||''". The caller
            // supplies :name from GetFormatedCompareParameter.
            string rv = "";
            if ((string.IsNullOrEmpty(columnName)) || (string.IsNullOrEmpty(compareString)))
            {
                return null;
            }
            // Columns ending in "_id" (any case) or named exactly "iban" are compared without
            // unaccent_string, whatever the argument says.
            if ((columnName.ToLower().EndsWith("_id")) || (columnName == "iban"))
            {
                diakritika = true;
            }
            if (!diakritika)
            {
                rv += Settings.Default.DBSchema + ".unaccent_string(";
            }
            rv += columnName;
            // A leading or trailing asterisk selects case-insensitive ilike; otherwise plain
            // equality is used. An asterisk in the middle is not treated as a mask.
            bool isLike = compareString.StartsWith("*") || compareString.EndsWith("*");
            rv += "::text";
            if (!diakritika)
            {
                rv += ")";
            }

            string x = compareString;

            if (isLike)
            {
                rv += " ilike ";
            }
            else
            {
                rv += " = ";
            }
            rv += "'";
            if (compareString.StartsWith("*"))
            {
                rv += "%";
            }
            rv += "'||";
            if (!diakritika)
            {
                rv += Settings.Default.DBSchema + ".unaccent_string(";
            }
            // Length left after removing the mask characters. "*" gives 1-1-1 = -1 and "**" gives
            // 0; both return null, meaning no condition.
            int l = compareString.Length - (compareString.StartsWith("*") ? 1 : 0) - (compareString.EndsWith("*") ? 1 : 0);
            if (l > 0)
            {
                rv += ":" + columnName;
                if (!diakritika)
                {
                    rv += ")";
                }
                rv += "||'";
                if (compareString.EndsWith("*"))
                {
                    rv += "%";
                }
                rv += "'";
                return rv;
            }
            return null;
        }

        /// <summary>
        /// Formátovanie parametra pre funkciu GetFormatedCompareString. Z parametra odstráni masku
        /// </summary>
        /// <param name="compareString"></param>
        /// <returns></returns>
        public string GetFormatedCompareParameter(string compareString)
        {
            // Strips one leading and one trailing asterisk: "*abc*" gives x = 3 and Substring(1,
            // 3) = "abc", while "abc*" gives "abc". It uses the same length rule as
            // GetFormatedCompareString, so both return null for the same masks.
            string rv = "";
            if (string.IsNullOrEmpty(compareString))
            {
                return null;
            }
            int x = compareString.Length - (compareString.StartsWith("*") ? 1 : 0) - (compareString.EndsWith("*") ? 1 : 0);
            if (x > 0)
            {
                rv += compareString.Substring(compareString.StartsWith("*") ? 1 : 0, x);
                return rv;
            }
            return null;
        }



        /// <summary>
        /// Shared counter for the two Regex match evaluators below. Each match gets the next
        /// placeholder, "{n}," or "{n})", and the count continues from its last value on the
        /// singleton.
        /// </summary>
        int parameterIndex = 0;
        private string ReplaceBySlash(Match m)
        {
            return "{" + (parameterIndex++) + "}," ;
        }

        private string ReplaceByParenthesis(Match m)
        {
            return "{" + (parameterIndex++) + "})";
        }

        #region GetFormattedCommandString
        /// <summary>
        /// Returns the command text with each ":name" replaced by its value for logging. The
        /// command itself still executes with its real parameters. A null command returns null.
        /// </summary>
        public string getFormattedCommandString(Npgsql.NpgsqlCommand command)
        {
            string sql = command != null ? command.CommandText : null;
            if (command != null)
            {
                if (command.Parameters != null)
                {
                    for (int i = 0; i < command.Parameters.Count; i++)
                    {
                        // For example, int parameter "id" = 5 turns ":id" into 5, while string
                        // parameter "name" = "abc" becomes 'abc'. A null value becomes null, or
                        // 'null' for strings.
                        if (command.Parameters[i].DbType != DbType.String)
                        {
                            string parameter = ":" + command.Parameters[i].ParameterName;
                            string value = command.Parameters[i].NpgsqlValue != null ? command.Parameters[i].NpgsqlValue.ToString() : "null";
                            sql = sql.Replace(parameter, value);
                        }
                        else
                        {
                            string parameter = ":" + command.Parameters[i].ParameterName;
                            string value = "'" + (command.Parameters[i].NpgsqlValue != null ? command.Parameters[i].NpgsqlValue.ToString(): "null") + "'";
                            sql = sql.Replace(parameter, value);
                        }
                        // Npgsql 4 refuses a null Value ("Parameter 'x' must have its value set"); the client
                        // sends null for empty editors, and every command is logged here just before it runs.
                        if (command.Parameters[i].Value == null) command.Parameters[i].Value = DBNull.Value;
                    }
                }
            }
            // Null parameter values have been set to DBNull.Value by this point, so this call also
            // prepares the command for execution.
            return sql;
        }
        #endregion
    }
}
