/*
 * Whether a genealogy link is selected; the default value 0 has no name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	[JsonConverter(typeof(StringEnumConverter))]
	public enum GenealogyLinkType
	{
		Selected = 1,
		NonSelected = 2,
	}
}
