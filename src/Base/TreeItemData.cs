/*
 * Models a tree node with a title, icon, optional number and expanded flag; its children sit in a
 * set of further nodes.
 */
using System.Collections.Generic;

namespace Fendetro.Reporter.Data.Models.Base
{
    public class TreeItemData
    {
        public string Title { get; set; }
        public string Icon { get; set; }
        public int? Number { get; set; }

        public bool IsExpanded { get; set; }

        /// <summary>
        /// The constructor leaves this null until it is assigned, and with no equality override the
        /// set compares children by reference.
        /// </summary>
        public HashSet<TreeItemData> TreeItems { get; set; }

        public TreeItemData(string title, string icon, int? number = null)
        {
            Title = title;
            Icon = icon;
            Number = number;
        }

    }

}
