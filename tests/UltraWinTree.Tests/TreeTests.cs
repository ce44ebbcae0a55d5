using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace UltraWinTree.Tests
{
    /// <summary>The report view's navigation tree (Infragistics.Win.UltraWinTree), built and configured as ViewReportMain does.</summary>
    [Collection("Forms")]
    public class TreeTests : IDisposable
    {
        private readonly Form form = new Form { Width = 300, Height = 200 };
        private readonly UltraTree tree = new UltraTree();
        private readonly List<UltraTreeNode> afterSelect = new List<UltraTreeNode>();
        private readonly UltraTreeNode general = new UltraTreeNode("General", "General settings") { Tag = "page 1" };
        private readonly UltraTreeNode threshold = new UltraTreeNode("Threshold", "Threshold values") { Tag = "page 2" };
        private readonly UltraTreeNode attachment = new UltraTreeNode("Attachment", "Attachments") { Tag = "page 3" };

        public TreeTests()
        {
            this.tree.Dock = DockStyle.Fill;
            this.tree.BorderStyle = UIElementBorderStyle.None;
            this.tree.DisplayStyle = UltraTreeDisplayStyle.WindowsVista;
            this.tree.ImageTransparentColor = Color.Transparent;
            this.tree.HideSelection = false;
            this.tree.NodeConnectorColor = SystemColors.ControlDark;
            this.tree.NodeConnectorStyle = NodeConnectorStyle.Solid;
            this.tree.ShowRootLines = false;
            this.tree.ViewStyle = ViewStyle.Standard;
            this.tree.Nodes.AddRange(new[] { this.general, this.threshold, this.attachment });
            this.tree.AfterSelect += (sender, e) => this.afterSelect.Add(((UltraTree)sender).SelectedNodes[0]);
            this.form.Controls.Add(this.tree);
            this.form.Show();
            Application.DoEvents();
            // As RefreshTreePanel: the first node becomes active and is selected again so that AfterSelect fires.
            this.tree.ActiveNode = this.tree.Nodes[0];
            this.tree.Nodes[0].Selected = false;
            this.tree.Nodes[0].Selected = true;
            Application.DoEvents();
        }

        public void Dispose()
        {
            this.form.Dispose();
        }

        private Rectangle TextRect(UltraTreeNode node)
        {
            UIElement element = this.tree.UIElement.GetDescendant(typeof(NodeTextUIElement), node);
            Assert.NotNull(element);
            return element.Rect;
        }

        private void Raise(string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.tree, new object[] { e });
            Application.DoEvents();
        }

        private void Click(Point point)
        {
            this.Raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
            this.Raise("OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
        }

        [Fact]
        public void NodesAreDrawnOneBelowTheOtherWithTheirTexts()
        {
            Rectangle first = this.TextRect(this.general), second = this.TextRect(this.threshold), third = this.TextRect(this.attachment);
            Assert.True(first.Bottom <= second.Top && second.Bottom <= third.Top);
            using (Bitmap bitmap = new Bitmap(this.tree.Width, this.tree.Height))
            {
                this.tree.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                Assert.True(DarkPixels(bitmap, second) > 20, "the second node's text is drawn");
                Rectangle below = new Rectangle(0, third.Bottom + 4, this.tree.Width, this.tree.Height - third.Bottom - 4);
                Assert.Equal(0, DarkPixels(bitmap, below));
            }
        }

        private static int DarkPixels(Bitmap bitmap, Rectangle rect)
        {
            int count = 0;
            rect.Intersect(new Rectangle(Point.Empty, bitmap.Size));
            for (int x = rect.Left; x < rect.Right; x++)
                for (int y = rect.Top; y < rect.Bottom; y++)
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.4f)
                        count++;
            return count;
        }

        [Fact]
        public void ClickOnTheSecondNodeSelectsIt()
        {
            Rectangle text = this.TextRect(this.threshold);
            this.Click(new Point(text.X + 3, text.Y + text.Height / 2));
            Assert.Equal(new[] { this.general, this.threshold }, this.afterSelect);
            Assert.Same(this.threshold, this.tree.ActiveNode);
            Assert.Equal("page 2", this.tree.SelectedNodes[0].Tag);
        }

        [Fact]
        public void ClickBelowTheNodesKeepsTheSelection()
        {
            this.Click(new Point(5, this.TextRect(this.attachment).Bottom + 20));
            Assert.Equal(new[] { this.general }, this.afterSelect);
        }

        [Fact]
        public void DownKeySelectsTheNextNodeAndUpOnTheFirstNodeStays()
        {
            this.Raise("OnKeyDown", new KeyEventArgs(Keys.Up));
            Assert.Equal(new[] { this.general }, this.afterSelect);
            this.Raise("OnKeyDown", new KeyEventArgs(Keys.Down));
            Assert.Equal(new[] { this.general, this.threshold }, this.afterSelect);
            Assert.Same(this.threshold, this.tree.ActiveNode);
        }

        [Fact]
        public void GlyphPaddingAndImageBackgroundAloneAreKeptInASavedLayout()
        {
            this.tree.Override.GlyphPadding = 7;
            this.tree.Override.DrawImageBackground = DefaultableBoolean.True;
            using (MemoryStream stream = new MemoryStream())
            {
                this.tree.SaveAsBinary(stream);
                stream.Position = 0;
                UltraTree loaded = new UltraTree();
                loaded.LoadFromBinary(stream);
                Assert.Equal(7, loaded.Override.GlyphPadding);
                Assert.Equal(DefaultableBoolean.True, loaded.Override.DrawImageBackground);
            }
        }

        [Fact]
        public void NodesBoundBeforeTheirNodeJoinsTheTreeShowTheRows()
        {
            DataTable table = new DataTable("Files");
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add("a.pdf");
            table.Rows.Add("b.pdf");
            UltraTreeNode files = new UltraTreeNode("Files", "Files");
            files.Nodes.SetDataBinding(table, null);
            this.tree.Nodes.Add(files);
            files.Expanded = true;
            Application.DoEvents();
            Assert.Equal(2, files.Nodes.Count);
            Assert.Equal("b.pdf", files.Nodes[1].Text);
        }

        [Fact]
        public void ExpandAllBelowACollapsedNodeAndRepositionToLastOfAnotherParent()
        {
            UltraTreeNode child = this.general.Nodes.Add("Child", "Child");
            UltraTreeNode grandChild = child.Nodes.Add("GrandChild", "Grand child");
            grandChild.Nodes.Add("Leaf", "Leaf");
            child.Expanded = true;
            grandChild.Expanded = true;
            Application.DoEvents();
            // The general node stays collapsed, so its grandchild has no row of its own.
            grandChild.ExpandAll();
            this.general.Expanded = true;
            Application.DoEvents();
            Assert.True(this.TextRect(grandChild).Bottom <= this.TextRect(this.threshold).Top);

            UltraTreeNode moved = this.threshold.Nodes.Add("Moved", "Moved");
            moved.Reposition(child, NodePosition.Last);
            Assert.Equal(2, this.general.Nodes.Count);
            Assert.Same(moved, this.general.Nodes[1]);
            child.Reposition(moved, NodePosition.Last);
            Assert.Same(child, this.general.Nodes[1]);
        }

        [Fact]
        public void ResetOfACellClearsItsValueAndLeavesItOnItsNode()
        {
            this.tree.ColumnSettings.RootColumnSet.Columns.Add("Size");
            UltraTreeNode file = this.tree.Nodes.Add("File", "a.pdf");
            UltraTreeNodeCell cell = file.Cells["Size"];
            cell.Value = "1 KB";
            cell.Reset();
            Assert.Null(cell.Value);
            Assert.Equal(string.Empty, cell.Text);
            Assert.Same(file, cell.Node);
        }

        [Fact]
        public void ClicksOnACheckBoxToggleTheNodeAndDrawTheBoxAsTheNode()
        {
            List<UltraTreeNode> afterCheck = new List<UltraTreeNode>();
            this.tree.AfterCheck += (sender, e) => afterCheck.Add(e.TreeNode);
            this.tree.Override.NodeStyle = NodeStyle.CheckBox;
            Application.DoEvents();

            this.ClickCheckBox(this.general);
            Assert.Equal(CheckState.Checked, this.general.CheckedState);
            Assert.Equal(new[] { this.general }, afterCheck);
            Assert.True(this.DarkPixelsInCheckBox(this.general) > 5, "the box is drawn checked");

            this.ClickCheckBox(this.general);
            Assert.Equal(CheckState.Unchecked, this.general.CheckedState);
            Assert.Equal(new[] { this.general, this.general }, afterCheck);
            Assert.Equal(0, this.DarkPixelsInCheckBox(this.general));
        }

        [Fact]
        public void ClickOnTheCheckBoxOfADisabledNodeRaisesNoAfterCheckAndKeepsItsState()
        {
            List<UltraTreeNode> afterCheck = new List<UltraTreeNode>();
            this.tree.AfterCheck += (sender, e) => afterCheck.Add(e.TreeNode);
            this.tree.Override.NodeStyle = NodeStyle.CheckBox;
            this.threshold.Enabled = false;
            Application.DoEvents();

            this.ClickCheckBox(this.threshold);
            Assert.Equal(CheckState.Unchecked, this.threshold.CheckedState);
            Assert.Empty(afterCheck);
            Assert.Equal(0, this.DarkPixelsInCheckBox(this.threshold));
        }

        private Rectangle CheckBoxRect(UltraTreeNode node)
        {
            UIElement element = this.tree.UIElement.GetDescendant(typeof(NodeCheckBoxUIElement), node);
            Assert.NotNull(element);
            return element.Rect;
        }

        private void ClickCheckBox(UltraTreeNode node)
        {
            Rectangle box = this.CheckBoxRect(node);
            this.Click(new Point(box.X + box.Width / 2, box.Y + box.Height / 2));
        }

        private int DarkPixelsInCheckBox(UltraTreeNode node)
        {
            Rectangle box = this.CheckBoxRect(node);
            box.Inflate(-3, -3);
            using (Bitmap bitmap = new Bitmap(this.tree.Width, this.tree.Height))
            {
                this.tree.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                return DarkPixels(bitmap, box);
            }
        }

        // No caller reads both tables of one node's position calculator yet, so they are read through reflection.
        private object PositionCalculatorOfANodeWithColumns()
        {
            this.tree.ViewStyle = ViewStyle.Grid;
            this.tree.ColumnSettings.LabelStyle = NodeLayoutLabelStyle.WithCellData;
            this.tree.ColumnSettings.RootColumnSet.Columns.Add("Size");
            this.tree.ColumnSettings.RootColumnSet.Columns.Add("Date");
            UltraTreeNode file = this.tree.Nodes.Add("File", "a.pdf");
            Application.DoEvents();
            Type type = typeof(UltraTree).Assembly.GetType("Infragistics.Win.UltraWinTree.ColumnSetLayoutManager+LayoutPositionCalculator");
            return Activator.CreateInstance(type, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { file }, null);
        }

        private static Hashtable Positions(object calculator, string name)
        {
            return (Hashtable)calculator.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(calculator, null);
        }

        [Fact]
        public void CellThenLabelPositionsOfANewCalculatorAreBothLaidOut()
        {
            object calculator = this.PositionCalculatorOfANodeWithColumns();
            Assert.Equal(2, Positions(calculator, "CellPositions").Count);
            Hashtable labels = Positions(calculator, "LabelPositions");
            Assert.Equal(2, labels.Count);
            Assert.False(((Rectangle)labels[this.tree.ColumnSettings.RootColumnSet.Columns["Date"]]).IsEmpty);
        }

        [Fact]
        public void LabelThenCellPositionsAreLaidOutAgainAfterTheMetricsChange()
        {
            object calculator = this.PositionCalculatorOfANodeWithColumns();
            Hashtable labels = Positions(calculator, "LabelPositions");
            this.tree.RefreshMetrics();
            Assert.Equal(2, Positions(calculator, "CellPositions").Count);
            Assert.Equal(2, labels.Count);
        }
    }
}
