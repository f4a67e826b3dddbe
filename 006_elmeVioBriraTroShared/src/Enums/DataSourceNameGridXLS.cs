using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	/// <summary>
	/// Zoznam dátových zdrojov pre grid XLS
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum DataSourceNameGridXLS
	{
		/// <summary>
		/// Implicit numbering from 0.
		/// </summary>
		PrehladFakturXLS,
		ClientSummaryXLS,
		CarSummary,
		TaskAssigner_UsersSummary
	}
}
