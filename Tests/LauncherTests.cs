/*
 * Tests build the launcher's forms and controls in this process and check their contents, focus,
 * hover text, click handling and drawing. The constructor sets Settings.ImagesPath before any form
 * exists. All<T> walks the control tree to find controls by type. Protected handlers such as
 * OnMouseEnter and OnClick are fired through reflection rather than by real input. The first test
 * also checks that KeyVerify.proverka returns false with an empty name and zero seats.
 */
extern alias Launcher;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using BraviRexApp = Launcher::BraviRex;

namespace Tests
{
    public class LauncherTests
    {
        public LauncherTests()
        {
            // The tests run inside the test host, so the launcher's pictures are reached from the
            // host's folder: up to the root, then down to the copies beside this assembly.
            int depth = Application.StartupPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Length;
            // Example: a StartupPath of /opt/host gives depth 2, so the path becomes /../..
            // followed by the base directory and then /Images/, as in /../../tmp/bin/Images/. The
            // TrimEnd stops the join from doubling the slash.
            Launcher::Settings.ImagesPath = string.Concat(Enumerable.Repeat("/..", depth)) + AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/Images/";
        }

        /// <summary>
        /// Works depth-first with each parent before its children: every control is listed, then
        /// everything below it, and only then is the list filtered by type. Results therefore come
        /// back in tree order, which the order-sensitive asserts below rely on. The root itself is
        /// never included.
        /// </summary>
        private static T[] All<T>(Control root) where T : Control
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All<T>(c))).OfType<T>().ToArray();
        }

        [Fact]
        public void StartsWithTheEmbeddedMenuAndEveryToolInTrial()
        {
            using (BraviRexApp.MainForm form = new BraviRexApp.MainForm())
            {
                var entries = All<BraviRexApp.Controls.ccMenuItem>(form);
                Assert.Equal(new[] { "Disk tools", "Backup" }, entries.Select(e => e.Text));
                Assert.True(entries.Last().ThisFocused);

                var links = All<BraviRexApp.Controls.CommandLink>(form);
                Assert.Equal(new[] { "Extra Backup service", "Extra Backup" }, links.Select(l => l.ActionText));
                Assert.All(links, l => Assert.False(l.IsRegistered));

                // Focusing the first entry changes which tools are shown, so the tree is searched
                // again instead of reusing the earlier links.
                entries.First().CreateFocus();
                Assert.Equal(new[] { "Drive map" }, All<BraviRexApp.Controls.CommandLink>(form).Select(l => l.ActionText));
            }
            string name;
            int seats;
            // proverka must return false here and still assign both out parameters, to an empty
            // name and zero seats.
            Assert.False(new BraviRexApp.Registration.KeyVerify().proverka(out name, out seats, "EXBK"));
            Assert.Equal("", name);
            Assert.Equal(0, seats);
        }

        [Fact]
        public void HoveringAToolFillsItsExplanation()
        {
            using (BraviRexApp.MainForm form = new BraviRexApp.MainForm())
            {
                BraviRexApp.Controls.CommandLink link = All<BraviRexApp.Controls.CommandLink>(form).Single(l => l.ActionText == "Extra Backup");
                BraviRexApp.Controls.ucExplanationPanel explanation = All<BraviRexApp.Controls.ucExplanationPanel>(form).Single();

                // OnMouseEnter is protected, so it is looked up on Control and invoked. The call
                // is virtual, so CommandLink's override runs just as it would for a real hover.
                typeof(Control).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { EventArgs.Empty });

                Assert.Equal("Extra Backup", explanation.header);
                Assert.StartsWith("Backup tasks with filters", explanation.features);
                Assert.Equal(100, explanation.mainimage.Width);
            }
        }

        [Fact]
        public void AToolThatIsNotThereFailsWithoutClosingTheLauncher()
        {
            using (BraviRexApp.MainForm form = new BraviRexApp.MainForm())
            {
                // Showing the form makes Visible true, so the final assertion proves the failed
                // launch left the launcher open.
                form.Show();
                BraviRexApp.Controls.CommandLink link = All<BraviRexApp.Controls.CommandLink>(form).Single(l => l.ActionText == "Extra Backup");
                // The answer is arranged before the click. After OnClick returns, the first slot
                // of the returned array must be filled.
                string[] message = Ui.AnswerMessage(DialogResult.OK);
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { EventArgs.Empty });
                Assert.NotNull(message[0]);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void AToolLinkDrawsItsWholeWidthAndItsGroove()
        {
            using (BraviRexApp.Controls.CommandLink link = new BraviRexApp.Controls.CommandLink { Width = 100 })
            using (System.Drawing.Bitmap drawn = new System.Drawing.Bitmap(300, link.Height))
            {
                // The link is drawn at width 100, then widened and drawn again at 300 into the
                // same bitmap. Column 250 is painted only by the second draw, so its match with
                // column 50 shows the resized link fills its whole width.
                link.DrawToBitmap(drawn, new System.Drawing.Rectangle(0, 0, 100, link.Height));
                link.Width = 300;
                link.DrawToBitmap(drawn, new System.Drawing.Rectangle(0, 0, 300, link.Height));
                Assert.Equal(drawn.GetPixel(50, 40), drawn.GetPixel(250, 40));
                // The groove: a dark row over a light one, both inside the 78 rows.
                Assert.True(drawn.GetPixel(150, 76).GetBrightness() < 0.1);
                Assert.True(drawn.GetPixel(150, 77).GetBrightness() > drawn.GetPixel(150, 76).GetBrightness());
            }
        }

        [Fact]
        public void AboutShowsVersionAndNoLicence()
        {
            using (BraviRexApp.About.About about = new BraviRexApp.About.About())
            {
                // Controls.Find with true also searches nested controls, and Single fails unless
                // exactly one control has that name.
                Assert.Equal("Not Activated", about.Controls.Find("lblRegisteredName", true).Single().Text);
                Assert.Equal("0", about.Controls.Find("lblQuantityCount", true).Single().Text);
                Assert.StartsWith("Version: 1.0 (Build 0), released on ", about.Controls.Find("lblVersion", true).Single().Text);
                Assert.False(string.IsNullOrEmpty(about.Controls.Find("lblDes", true).Single().Text));
            }
        }
    }
}
