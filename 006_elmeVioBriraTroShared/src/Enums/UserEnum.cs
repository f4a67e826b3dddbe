/*
 * Enum with one member, given the explicit value 9 and serialized by name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	[JsonConverter(typeof(StringEnumConverter))]
	public enum UserEnum
	{
		TerkaRusnakova = 9

	}


}
