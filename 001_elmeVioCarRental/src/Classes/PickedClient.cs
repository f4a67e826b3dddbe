/*
 * Holds a chosen client's id and description. Like PickedCar, a new instance starts with id
 * int.MaxValue and an empty description until the properties are set.
 */
namespace elmeVio.CarRental.Classes
{
    class PickedClient : BaseClass
    {
        private int client_id;
        private string client_description;
        public int Client_id { get => client_id; set => client_id = value; }
        public string Client_description { get => client_description; set => client_description = value; }

        public PickedClient()
        {
            this.client_id = int.MaxValue;
            this.client_description = "";
        }
    }
}
