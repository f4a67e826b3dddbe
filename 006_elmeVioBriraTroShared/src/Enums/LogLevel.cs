/*
 * Log levels stored per user in User.LogLevels, numbered from 1 with Gui last at 5.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	[JsonConverter(typeof(StringEnumConverter))]
	public enum LogLevel
	{
		Info = 1,

		Debug = 2,

		Error = 3,

		Warning = 4,

		Gui = 5,
	}
}
