/*
 * Validates WCF user name and password credentials against the framework.uzivatel table in
 * PostgreSQL. The call is let through only when the credentials match an active account whose
 * validity window covers the current time. Otherwise the failed-login counters are raised in one
 * transaction, the account is deactivated once the current counter exceeds 3, and a FaultException
 * reports the failure. Any exception, including that fault, is logged as a security event and
 * rethrown as the same fault.
 */
using System;
using System.IdentityModel.Selectors;
using System.ServiceModel;

using Npgsql;

using NpgsqlTypes;
using Errors=elmeVio.BriraTro.Services.Localization.Errors;
using elmeVio.BriraTro.Shared.Enums;

namespace elmeVio.BriraTro.Services.Framework
{
    public class UserAuthentication : UserNamePasswordValidator
    {
        public override void Validate(String userName, String password)
        {
            try
            {
                // check username
                using (var conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    // A null platnost_do is treated as one day ahead, so accounts without an end
                    // date stay valid; platnost_od must be strictly in the past.
                    var cmd = new NpgsqlCommand(@"select meno, priezvisko from framework.uzivatel where login=:login and aktivny=true and heslo=:heslo and coalesce(platnost_do,now()+interval '1 day')>now() and platnost_od<now()", conn);
                    cmd.Parameters.AddWithValue("login", userName);
                    cmd.Parameters.AddWithValue("heslo", password);
                    using (var rdr = cmd.ExecuteReader())
                    {
                        if (rdr.Read())
                        {
                            ServicesUtils.Default.Log(String.Format("User authenticated. {0}:{1} {2}", userName, rdr["meno"], rdr["priezvisko"]), ServiceLogLevel.Debug);
                            // Returning without throwing is what tells WCF the credentials are
                            // accepted.
                            return;
                        }
                    }

                    // Reached only when no row matched: the login is unknown or inactive, the
                    // account is outside its validity window, or the password differs.
                    var transaction = conn.BeginTransaction();
                    var cmd1 = new NpgsqlCommand(@"update framework.uzivatel set pocet_zlych_prihlaseni=coalesce(pocet_zlych_prihlaseni,0)+1,pocet_zlych_prihlaseni_aktualne=coalesce(pocet_zlych_prihlaseni_aktualne,0)+1 where login=:login and aktivny=true", conn);
                    cmd1.Parameters.AddWithValue("login", userName);
                    cmd1.ExecuteNonQuery();

                    // Runs after the increment in the same transaction, so a current count of 3
                    // becomes 4 and the account is disabled here, with the current counter reset
                    // to 0.
                    var cmd2 = new NpgsqlCommand(@"update framework.uzivatel set aktivny=false,poznamka='mnozstvo zlych prihlaseni', pocet_zlych_prihlaseni_aktualne=0 where pocet_zlych_prihlaseni_aktualne>3 and login=:login and aktivny=true", conn);
                    cmd2.Parameters.AddWithValue("login", userName);
                    cmd2.ExecuteNonQuery();
                    transaction.Commit();
                }

                // wrong login/pwd
                throw new FaultException(Errors.AUTHENTICATION_FAILED);
            }
            catch (Exception ex)
            {
                ServicesUtils.Default.Log(String.Format("Access is denied. Username: {0}", userName), ServiceLogLevel.Security, e: ex);
                throw new FaultException(Errors.AUTHENTICATION_FAILED);
            }
        }
    }
}
