/*
 * Names the report data sources, written to JSON by name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	/// <summary>
	/// Zoznam dátových zdrojov pre report
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum DataSourceNameReport
	{
		/// <summary>
		/// Every member has an explicit number and the list is not in numeric order, for example
		/// TestReport = 9999 comes first and Car = 1 later, so a new member needs a number not
		/// already used.
		/// </summary>
		TestReport = 9999,
		SablonaFakturyDdSk = 12,
		SablonaFakturyDdCz = 13,
		SablonaZalohovejFaktury2Sk = 20,
		ListCzMarcel = 36,
		ListSkMarcel =37,
		CelaFakturaDobropisSk = 16,
		CelaFakturaDobropisCz = 17,
		FasungOdoslaneElementy = 35,
		FasungVrateneElementy = 38,
		FasungStitokD4 = 32,
		ZoznamZvazkovPrePostuCz = 33,
		ZoznamZvazkovPrePostuSk = 34,
		DetailnyFasung = 344,
		FasungStitokTZ = 29,
		FasungUzaverCZ = 24,
		FasungSumar = 25,
		FasungUzaverSK = 26,
		Car = 1,
		RequirementOffers = 2,
		CheckProtocol = 3,
		ReturnProtocol = 4,
		Order = 5,
		CheckProtocolNew = 6,
		ReturnProtocolNew = 7,
		e_report_4 = 10,
		e_report_7 = 11,
		CheckProtocolCopy = 8,
		ReturnProtocolCopy = 9
	}
}
