/*
 * Holds one branch of a tree as received, with its id, parent id, level and nested-set bounds all
 * kept as strings. Computed properties convert id, parent_id and lev to integers for building the
 * tree. Children are exposed both as a list and as a fresh set.
 */
using System.Collections.Generic;

namespace Fendetro.Reporter.Data.Models
{
    public class Branch : IEntity
    {
        public string id { get; set; }
        public string code { get; set; }
        public string title { get; set; }
        public string lev { get; set; }
        public string iLeft { get; set; }
        public string iRight { get; set; }
        public string parent_code { get; set; }
        public string parent_id { get; set; }
        public int selection_status { get; set; }
        public List<object> actions { get; set; }
        public bool has_children { get; set; }
        public int selectable { get; set; }
        public bool can_manage { get; set; }
        public int has_managed_children { get; set; }
        public string icon { get; set; }
        public string color { get; set; }
        public string tooltip { get; set; }

        /// <summary>
        /// Parent id "0" marks a root and gives null. A null parent_id gives 0, because
        /// Convert.ToInt32 turns null into 0, while non-numeric text throws.
        /// </summary>
        public int? TreeItemParentId
        {
            get
            {
                if (parent_id == "0")
                {
                    return null;
                }
                else
                {
                    return System.Convert.ToInt32(parent_id);
                }
            }
        }

        /// <summary>
        /// A null id gives 0, and non-numeric text throws, the same as for the parent id.
        /// </summary>
        public int TreeItemId => System.Convert.ToInt32(id);

        public List<Branch> TreeItemChildren { get; set; }

        /// <summary>
        /// Builds a new set from TreeItemChildren on every read. Branch has no equality override
        /// here, so only repeated references to the same instance collapse.
        /// </summary>
        public HashSet<Branch> TreeItemHashedChildren => new HashSet<Branch>(TreeItemChildren);

        /// <summary>
        /// This never yields null: a null lev converts to 0, and "3" gives 3.
        /// </summary>
        public int? Level => System.Convert.ToInt32(lev);
    }
}
