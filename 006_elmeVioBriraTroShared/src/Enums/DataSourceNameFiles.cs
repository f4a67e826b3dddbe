/*
 * Names the file data sources; StringEnumConverter makes JSON carry the member name, for example
 * "PhotoAdd", instead of its number 0.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	/// <summary>
	/// Zoznam dátových zdrojov pre súbory
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum DataSourceNameFiles
	{
		PhotoAdd,

		PhotoDelete,

		PhotoDownload,

		PhotoMark,

		FileAdd,

		FileDelete,

		FileDownload,

		BREED_PHOTO,
		e_files_0,
		e_files_1,
		e_files_2,

		Publication
	}
}
