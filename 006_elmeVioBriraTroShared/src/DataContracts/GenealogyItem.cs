/*
 * One node of a genealogy graph: an animal's id, name, picture, role and gender, plus Childs and
 * Parents dictionaries. Both dictionaries are keyed by the related item's Id and hold direct
 * references to the neighbouring nodes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;


namespace elmeVio.BriraTro.Shared.DataContracts
{
    [Serializable]
    [DataContract(Namespace = "http://services.example/Services")]
    public class GenealogyItem
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public byte[] Picture { get; set; }       
        [DataMember]
        public GenealogyItemType Type { get; set; }
        [DataMember]
        public GenealogyItemGender Gender { get; set; }

        [DataMember]
        public Dictionary<int, GenealogyItem> Childs { get; set; }
        [DataMember]
        public Dictionary<int, GenealogyItem> Parents { get; set; }

        public GenealogyItem()
        {
            // Both dictionaries start empty so AddChild and AddParent can add to them at once.
            Childs = new Dictionary<int, GenealogyItem>();
          Parents = new Dictionary<int, GenealogyItem>();
        }

        public void AddChild(GenealogyItem item)
        {
            // Dictionary.Add throws on a key that is already present, and the catch swallows that.
            // Adding the same child twice keeps the first entry and reports nothing; the same
            // holds for AddParent.
            try
            {
                Childs.Add(item.Id, item);
            }
            catch (Exception ex)
            {
            }
        }

        public void AddParent(GenealogyItem item)
        {
            try
            {
                Parents.Add(item.Id, item);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
