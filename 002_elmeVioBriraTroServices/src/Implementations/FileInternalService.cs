/*
 * Stores uploaded files and photos on the server's disk in a directory per day and records them in
 * the schema's file table, then serves them back by id. Each operation takes a response contract
 * and a parameter list, checks the parameter count, and either fills response.Response with
 * name/value tuples or adds an error. Uploads write the bytes to disk under a new GUID name first,
 * then insert a file row and, depending on the tableName parameter, a link row, all in one
 * transaction. Downloads read path, name and extension back from that row and rebuild the disk
 * path by plain concatenation, so the stored directory must end with a separator and stored
 * extensions must start with their dot.
 */
using DevExpress.XtraEditors.Controls;
using Npgsql;
using PostSharp.Patterns.Diagnostics.Contexts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.ServiceModel;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Services.Properties;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Implements operations for managing Files data
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "http://vendor.example/Services")]
    public static class FileInternalService
    {
        #region internal methods

        /// <summary>
        /// Scale image
        /// </summary>
        [RuntimeLog]
        public static Image ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            // Both ratios are computed so the image fits inside the box while keeping its aspect
            // ratio; the smaller ratio is the one that fits.
            var ratioX = (double)maxWidth / image.Width;
            var ratioY = (double)maxHeight / image.Height;
            // Example with an 800x800 box: a 1600x1200 image gives ratioX 0.5 and ratioY 0.667, so
            // the ratio is 0.5 and the result is 800x600. A 400x300 image gives a ratio of 2 and
            // is enlarged to 800x600 as well, because nothing caps the ratio at 1.
            var ratio = Math.Min(ratioX, ratioY);

            // The cast to int truncates. A very thin image can therefore end up with a zero side,
            // for example 10000x1 gives a height of 0, and the Bitmap constructor throws for that.
            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            // Returns a new bitmap that the caller must dispose; the source image is only read
            // from and is never disposed here.
            var newImage = new Bitmap(newWidth, newHeight);

            using (var graphics = Graphics.FromImage(newImage))
                graphics.DrawImage(image, 0, 0, newWidth, newHeight);

            return newImage;
        }

        /// <summary>
        /// Checks that the extension cannot leave the target directory
        /// </summary>
        private static bool IsValidExtension(string extension)
        {
            // A null or empty extension is accepted, which produces a file name with no extension.
            // Otherwise any character from Path.GetInvalidFileNameChars is rejected, and that set
            // includes '/'. This keeps the extension from carrying path parts when it is appended
            // to dirPath + newName.
            return string.IsNullOrEmpty(extension) || extension.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        #endregion internal methods

        #region operations

        /// <summary>
        /// Uploads photo
        /// </summary>
        [RuntimeLog(LoggingLevel.Debug)]
        [ExceptionManager(true)]
        public static void UploadPhoto(DataSourceNameFiles datasourceName, ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Tuples collected here become response.Response only when the method reaches its end;
            // early returns leave the response unset.
            var data = new List<Tuple<string, object>>();
            try
            {
                // The list must hold exactly one dictionary; any other count only adds a
                // validation error.
                if (inputParameters.Count != 1)
                {
                    response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                }
                else
                {
                    // The dictionary must contain the keys id, fileContent, fileName,
                    // fileExtension, filePath and tableName. A missing key throws
                    // KeyNotFoundException from the indexer.
                    var parameters = (Dictionary<string, object>)inputParameters[0];

                    // An id below 1 ends the call silently, with no error and no response; nothing
                    // is written to disk or to the database.
                    if (parameters["id"].ObjectToInt64() < 1)
                        return;
                    var hasRights = true;
                    if (hasRights)
                    {
                        // The cast assumes the value is a byte array; any other type throws
                        // InvalidCastException.
                        var fileContent = (Byte[])parameters["fileContent"];
                        // A fresh GUID becomes the stored file name, so two uploads with the same
                        // original name never overwrite each other; the client's name is kept only
                        // in original_name.
                        var newName = Guid.NewGuid().ToString();
                        // The directory is built from today's date and ends with a separator, so
                        // plain string concatenation below forms valid file paths.
                        var dirPath = GetActualServerDirectoryPath();
                        var fileName = parameters["fileName"].ObjectToString();
                        var extension = parameters["fileExtension"].ObjectToString();
                        var path = parameters["filePath"].ObjectToString();

                        // The check runs before anything touches the disk, so a rejected extension
                        // leaves no file and no row.
                        if (!IsValidExtension(extension))
                        {
                            response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                            return;
                        }

                        // Directory.CreateDirectory also creates missing parent folders, which
                        // covers the first upload of a new year, month or day.
                        if (!Directory.Exists(dirPath))
                        {
                            Directory.CreateDirectory(dirPath);
                        }

                        // Image.FromStream throws if the bytes are not a readable image; the
                        // exception propagates before any row is inserted.
                        using (var memoryStream = new MemoryStream(fileContent))
                        {
                            using (var img = Image.FromStream(memoryStream))
                            using (var newImage = ScaleImage(img, 800, 800))
                            {
                            // The full-size original is saved as <guid><extension>. The Save
                            // overload that takes only a path picks the encoder from the image
                            // itself, not from the extension.
                            img.Save(dirPath + newName + extension);

                            // The loop searches the installed encoders for JPEG, because the
                            // quality setting can only be passed through an explicit codec.
                            ImageCodecInfo[] Info = ImageCodecInfo.GetImageEncoders();
                            foreach (ImageCodecInfo ici in Info)
                            {
                                // The thumbnail is written only if a JPEG encoder is found; on a
                                // system without one, only the original file exists.
                                if (ici.FormatID == ImageFormat.Jpeg.Guid)
                                {
                                    System.Drawing.Imaging.Encoder enc = System.Drawing.Imaging.Encoder.Quality;
                                    EncoderParameters parms = new EncoderParameters(1);

                                    // A quality of 50 on the 0 to 100 scale keeps the thumbnail
                                    // file small.
                                    EncoderParameter param = new EncoderParameter(enc, 50L);

                                    parms.Param[0] = param;
                                    // The thumbnail is always JPEG-encoded but named
                                    // <guid>_small<extension>, which is the name DownloadPhoto
                                    // builds when it is asked for the small version.
                                    newImage.Save(dirPath + newName + "_small" + extension, ici, parms);

                                    break;
                                }
                            }
                            }

                        }

                        // The GUID is added to the result before the database work starts, so it
                        // is returned even when no row gets committed.
                        data.Add(new Tuple<string, object>("name", newName));

                        // Both files already exist on disk at this point, so a failure from here
                        // on leaves them on disk without a file row.
                        using (var connection = ServicesUtils.Default.Connection)
                        {
                            connection.Open();
                            // The file row and the link row share this transaction, so either both
                            // are committed or neither is.
                            var transaction = connection.BeginTransaction();
                            var sql = $@"INSERT INTO {Settings.Default.DBSchema}.file (
extension,
name,
original_name,
size,
path,
deleted,
createdby,
datecreated,
tags,
pathhistory,
history
)
VALUES (
:extension,
:name,
:original_name,
:size,
:path,
:deleted,
:createdby,
:datecreated,
:tags,
:pathhistory,
:history
) 
RETURNING file_id";

                            var sqlCommand = new NpgsqlCommand(sql, connection);
                            if (sqlCommand != null)
                            {
                                sqlCommand.Parameters.AddWithValue("extension", extension);
                                sqlCommand.Parameters.AddWithValue("name", newName);
                                sqlCommand.Parameters.AddWithValue("original_name", fileName);
                                // The size is the length of the uploaded byte array, not the size
                                // of either saved file.
                                sqlCommand.Parameters.AddWithValue("size", fileContent.Length);
                                // The stored path is the dated directory including its trailing
                                // separator. The download methods concatenate it directly with
                                // name and extension.
                                sqlCommand.Parameters.AddWithValue("path", dirPath);
                                sqlCommand.Parameters.AddWithValue("deleted", false);
                                // The creator comes from the current session's user, not from the
                                // request parameters.
                                sqlCommand.Parameters.AddWithValue("createdby", ServicesUtils.Default.Session.User.Id);
                                sqlCommand.Parameters.AddWithValue("datecreated", DateTime.Now);
                                sqlCommand.Parameters.AddWithValue("tags", "");
                                sqlCommand.Parameters.AddWithValue("pathhistory", "");
                                sqlCommand.Parameters.AddWithValue("history", "");
                                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlCommand), ServiceLogLevel.Debug);
                                // RETURNING file_id makes ExecuteScalar return the id of the new
                                // row.
                                var fileId = sqlCommand.ExecuteScalar();
                                // All further work depends on the id arriving as an int. If it
                                // does not, no link row is written, nothing is committed, and the
                                // result holds only the name.
                                if (fileId is int)
                                {
                                    data.Add(new Tuple<string, object>("file_id", fileId.ObjectToNullableInt32()));
                                    // tableName chooses which link table gets a row pointing to
                                    // the new file; each branch commits only after its own insert.
                                    if (parameters["tableName"].ObjectToString() == "breeding_file")
                                    {
                                        sql = $@"INSERT INTO {Settings.Default.DBSchema}.breeding_file (
file_id,
breeding_id
)
VALUES (
:file_id,
:breeding_id
) 
RETURNING record_id";
                                        sqlCommand = new NpgsqlCommand(sql, connection);
                                        if (sqlCommand != null)
                                        {
                                            sqlCommand.Parameters.AddWithValue("file_id", fileId);
                                            // The generic id parameter is used here as the
                                            // breeding id.
                                            sqlCommand.Parameters.AddWithValue("breeding_id", parameters["id"].ObjectToInt64());
                                            ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlCommand), ServiceLogLevel.Debug);
                                            var recordId = sqlCommand.ExecuteScalar();
                                            // A commit happens only when record_id comes back as
                                            // Int64; any other result leaves both inserts
                                            // uncommitted.
                                            if (recordId is Int64)
                                            {
                                                // The key says breeding_id, but the value is the
                                                // record_id of the new link row, narrowed to a
                                                // nullable int.
                                                data.Add(new Tuple<string, object>("breeding_id", recordId.ObjectToNullableInt32()));
                                                transaction.Commit();
                                            }
                                        }
                                    }
                                    else if (parameters["tableName"].ObjectToString() == "client_photos")
                                    {
                                        // In this branch the generic id parameter is the client
                                        // id.
                                        sqlCommand = new NpgsqlCommand($@"INSERT INTO {Settings.Default.DBSchema}.client_photos (client_id, file_id) VALUES (:client_id, :file_id)", connection);
                                        sqlCommand.Parameters.AddWithValue("client_id", parameters["id"].ObjectToInt64());
                                        sqlCommand.Parameters.AddWithValue("file_id", fileId);
                                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlCommand), ServiceLogLevel.Debug);
                                        sqlCommand.ExecuteNonQuery();
                                        transaction.Commit();
                                    }
                                    else if (parameters["tableName"].ObjectToString() == "order_car_check_protocol_photos" || parameters["tableName"].ObjectToString() == "order_car_return_protocol_photos")
                                    {
                                        // the protocol's photo table, named by the view (CheckProtocolView, ReturnProtocolView)
                                        sqlCommand = new NpgsqlCommand($@"INSERT INTO {Settings.Default.DBSchema}." + (parameters["tableName"].ObjectToString() == "order_car_check_protocol_photos" ? "order_car_check_protocol_photos" : "order_car_return_protocol_photos") + " (protocol_id, file_id) VALUES (:protocol_id, :file_id)", connection);
                                        // The ternary above can only yield one of two fixed table
                                        // names, so tableName itself is never inserted into the
                                        // SQL text. Here the generic id is the protocol id.
                                        sqlCommand.Parameters.AddWithValue("protocol_id", parameters["id"].ObjectToInt64());
                                        sqlCommand.Parameters.AddWithValue("file_id", fileId);
                                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlCommand), ServiceLogLevel.Debug);
                                        sqlCommand.ExecuteNonQuery();
                                        transaction.Commit();
                                    }
                                    else
                                    {
                                        // Any other tableName value, including none, commits just
                                        // the file row with no link row.
                                        transaction.Commit();
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                        return;
                    }
                    // This line is reached on every path that did not return early, including
                    // those where nothing was committed.
                    response.Response = data;
                }
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the same exception with its stack trace kept.
                throw;
            }
        }


        /// <summary>
        /// Uploads file
        /// </summary>
        [RuntimeLog(LoggingLevel.Debug)]
        [ExceptionManager(true)]
        public static void UploadFile(DataSourceNameFiles datasourceName, ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Follows the same flow as UploadPhoto, but writes the bytes unchanged with no image
            // decoding, no thumbnail and no check on id.
            var data = new List<Tuple<string, object>>();
            try
            {
                if (inputParameters.Count != 1)
                {
                    response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                }
                else
                {
                    var inputParameter = (Dictionary<string, object>)inputParameters[0];

                    var hasRights = true;
                    if (hasRights)
                    {
                        // Uses the same dictionary keys as UploadPhoto; a missing key or a value
                        // that is not a byte array throws.
                        var fileContent = (Byte[])inputParameter["fileContent"];
                        var newName = Guid.NewGuid().ToString();
                        var dirPath = GetActualServerDirectoryPath();
                        var fileName = inputParameter["fileName"].ObjectToString();
                        var extension = inputParameter["fileExtension"].ObjectToString();
                        var path = inputParameter["filePath"].ObjectToString();
                        // As in UploadPhoto, the extension is checked before the directory or the
                        // file is created.
                        if (!IsValidExtension(extension))
                        {
                            response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                            return;
                        }
                        if (!Directory.Exists(dirPath))
                        {
                            Directory.CreateDirectory(dirPath);
                        }
                        // WriteAllBytes creates or overwrites the file; the GUID name makes
                        // overwriting an existing upload practically impossible.
                        File.WriteAllBytes(dirPath + newName + extension, fileContent);

                        // The GUID name is returned whatever happens with the database afterwards.
                        data.Add(new Tuple<string, object>("name", newName));

                        using (var connection = ServicesUtils.Default.Connection)
                        {
                            connection.Open();
                            var transaction = connection.BeginTransaction();
                            var sql = $@"INSERT INTO {Settings.Default.DBSchema}.file (
extension,
name,
original_name,
size,
path,
deleted,
createdby,
datecreated,
tags,
pathhistory,
history
)
VALUES (
:extension,
:name,
:original_name,
:size,
:path,
:deleted,
:createdby,
:datecreated,
:tags,
:pathhistory,
:history
) 
RETURNING file_id";

                            var sqlCommand = new NpgsqlCommand(sql, connection);
                            if (sqlCommand != null)
                            {
                                sqlCommand.Parameters.AddWithValue("extension", extension);
                                sqlCommand.Parameters.AddWithValue("name", newName);
                                sqlCommand.Parameters.AddWithValue("original_name", fileName);
                                sqlCommand.Parameters.AddWithValue("size", fileContent.Length);
                                sqlCommand.Parameters.AddWithValue("path", dirPath);
                                sqlCommand.Parameters.AddWithValue("deleted", false);
                                sqlCommand.Parameters.AddWithValue("createdby", ServicesUtils.Default.Session.User.Id);
                                sqlCommand.Parameters.AddWithValue("datecreated", DateTime.Now);
                                sqlCommand.Parameters.AddWithValue("tags", "");
                                sqlCommand.Parameters.AddWithValue("pathhistory", "");
                                sqlCommand.Parameters.AddWithValue("history", "");
                                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlCommand), ServiceLogLevel.Debug);
                                var fileId = sqlCommand.ExecuteScalar();
                                // As in UploadPhoto, an id that does not arrive as an int means no
                                // commit and a result that holds only the name.
                                if (fileId is int)
                                {
                                    data.Add(new Tuple<string, object>("file_id", fileId.ObjectToNullableInt32()));
                                    // This method uses the value "breed_document" to select the
                                    // breeding_file link table, while UploadPhoto uses
                                    // "breeding_file" for the same table.
                                    if (inputParameter["tableName"].ObjectToString() == "breed_document")
                                    {
                                        sql = $@"INSERT INTO {Settings.Default.DBSchema}.breeding_file (
file_id,
breeding_id
)
VALUES (
:file_id,
:breeding_id
) 
RETURNING record_id";
                                        sqlCommand = new NpgsqlCommand(sql, connection);
                                        if (sqlCommand != null)
                                        {
                                            sqlCommand.Parameters.AddWithValue("file_id", fileId);
                                            sqlCommand.Parameters.AddWithValue("breeding_id", inputParameter["id"].ObjectToInt64());
                                            ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlCommand), ServiceLogLevel.Debug);
                                            var recordId = sqlCommand.ExecuteScalar();
                                            if (recordId is Int64)
                                            {
                                                // As in UploadPhoto, the breeding_id key carries the
                                                // new record_id.
                                                data.Add(new Tuple<string, object>("breeding_id", recordId.ObjectToNullableInt32()));
                                                transaction.Commit();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any other tableName commits only the file row.
                                        transaction.Commit();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                        return;
                    }
                    // Set on every path that did not return early.
                    response.Response = data;
                }

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes file
        /// </summary>
        [RuntimeLog(LoggingLevel.Debug)]
        [ExceptionManager(true)]
        public static void DeleteFile(DataSourceNameFiles datasourceName, ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var data = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else
            {
                // The single parameter must be a boxed int; a boxed long or any other type throws
                // InvalidCastException when unboxed.
                var id = (int)inputParameters[0];
                using (var connection = ServicesUtils.Default.Connection)
                {
                    connection.Open();
                    var transaction = connection.BeginTransaction();
                    // This is a soft delete: it only sets the deleted flag, and the files on disk
                    // and the row itself remain.
                    var sql = $@"UPDATE {Settings.Default.DBSchema}.file SET deleted = true where file_id = :file_id";
                    var sqlCommand = new NpgsqlCommand(sql, connection);
                    if (sqlCommand != null)
                    {
                        sqlCommand.Parameters.AddWithValue("file_id", id);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlCommand), ServiceLogLevel.Debug);
                        var affectedRows = sqlCommand.ExecuteNonQuery();
                        // If no row matches the id, nothing is committed and the result is an
                        // empty list with no error.
                        if (affectedRows > 0)
                        {
                            transaction.Commit();
                            data.Add(new Tuple<string, object>("affectedRows", affectedRows));
                        }
                    }
                }
                // The response is set even when the update changed nothing, so callers have to
                // look for the affectedRows entry.
                response.Response = data;
            }
        }

        /// <summary>
        /// Marks main photo
        /// </summary>
        [RuntimeLog(LoggingLevel.Debug)]
        [ExceptionManager(true)]
        public static void MarkPhoto(DataSourceNameFiles datasourceName, ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var data = new List<Tuple<string, object>>();
            try
            {
                if (inputParameters.Count != 2)
                {
                    response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                }
                else
                {
                    // The first parameter is the photo id and the second is the id the breed_photo
                    // rows are grouped by; both must be boxed ints.
                    var id = (int)inputParameters[0];
                    var itemId = (int)inputParameters[1];

                    // Requires the AnimalPhotoMark right; without it, the call only adds a
                    // permission error.
                    var hasRights = FrameworkService.CheckRight(AccessRight.AnimalPhotoMark);
                    if (hasRights)
                    {
                        using (var connection = ServicesUtils.Default.Connection)
                        {
                            connection.Open();
                            var transaction = connection.BeginTransaction();

                            // Clearing every profile flag of the group first, before setting one,
                            // leaves at most one photo marked. In the reverse order, the clear
                            // would also reset the photo just marked.
                            var sql = $@"UPDATE {Settings.Default.DBSchema}.breed_photo SET profile_photo = false where breeding_id = :itemId";
                            var sqlCommand = new NpgsqlCommand(sql, connection);
                            if (sqlCommand != null)
                            {
                                sqlCommand.Parameters.AddWithValue("itemId", itemId);
                                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlCommand), ServiceLogLevel.Debug);
                                // This count is added to the result but does not commit anything
                                // on its own; it is committed only together with the second
                                // update.
                                var affectedRows = sqlCommand.ExecuteNonQuery();
                                if (affectedRows > 0)
                                {
                                    data.Add(new Tuple<string, object>("affectedRows", affectedRows));
                                }
                            }

                            // Matches only on photo_id, so the photo is marked even if it belongs
                            // to a different group than itemId.
                            sql = $@"UPDATE {Settings.Default.DBSchema}.breed_photo SET profile_photo = true where photo_id = :itemPhotoId";
                            sqlCommand = new NpgsqlCommand(sql, connection);
                            if (sqlCommand != null)
                            {
                                sqlCommand.Parameters.AddWithValue("itemPhotoId", id);
                                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlCommand), ServiceLogLevel.Debug);
                                var affectedRows = sqlCommand.ExecuteNonQuery();
                                // The commit happens only when the photo exists. Otherwise the
                                // earlier clearing is not committed, so the group keeps its
                                // previous profile photo. On success the result can hold two
                                // affectedRows entries, first from the clear and then from the
                                // set.
                                if (affectedRows > 0)
                                {
                                    transaction.Commit();

                                    data.Add(new Tuple<string, object>("affectedRows", affectedRows));
                                }
                            }
                        }
                    }
                    else
                    {
                        response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                        return;
                    }
                    response.Response = data;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets photo
        /// </summary>
        [RuntimeLog(LoggingLevel.Debug)]
        [ExceptionManager(true)]
        public static void DownloadPhoto(DataSourceNameFiles datasourceName, ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var data = new List<Tuple<string, object>>();
            try
            {
                if (inputParameters.Count != 2)
                {
                    response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                }
                else
                {
                    // Expects exactly two parameters, a boxed int file id and a boxed bool; other
                    // types throw InvalidCastException.
                    var id = (int)inputParameters[0];
                    // When true, the thumbnail written by UploadPhoto is loaded instead of the
                    // original.
                    var small = (bool)inputParameters[1];

                    // Requires the DownloadFile right, the same right that DownloadFile checks.
                    var hasRights = FrameworkService.CheckRight(AccessRight.DownloadFile);
                    if (hasRights)
                    {
                        using (var connection = ServicesUtils.Default.Connection)
                        {
                            connection.Open();
                            var transaction = connection.BeginTransaction();
                            // Reads only what is needed to rebuild the disk path. The deleted flag
                            // is not part of the filter, so soft-deleted files can still be
                            // fetched.
                            var sql = $@"SELECT path, name, extension from {Settings.Default.DBSchema}.file where file_id = :file_id";
                            var sqlCommand = new NpgsqlCommand(String.Format(sql), connection);
                            if (sqlCommand != null)
                            {
                                sqlCommand.Parameters.AddWithValue("file_id", id);
                                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlCommand), ServiceLogLevel.Debug);

                                using (var reader = sqlCommand.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        var path = reader[0].ObjectToString();
                                        var fileName = reader[1].ObjectToString();
                                        var extension = reader[2].ObjectToString();
                                        // Example: path <root>/yyyy/MM/dd/, name <guid>, extension
                                        // .png and small set to true give
                                        // <root>/yyyy/MM/dd/<guid>_small.png.
                                        var file = path + fileName + (small ? "_small" : "") + extension;
                                        // A missing row or a missing file gives an empty result
                                        // and no error message.
                                        if (File.Exists(file))
                                        {
                                            var image = Image.FromFile(file);
                                            // The image is encoded again in the format it was read
                                            // in, which for thumbnails is JPEG whatever the stored
                                            // extension says.
                                            byte[] imageBytes = ByteImageConverter.ToByteArray(image, image.RawFormat);
                                            data.Add(new Tuple<string, object>("data", imageBytes));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                        return;
                    }
                    // Set even when no data was found, so an empty list means there is no such
                    // file.
                    response.Response = data;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets file
        /// </summary>
        [RuntimeLog(LoggingLevel.Debug)]
        [ExceptionManager(true)]
        public static void DownloadFile(DataSourceNameFiles datasourceName, ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var data = new List<Tuple<string, object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else
            {
                // The single parameter must be a boxed int file id.
                var id = (int)inputParameters[0];

                var hasRights = FrameworkService.CheckRight(AccessRight.DownloadFile);
                if (hasRights)
                {
                    using (var connection = ServicesUtils.Default.Connection)
                    {
                        connection.Open();
                        var transaction = connection.BeginTransaction();
                        var sql = $@"SELECT path, name, extension from {Settings.Default.DBSchema}.file where file_id = :file_id";
                        var sqlCommand = new NpgsqlCommand(String.Format(sql), connection);
                        if (sqlCommand != null)
                        {
                            sqlCommand.Parameters.AddWithValue("file_id", id);
                            ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlCommand), ServiceLogLevel.Debug);

                            using (var reader = sqlCommand.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    var path = reader[0].ObjectToString();
                                    var fileName = reader[1].ObjectToString();
                                    var extension = reader[2].ObjectToString();
                                    // Built exactly as UploadFile wrote the file: dated directory,
                                    // GUID name, extension.
                                    var file = path + fileName + extension;
                                    if (File.Exists(file))
                                    {
                                        var fileBytes = File.ReadAllBytes(file);
                                        data.Add(new Tuple<string, object>("data", fileBytes));
                                        // The returned name is the stored GUID name with its
                                        // extension, not the original_name the client uploaded.
                                        data.Add(new Tuple<string, object>("fileName", $"{fileName}{extension}"));
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                    return;
                }
                // An empty list here means the row or the file on disk was not found.
                response.Response = data;
            }
        }



        /// <summary>
        /// Gets actual physical directory path on the server for saving files
        /// </summary>
        /// <returns>Directory path</returns>
        [RuntimeLog]
        [ExceptionManager(true)]
        static string GetActualServerDirectoryPath()
        {
            // Produces <UploadedFilesPath>/yyyy/MM/dd/ from the current local date, always with a
            // trailing separator. The stored path column and the download concatenation both rely
            // on that separator.
            return Path.Combine(Settings.Default.UploadedFilesPath, DateTime.Today.ToString("yyyy"), DateTime.Today.ToString("MM"), DateTime.Today.ToString("dd")) + Path.DirectorySeparatorChar;
        }

        #endregion operations
    }
}
