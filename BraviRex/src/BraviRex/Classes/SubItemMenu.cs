/*
 * Carries one launchable submenu entry; MenuItems.CreateMenu fills it from a Subitem element, with
 * IsActive telling whether the entry counts as registered.
 */
using System.Windows.Forms;
using System;

namespace BraviRex.Classes
{
    class SubItemMenu
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public string Picture { get; set; }
        public string Screen { get; set; }
        public string Header { get; set; }
        public string Features { get; set; }
        public string ProductCode { get; set; }
        /// <summary>
        /// Raw text of the Path element, not resolved against any folder.
        /// </summary>
        public string StartupPath { get; set; }
        public bool IsActive { get; set; }
        public string RegName { get; set; }
        public int Quantity { get; set; }
        public bool AdministratorStartPermission { get; set; }
    }
}
