/*
 * Holds a session identifier as a serializable data contract member.
 */
using System.Runtime.Serialization;

namespace elmeVio.BriraTro.Shared.DataContracts
{
	[DataContract(Namespace = "http://services.example/Services")]
	public class ServiceHeader
	{
		[DataMember]
		public string SessionId { get; set; }
	}
}
