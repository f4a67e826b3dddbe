using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	/// <summary>
	/// Opravnenia pre pristup
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum AccessRight
	{
		/// <summary>
		/// Opravnenie nebolo predane
		/// </summary>
		Default,

		/// <summary>
		/// Oprávnenie pre prihlásenie
		/// </summary> 
		Login = 1,

		
		/// <summary>
		/// Codes without an explicit value are still pinned by their explicit numbers. The numbers
		/// may be stored or checked elsewhere, so existing ones must not be renumbered.
		/// </summary>
		AccordionMenuPlemenitba = 2,

		AccordionMenuEvidenciaDobytku = 3,

		AccordionMenuKontrolaUzitkovisti = 4,

		/// <summary>
		/// menu pre masovú výrobu
		/// </summary>
		AccordeonMenuMasovyroba = 5,

		/// <summary>
		/// náchytné zmluvy
		/// </summary>
		AccordeonMenuNajomneZmluvy = 6,

		/// <summary>
		/// skladová evidencia
		/// </summary>
		AccordeonMenuSkladovaEvidencia = 7,

		/// <summary>
		/// partneri
		/// </summary>
		AccordeonMenuPartneri = 8,

		/// <summary>
		/// fasung znamky
		/// </summary> 
		AccordeonMenuUsneZnamky = 9,

		/// <summary>
		/// fasung cehz
		/// </summary>
		AccordeonMenuCEHZ = 10,

		/// <summary>
		/// Create task
		/// </summary>
		TaskCreateTask = 11,

		/// <summary>
		/// Edit tasku
		/// </summary>
		TaskEditTask = 12,

		/// <summary>
		/// actualize task
		/// </summary>
		TaskActualizeTask = 13,

		/// <summary>
		/// menu pre ohlasy
		/// </summary> 
		AccordionMenuTasks = 14,


		/// <summary>
		/// breeding create
		/// </summary>
		BreedingCreateBreed = 15,

		/// <summary>
		/// breeding edit
		/// </summary>
		BreedingEditBreed = 16,

		/// <summary>
		/// family tree create
		/// </summary>
		FamilyTreeCreate = 17,

		/// <summary>
		/// family tree edit
		/// </summary>
		FamilyTreeEdit = 18,

		/// <summary>
		/// DownloadFile
		/// </summary>
		DownloadFile = 19,

		/// <summary>
		/// add profile photo
		/// </summary>
		BreedingAddProfilPhoto = 20,


		/// <summary>
		///  photo mark
		/// </summary>
		BreedingPhotoMark = 21,

		/// <summary>
		/// breeding delete profil photo
		/// </summary>
		BreedingDeleteProfilPhodo = 22,

		/// <summary>
		/// delete parent
		/// </summary>
		DeleteParentFamilyTreeItem = 23,

		AccordionMenuPrehladInseminacie = 24,

		AccordionMenuSkladoveZasoby = 25,

		InseminationCreate = 26,

		InseminationEdit = 27,

		InseminationDelete = 28,

		StockInventoryCreate = 29,

		StockInventoryEdit = 30,

		GrowHistoryEdit = 31,

		GrowHistoryCreate = 32,

		GrowHistoryDelete = 33,

		/// <summary>
		/// The casing of this and other names is part of the serialized form, because
		/// StringEnumConverter writes the name.
		/// </summary>
		clientSummaryAccordionControlElement = 34,

		/// <summary>
		/// Edit klienta
		/// </summary>
		ClientEdit = 35,

		/// <summary>
		/// Create klienta
		/// </summary>
		ClientCreate = 36,

		/// <summary>
		/// Delete klienta
		/// </summary>
		ClientDelete = 37,

		/// <summary>
		/// Create kontaktu
		/// </summary>
		ClientContactCreate = 38,

		/// <summary>
		/// Edit kontaktu
		/// </summary>
		ClientContactEdit = 39,

		/// <summary>
		/// Delete kontaktu
		/// </summary>
		ClientContactDelete = 40,

		veterinaryCheckSummaryAccordionControlElement = 41,

		veterinaryChecksAccordionControlElement = 42,

		VeterinaryChecksCreate = 43,

		VeterinaryChecksEdit = 44,

		VeterinaryChecksDelete = 45,


		DewormingCreate = 46,

		DewormingEdit = 47,

		DewormingDelete = 48,

		DocumentCreate = 49,

		DocumentDelete = 50,

		ActivityCreate = 51,

		ActivityEdit = 52,

		ActivityDetail = 53,

		ActivityDelete = 54,

		EarNumersAccordionMenu = 55,

		EarNumberCreate = 56,

		EarNumberEdit = 57,

		EarNumberDelete = 58,

		DewormingAccordionControlElement = 59,

		TaskCheckGrowth = 60,

		PhotoCreate = 61,

		PhotoInsert = 62,

		PhotoDelete = 63,

		/// <summary>
		/// New rights must take the next free number.
		/// </summary>
		AnimalPhotoMark = 64,

		INSERT_GENEALOGIES = 65,
		ClientDetail = 95,
		CarDetail = 96,
		CopyRequirement = 97,
		EditRequirementDetail = 98,
		RequirementCreate = 99,
		RequirementEdit = 100,
		OfferCreate = 101,
		OfferEdit = 102,
		OrderView = 103,
		OrderInvoicesRead = 104,
		OrderInvoicesUpdate = 105,
		RentalCarsUpdate = 106,
		Obsadenost = 107,
		GridXLSExport = 108,
		StaticExportClient = 109,
		BeginAccountingReportsPrint = 110,
		Otvor_preberaci_protokol = 111,
		Vytvor_preberaci_protokol = 112,
		Uprav_preberaci_protokol = 113,
		Upravuj_preberaci_protokol = 114,
		Nahravaj_fotky_preberaci_protokol = 115,
		Stiahni_fotky_preberaci_protokol = 116,
		e_access_201 = 117,
		e_access_202 = 118,
		e_access_205 = 119,
		e_access_206 = 120,
		e_access_211 = 121,
		e_access_212 = 122,
		e_access_214 = 123,

		/// <summary>
		/// Car rental: opening its overviews and new records, and its menu entries (MainForm's Tags)
		/// </summary>
		ViewClients = 66,
		ViewCars = 67,
		EditCar = 68,
		ViewRequirements = 69,
		EditRequirement = 70,
		AccordionMenuClients = 71,
		AccordionMenuNewClient = 72,
		AccordionMenuClientsSummary = 73,
		AccordionMenuCars = 74,
		AccordionMenuNewCar = 75,
		AccordionMenuCarsSummary = 76,
		AccordionMenuRequirements = 77,
		AccordionMenuNewRequirement = 78,
		AccordionMenuRequirementsSummary = 79,
		AccordionMenuOffers = 80,
		AccordionMenuNewOffer = 81,
		AccordionMenuOffersSummary = 82,
		AccordionMenuOrders = 83,
		AccordionMenuNewOrder = 84,
		AccordionMenuOrdersSummary = 85,
		AccordionMenuInvoices = 86,
		AccordionMenuNewInvoice = 87,
		AccordionMenuInvoicesSummary = 88,
		AccordionMenuProtocols = 89,
		AccordionMenuNewProtocol = 90,
		AccordionMenuProtocolsSummary = 91,
		AccordionMenuNewTask = 92,
		AccordionMenuTasksSummary = 93,
		AccordionMenuCalendar = 94
	}
}
