/*
 * Role of a genealogy item: parent, children or root, numbered from 1.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace elmeVio.BriraTro.Shared.Enums
{
	[JsonConverter(typeof(StringEnumConverter))]
	public enum GenealogyItemType
	{
		Parent = 1,
		Children = 2,
		Root = 3
	}
}
