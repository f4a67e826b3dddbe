using elmeVio.BriraTro.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace elmeVio.BriraTro.Shared.DataContracts.ClientOffer
{
	/// <summary>
	/// A car of an offer with its occupancy calendar and its price list (one detail row per price list,
	/// one price per rental length in days).
	/// </summary>
	[DataContract(Namespace = "http://services.example/Services")]
	public class ClientOfferItem
	{
		[DataMember] public int? Id { get; set; }
		/// <summary>The group the grids hide (the car's class); the editable grids hide its column by this name.</summary>
		[DataMember] public string Grouping1 { get; set; }
		/// <summary>The row's detail in the grids: their first list property (the relation at DefaultRelationIndex), so it comes before Calendar, which they paint in a column.</summary>
		[DataMember] public List<ClientOfferItemPriceDetail> ClientOfferItemPriceDetail { get; set; } = new List<ClientOfferItemPriceDetail>();
		[DataMember] public CalendarItems Calendar { get; set; } = new CalendarItems();
	}

	[DataContract(Namespace = "http://services.example/Services")]
	public class ClientOfferItemPriceDetail
	{
		[DataMember] public string Name { get; set; }
		[DataMember] public List<ClientOfferItemPrice> ClientOfferItemPriceList { get; set; } = new List<ClientOfferItemPrice>();
	}

	/// <summary>Price for a rental of Days days: the catalogue price and the client's own, if agreed.</summary>
	[DataContract(Namespace = "http://services.example/Services")]
	public class ClientOfferItemPrice
	{
		[DataMember] public int Days { get; set; }
		[DataMember] public decimal? CatalogPrice { get; set; }
		[DataMember] public decimal? ClientPrice { get; set; }
		/// <summary>The text of the price's cell in the grids' day columns: the price the client pays (the catalogue's tool tip tells the other).</summary>
		public override string ToString() => Convert.ToString(ClientPrice ?? CatalogPrice);
	}

	/// <summary>One occupied period of the car; UndefinedDateTo marks a period with no fixed end.</summary>
	[DataContract(Namespace = "http://services.example/Services")]
	public class CalendarItem
	{
		[DataMember] public DateTime DateFrom { get; set; }
		[DataMember] public DateTime DateTo { get; set; }
		[DataMember] public OfferStatus Status { get; set; }
		[DataMember] public bool UndefinedDateTo { get; set; }
	}

	[CollectionDataContract(Namespace = "http://services.example/Services")]
	public class CalendarItems : List<CalendarItem> { }
}

namespace elmeVio.BriraTro.Shared.DataContracts.ClientOfferEditable
{
	/// <summary>An offer item the operator edits in the grid: the car's base is chosen there.</summary>
	[DataContract(Namespace = "http://services.example/Services")]
	public class ClientOfferItemEditable : ClientOffer.ClientOfferItem
	{
		[DataMember] public int? BaseId { get; set; }
	}
}

namespace elmeVio.BriraTro.Shared.DataContracts.ClientOrderEditable
{
	[DataContract(Namespace = "http://services.example/Services")]
	public class ClientOrderItemEditable : ClientOffer.ClientOfferItem
	{
		[DataMember] public int? BaseId { get; set; }
		/// <summary>The order car (order_car) of a car the order holds, and its valid check protocol, for the grid's protocol buttons.</summary>
		[DataMember] public int? OrderCarId { get; set; }
		[DataMember] public int? CheckProtocolId { get; set; }
	}
}
