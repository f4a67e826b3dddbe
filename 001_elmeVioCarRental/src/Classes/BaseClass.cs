/*
 * Empty common base class that the car rental data classes derive from.
 */
namespace elmeVio.CarRental.Classes
{
    public class BaseClass { 
        public BaseClass()
        { }
    }
}
