namespace elmeVio.CarRental.Models
{
    /// <summary>
    /// Handed to the change-password dialog as its Data and read back by the opener: Changed tells
    /// that the server changed the password.
    /// </summary>
    public class Password
    {
        public bool Changed { get; set; }

        public Password(bool changed)
        {
            Changed = changed;
        }
    }
}
