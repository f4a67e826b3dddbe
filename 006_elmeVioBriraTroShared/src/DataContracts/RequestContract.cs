/*
 * Wraps service request input: warning codes to skip, a parameter dictionary and, in the generic
 * form, a typed Request payload, all serialized as data contracts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace elmeVio.BriraTro.Shared.DataContracts
{
	[DataContract(Namespace = "http://services.example/Services")]
	public class RequestContract
	{
		private List<string> skipWarnings;

		[DataMember]
		public List<string> SkipWarnings
		{
			// Creates the list on first read, so callers can add to SkipWarnings without a null
			// check.
			get
			{
				if (skipWarnings == null) skipWarnings = new List<string>();
				return skipWarnings;
			}
			set { skipWarnings = value; }
		}

		[DataMember]
		public Dictionary<string, object> Parameters { get; set; }

		public RequestContract() { }

		public RequestContract(string[] skipWarnings)
		{
			if (skipWarnings != null)
			{
				SkipWarnings = skipWarnings.ToList();
			}
			else
			{
				// A null array leaves an empty list, which the getter creates here.
				SkipWarnings.Clear();
			}
		}
	}

	[DataContract(Namespace = "http://services.example/Services")]
	public class RequestContract<T> : RequestContract
		where T : class
	{
		[DataMember]
		public T Request { get; set; }

		public RequestContract()
		{
			// Request starts as a new T only when T has a public parameterless constructor;
			// otherwise it stays null.
			if (typeof(T).GetConstructor(System.Type.EmptyTypes) != null) Request = System.Activator.CreateInstance<T>();
		}

		public RequestContract(T response)
		{
			Request = response;
		}
		public RequestContract(T response, string[] skipWarnings = null) : base(skipWarnings)
		{
			Request = response;
		}
	}
}
