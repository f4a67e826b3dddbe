/*
 * Empty model type derived from BaseModel; it adds no members.
 */
namespace elmeVio.BriraTro.Models
{
    public class MainModel : BaseModel
    {
    }
}
