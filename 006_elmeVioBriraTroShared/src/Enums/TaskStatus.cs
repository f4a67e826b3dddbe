using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	/// <summary>
	/// Stav úlohy (code_task_status)
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum TaskStatus
	{
		Open = 1,
		Finished = 2,
	}
}
