/*
 * Holds a chosen car's id and description. A new instance starts with id int.MaxValue and an empty
 * description until callers set them.
 */
namespace elmeVio.CarRental.Classes
{
    class PickedCar : BaseClass
    {
        private int car_id;
        private string car_description;
        public int Car_id { get => car_id; set => car_id = value; }
        public string Car_description { get => car_description; set => car_description = value; }

        public PickedCar()
        {
            this.car_id = int.MaxValue;
            this.car_description = "";
        }
    }
}
