/*
 * Builds and runs PostgreSQL commands for photo rows in the breed_photo table: a filtered, paged
 * listing (or its row count), a soft delete, a single-photo detail load and an insert. Every
 * method first requires inputParameters to hold exactly one element; otherwise it adds a generic
 * validation error to the response and stops. Delete and insert check an access right, open their
 * own connection from ServicesUtils.Default and work inside a transaction that is committed only
 * after their checks pass. The summary method returns a command with no connection attached, so
 * the caller must attach one and run it.
 */
using elmeVio.BriraTro.Services.Properties;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Npgsql;
using System;
using System.Collections.Generic;
using elmeVio.BriraTro.Shared.Extensions;
using elmeVio.BriraTro.Services.Localization;
using Newtonsoft.Json.Linq;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Stateless; the only shared state is reached through ServicesUtils.Default (connection,
    /// session, logging) and Settings.Default (schema name).
    /// </summary>
    public static class PhotoInternalService
    {
        /// <summary>
        /// With countCommand true it builds a count(*) over breed_photo using the same filter, and
        /// limit and offset are never parsed. Otherwise it selects five columns joined to breeding,
        /// ordered by the first column (photo_id) descending and paged. It returns null whenever an
        /// error was added to the response.
        /// </summary>
        public static NpgsqlCommand GetCommandForAnimalPhotoSummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }

            // The single input is expected to be a dictionary keyed by form control names; `as`
            // yields null for any other type.
            var vDictionary = inputParameters[0] as Dictionary<string, object>;
            List<Tuple<string, object>> vSearchParameters = new List<Tuple<string, object>>();

            // Active rows are always filtered, so vWhereAdded starts true and every extra
            // condition is joined with AND. Example: breedingIdSearchComboBoxEdit = 5 gives "
            // WHERE bd.active AND bd.breeding_id = :breeding_id " with breeding_id bound to 5.
            string vWhereClausule = " WHERE bd.active ";

            bool vWhereAdded = true;
            if (vDictionary.ContainsKey("breedingIdSearchComboBoxEdit")
                && vDictionary["breedingIdSearchComboBoxEdit"] != null
                )
            {
                if (!vWhereAdded)
                {
                    vWhereAdded = true;
                    vWhereClausule += " where ";
                }
                else
                {
                    vWhereClausule += " AND ";
                }
                vWhereClausule += " bd.breeding_id = :breeding_id ";
                vSearchParameters.Add(new Tuple<string, object>("breeding_id", vDictionary["breedingIdSearchComboBoxEdit"].ObjectToInt32()));
            }
                        
            NpgsqlCommand vCommand = new NpgsqlCommand();
            if (countCommand)
            {
                 vCommand = new NpgsqlCommand(string.Format(
                @"SELECT count(*) 
FROM " + Settings.Default.DBSchema + @".breed_photo bd 
{0} ",
vWhereClausule));
            }
            else
            {
                // Example: limit "20" and offset "40" produce "limit 20 OFFSET 40", the third page
                // of 20 rows; text such as "abc" adds a validation error and returns null.
                long vLimit;
                long vOffset;
                if (!long.TryParse(limit, out vLimit) || !long.TryParse(offset, out vOffset))
                {
                    response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                    return null;
                }

                // Unlike the count query, this one joins breeding, so a photo whose breeding_id
                // has no breeding row is counted but not listed.
                vCommand = new NpgsqlCommand(string.Format(
                @"
SELECT
bd.photo_id as ""ID"",
bd.note as ""Poznámky"",
bd.picture_taken as ""Odfotené dňa"",
file_id,
bd.breeding_id
FROM " + Settings.Default.DBSchema + @".breed_photo bd
JOIN " + Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=bd.breeding_id)
{0} order by 1 desc limit " + vLimit + " OFFSET " + vOffset,
vWhereClausule));
            }

            if (vCommand != null)
            {
                // Parameters are bound by name to the :breeding_id placeholder built above; with
                // no filter, none are added.
                if (vSearchParameters.Count > 0)
                {
                    for (int i = 0; i < vSearchParameters.Count; i++)
                    {
                        vCommand.Parameters.AddWithValue(vSearchParameters[i].Item1, vSearchParameters[i].Item2);
                    }
                }
            }
            return vCommand;
        }

        /// <summary>
        /// Performs a soft delete: active is set to false, so the row leaves the summary, which
        /// lists only active rows. The second update, which clears profile_photo, runs only if the
        /// first changed a row. The commit happens only if both changed rows and no error was
        /// recorded.
        /// </summary>
        public static void PhotoDelete(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var vResponseData = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            if (FrameworkService.CheckRight(AccessRight.PhotoDelete))
            {
                // A direct cast, so an input that is not a dictionary throws instead of adding a
                // validation error; the photo id is read from the "Id" key.
                Dictionary<string, object> vDictionary = (Dictionary<string, object>)inputParameters[0];
                DateTime vNow = DateTime.Now;

                using (NpgsqlConnection vConnection = ServicesUtils.Default.Connection)
                {
                    vConnection.Open();
                    NpgsqlTransaction vTransaction = vConnection.BeginTransaction();

                    NpgsqlCommand vCommand = new NpgsqlCommand(@"UPDATE " + Settings.Default.DBSchema + @".breed_photo set active=false
where photo_id = :inphoto_id", vConnection);

                    if (vCommand != null)
                    {
                        vCommand.Parameters.AddWithValue("inphoto_id", vDictionary["Id"]);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(vCommand), ServiceLogLevel.Debug, null);
                        int vRows = vCommand.ExecuteNonQuery();
                        // When no row matches the id, nothing is committed and no error is added;
                        // the caller still receives an empty list.
                        if (response.Errors.Count == 0 && vRows > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + vRows, ServiceLogLevel.Debug, null);

                            vCommand = new NpgsqlCommand(@"UPDATE " + Settings.Default.DBSchema + @".breed_photo set profile_photo=false
where photo_id = :inphoto_id", vConnection);

                            if (vCommand != null)
                            {
                                vCommand.Parameters.AddWithValue("inphoto_id", vDictionary["Id"]);
                                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(vCommand), ServiceLogLevel.Debug, null);
                                vRows = vCommand.ExecuteNonQuery();
                                if (response.Errors.Count == 0 && vRows > 0)
                                {
                                    ServicesUtils.Default.Log("Affected rows: " + vRows, ServiceLogLevel.Debug, null);
                                    vTransaction.Commit();
                                }                                                                    
                            }
                        }
                    }
                }
                // The response data stays an empty list in every path; success is signalled only
                // by the absence of errors.
                response.Response = vResponseData;
            }
            else
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
            }
        }

        /// <summary>Loads one photo for PhotoView: date taken, note. inputParameters[0] is the photo id.</summary>
        public static void PhotoDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var vResponseData = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            // No access right is checked here, unlike delete and insert.
            using (NpgsqlConnection vConnection = ServicesUtils.Default.Connection)
            {
                vConnection.Open();
                NpgsqlCommand vCommand = new NpgsqlCommand(@"SELECT picture_taken, note FROM " + Settings.Default.DBSchema + @".breed_photo WHERE photo_id = :inphoto_id", vConnection);
                // The id is converted with ObjectToInt64, while PhotoDelete binds the "Id" value
                // unconverted.
                vCommand.Parameters.AddWithValue("inphoto_id", inputParameters[0].ObjectToInt64());
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(vCommand), ServiceLogLevel.Debug);
                using (NpgsqlDataReader vReader = vCommand.ExecuteReader())
                {
                    // If no row matches, the list stays empty and no error is added.
                    if (vReader.Read())
                    {
                        // Keys are the column names "picture_taken" and "note"; a database NULL
                        // date becomes null rather than a DateTime.
                        vResponseData.Add(new Tuple<string, object>(vReader.GetName(0), vReader[0] == DBNull.Value ? null : (object)(DateTime)vReader[0]));
                        vResponseData.Add(new Tuple<string, object>(vReader.GetName(1), vReader[1].ObjectToNullableString()));
                    }
                }
            }
            response.Response = vResponseData;
        }

        /// <summary>
        /// Reads the keys breeding_id, noteMemoEdit, fileId and photoDateEdit from the input
        /// dictionary; a missing key throws. The creation time comes from the database clock, not
        /// the server.
        /// </summary>
        public static void PhotoInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var vResponseData = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            if (FrameworkService.CheckRight(AccessRight.PhotoInsert))
            {
                Dictionary<string, object> vDictionary = (Dictionary<string, object>)inputParameters[0];
                using (NpgsqlConnection vConnection = ServicesUtils.Default.Connection)
                {
                    vConnection.Open();
                    NpgsqlTransaction vTransaction = vConnection.BeginTransaction();

                    NpgsqlCommand vCommand = new NpgsqlCommand(@" INSERT INTO " + Settings.Default.DBSchema + @".breed_photo 
( 
created_by_user_id,
created_timestamp,
breeding_id,
note,
file_id,
picture_taken
)
VALUES 
(
:increated_by_user_id, 
CURRENT_TIMESTAMP(6),
:inbreeding_id,
:innote,
:infile_id,
:picture_taken
)
	returning photo_id", vConnection);

                    if (vCommand != null)
                    {
                        // Without a session the row is attributed to user id 0.
                        vCommand.Parameters.AddWithValue("increated_by_user_id", ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id);
                        vCommand.Parameters.AddWithValue("inbreeding_id", vDictionary["breeding_id"]);
                        vCommand.Parameters.AddWithValue("innote", vDictionary["noteMemoEdit"]);
                        vCommand.Parameters.AddWithValue("infile_id", vDictionary["fileId"]);
                        vCommand.Parameters.AddWithValue("picture_taken", vDictionary["photoDateEdit"]);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(vCommand), ServiceLogLevel.Debug, null);
                        // The returning clause makes ExecuteScalar yield the new photo_id. Only a
                        // long value, the usual mapping of a bigint, is added as "photo_id",
                        // narrowed to Int32; any other type leaves the list empty.
                        object vRetVal = vCommand.ExecuteScalar();
                        if (vRetVal is long)
                        {
                            vResponseData.Add(new Tuple<string, object>("photo_id", vRetVal.ObjectToNullableInt32()));
                        }
                    }

                    // The commit depends only on the error list, not on whether a photo_id came
                    // back.
                    if (response.Errors.Count == 0)
                    {
                        vTransaction.Commit();
                    }
                }
                response.Response = vResponseData;
            }
            else
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
            }
        }
    }
}
