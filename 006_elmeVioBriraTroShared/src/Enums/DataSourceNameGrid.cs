using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	/// <summary>
	/// Zoznam dátových zdrojov pre grid
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum DataSourceNameGrid
	{
		/// <summary>
		/// Implicit numbering from 0; renaming or reordering changes the serialized name or number.
		/// </summary>
		AssignedUsersSummary,
		UsersSummary,
		TaskSummary,
		PrehladExportov,
		BreedingSummary,
		Insemination,
		StockInvertorySummary,
		InseminationSummary,
		GrowthHistorySummary,
		ClientSummary,
		ClientContactSummary,
		VeterinaryChecksSummary,
		DewormingSummary,
		DocumentSummary,
		ActivitySummary,
		EarNumberSummary,
		AnimalPhotoSummary
	}
}
