/*
 * Named collection of genealogy items, sent as a data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace elmeVio.BriraTro.Shared.DataContracts
{
    [Serializable]
    [DataContract(Namespace = "http://services.example/Services")]
    public class GenealogyGroup
    {

        public GenealogyGroup()
        {
            // Gives a new group an empty list, so callers can add items without a null check.
            GenealogyItems = new List<GenealogyItem>();
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<GenealogyItem> GenealogyItems { get; set; }
    }
}
