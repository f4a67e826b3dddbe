/*
 * Names the grid data sources, written to JSON by name through StringEnumConverter.
 */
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
		/// Values are implicit and follow position, from AssignedUsersSummary = 0 to
		/// AnimalPhotoSummary = 34, so inserting or reordering members shifts the numbers of all
		/// later ones.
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
		CarSummary,
		ClientFileGrid,
		ClientPhotoGrid,
		ClientOwnedCarsGrid,
		ClientHoldedCarsGrid,
		CarOwnerGridByWhere,
		CarHolderGridByWhere,
		ClientRequirementsGrid,
		ClientOffersGrid,
		ClientOrdersGrid,
		RequirementSummary,
		Requirement_MergedOffersWithClientFilterAll,
		OrderCarCheckProtocol,
		e_grid_29,
		e_grid_30,
		OfferSummary,
		OrderSummary,
		ProtocolSummary,
		VeterinaryChecksSummary,
		DewormingSummary,
		DocumentSummary,
		ActivitySummary,
		EarNumberSummary,
		AnimalPhotoSummary
	}
}
