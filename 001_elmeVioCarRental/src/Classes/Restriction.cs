/*
 * Pairs an optional Subjekt_id, which may be null, with a required Restriction_id.
 */
namespace elmeVio.CarRental.Classes
{
    public class Restriction : BaseClass
    {
        public int? Subjekt_id { get; set; }
        public int Restriction_id { get; set; }

        public Restriction() { }
    }
}
