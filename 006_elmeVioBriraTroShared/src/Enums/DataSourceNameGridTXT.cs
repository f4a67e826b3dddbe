using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	/// <summary>
	/// Zoznam dátových zdrojov pre grid TXT
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum DataSourceNameGridTXT
	{
		/// <summary>
		/// The only member, so its value is 0.
		/// </summary>
		VATSummaryOMEGA
	}
}
