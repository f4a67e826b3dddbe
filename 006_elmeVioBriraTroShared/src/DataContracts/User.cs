/*
 * Describes a user's identity and contact details together with the access rights and log levels
 * assigned to them, as a serializable data contract.
 */
using elmeVio.BriraTro.Shared.Enums;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

[assembly: InternalsVisibleToAttribute("Service")]
namespace elmeVio.BriraTro.Shared.DataContracts
{
	[DataContract(Namespace = "http://services.example/Services")]
	[System.Serializable]
	public class User
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string Login { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Email { get; set; }

		[DataMember]
		public string Phone { get; set; }

		private List<AccessRight> accessRights;
		[DataMember]
		public List<AccessRight> AccessRights
		{
			// The three list properties have no setter: each getter creates its list on first
			// read, and callers fill it by adding to the returned list.
			get
			{
				if (accessRights == null) accessRights = new List<AccessRight>();
				return accessRights;
			}
		}

		private List<LogLevel> logLevels;
		[DataMember]
		public List<LogLevel> LogLevels
		{
			get
			{
				if (logLevels == null) logLevels = new List<LogLevel>();
				return logLevels;
			}
		}

		private List<ServiceLogLevel> serviceLogLevels;
		[DataMember]
		public List<ServiceLogLevel> ServiceLogLevels
		{
			get
			{
				if (serviceLogLevels == null) serviceLogLevels = new List<ServiceLogLevel>();
				return serviceLogLevels;
			}
		}
	}
}
