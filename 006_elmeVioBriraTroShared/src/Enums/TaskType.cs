/*
 * Task and notification kinds, each also in an email variant, numbered 1 to 4.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	[JsonConverter(typeof(StringEnumConverter))]
	public enum TaskType
	{
		Task = 1,
		Notification = 2,
		NotificationWithEmail = 3,
		TaskWithEmail = 4,
	}
}
