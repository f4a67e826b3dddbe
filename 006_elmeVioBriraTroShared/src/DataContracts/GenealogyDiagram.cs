using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using elmeVio.BriraTro.Shared.Enums;

namespace elmeVio.BriraTro.Shared.DataContracts
{
    /// <summary>
    /// Directed graph of genealogy items keyed by Id. Connections go from Item1, the parent, to
    /// Item2, the child, and are mirrored in each item's Childs and Parents.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://services.example/Services")]
    public class GenealogyDiagram
    {
        #region ATRIBUTES

        [DataMember]
        public Dictionary<int, GenealogyItem> Items { get; set; }
        [DataMember]
        public List<GenealogyLink> Connections { get; set; }
        [DataMember]
        public List<GenealogyGroup> Groups { get; set; }

        #endregion ATRIBUTES

        #region CONSTRUCTOR

        public GenealogyDiagram()
        {
            Items = new Dictionary<int, GenealogyItem>();
            Connections = new List<GenealogyLink>();
            Groups = new List<GenealogyGroup>();
        }

        #endregion CONSTRUCTOR

        #region METHODS

        /// <summary>
        /// Appends new GenealogyItem to existing list of "Items" 
        /// </summary>
        /// <param name="id">Attribute of each "GenealogyItem"</param>
        /// <param name="name">Attribute of each "GenealogyItem"</param>
        /// <param name="picture">Attribute of each "GenealogyItem"</param>
        /// <param name="type">Attribute of each "GenealogyItem"</param>
        /// <param name="gender">Attribute of each "GenealogyItem"</param>
        public void AddItem(int id, string name, byte[] picture, GenealogyItemType type, GenealogyItemGender gender)
        {
            // A duplicate id is swallowed: the first item with that id stays and the new data is
            // dropped.
            try
            {
                Items.Add(id, new GenealogyItem { Id = id, Name = name, Picture = picture, Type = type, Gender = gender });
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// Appends new object "GenealogyLink" to existing list of "Connections" 
        /// </summary>
        /// <remarks>Parameter "checkCircle" configures if we need in this moment check circle reference dependencies (increase time of execution)</remarks>
        /// <param name="id1">Attribute of each "GenealogyItem" (Item1)</param>
        /// <param name="id2">Attribute of each "GenealogyItem" (Item2)</param>
        /// <param name="checkCircle">If TRUE - check for circle reference</param>
        /// <param name="checkDuplicates">If TRUE - check for existing connection</param>
        public bool AddConnection(int id1, int id2, bool checkCircle, bool checkDuplicates)
        {
            // If either id is unknown nothing is added, yet the method still returns true.
            if (Items.ContainsKey(id1) && Items.ContainsKey(id2))
            {
                if (checkDuplicates)
                {
                    foreach (var con in Connections)
                    {
                        // Only the same direction counts as a duplicate; 2 to 1 is allowed after 1
                        // to 2.
                        if (con.Item1.Id == id1 && con.Item2.Id == id2)
                        {
                            //match
                            return false;
                        }
                    }
                }
                var conn = new GenealogyLink{ Item1 = Items[id1], Item2 = Items[id2] };
                Connections.Add(conn);

                //Childs
                Items[id1].AddChild(Items[id2]);
                //Parents
                Items[id2].AddParent(Items[id1]);

                // The link is added first so the search from id1 can walk into it. If it closes a
                // loop, all three places are rolled back and the method returns false.
                if (checkCircle && CircleFound(id1))
                {
                    Connections.Remove(conn);
                    Items[id1].Childs.Remove(id2);
                    Items[id2].Parents.Remove(id1);
                    return false;
                } 
            }
            return true;
        }

        /// <summary>
        /// Removes object "GenealogyLink" from existing list of "Connections" 
        /// </summary>
        /// <param name="id1">Attribute of each "GenealogyItem" (Item1)</param>
        /// <param name="id2">Attribute of each "GenealogyItem" (Item2)</param>
        public bool RemoveConnection(int id1, int id2)
        {
            // Returns right after Remove, so the list is never changed while it is still being
            // enumerated.
            foreach (var conn in Connections)
            {
                if (conn.Item1.Id == id1 && conn.Item2.Id == id2 )
                {
                        Connections.Remove(conn);
                        Items[id1].Childs.Remove(id2);
                        Items[id2].Parents.Remove(id1);
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Check circle reference among object 
        /// </summary>
        /// <param name="id">Id of root item</param>
        /// <returns>TRUE if circle found</returns>
        private bool CircleFound(int id)
        {
            // Depth is capped at 100 levels, so a loop longer than that is not reported.
            return (GetChilds(id, id, new Dictionary<int, GenealogyItem>(), 100, 0) == null);
        }

        /// <summary>
        /// method collects all childs which are connected to parent item
        /// </summary>
        /// <param name="id">"id" of parent object</param>
        /// <param name="rootId">"id" of root object</param>
        /// <param name="dic">dictionary for items found</param> 
        /// <returns>items found, or null if circle found</returns>
        private Dictionary<int, GenealogyItem> GetChilds(int id, int rootId, Dictionary<int, GenealogyItem> dic, int maxLevel, int level)
        {
            // The depth cap stops the walk quietly and returns what has been gathered, not null.
            if (level > maxLevel)
            {
                return dic;
            }
            foreach (var item in Items[id].Childs.Values)
            {
                // Reaching the root again means a loop through it.
                if (item.Id == rootId)
                {
                    return null;
                }
                var dict = GetChilds(item.Id, rootId, dic, maxLevel, level + 1);
                if (dict == null)
                {
                    return null;
                }
                try
                {
                    // Items reachable by more than one path are added once; the later duplicate
                    // Add throws and is ignored.
                    dic.Add(item.Id, item);
                }
                catch (Exception ex)
                {
                }
            }
            return dic;
        }

        /// <summary>
        /// method collects all parents which are connected to child item
        /// </summary>
        /// <param name="id">"id" of child object</param>
        /// <param name="rootId">"id" of root object</param>
        /// <param name="dic">dictionary for items found</param> 
        /// <returns>items found, or null if circle found</returns>
        private Dictionary<int, GenealogyItem> GetParents(int id, int rootId, Dictionary<int, GenealogyItem> dic, int maxLevel, int level)
        {
            if (level > maxLevel)
            {
                return dic;
            }
            foreach (var item in Items[id].Parents.Values)
            {
                if (item.Id == rootId)
                {
                    return null;
                }
                var dict = GetParents(item.Id, rootId, dic, maxLevel, level + 1);
                if (dict == null)
                {
                    return null;
                }
                try
                {
                    dic.Add(item.Id, item);
                }
                catch (Exception ex)
                {
                }
            }
            return dic;
        }

        /// <summary>
        /// method creates diagram which contains root item with all connected items
        /// </summary>
        /// <param name="id">"id" of root object</param> 
        /// <returns>created diagram </returns>
        public GenealogyDiagram GetFilteredDiagram(int id, int maxLevel, bool filterChilds, bool filterParents)
        {
            // Copies the root and its descendants and/or ancestors up to maxLevel, then replays
            // every original link; links to items not copied are skipped by AddConnection.
            var newDiagram = new GenealogyDiagram();

            //adding default root object
            newDiagram.AddItem(Items[id].Id, Items[id].Name, Items[id].Picture, GenealogyItemType.Root, Items[id].Gender);

            if (filterChilds)
            {
                var dic = GetChilds(id, id, new Dictionary<int, GenealogyItem>(), maxLevel, 0);
                // A null result from a loop adds no children, and the root is still returned.
                if (dic != null)
                {
                    foreach (var child in dic)
                    {
                        newDiagram.AddItem(child.Value.Id, child.Value.Name, child.Value.Picture, GenealogyItemType.Children, child.Value.Gender);
                    }
                }
            }

            if (filterParents)
            {
                var dic = GetParents(id, id, new Dictionary<int, GenealogyItem>(), maxLevel, 0);
                if (dic != null)
                {
                    foreach (var parents in dic)
                    {
                        newDiagram.AddItem(parents.Value.Id, parents.Value.Name, parents.Value.Picture, GenealogyItemType.Parent, parents.Value.Gender);
                    }
                }
            }

            foreach (var conn in Connections)
            {
                newDiagram.AddConnection(conn.Item1.Id, conn.Item2.Id, false, true);
            }
            return newDiagram;
        }

        /// <summary>
        /// generator of default items and connections (use for testing only!)
        /// </summary>
        /// <param name="nodes">number of items</param>
        /// <param name="childrenCount">maximal number of childrens for one item</param>
        public void SetDefaultValues(int nodes, int childrenCount)
        {
            //add all default items
            for (int i = 0; i <= nodes; i++)
            {
                // The text joins i and then the digit 0, so item 3 is named "Item - 30".
                AddItem(i, "Item - " + i + 0, null, GenealogyItemType.Root, GenealogyItemGender.Byk);
            }

            //root connection
            AddConnection(0, 1, false, true);

            //creating tree
            for (int i = 0; i <= nodes; i++)
            {
                for (int j = 0; j < childrenCount; j++)
                {
                    // The inner loop creates nodes+1 items, ids 0 through nodes. Child ids
                    // i*childrenCount+j past nodes are skipped because AddConnection ignores
                    // unknown ids. The i == child test stops a self-link, for example i=0, j=0.
                    if (!(i == (i * childrenCount) + j))
                    {
                        AddConnection(i, (i * childrenCount) + j, false, true);
                    }
                }
            }
        }
        #endregion

    }


}
