/*
 * Directed connection from Item1 to Item2, with a link type. Both ends are references to the item
 * objects themselves.
 */
using System;
using System.Runtime.Serialization;
using elmeVio.BriraTro.Shared.Enums;

namespace elmeVio.BriraTro.Shared.DataContracts
{
    [Serializable]
    [DataContract(Namespace = "http://services.example/Services")]
    public class GenealogyLink
    {
        [DataMember]
        public GenealogyItem Item1 { get; set; }
        [DataMember]
        public GenealogyItem Item2 { get; set; }

        [DataMember]
        public GenealogyLinkType Type { get; set; }
    }
}
