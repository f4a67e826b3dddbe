/*
 * Holds the status bar's caption, a nullable Running flag and the time it was last modified.
 */
using System;

namespace elmeVio.CarRental.Classes
{
    /// <summary>
    /// For Status Bar
    /// </summary>
    public class Status : BaseClass
    {
        public string Caption { get; set; }
        public bool? Running { get; set; }
        public DateTime Modified { get; set; }

        public Status() { }
    }

}
