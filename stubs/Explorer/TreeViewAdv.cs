// Stand-in for the multi-column tree control with check boxes that the backup interface's source
// tree uses: a model of nodes (Node, TreeModel), a view that draws, expands and ticks them
// (TreeViewAdv, TreeNodeAdv), its columns and the node controls that show a node's properties.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace _explorer.Tree
{
    public enum ImageScaleMode { Clip }

    /// <summary>A node of the tree's model.</summary>
    public class Node
    {
        private class NodeCollection : Collection<Node>
        {
            private readonly Node owner;
            public NodeCollection(Node owner) { this.owner = owner; }
            /// <summary>
            /// Inserting a node sets the child's Parent but raises no event, so the view shows the
            /// change only when it next repaints; the library's model raises insert events that
            /// refresh the tree.
            /// </summary>
            protected override void InsertItem(int index, Node item) { item.Parent = owner; base.InsertItem(index, item); }
        }

        public Node() { Nodes = new NodeCollection(this); }

        public string Text { get; set; }
        public object Tag { get; set; }
        public CheckState CheckState { get; set; }
        public Node Parent { get; private set; }
        public Collection<Node> Nodes { get; private set; }
        /// <summary>A leaf has no expander, even while its children are loaded on demand.</summary>
        public virtual bool IsLeaf { get { return false; } }

        /// <summary>Whether the view shows the node's children.</summary>
        public bool IsExpanded { get; set; }
        internal bool Expanded;
    }

    public class TreeModel
    {
        public Node Root { get; private set; } = new Node();
        public Collection<Node> Nodes { get { return Root.Nodes; } }
    }

    /// <summary>A model node as the view shows it.</summary>
    public class TreeNodeAdv
    {
        private readonly Node node;

        internal TreeNodeAdv(Node node) { this.node = node; }

        /// <summary>The model node.</summary>
        public object Tag { get { return node; } }
        /// <summary>
        /// Children and Root build new wrappers on each call, so two TreeNodeAdv for one node are
        /// different objects and only Tag identifies the node; the library's view keeps one
        /// TreeNodeAdv per node.
        /// </summary>
        public IEnumerable<TreeNodeAdv> Children { get { return node.Nodes.Select(n => new TreeNodeAdv(n)).ToList(); } }
    }

    public class TreeViewAdvEventArgs : EventArgs
    {
        public TreeNodeAdv Node { get; private set; }
        public TreeViewAdvEventArgs(TreeNodeAdv node) { Node = node; }
    }

    public class TreeColumn : Component
    {
        public string Header { get; set; }
        public SortOrder SortOrder { get; set; }
        public string TooltipText { get; set; }
        public int Width { get; set; } = 100;
        public HorizontalAlignment TextAlign { get; set; }
    }

    public class TreeViewAdv : ScrollableControl
    {
        private const int RowHeight = 18;
        private const int Indent = 16;
        private TreeModel model;
        private readonly TreeModel empty = new TreeModel();

        public TreeViewAdv()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            BackColor = SystemColors.Window;
            SetStyle(ControlStyles.Selectable, true);
        }

        public List<TreeColumn> Columns { get; } = new List<TreeColumn>();
        public List<NodeControls.NodeControl> NodeControls { get; } = new List<NodeControls.NodeControl>();
        public object DefaultToolTipProvider { get; set; }
        public Color DragDropMarkColor { get; set; }
        public Color LineColor { get; set; } = SystemColors.ControlDark;
        /// <summary>Children are loaded by the Expanded handler, so an unopened node shows an expander.</summary>
        public bool LoadOnDemand { get; set; }
        public bool UseColumns { get; set; }
        public TreeNodeAdv SelectedNode { get; set; }

        public TreeModel Model
        {
            get { return model; }
            set { model = value; Invalidate(); }
        }

        public TreeNodeAdv Root { get { return new TreeNodeAdv((model ?? empty).Root); } }

        public event EventHandler<TreeViewAdvEventArgs> Expanded;

        private int HeaderHeight { get { return UseColumns ? RowHeight + 2 : 0; } }

        private List<KeyValuePair<Node, int>> Rows()
        {
            List<KeyValuePair<Node, int>> rows = new List<KeyValuePair<Node, int>>();
            Action<Node, int> add = null;
            add = (parent, level) =>
            {
                foreach (Node node in parent.Nodes)
                {
                    rows.Add(new KeyValuePair<Node, int>(node, level));
                    if (node.IsExpanded)
                        add(node, level + 1);
                }
            };
            add((model ?? empty).Root, 0);
            return rows;
        }

        private bool HasExpander(Node node)
        {
            return !node.IsLeaf && (node.Nodes.Count > 0 || (LoadOnDemand && !node.Expanded));
        }

        private Rectangle ColumnBounds(int index)
        {
            int x = AutoScrollPosition.X;
            for (int i = 0; i < index; i++)
                x += Columns[i].Width;
            return new Rectangle(x, 0, Columns.Count > 0 ? Columns[index].Width : Width, RowHeight);
        }

        /// <summary>Where each node control of a row is drawn.</summary>
        private Dictionary<NodeControls.NodeControl, Rectangle> Layout(int level, int y)
        {
            Dictionary<NodeControls.NodeControl, Rectangle> bounds = new Dictionary<NodeControls.NodeControl, Rectangle>();
            for (int c = 0; c < Math.Max(1, Columns.Count); c++)
            {
                Rectangle column = ColumnBounds(c);
                int x = column.X + (c == 0 ? level * Indent + Indent : 0);
                foreach (NodeControls.NodeControl control in NodeControls.Where(n => Columns.Count == 0 || n.ParentColumn == Columns[c]))
                {
                    x += control.LeftMargin;
                    int width = control is NodeControls.NodeTextBox ? Math.Max(0, column.Right - x) : control is NodeControls.NodeCheckBox ? 13 : 16;
                    bounds[control] = new Rectangle(x, y, width, RowHeight);
                    x += width;
                }
            }
            return bounds;
        }

        private object Value(Node node, NodeControls.NodeControl control)
        {
            var property = node.GetType().GetProperty(control.DataPropertyName ?? "");
            return property == null ? null : property.GetValue(node, null);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            List<KeyValuePair<Node, int>> rows = Rows();
            AutoScrollMinSize = new Size(Columns.Sum(c => c.Width), HeaderHeight + rows.Count * RowHeight);
            for (int i = 0; i < rows.Count; i++)
            {
                Node node = rows[i].Key;
                int y = HeaderHeight + i * RowHeight + AutoScrollPosition.Y;
                if (y + RowHeight < 0 || y > Height)
                    continue;
                if (SelectedNode != null && SelectedNode.Tag == node)
                    g.FillRectangle(SystemBrushes.Highlight, 0, y, Width, RowHeight);
                if (HasExpander(node))
                {
                    Rectangle box = new Rectangle(ColumnBounds(0).X + rows[i].Value * Indent + 4, y + 4, 8, 8);
                    g.DrawRectangle(new Pen(LineColor), box);
                    g.DrawLine(Pens.Black, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
                    if (!node.IsExpanded)
                        g.DrawLine(Pens.Black, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
                }
                foreach (var part in Layout(rows[i].Value, y))
                    part.Key.Draw(g, part.Value, new TreeNodeAdv(node), Value(node, part.Key), ForeColor, Font);
            }
            if (UseColumns)
                for (int c = 0; c < Columns.Count; c++)
                {
                    Rectangle header = ColumnBounds(c);
                    header.Height = HeaderHeight;
                    g.FillRectangle(SystemBrushes.Control, header);
                    g.DrawRectangle(SystemPens.ControlDark, header.X, header.Y, header.Width - 1, header.Height - 1);
                    TextRenderer.DrawText(g, Columns[c].Header, Font, header, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                }
            base.OnPaint(e);
        }

        /// <summary>The header stays on top: the whole view is drawn again when it scrolls.</summary>
        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Invalidate();
        }

        /// <summary>A click on an expander opens or closes the node, one on a check box ticks it.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            List<KeyValuePair<Node, int>> rows = Rows();
            int index = (e.Y - HeaderHeight - AutoScrollPosition.Y) / RowHeight;
            if (e.Y < HeaderHeight || index < 0 || index >= rows.Count)
                return;
            Node node = rows[index].Key;
            int y = HeaderHeight + index * RowHeight + AutoScrollPosition.Y;
            // Selection changes here only by mouse and raise no event; the library's tree also
            // moves the selection and expands nodes from the keyboard and raises SelectionChanged.
            SelectedNode = new TreeNodeAdv(node);
            int expander = ColumnBounds(0).X + rows[index].Value * Indent;
            if (e.X >= expander && e.X < expander + Indent && HasExpander(node))
            {
                if (node.IsExpanded)
                    node.IsExpanded = false;
                else
                    Expand(node);
            }
            else
                foreach (var part in Layout(rows[index].Value, y))
                {
                    NodeControls.NodeCheckBox check = part.Key as NodeControls.NodeCheckBox;
                    if (check != null && check.EditEnabled && part.Value.Contains(e.Location))
                    {
                        node.GetType().GetProperty(check.DataPropertyName).SetValue(node, (CheckState)Value(node, check) == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked, null);
                        check.OnCheckStateChanged(new TreeViewAdvEventArgs(new TreeNodeAdv(node)));
                    }
                }
            Invalidate();
        }

        private void Expand(Node node)
        {
            node.IsExpanded = true;
            node.Expanded = true;
            if (Expanded != null)
                Expanded(this, new TreeViewAdvEventArgs(new TreeNodeAdv(node)));
        }
    }
}

namespace _explorer.Tree.NodeControls
{
    public class DrawEventArgs : EventArgs
    {
        public TreeNodeAdv Node { get; private set; }
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public DrawEventArgs(TreeNodeAdv node, string text, Color color) { Node = node; Text = text; TextColor = color; }
    }

    /// <summary>Shows the property DataPropertyName of each node in its column.</summary>
    public abstract class NodeControl : Component
    {
        public string DataPropertyName { get; set; }
        public int LeftMargin { get; set; }
        public TreeColumn ParentColumn { get; set; }

        internal abstract void Draw(Graphics g, Rectangle bounds, TreeNodeAdv node, object value, Color color, Font font);
    }

    public class NodeCheckBox : NodeControl
    {
        public bool EditEnabled { get; set; }
        public bool ThreeState { get; set; }

        public event EventHandler<TreeViewAdvEventArgs> CheckStateChanged;

        internal void OnCheckStateChanged(TreeViewAdvEventArgs e)
        {
            if (CheckStateChanged != null)
                CheckStateChanged(this, e);
        }

        internal override void Draw(Graphics g, Rectangle bounds, TreeNodeAdv node, object value, Color color, Font font)
        {
            Rectangle box = new Rectangle(bounds.X, bounds.Y + 2, 13, 13);
            CheckState state = value is CheckState ? (CheckState)value : CheckState.Unchecked;
            if (state == CheckState.Indeterminate)
                ControlPaint.DrawMixedCheckBox(g, box, ButtonState.Checked);
            else
                ControlPaint.DrawCheckBox(g, box, state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal);
        }
    }

    public class NodeIcon : NodeControl
    {
        public ImageScaleMode ScaleMode { get; set; }

        internal override void Draw(Graphics g, Rectangle bounds, TreeNodeAdv node, object value, Color color, Font font)
        {
            Image image = value as Image;
            if (image != null)
                g.DrawImageUnscaledAndClipped(image, new Rectangle(bounds.X, bounds.Y + 1, 16, 16));
        }
    }

    public class NodeTextBox : NodeControl
    {
        /// <summary>
        /// This stub stores IncrementalSearchEnabled but never acts on it; in the library, typing
        /// while the tree has focus selects the next node whose text starts with the keys typed.
        /// </summary>
        public bool IncrementalSearchEnabled { get; set; }
        public StringTrimming Trimming { get; set; }
        public HorizontalAlignment TextAlign { get; set; }

        /// <summary>Raised before a node's text is drawn; the handler may change its colour.</summary>
        public event EventHandler<DrawEventArgs> DrawText;

        internal override void Draw(Graphics g, Rectangle bounds, TreeNodeAdv node, object value, Color color, Font font)
        {
            DrawEventArgs args = new DrawEventArgs(node, value == null ? "" : value.ToString(), color);
            if (DrawText != null)
                DrawText(this, args);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                                    | (TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(g, args.Text, font, bounds, args.TextColor, flags);
        }
    }
}
