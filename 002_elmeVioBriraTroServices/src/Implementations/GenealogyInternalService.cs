/*
 * Three static service operations read and change parent–child links between breeding records.
 * Each fills a caller-supplied ResponseContract instead of returning a value. Each first checks
 * the input count, and the two writes also check the caller's access right. Each opens its own
 * connection from ServicesUtils.Default.Connection, builds SQL with the schema name from settings
 * spliced in, and logs every command before it runs. Deleting a link is soft: it sets active to
 * false, and the read returns only active links, so a deleted link drops out of the diagram while
 * its row remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using elmeVio.BriraTro.Services.PostSharp;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Extensions;
using Npgsql;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Shared.Enums;
using System.ServiceModel.Channels;
using System.Runtime.Serialization.Json;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Holds no state, so calls share nothing but the database and the logger.
    /// </summary>
    public static class GenealogyInternalService
    {
        /// <summary>
        /// Builds the data for a genealogy diagram. Items are tuples of (breeding_id, name, profile
        /// photo bytes or null, animal_gender_id) ordered by breeding_id. Links are (parent_id,
        /// child_id) pairs.
        /// </summary>
        public static void GenealogyConnections(ResponseContract<List<Tuple<String, Object>>> response, List<Object> inputParameters)
        {
            List<Tuple<String, Object>> responseList = new List<Tuple<String, Object>>();

            // The operation takes no parameters. Passing even one argument adds
            // VALIDATION_ERROR_GENERIC and leaves Response unset.
            if (inputParameters.Count != 0)
            {
                response.AddError(new ResponseMessage(Localization.Errors.VALIDATION_ERROR_GENERIC));
                return;
            }

            GenealogyDiagram diagram = new GenealogyDiagram();
            List<Tuple<int, String, byte[], int>> diagramItems = new List<Tuple<int, String, byte[], int>>();
            List<Tuple<int, int>> diagramConnections = new List<Tuple<int, int>>();
            // Both queries share this connection, and disposing it at the end of the using block
            // closes it.
            using (NpgsqlConnection dbcon = ServicesUtils.Default.Connection)
            {
                dbcon.Open();

                // The left joins keep breedings that have no active profile photo, with file_id
                // null. A breeding with two active profile photos would produce two rows and so
                // two items.
                NpgsqlCommand cmd = new NpgsqlCommand(@"
select b.breeding_id, b.name ,f.file_id, b.animal_gender_id
from " + Properties.Settings.Default.DBSchema + @".breeding b 
left join " + Properties.Settings.Default.DBSchema + @".breed_photo bp on (bp.breeding_id = b.breeding_id and bp.profile_photo = true and bp.active)
left join " + Properties.Settings.Default.DBSchema + @".file f on (f.file_id = bp.file_id)
order by b.breeding_id", dbcon);
                if (cmd != null)
                {
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Command);
                    using (NpgsqlDataReader dbreader = cmd.ExecuteReader())
                    {
                        while (dbreader.Read())
                        {
                            byte[] image = null;

                            // The photo is fetched through FileInternalService.DownloadPhoto while
                            // the reader is still open, which means one extra call per breeding
                            // that has a file. The bytes are taken from Item2 of the first
                            // returned tuple, and an empty result leaves image null.
                            if (dbreader["file_id"].ObjectToNullableInt32() != null)
                            {
                                ResponseContract<List<Tuple<string, object>>> response1 = new ResponseContract<List<Tuple<string, object>>>();
                                List<Object> para1 = new List<Object>
                                {
                                    dbreader["file_id"].ObjectToInt32(),
                                    true
                                };

                                FileInternalService.DownloadPhoto(DataSourceNameFiles.BREED_PHOTO, response1, para1);
                                if (response1.Response.Count > 0)
                                {
                                    image = (byte[])response1.Response[0].Item2;
                                }
                            }
                            else
                            {
                                image = null;
                            }


                            diagramItems.Add(new Tuple<int, String, byte[], int>(dbreader["breeding_id"].ObjectToInt32(), dbreader["name"].ObjectToString(), image,
                                dbreader["animal_gender_id"].ObjectToInt32()));
                        }
                    }
                }

                // Only rows with active = true are read, so links deactivated by ConnectionDelete
                // are never returned.
                cmd = new NpgsqlCommand(@"
SELECT 
gc.connection_id,
gc.parent_id,
gc.child_id,
gc.created_by_user_id,
gc.created_timestamp,
gc.active
FROM " + Properties.Settings.Default.DBSchema + @".genealogy_connection gc WHERE gc.active = true ", dbcon);
                if (cmd != null)
                {
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Command);
                    using (NpgsqlDataReader dbreader = cmd.ExecuteReader())
                    {
                        while (dbreader.Read())
                        {
                            diagramConnections.Add(new Tuple<int, int>(dbreader["parent_id"].ObjectToInt32(), dbreader["child_id"].ObjectToInt32()));
                        }
                    }
                }
            }

            // The caller looks up the results by these fixed keys, and both values are arrays, not
            // lists.
            responseList.Add(new Tuple<String, Object>("diagramItems", diagramItems.ToArray()));
            responseList.Add(new Tuple<String, Object>("diagramConnections", diagramConnections.ToArray()));

            response.Response = responseList;
        }

        /// <summary>
        /// Expects exactly one argument: a Dictionary&lt;String, Object&gt; holding parent_id and
        /// child_id. Any other type makes the cast throw, and a missing key throws when the
        /// parameter is added.
        /// </summary>
        public static void ConnectionInsert(ResponseContract<List<Tuple<String, Object>>> response, List<Object> inputParameters)
        {
            List<Tuple<String, Object>> responseList = new List<Tuple<String, Object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Localization.Errors.VALIDATION_ERROR_GENERIC));
                return;
            }

            // The count check runs first, so a wrong count reports a validation error even to a
            // user without the right.
            if (FrameworkService.CheckRight(AccessRight.INSERT_GENEALOGIES) == false)
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }

            //vstup
            Dictionary<String, Object> row = (Dictionary<String, Object>)inputParameters[0];

            using (NpgsqlConnection dbcon = ServicesUtils.Default.Connection)
            {
                dbcon.Open();

                // insert fields
                NpgsqlTransaction transaction = dbcon.BeginTransaction();

                NpgsqlCommand cmd;
                Object result = null;

                //table genealogy_connection
                cmd = new NpgsqlCommand(@" INSERT INTO " + Properties.Settings.Default.DBSchema + @".genealogy_connection 
( 
 parent_id, 
 child_id,
 created_by_user_id,
 created_timestamp,
 active
)
VALUES 
(
 :parent_id, 
 :child_id,
 :created_by_user_id,
  CURRENT_TIMESTAMP(6),
 :active
)
	returning connection_id", dbcon);

                if (cmd != null)
                {
                    cmd.Parameters.AddWithValue("parent_id", row["parent_id"]);
                    cmd.Parameters.AddWithValue("child_id", row["child_id"]);
                    // Without a session, the link is recorded as created by user id 0.
                    cmd.Parameters.AddWithValue("created_by_user_id", (ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id));
                    cmd.Parameters.AddWithValue("active", true);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Command);

                    // Because of "returning connection_id", ExecuteScalar yields the new row's
                    // key.
                    result = cmd.ExecuteScalar();

                    // connectionId is added only when the key arrives as a long. For example, 42L
                    // is stored as the int 42. Any other type leaves the list empty.
                    if (result is long)
                    {
                        responseList.Add(new Tuple<String, Object>("connectionId", result.ObjectToNullableInt32()));
                    }
                }

                // The transaction is committed only when the response holds no errors; otherwise
                // it is left uncommitted when the connection is disposed.
                if (response.Errors.Count == 0)
                {
                    transaction.Commit();
                }
            }

            response.Response = responseList;
        }

        /// <summary>
        /// Deactivates a link identified by its parent and child pair. Every row matching the pair
        /// is set inactive. If no row matches, the same empty response comes back with no error.
        /// </summary>
        public static void ConnectionDelete(ResponseContract<List<Tuple<String, Object>>> response, List<Object> inputParameters)
        {
            List<Tuple<String, Object>> responseList = new List<Tuple<String, Object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Localization.Errors.VALIDATION_ERROR_GENERIC));
                return;
            }

            // Deletion requires the same INSERT_GENEALOGIES right as insertion.
            if (FrameworkService.CheckRight(AccessRight.INSERT_GENEALOGIES) == false)
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            //vstup
            Dictionary<String, Object> row = (Dictionary<String, Object>)inputParameters[0];
            
            using (NpgsqlConnection dbcon = ServicesUtils.Default.Connection)
            {
                dbcon.Open();

                NpgsqlTransaction transaction = dbcon.BeginTransaction();
                
                // Setting active to false keeps the row while hiding it from GenealogyConnections.
                NpgsqlCommand cmd = new NpgsqlCommand(@" UPDATE " + Properties.Settings.Default.DBSchema + @".genealogy_connection set 
     active=:active
    where child_id = :child_id AND parent_id = :parent_id", dbcon);

                if (cmd != null)
                {
                    cmd.Parameters.AddWithValue("parent_id", row["parent_id"]);
                    cmd.Parameters.AddWithValue("child_id", row["child_id"]);
                    cmd.Parameters.AddWithValue("active", false);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Command);
                    
                    // result is the number of rows changed, and it is logged only when at least
                    // one row matched.
                    int result = cmd.ExecuteNonQuery();

                    if (response.Errors.Count == 0)
                    {
                        if (result > 0)
                            ServicesUtils.Default.Log("Affected rows: " + result, ServiceLogLevel.Command);
                    }
                }

                if (response.Errors.Count == 0)
                {
                    transaction.Commit();
                }
            }

            // The response list for a delete is always empty.
            response.Response = responseList;
        }
    } 
}
