using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	/// <summary>
	/// Kind of a calendar item in the offer and order grids. 1 to 3 are the kinds CalendarView draws
	/// (requirement, offer, order); the rest are the states the grids colour.
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum OfferStatus
	{
		Request = 1,
		Reserved = 2,
		Order = 3,
		Aktualizacia = 4,
		ConfirmedByOperator = 5,
		Confirmed = 6,
		Optional = 7,
		Alternative = 8
	}
}
