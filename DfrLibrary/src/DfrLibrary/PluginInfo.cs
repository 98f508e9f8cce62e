/*
 * Holds descriptive data for a plugin (version, name, description, author, icon and supported
 * extensions) as plain get/set properties with no validation; every value is null until set.
 */
using System;
using System.Drawing;

namespace DfrLibrary
{
    public class PluginInfo
    {
        private System.Version _version;

        public Version version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        private string _name;

        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        private string _description;

        public string description
        {
            get { return this._description; }
            set { this._description = value; }
        }

        private string _author;

        public string author
        {
            get { return this._author; }
            set { this._author = value; }
        }

        private Bitmap _Ico;

        public Bitmap ico
        {
            get { return this._Ico; }
            set { this._Ico = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, so a caller that changes its elements
        /// changes this object's data too.
        /// </summary>
        private string[] _supportExtensions;

        public string[] supportExtensions
        {
            get { return this._supportExtensions; }
            set { this._supportExtensions = value; }
        }
    }
}
