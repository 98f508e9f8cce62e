/*
 * Builds and drives the source tree a task's sources are picked in. Build gathers the ready drives
 * and a Network node into a TreeModel, then walks each ';'-separated source down from the root,
 * loading each folder's children as it passes and ticking the source's node. Build also stores the
 * tree, wizard, filters and server list that the event handlers use later, so it must run before
 * the tree raises events. Nodes are loaded once, on the walk or on expanding. A tick spreads down
 * to loaded children and up as tri-state, and file names are greyed where the filters leave the
 * file out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _explorer.Tree;
using _explorer.Tree.NodeControls;
using NORREMEX.ExtraBackup.Common;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>A drive, folder, file, the network, a server or a share of the source tree; Tag is its path.</summary>
    public class MyNode : Node
    {
        internal enum Kinds { Folder, File, Network, Server }

        internal readonly Kinds Kind;
        /// <summary>
        /// Set on the first Load, before the read, so a folder that failed to read is not tried
        /// again.
        /// </summary>
        internal bool Loaded;

        internal MyNode(string text, string path, Kinds kind)
        {
            Text = text;
            Tag = path;
            Kind = kind;
        }

        public Image Image { get; set; }
        public string Size { get; set; } = "";
        /// <summary>
        /// Folders, drives, servers and the Network node show an expander even when empty; only
        /// files do not.
        /// </summary>
        public override bool IsLeaf { get { return Kind == Kinds.File; } }
    }

    /// <summary>
    /// The source tree of a task: the drives and the network's servers and shares, loaded as they
    /// are opened; ticked from the task's sources, with tri-state ticks; names of the files the
    /// filters leave out drawn grey.
    /// </summary>
    public class ARExpl
    {
        public bool AbortAll;
        private TreeViewAdv tree;
        private wizardNewTask wizard;
        private List<Filter> filters = new List<Filter>();
        private List<string> servers;

        /// <summary>Builds the tree on the calling (UI) thread.</summary>
        public void CreateTree(TreeViewAdv tree, Task task, wizardNewTask wizard, List<Filter> filters)
        {
            tree.Model = Build(tree, task, wizard, filters, false);
        }

        /// <summary>
        /// Builds the tree on a worker thread and hands it to the tree on its own thread. In fast
        /// mode the network holds just the servers the sources name, without asking the network.
        /// </summary>
        public void CreateTreeM(TreeViewAdv tree, Task task, wizardNewTask wizard, List<Filter> filters, bool fastMode)
        {
            TreeModel model = Build(tree, task, wizard, filters, fastMode);
            // A model finished after AbortAll was set is dropped.
            if (AbortAll)
                return;
            // Invoke moves the assignment onto the tree's own thread once it has a window handle.
            if (tree.IsHandleCreated)
                tree.Invoke((MethodInvoker)delegate { tree.Model = model; });
            else
                tree.Model = model;
        }

        public void KillThreads()
        {
            ServerEnum.AbortNet = true;
        }

        private TreeModel Build(TreeViewAdv tree, Task task, wizardNewTask wizard, List<Filter> filters, bool fastMode)
        {
            this.tree = tree;
            this.wizard = wizard;
            this.filters = filters ?? new List<Filter>();
            // Cleared here, so an earlier KillThreads does not stop this build's network lookups.
            ServerEnum.AbortNet = false;
            string[] sources = (task.TaskSourceList ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // Each UNC source gives its server root, e.g. "\\srv\share\dir" gives "\\srv";
            // duplicates are dropped. A null list makes Load ask the network instead.
            servers = fastMode ? sources.Where(s => s.StartsWith(@"\\")).Select(s => @"\\" + s.Substring(2).Split('\\')[0]).Distinct().ToList() : null;

            TreeModel model = new TreeModel();
            foreach (DriveInfo drive in DriveInfo.GetDrives().Where(d => d.IsReady))
                model.Nodes.Add(new MyNode(drive.Name, drive.Name, MyNode.Kinds.Folder) { Image = Properties.Resources.harddisk });
            model.Nodes.Add(new MyNode("Network", @"\\", MyNode.Kinds.Network) { Image = Properties.Resources.folder_network });
            foreach (string source in sources)
                Tick(model.Root, source);
            return model;
        }

        private static bool Contains(string folder, string path)
        {
            // The separator test stops a sibling with a longer name from matching: "C:\Data"
            // contains "C:\Data\a.txt" but not "C:\Data2". Drive roots such as "C:\" and the
            // Network tag "\\" already end with one.
            return path == folder || path.StartsWith(folder.EndsWith(Path.DirectorySeparatorChar.ToString()) || folder == @"\\" ? folder : folder + Path.DirectorySeparatorChar);
        }

        /// <summary>Ticks a source, opening the folders down to it and marking them part-ticked.</summary>
        private void Tick(Node root, string source)
        {
            Node node = root;
            while (!AbortAll)
            {
                // The longest matching tag is the deepest match, e.g. "\\srv\share" rather than
                // "\\srv".
                MyNode next = node.Nodes.Cast<MyNode>().Where(n => Contains((string)n.Tag, source)).OrderByDescending(n => ((string)n.Tag).Length).FirstOrDefault();
                // A source that is no longer there, or sits on a drive that is not ready, ticks
                // nothing, but the folders above it stay part-ticked.
                if (next == null)
                    return;
                if ((string)next.Tag == source)
                {
                    SetState(next, CheckState.Checked);
                    return;
                }
                // A folder already fully ticked by an earlier source keeps its tick.
                if (next.CheckState == CheckState.Unchecked)
                    next.CheckState = CheckState.Indeterminate;
                Load(next);
                next.IsExpanded = true;
                node = next;
            }
        }

        private void Load(MyNode node)
        {
            if (node.Loaded)
                return;
            node.Loaded = true;
            // Children of a ticked node start ticked; children of an unticked or part-ticked node
            // start unticked.
            CheckState state = node.CheckState == CheckState.Checked ? CheckState.Checked : CheckState.Unchecked;
            try
            {
                if (node.Kind == MyNode.Kinds.Network)
                    foreach (string server in servers ?? Enumerate(ResourceDisplayType.RESOURCEDISPLAYTYPE_SERVER))
                        node.Nodes.Add(new MyNode(server.TrimStart('\\'), server, MyNode.Kinds.Server) { CheckState = state });
                else if (node.Kind == MyNode.Kinds.Server)
                    foreach (string share in Enumerate(ResourceDisplayType.RESOURCEDISPLAYTYPE_SHARE).Where(s => s.StartsWith((string)node.Tag + @"\")))
                        node.Nodes.Add(new MyNode(Path.GetFileName(share), share, MyNode.Kinds.Folder) { CheckState = state });
                else
                {
                    // Folders are listed before files, each group sorted by full path.
                    foreach (string folder in Directory.GetDirectories((string)node.Tag).OrderBy(f => f))
                        node.Nodes.Add(new MyNode(Path.GetFileName(folder), folder, MyNode.Kinds.Folder) { CheckState = state, Image = Properties.Resources.folder });
                    // Size is in kilobytes with one decimal at most, e.g. 1536 bytes gives "1.5
                    // KB" and 2048 bytes gives "2 KB".
                    foreach (string file in Directory.GetFiles((string)node.Tag).OrderBy(f => f))
                        node.Nodes.Add(new MyNode(Path.GetFileName(file), file, MyNode.Kinds.File) { CheckState = state, Size = (new FileInfo(file).Length / 1024.0).ToString("#,0.#") + " KB" });
                }
            }
            catch (Exception)
            {
                // A folder that cannot be read, or no network (only Windows has one to ask), stays empty.
            }
        }

        private static IEnumerable<string> Enumerate(ResourceDisplayType type)
        {
            // ToList runs the whole lookup at once, so its failures fall into Load's catch.
            return new ServerEnum(ResourceScope.RESOURCE_GLOBALNET, ResourceType.RESOURCETYPE_DISK, ResourceUsage.RESOURCEUSAGE_ALL, type).Cast<string>().ToList();
        }

        public void treeExplorer_Expanded(object sender, TreeViewAdvEventArgs e)
        {
            // The event's node wraps the MyNode in its Tag; Invalidate redraws the new children.
            Load((MyNode)e.Node.Tag);
            ((Control)sender).Invalidate();
        }

        /// <summary>
        /// Reaches only the children already loaded; children loaded later take their state in
        /// Load.
        /// </summary>
        private static void SetState(Node node, CheckState state)
        {
            node.CheckState = state;
            foreach (Node child in node.Nodes)
                SetState(child, state);
        }

        /// <summary>A tick reaches the node's opened folders and decides the state of the folders above it.</summary>
        public void _checkbox_CheckStateChanged(object sender, TreeViewAdvEventArgs e)
        {
            Node node = (Node)e.Node.Tag;
            SetState(node, node.CheckState);
            // The walk up stops at the model's root, which is not a MyNode. Each parent is
            // recomputed from its children, so a mix gives Indeterminate.
            for (Node parent = node.Parent; parent is MyNode; parent = parent.Parent)
                parent.CheckState = parent.Nodes.All(n => n.CheckState == CheckState.Checked) ? CheckState.Checked
                                  : parent.Nodes.All(n => n.CheckState == CheckState.Unchecked) ? CheckState.Unchecked
                                  : CheckState.Indeterminate;
            // Next is enabled while any top-level drive or Network node is ticked or part-ticked.
            if (wizard != null)
                wizard.btnNext.Enabled = tree.Root.Children.Any(n => ((Node)n.Tag).CheckState != CheckState.Unchecked);
        }

        public void _name_DrawText(object sender, DrawEventArgs e)
        {
            MyNode node = (MyNode)e.Node.Tag;
            // Only file names are greyed; folders are drawn normally whatever the filters say.
            if (node.Kind == MyNode.Kinds.File && !Filter.IsTaken((string)node.Tag, filters))
                e.TextColor = SystemColors.GrayText;
        }
    }
}
