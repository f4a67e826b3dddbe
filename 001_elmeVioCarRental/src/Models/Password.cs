namespace elmeVio.CarRental.Models
{
    /// <summary>
    /// Handed to the change-password dialog as its Data and read back by the opener: Changed tells
    /// that a new password was sent.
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
