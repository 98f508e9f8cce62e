/*
 * Holds one top-level menu entry read from the menu XML: its name, its type, a focus flag and its
 * subitems.
 */
using System;

namespace BraviRex.Classes
{
    internal class MenuItem
    {
        #region Fielads
        private System.Collections.Generic.List<SubItemMenu> SubmenuField;
        #endregion

        public MenuItem()
        {
            // An empty list up front lets CreateMenu insert subitems without a null check;
            // assigning null through the setter would make those inserts throw.
            Submenu = new System.Collections.Generic.List<SubItemMenu>();
        }

        #region Property

        public string Name { get; set; }
        public bool LostFocus { get; set; }
        public System.Collections.Generic.List<SubItemMenu> Submenu
        {
            get
            {
                return this.SubmenuField;
            }
            set
            {
                this.SubmenuField = value;
            }
        }
        public string Type { get; set; }

        #endregion
    }
}
