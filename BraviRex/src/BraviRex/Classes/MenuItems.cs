/*
 * Turns the menu XML into a list of MenuItem objects, each holding SubItemMenu entries. It reads a
 * file beside the executable when one is present and the embedded Menu resource otherwise. Each
 * subitem's IsActive starts from Settings.IsRegistered and, while false, is settled by checking
 * its ProductCode with KeyVerify. Both levels are built by inserting at index 0, so the returned
 * lists run in reverse document order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Collections.Generic;
using BraviRex.Classes;

namespace BraviRex.Classes
{
    class MenuItems
    {
        #region Menu

        public List<MenuItem> CreateMenu()
        {
            List<MenuItem> items = new List<MenuItem>();
            MenuItem item = null;

            XmlDocument xmlMenu = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the XML are not fetched.
            xmlMenu.XmlResolver = null;

            #region Setting Menu

            if (File.Exists(Application.StartupPath + "\\" + Settings.XmlName))
            {
                xmlMenu.Load(Application.StartupPath + "\\" + Settings.XmlName);
            }
            else
            {
                xmlMenu.LoadXml(BraviRex.Properties.Resources.Menu);
            }

            // Only direct children of the root named Item become menu entries; anything else is
            // skipped, as are unknown child elements further down.
            foreach (XmlNode main in xmlMenu.DocumentElement.ChildNodes)
            {
                if (main.Name == "Item")
                {
                    item = new MenuItem();
                    item.LostFocus = false;
                    foreach (XmlNode node in main.ChildNodes)
                    {
                        // When an element such as Name repeats, the later one overwrites the
                        // earlier.
                        if (node.Name == "Name") item.Name = node.InnerText;
                        if (node.Name == "Type") item.Type = node.InnerText;
                        if (node.Name == "Subitem")
                        {
                            SubItemMenu subitem = new SubItemMenu();
                            subitem.IsActive = Settings.IsRegistered;
                            foreach (XmlNode mysubitem in node.ChildNodes)
                            {
                                if (mysubitem.Name == "Name") subitem.Name = mysubitem.InnerText;
                                if (mysubitem.Name == "Description") subitem.Description = mysubitem.InnerText;
                                if (mysubitem.Name == "Image") subitem.Picture = mysubitem.InnerText;
                                if (mysubitem.Name == "Screen") subitem.Screen = mysubitem.InnerText;
                                if (mysubitem.Name == "Header") subitem.Header = mysubitem.InnerText;
                                // Replace works on non-overlapping pairs in one pass, so four
                                // spaces become two, not one.
                                if (mysubitem.Name == "Features") subitem.Features = mysubitem.InnerText.Replace("  ", " ");

                                if (mysubitem.Name == "ProductCode")
                                {
                                    // When IsActive is already true from Settings.IsRegistered,
                                    // ProductCode is neither stored nor checked. Otherwise the
                                    // check result for a non-empty code becomes IsActive, and an
                                    // empty code leaves it false.
                                    if (!subitem.IsActive)
                                    {
                                        subitem.ProductCode = mysubitem.InnerText.ToUpper();

                                        # region Проверка регистрации

                                        string RName = string.Empty;
                                        int RQuantity = 0;

                                        if (!string.IsNullOrEmpty(subitem.ProductCode))
                                            subitem.IsActive =
                                                new BraviRex.Registration.KeyVerify()
                                                    .proverka(out RName, out RQuantity, subitem.ProductCode);

                                        #endregion
                                    }
 
                                }
                                if (mysubitem.Name == "Path") subitem.StartupPath = mysubitem.InnerText;
                                if (mysubitem.Name == "AdministratorPermission")
                                    subitem.AdministratorStartPermission = (mysubitem.InnerText == "1" ? true : false);
                                
                            }
                            // Example: subitems A, B, C in the file end up as C, B, A.
                            item.Submenu.Insert(0, subitem);
                        }
                    }
                    items.Insert(0, item);
                }
            }

            #endregion

            return items;
        }

        #endregion

    }
}
