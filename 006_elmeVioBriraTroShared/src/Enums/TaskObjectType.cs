/*
 * Task object kinds; numbers run from 1 to 5, then PlannedTask jumps to 11.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	[JsonConverter(typeof(StringEnumConverter))]
	public enum TaskObjectType
	{
		VehicleInspection = 1,
		VehicleInsurance = 2,
		Invoicing = 3,
		Order = 4,
		Breeding = 5,

		PlannedTask = 11
	}
}
