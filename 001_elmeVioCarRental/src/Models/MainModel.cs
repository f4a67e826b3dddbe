/*
 * Model with no members of its own beyond what BaseModel provides.
 */
namespace elmeVio.CarRental.Models
{
    public class MainModel : BaseModel
    {
    }
}
