/*
 * Carries one car's details as flat settable properties for report templates, and SharedUtils
 * registers a Collection of these as a known serialization type. Most values, including first
 * registration and manufactured year, are held as text rather than as dates or numbers.
 */
using System;
using System.Drawing;

namespace elmeVio.BriraTro.Shared.Reports
{
    public class TemplateCarData
    {
        public Int64 car_id { get; set; }
        public String manufacturer { get; set; }
        public String model { get; set; }
        public Decimal engine_capacity { get; set; }
        public String plate_number { get; set; }
        public String wheel_drive { get; set; }
        public String fuel { get; set; }
        public String color { get; set; }
        public String vehicle_classification { get; set; }
        public String first_registration { get; set; }
        public String note { get; set; }
        public String vin { get; set; }
        public String car_status { get; set; }
        public String car_class { get; set; }
        public String transmission { get; set; }
        public String manufactured_year { get; set; }
        public String unregistered { get; set; }
        public String owner { get; set; }
        public String holder { get; set; }
        public int file_id { get; set; }
        /// <summary>
        /// The photo is a System.Drawing.Image, which SharedUtils also lists as a known type
        /// together with Bitmap.
        /// </summary>
        public Image photo { get; set; }
    }

}
