/*
 * Data contract for one animal shown in an org-chart style grid, carrying its id, parent link,
 * name, ear number, gender and two image byte arrays. FullDetail and ToString both build the same
 * "Name - EarNumber" label, so a grid or a list can show either one.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace elmeVio.BriraTro.Shared.DataContracts
{
    /// <summary>
    /// Object for column "ItemsSource" (of DataGrid)
    /// </summary>
    [DataContract(Namespace = "http://services.example/Services")]
    public class AnimalOrgChartData
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int BreedingId { get; set; }
        [DataMember]
        public int ParentId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string EarNumber { get; set; }
        /// <summary>
        /// Computed property marked DataMember; the empty private setter lets the serializer
        /// accept it, and incoming values are ignored.
        /// </summary>
        [DataMember]
        public string FullDetail
        {
            get
            {
                return Name + " - " + EarNumber;
            }
            private set { }
         }
        [DataMember]
        public string Gender { get; set; }
        [DataMember]
        public byte[] CroppedImageData { get; set; }
        [DataMember]
        public byte[] ImageData { get; set; }

        public AnimalOrgChartData(){}
        /// <summary>
        /// Fills every property except BreedingId, which stays 0 until it is set separately.
        /// </summary>
        public AnimalOrgChartData(int inId, int inParentId, string inName, string inEarNumber, string inGender, byte[] inCroppedImageData, byte[] inImageData)
        {
            Id = inId;
            ParentId = inParentId;
            Name = inName;
            EarNumber = inEarNumber;
            Gender = inGender;
            CroppedImageData = inCroppedImageData;
            ImageData = inImageData;
        }

        /// <summary>
        /// Same label as FullDetail: Name "Max" and EarNumber "A12" give "Max - A12". A null part
        /// becomes empty text, so a null Name gives " - A12".
        /// </summary>
        public override string ToString()
        {
            return Name + " - " + EarNumber;
        }
    }
}
