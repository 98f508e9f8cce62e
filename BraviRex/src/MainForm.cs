/*
 * Builds the launcher window from docked panels themed with images cut from one template, and
 * fills the left menu with one entry per group from MenuItems.CreateMenu. Clicking an entry lists
 * that group's tools as command links; hovering a link fills the explanation panel, and clicking
 * it starts the tool. The About button swaps the list for an About view, and ShowTools hides that
 * view again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BraviRex.Classes;
using BraviRex.Controls;
using MenuItem = BraviRex.Classes.MenuItem;

namespace BraviRex
{
    /// <summary>
    /// The launcher's window: the themed header, menu, footer and content areas, the tool groups
    /// of the menu on the left and the tools of the selected group on the right.
    /// </summary>
    internal class MainForm : Form
    {
        private readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 60 };
        private readonly Panel menu = new Panel { Dock = DockStyle.Left, Width = 180 };
        private readonly Panel footer = new Panel { Dock = DockStyle.Bottom, Height = 30 };
        private readonly Panel content = new Panel { Dock = DockStyle.Fill };
        private readonly Panel links = new Panel { Dock = DockStyle.Top, BackColor = Color.Transparent };
        private readonly ucExplanationPanel explanation = new ucExplanationPanel();
        private readonly Separator separator = new Separator { Dock = DockStyle.Top };
        private About.About about;

        public MainForm()
        {
            Text = Settings.ProgrammName;
            // The panels below add up to this size when the background is 800×600: 60 + 510 + 30
            // high and 180 + 620 wide.
            ClientSize = Settings.MyBackground.Size;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;

            // The point pairs match the panels: header at (0,0) sized 800×60, menu at (0,60) sized
            // 180×510, footer at (0,570) sized 800×30 and content at (180,60) sized 620×510. The
            // images are then read from static properties, so this must run first.
            new TemplateImegeBackground(new Point(0, 0), new Point(800, 60), new Point(0, 60), new Point(180, 510),
                                        new Point(0, 570), new Point(800, 30), new Point(180, 60), new Point(620, 510));
            header.BackgroundImage = TemplateImegeBackground.HeaderImage;
            menu.BackgroundImage = TemplateImegeBackground.MenuImage;
            footer.BackgroundImage = TemplateImegeBackground.FooterImage;
            content.BackgroundImage = TemplateImegeBackground.BackgroundImage;

            header.Controls.Add(new Label
            {
                Text = Settings.ProgrammName, ForeColor = Settings.MyTitleColor, BackColor = Color.Transparent,
                Font = new Font(Font.FontFamily, 18), AutoSize = true, Location = new Point(15, 14)
            });

            BottomButton aboutButton = new BottomButton { Text = "About", Dock = DockStyle.Right, Width = 90 };
            aboutButton.Click += (s, e) => ShowAbout();
            footer.Controls.Add(aboutButton);

            content.Controls.Add(explanation);
            content.Controls.Add(separator);
            content.Controls.Add(links);

            ccMenuItem first = null;
            foreach (MenuItem item in new MenuItems().CreateMenu())
            {
                ccMenuItem entry = new ccMenuItem { Text = item.Name, Dock = DockStyle.Top, LostFocus = item.LostFocus, ForeColor = Settings.NormalItem, BackColor = Color.Transparent };
                // A C# foreach gives each pass its own item, so each entry opens its own group.
                entry.Click += (s, e) => ShowTools(item);
                menu.Controls.Add(entry);
                // Dock Top stacks later-added controls above earlier ones, so `first` ends on the
                // entry shown at the top of the menu.
                first = entry;
            }

            // Docking starts from the last-added control. Header and footer take the full width
            // first, the menu takes the left side, and content, added first, fills the rest.
            Controls.Add(content);
            Controls.Add(menu);
            Controls.Add(footer);
            Controls.Add(header);

            if (first != null) first.CreateFocus();
        }

        /// <summary>
        /// Lists the tools of a menu item as command links.
        /// </summary>
        private void ShowTools(MenuItem item)
        {
            if (about != null) about.Visible = false;
            // All three are shown again after ShowAbout hid them; the explanation stays blank
            // until a link is hovered.
            links.Visible = separator.Visible = explanation.Visible = true;
            explanation.ThisVisible(false);
            links.Controls.Clear();
            foreach (SubItemMenu tool in item.Submenu)
            {
                CommandLink link = new CommandLink
                {
                    Dock = DockStyle.Top, BackColor = Color.Transparent,
                    ActionText = tool.Name, ExplanationText = tool.Description, IsRegistered = tool.IsActive,
                    MyImage = LoadImage(tool.Picture)
                };
                link.Click += (s, e) => StartTool(tool);
                link.MouseEnter += (s, e) =>
                {
                    explanation.mainimage = LoadImage(tool.Screen);
                    explanation.header = tool.Header;
                    explanation.features = tool.Features;
                    explanation.ThisVisible(true);
                };
                link.MouseLeave += (s, e) => explanation.ThisVisible(false);
                links.Controls.Add(link);
            }
            // A top-docked panel does not size to its links, so each tool gets 78 pixels: three
            // tools give 234.
            links.Height = item.Submenu.Count * 78;
        }

        private static Image LoadImage(string name)
        {
            // No separator is inserted between the parts, so ImagesPath carries its own. Its
            // backslashes become the platform's separator, and a missing file makes Image.FromFile
            // throw.
            return Image.FromFile(Application.StartupPath + Settings.ImagesPath.Replace('\\', Path.DirectorySeparatorChar) + name);
        }

        /// <summary>
        /// Starts the tool's program; a failure is shown, and the launcher goes on.
        /// </summary>
        private void StartTool(SubItemMenu tool)
        {
            // A null StartupPath leaves only the launcher's folder. Shell execute is needed for
            // the "runas" verb, which asks Windows to start the tool elevated.
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(Application.StartupPath, tool.StartupPath ?? "")) { UseShellExecute = true };
            if (tool.AdministratorStartPermission) start.Verb = "runas";
            try
            {
                Process.Start(start);
            }
            catch (Exception ex)
            {
                // A failure to start, including a declined elevation prompt, is shown over the
                // launcher.
                MessageBox.Show(this, ex.Message, Settings.ProgrammName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowAbout()
        {
            links.Visible = separator.Visible = explanation.Visible = false;
            // The About view is made on first use and after that only shown or hidden.
            if (about == null)
            {
                about = new About.About();
                content.Controls.Add(about);
            }
            about.Visible = true;
        }
    }
}
