/*
 * Collects the information, warning and error messages of a service call, and in the generic form
 * also carries the typed result. Each list is created by its getter on first read, and the Add
 * methods go through those getters, so adding never meets a null list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace elmeVio.BriraTro.Shared.DataContracts
{
	[DataContract(Namespace = "http://services.example/Services")]
	[System.Serializable]
	public class ResponseContract : IResponseContract
	{
		private List<ResponseMessage> informations;
		private List<ResponseMessage> warnings;
		private List<ResponseMessage> errors;

		[DataMember]
		public List<ResponseMessage> Informations
		{
			get 
			{
				if (informations == null)
				{
					informations = new List<ResponseMessage>();
				}
				return informations; 
			}
			// Setting null is allowed; the next read replaces it with a new empty list.
			set { informations = value; }
		}

		[DataMember]
		public List<ResponseMessage> Warnings
		{
			get
			{
				if (warnings == null)
				{
					warnings = new List<ResponseMessage>();
				}
				return warnings;
			}
			set { warnings = value; }
		}

		[DataMember]
		public List<ResponseMessage> Errors
		{
			get
			{
				if (errors == null)
				{
					errors = new List<ResponseMessage>();
				}
				return errors;
			}
			set { errors = value; }
		}

		public ResponseContract()
		{ }

		public void AddInformation(ResponseMessage message)
		{
			Informations.Add(message);
		}

		public void AddWarning(ResponseMessage message)
		{
			Warnings.Add(message);
		}

		public void AddError(ResponseMessage message)
		{
			Errors.Add(message);
		}
	}

	[DataContract(Namespace = "http://services.example/Services")]
	[System.Serializable]
	public class ResponseContract<T> : ResponseContract
		where T : class
	{
		[DataMember]
		public T Response { get; set; }

		public ResponseContract()
		{
			// Response starts as a new T only when T has a public parameterless constructor, else
			// null.
			if (typeof(T).GetConstructor(System.Type.EmptyTypes) != null) Response = System.Activator.CreateInstance<T>();
		}

		/// <summary>
		/// Uses the given object as Response, null included.
		/// </summary>
		public ResponseContract(T response)
		{
			Response = response;
		}
	}
}
