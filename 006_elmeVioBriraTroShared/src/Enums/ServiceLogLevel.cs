/*
 * Service log levels for User.ServiceLogLevels; LogStart is 0 and so the default, and Exception
 * jumps to 99.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	[JsonConverter(typeof(StringEnumConverter))]
	public enum ServiceLogLevel
	{
		LogStart = 0,
		LogEnd = 1,
		Debug = 2,
		Audit = 3,
		Security = 4,
		Command = 5,
		AuditError = 6,
		Exception = 99,
	}
}
