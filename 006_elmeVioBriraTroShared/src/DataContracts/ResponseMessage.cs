/*
 * One response message with an optional code and arbitrary data, stored in the lists of a
 * ResponseContract.
 */
using System.Runtime.Serialization;

namespace elmeVio.BriraTro.Shared.DataContracts
{
	[DataContract(Namespace = "http://services.example/Services")]
	public class ResponseMessage
	{
		[DataMember]
		public string Message { get; set; }

		[DataMember]
		public string Code { get; set; }

		[DataMember]
		public object Data { get; set; }

		/// <summary>
		/// Only the message is required; code and data default to null.
		/// </summary>
		public ResponseMessage(string message,string code = null,object data = null)
		{
			this.Data = data;
			this.Code = code;
			this.Message = message;
		}
	}
}
