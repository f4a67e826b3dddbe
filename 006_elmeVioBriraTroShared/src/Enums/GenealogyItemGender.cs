/*
 * Genealogy item genders, numbered from 1, so default 0 has no name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	[JsonConverter(typeof(StringEnumConverter))]
	public enum GenealogyItemGender
	{
		Byk = 1,
		Krava = 2,
		Jalovica = 3,
		PlemenntByk = 4,
	}
}
