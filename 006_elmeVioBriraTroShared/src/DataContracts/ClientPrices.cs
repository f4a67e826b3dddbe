/*
 * Three same-shaped data contracts, each a named record with an optional Id and a list of per-day
 * entries that pair a catalog price with a client price. All three are serialized by
 * DataContractSerializer under one shared XML namespace. The separate C# namespaces keep the
 * identically shaped classes apart.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

// Price lists by rental length (one price per number of days) of a client's cars, of a client's car items,
// and of a car's clients; the grids make one column per entry of the first row's list.
namespace elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice
{
	/// <summary>
	/// The Namespace string becomes the XML namespace of the serialized contract, so sender and
	/// receiver must use the same value for the members to match.
	/// </summary>
	[DataContract(Namespace = "http://services.example/Services")]
	public class CarPriceDetail
	{
		/// <summary>
		/// Nullable, so a detail can be sent without an Id.
		/// </summary>
		[DataMember] public int? Id { get; set; }
		[DataMember] public string Name { get; set; }
		/// <summary>
		/// The initializer gives an empty list only to objects built in code;
		/// DataContractSerializer does not run initializers or constructors when it deserializes,
		/// so a received message that lacks this member leaves it null.
		/// </summary>
		[DataMember] public List<ClientCarPrice> ClientCarPriceList { get; set; } = new List<ClientCarPrice>();
	}

	[DataContract(Namespace = "http://services.example/Services")]
	public class ClientCarPrice
	{
		[DataMember] public int Days { get; set; }
		/// <summary>
		/// Both prices are nullable, so a day count can carry a catalog price, a client price, both
		/// or neither.
		/// </summary>
		[DataMember] public decimal? CatalogPrice { get; set; }
		[DataMember] public decimal? ClientPrice { get; set; }
	}
}

namespace elmeVio.BriraTro.Shared.DataContracts.ClientCarItemPrice
{
	[DataContract(Namespace = "http://services.example/Services")]
	public class CarItemPriceDetail
	{
		[DataMember] public int? Id { get; set; }
		[DataMember] public string Name { get; set; }
		[DataMember] public List<ClientCarItemPrice> ClientCarItemPriceList { get; set; } = new List<ClientCarItemPrice>();
	}

	[DataContract(Namespace = "http://services.example/Services")]
	public class ClientCarItemPrice
	{
		[DataMember] public int Days { get; set; }
		[DataMember] public decimal? CatalogPrice { get; set; }
		[DataMember] public decimal? ClientPrice { get; set; }
	}
}

namespace elmeVio.BriraTro.Shared.DataContracts.CarClientPrice
{
	[DataContract(Namespace = "http://services.example/Services")]
	public class ClientPriceDetail
	{
		[DataMember] public int? Id { get; set; }
		[DataMember] public string Name { get; set; }
		[DataMember] public List<CarClientPrice> CarClientPriceList { get; set; } = new List<CarClientPrice>();
	}

	[DataContract(Namespace = "http://services.example/Services")]
	public class CarClientPrice
	{
		[DataMember] public int Days { get; set; }
		[DataMember] public decimal? CatalogPrice { get; set; }
		[DataMember] public decimal? ClientPrice { get; set; }
	}
}
