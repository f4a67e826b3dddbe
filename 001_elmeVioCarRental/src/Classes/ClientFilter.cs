namespace elmeVio.CarRental.Classes
{
    /// <summary>
    /// The client overview's filter; the overview starts it anew when its filter is erased.
    /// </summary>
    public class ClientFilter : BaseClass
    {
    }
}
