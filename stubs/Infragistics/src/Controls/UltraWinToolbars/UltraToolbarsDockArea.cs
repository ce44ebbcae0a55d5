// Stand-in for the vendor's toolbar dock area, which shows the ribbon with Windows Forms controls: written from this project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// A strip at one edge of the form. The one docked at the top shows the ribbon of its manager: the file
    /// button with the application menu, the tab headers, the tab item toolbar and the groups of the selected tab.
    /// A tool instance becomes a button, a check button (state button), a drop-down list (combo box tool) or a label;
    /// each control is named after the tool key and carries the instance in its Tag.
    /// </summary>
    public class UltraToolbarsDockArea : Control
    {
        private const int HeaderHeight = 26;
        private const int GroupHeight = 96;
        private const int ToolAreaHeight = 72;
        private const int NormalToolHeight = 23;

        private readonly Dictionary<string, List<Control>> toolControls = new Dictionary<string, List<Control>>();
        private readonly System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        private UltraToolbarsManager toolbarsManager;
        private DockedPosition dockedPosition;
        private bool dirty = true;
        private bool rebuildPending;
        private bool minimized;
        private int groupsWidth;
        private int builtWidth;
        private Panel headerPanel;
        private Panel groupsPanel;

        public UltraToolbarsDockArea()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.ApplyDock();
        }

        public DockedPosition DockedPosition
        {
            get { return this.dockedPosition; }
            set { this.dockedPosition = value; this.ApplyDock(); this.MarkDirty(); }
        }

        public int InitialResizeAreaExtent { get; set; }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return this.toolbarsManager; }
            set
            {
                this.toolbarsManager?.Unregister(this);
                this.toolbarsManager = value;
                this.toolbarsManager?.Register(this);
                this.MarkDirty();
            }
        }

        private bool ShowsRibbon => this.dockedPosition == DockedPosition.Top && this.toolbarsManager != null && this.toolbarsManager.Ribbon.Visible;

        private void ApplyDock()
        {
            switch (this.dockedPosition)
            {
                case DockedPosition.Top: this.Dock = DockStyle.Top; break;
                case DockedPosition.Bottom: this.Dock = DockStyle.Bottom; break;
                case DockedPosition.Left: this.Dock = DockStyle.Left; break;
                default: this.Dock = DockStyle.Right; break;
            }
        }

        /// <summary>The ribbon's structure changed; it is built again once the window exists.</summary>
        internal void MarkDirty()
        {
            this.dirty = true;
            if (this.IsHandleCreated && !this.rebuildPending)
            {
                this.rebuildPending = true;
                this.BeginInvoke(new MethodInvoker(this.RebuildIfDirty));
            }
        }

        /// <summary>A change of width lays the groups out again (large or normal tools).</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (this.ShowsRibbon && this.Width != this.builtWidth)
            {
                this.builtWidth = this.Width;
                this.MarkDirty();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.RebuildIfDirty();
        }

        private void RebuildIfDirty()
        {
            this.rebuildPending = false;
            if (this.dirty && !this.IsDisposed)
            {
                this.dirty = false;
                this.Rebuild();
            }
        }

        private void Rebuild()
        {
            this.Rebuild(false);
            if (this.groupsPanel != null && this.groupsWidth > this.ClientSize.Width && this.ClientSize.Width > 0)
            {
                // The groups do not fit: large tools are shown in the normal size.
                this.Rebuild(true);
            }
        }

        private void Rebuild(bool compact)
        {
            this.SuspendLayout();
            foreach (Control control in ToList(this.Controls))
            {
                this.Controls.Remove(control);
                control.Dispose();
            }
            this.toolControls.Clear();
            this.headerPanel = null;
            this.groupsPanel = null;

            if (!this.ShowsRibbon)
            {
                // Nothing is docked at this edge: the area takes no room.
                if (this.dockedPosition == DockedPosition.Left || this.dockedPosition == DockedPosition.Right)
                {
                    this.Width = 0;
                }
                else
                {
                    this.Height = 0;
                }
                this.ResumeLayout();
                return;
            }

            Ribbon ribbon = this.toolbarsManager.Ribbon;
            this.Font = this.ToolbarFont();
            if (ribbon.SelectedTab == null || !Contains(ribbon.NonInheritedRibbonTabs, ribbon.SelectedTab))
            {
                ribbon.SelectedTab = ribbon.NonInheritedRibbonTabs.Count > 0 ? ribbon.NonInheritedRibbonTabs[0] : null;
            }

            this.groupsPanel = new Panel { Dock = DockStyle.Fill, Name = "RibbonGroups", BackColor = Color.FromArgb(233, 240, 250) };
            this.headerPanel = new Panel { Dock = DockStyle.Top, Height = HeaderHeight, Name = "RibbonHeader", BackColor = this.BackColor };
            this.headerPanel.MouseUp += this.OnHeaderMouseUp;
            this.Controls.Add(this.groupsPanel);
            this.Controls.Add(this.headerPanel);

            this.BuildHeader(ribbon);
            this.groupsWidth = this.BuildGroups(ribbon.SelectedTab, compact);
            this.Height = this.minimized ? HeaderHeight : HeaderHeight + GroupHeight;
            this.ResumeLayout();
        }

        private static List<Control> ToList(Control.ControlCollection controls)
        {
            var list = new List<Control>();
            foreach (Control c in controls)
            {
                list.Add(c);
            }
            return list;
        }

        private static bool Contains(RibbonTabsCollection tabs, RibbonTab tab)
        {
            foreach (RibbonTab t in tabs)
            {
                if (t == tab)
                {
                    return true;
                }
            }
            return false;
        }

        private Font ToolbarFont()
        {
            Appearance appearance = this.toolbarsManager.Appearance;
            string name = appearance.FontData.Name;
            float size = appearance.FontData.SizeInPoints;
            if (string.IsNullOrEmpty(name) || size <= 0)
            {
                return Control.DefaultFont;
            }
            return new Font(name, size);
        }

        private void BuildHeader(Ribbon ribbon)
        {
            int x = 2;
            var fileButton = new Button
            {
                Name = "ApplicationMenuButton",
                Text = ribbon.FileMenuButtonCaption,
                Location = new Point(x, 1),
                Height = HeaderHeight - 2,
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.FromArgb(25, 121, 202),
                ForeColor = Color.White,
                ContextMenuStrip = new ContextMenuStrip()
            };
            fileButton.Width = Math.Max(54, TextRenderer.MeasureText(fileButton.Text, this.Font).Width + 20);
            fileButton.Click += (s, e) => this.ShowApplicationMenu(fileButton);
            this.headerPanel.Controls.Add(fileButton);
            x += fileButton.Width + 6;

            foreach (RibbonTab tab in ribbon.NonInheritedRibbonTabs)
            {
                RibbonTab current = tab;
                var tabButton = new StateButton
                {
                    Name = tab.Key,
                    Text = tab.Caption ?? tab.Key,
                    Tag = tab,
                    Checked = tab == ribbon.SelectedTab,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Location = new Point(x, 1),
                    Height = HeaderHeight - 2
                };
                tabButton.Width = TextRenderer.MeasureText(tabButton.Text, this.Font).Width + 20;
                tabButton.Click += (s, e) => this.SelectTab(current);
                this.headerPanel.Controls.Add(tabButton);
                x += tabButton.Width + 2;
            }

            // The tab item toolbar sits at the right end of the header.
            int right = this.ClientSize.Width > 0 ? this.ClientSize.Width : 800;
            foreach (ToolBase tool in ribbon.TabItemToolbar.NonInheritedTools)
            {
                Control control = this.CreateToolControl(tool, RibbonToolSize.Normal);
                control.Height = HeaderHeight - 2;
                right -= control.Width + 2;
                control.Location = new Point(right, 1);
                control.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                this.headerPanel.Controls.Add(control);
            }
        }

        private void SelectTab(RibbonTab tab)
        {
            Ribbon ribbon = this.toolbarsManager.Ribbon;
            if (ribbon.SelectedTab == tab && !this.minimized)
            {
                return;
            }
            ribbon.SelectedTab = tab;
            this.minimized = false;
            this.Rebuild();
        }

        private int BuildGroups(RibbonTab tab, bool compact)
        {
            if (tab == null)
            {
                return 0;
            }
            Color captionBack = this.toolbarsManager.Ribbon.GroupSettings.CaptionAppearance.BackColor;
            int x = 2;
            foreach (RibbonGroup group in tab.Groups)
            {
                var groupPanel = new Panel { Name = group.Key, Location = new Point(x, 2), Height = GroupHeight - 4, BorderStyle = BorderStyle.FixedSingle };
                int width = this.LayoutGroupTools(group, groupPanel, compact);
                var caption = new Label
                {
                    Text = group.Caption ?? string.Empty,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Dock = DockStyle.Bottom,
                    Height = 17,
                    BackColor = captionBack.IsEmpty ? Color.FromArgb(205, 218, 234) : captionBack
                };
                width = Math.Max(width, TextRenderer.MeasureText(caption.Text, this.Font).Width + 12);
                groupPanel.Width = width;
                groupPanel.Controls.Add(caption);
                this.groupsPanel.Controls.Add(groupPanel);
                x += width + 3;
            }
            return x;
        }

        /// <summary>Places the tools of a group: large tools take the full height, normal tools stack three to a column.</summary>
        private int LayoutGroupTools(RibbonGroup group, Panel groupPanel, bool compact)
        {
            int x = 3;
            int y = 2;
            int columnWidth = 0;
            var column = new List<Control>();
            foreach (ToolBase tool in group.Tools)
            {
                RibbonToolSize size = tool.SizeOnRibbon(group.PreferredToolSize);
                bool large = !compact && size == RibbonToolSize.Large && !(tool is ComboBoxTool) && !(tool is LabelTool);
                Control control = this.CreateToolControl(tool, large ? RibbonToolSize.Large : RibbonToolSize.Normal);
                if (large)
                {
                    if (columnWidth > 0)
                    {
                        x += columnWidth + 3;
                        columnWidth = 0;
                        y = 2;
                        column.Clear();
                    }
                    control.Location = new Point(x, 2);
                    control.Height = ToolAreaHeight;
                    x += control.Width + 3;
                }
                else
                {
                    if (y + NormalToolHeight > ToolAreaHeight + 2)
                    {
                        x += columnWidth + 3;
                        columnWidth = 0;
                        y = 2;
                        column.Clear();
                    }
                    control.Location = new Point(x, y);
                    control.Height = NormalToolHeight - 1;
                    y += NormalToolHeight;
                    columnWidth = Math.Max(columnWidth, control.Width);
                    column.Add(control);
                }
                groupPanel.Controls.Add(control);
                StretchSpringTools(column, columnWidth);
            }
            return x + columnWidth + 3;
        }

        /// <summary>Tools whose instance springs take the full width of their column.</summary>
        private static void StretchSpringTools(List<Control> column, int columnWidth)
        {
            foreach (Control control in column)
            {
                ToolBase tool = ((ToolView)control.Tag).Tool;
                if (tool.InstancePropsIfCreated?.Spring == DefaultableBoolean.True)
                {
                    control.Width = columnWidth;
                }
            }
        }

        private Control CreateToolControl(ToolBase tool, RibbonToolSize size)
        {
            Control control;
            if (tool is ComboBoxTool combo)
            {
                control = this.CreateComboControl(combo);
            }
            else if (tool is LabelTool)
            {
                control = new ToolLabel();
            }
            else if (tool is StateButtonTool stateTool)
            {
                var check = new StateButton();
                check.Click += (s, e) =>
                {
                    stateTool.ToggleByUser();
                    this.toolbarsManager.OnToolClick(stateTool);
                };
                control = check;
            }
            else
            {
                var button = new Button { FlatStyle = FlatStyle.Flat };
                button.FlatAppearance.BorderSize = 0;
                button.Click += (s, e) => this.toolbarsManager.OnToolClick(tool);
                control = button;
            }

            // The drop-down list of a combo box tool carries the key, not the panel around it.
            control.Name = tool is ComboBoxTool ? string.Empty : tool.Key;
            control.Tag = new ToolView(tool, size);
            if (control is ButtonBase buttonBase)
            {
                if (size == RibbonToolSize.Large)
                {
                    buttonBase.TextImageRelation = TextImageRelation.ImageAboveText;
                    buttonBase.ImageAlign = ContentAlignment.TopCenter;
                    buttonBase.TextAlign = ContentAlignment.BottomCenter;
                }
                else
                {
                    buttonBase.TextImageRelation = TextImageRelation.ImageBeforeText;
                    buttonBase.ImageAlign = ContentAlignment.MiddleLeft;
                    buttonBase.TextAlign = ContentAlignment.MiddleLeft;
                }
            }
            this.ApplyToolState(control);
            // From now on updates keep the size the ribbon gave the control.
            ((ToolView)control.Tag).Placed = true;
            if (!this.toolControls.TryGetValue(tool.Key, out List<Control> list))
            {
                list = new List<Control>();
                this.toolControls[tool.Key] = list;
            }
            list.Add(control);
            return control;
        }

        private Control CreateComboControl(ComboBoxTool tool)
        {
            var panel = new Panel();
            var label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Dock = DockStyle.Left };
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = tool.Key };
            box.SelectedIndexChanged += (s, e) =>
            {
                var view = (ToolView)panel.Tag;
                if (view.Updating || box.SelectedIndex < 0)
                {
                    return;
                }
                tool.SelectedItem = ((ComboEntry)box.SelectedItem).Item;
            };
            panel.Controls.Add(box);
            panel.Controls.Add(label);
            return panel;
        }

        /// <summary>Applies shared and instance properties and state to the controls of a key.</summary>
        internal void UpdateTool(string key)
        {
            if (this.toolControls.TryGetValue(key, out List<Control> list))
            {
                foreach (Control control in list)
                {
                    this.ApplyToolState(control);
                }
            }
        }

        private void ApplyToolState(Control control)
        {
            var view = (ToolView)control.Tag;
            ToolBase tool = view.Tool;
            SharedProps shared = tool.SharedProps;
            string caption = tool.DisplayCaption;
            bool imageOnly = shared.DisplayStyle == ToolDisplayStyle.ImageOnlyOnToolbars;
            control.Enabled = shared.Enabled;
            control.Visible = shared.Visible;
            this.toolTip.SetToolTip(control, shared.ToolTipText);
            view.Updating = true;
            try
            {
                if (tool is ComboBoxTool combo)
                {
                    var label = (Label)control.Controls[1];
                    var box = (ComboBox)control.Controls[0];
                    label.Text = caption;
                    label.Width = string.IsNullOrEmpty(caption) ? 0 : TextRenderer.MeasureText(caption, this.Font).Width + 4;
                    box.Items.Clear();
                    int widest = 0;
                    foreach (ValueListItem item in combo.ValueList.ValueListItems)
                    {
                        var entry = new ComboEntry(item);
                        box.Items.Add(entry);
                        widest = Math.Max(widest, TextRenderer.MeasureText(entry.ToString(), this.Font).Width + 30);
                    }
                    int index = -1;
                    for (int i = 0; i < box.Items.Count; i++)
                    {
                        if (ReferenceEquals(((ComboEntry)box.Items[i]).Item, combo.SelectedItem))
                        {
                            index = i;
                        }
                    }
                    box.SelectedIndex = index;
                    if (view.Placed)
                    {
                        return;
                    }
                    int minWidth = tool.InstancePropsIfCreated?.MinWidth ?? 0;
                    control.Width = label.Width + Math.Max(Math.Max(minWidth, widest), 80);
                    return;
                }

                Image image = this.ToolImage(tool, view.Size);
                if (control is ButtonBase button)
                {
                    button.Image = image;
                    button.Text = imageOnly && image != null ? string.Empty : caption;
                    if (control is StateButton check)
                    {
                        check.Checked = ((StateButtonTool)tool).Checked;
                    }
                }
                else
                {
                    control.Text = caption;
                    Appearance appearance = tool.SharedProps.AppearancesSmall.AppearanceIfCreated;
                    if (appearance != null && appearance.FontData.Bold == DefaultableBoolean.True)
                    {
                        control.Font = new Font(this.Font, FontStyle.Bold);
                    }
                    if (control is ToolLabel label)
                    {
                        label.Image = image;
                    }
                }

                if (view.Placed)
                {
                    return;
                }
                Size text = TextRenderer.MeasureText(control.Text, control.Font);
                if (view.Size == RibbonToolSize.Large)
                {
                    // Long captions wrap onto a second line under the image.
                    int twoLines = text.Width > 70 ? (text.Width * 6 / 10) + 12 : text.Width + 10;
                    control.Width = Math.Max(twoLines, Math.Max((image?.Width ?? 0) + 10, 44));
                }
                else
                {
                    control.Width = text.Width + (image != null ? 16 + 8 : 0) + 10;
                }
            }
            finally
            {
                view.Updating = false;
            }
        }

        private Image ToolImage(ToolBase tool, RibbonToolSize size)
        {
            SharedProps shared = tool.SharedProps;
            if (shared.DisplayStyle == ToolDisplayStyle.TextOnlyAlways)
            {
                return null;
            }
            Appearance large = shared.AppearancesLarge.AppearanceIfCreated;
            Appearance small = shared.AppearancesSmall.AppearanceIfCreated;
            Image image = null;
            if (size == RibbonToolSize.Large)
            {
                image = large?.Image as Image ?? small?.Image as Image;
            }
            else
            {
                image = tool.InstancePropsIfCreated?.AppearancesSmall.AppearanceIfCreated?.Image as Image ?? small?.Image as Image;
                if (image == null && large?.Image is Image big)
                {
                    image = new Bitmap(big, 16, 16);
                }
            }
            return image;
        }

        private void OnHeaderMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || this.toolbarsManager == null)
            {
                return;
            }
            BeforeToolbarListDropdownEventArgs args = this.toolbarsManager.OnBeforeToolbarListDropdown();
            if (!args.ShowMinimizeRibbonMenuItem)
            {
                return;
            }
            var menu = new ContextMenuStrip();
            var item = new ToolStripMenuItem("Minimize the Ribbon") { Checked = this.minimized };
            item.Click += (s, a) =>
            {
                this.minimized = !this.minimized;
                this.Height = this.minimized ? HeaderHeight : HeaderHeight + GroupHeight;
            };
            menu.Items.Add(item);
            menu.Show(this.headerPanel, e.Location);
        }

        /// <summary>Fills the file button's menu from the application menu's areas and shows it.</summary>
        private void ShowApplicationMenu(Button fileButton)
        {
            ContextMenuStrip menu = fileButton.ContextMenuStrip;
            menu.Items.Clear();
            ApplicationMenu applicationMenu = this.toolbarsManager.Ribbon.ApplicationMenu;
            foreach (ToolBase tool in applicationMenu.ToolAreaLeft.NonInheritedTools)
            {
                this.AddMenuItem(menu, tool, false);
            }
            ApplicationMenuArea right = applicationMenu.ToolAreaRight;
            if (right.NonInheritedTools.Count > 0)
            {
                menu.Items.Add(new ToolStripSeparator());
                foreach (ToolBase tool in right.NonInheritedTools)
                {
                    this.AddMenuItem(menu, tool, right.Settings.LabelDisplayStyle == LabelMenuDisplayStyle.Header);
                }
            }
            if (applicationMenu.FooterToolbar.NonInheritedTools.Count > 0)
            {
                menu.Items.Add(new ToolStripSeparator());
                foreach (ToolBase tool in applicationMenu.FooterToolbar.NonInheritedTools)
                {
                    this.AddMenuItem(menu, tool, false);
                }
            }
            menu.Show(fileButton, new Point(0, fileButton.Height));
        }

        private void AddMenuItem(ContextMenuStrip menu, ToolBase tool, bool labelAsHeader)
        {
            if (tool == null)
            {
                return;
            }
            SharedProps shared = tool.SharedProps;
            if (tool.InstancePropsIfCreated != null && tool.InstancePropsIfCreated.IsFirstInGroup && menu.Items.Count > 0
                && !(menu.Items[menu.Items.Count - 1] is ToolStripSeparator))
            {
                menu.Items.Add(new ToolStripSeparator());
            }
            if (tool is LabelTool)
            {
                var label = new ToolStripLabel(tool.DisplayCaption) { Name = tool.Key, Tag = tool, Visible = shared.Visible };
                if (labelAsHeader)
                {
                    label.Font = new Font(menu.Font, FontStyle.Bold);
                }
                menu.Items.Add(label);
                return;
            }
            var item = new ToolStripMenuItem(tool.DisplayCaption)
            {
                Name = tool.Key,
                Tag = tool,
                Enabled = shared.Enabled,
                Visible = shared.Visible,
                ToolTipText = shared.ToolTipText,
                Image = this.ToolImage(tool, RibbonToolSize.Normal)
            };
            if (tool is StateButtonTool state)
            {
                item.Checked = state.Checked;
                item.Click += (s, e) => { state.ToggleByUser(); this.toolbarsManager.OnToolClick(state); };
            }
            else
            {
                item.Click += (s, e) => this.toolbarsManager.OnToolClick(tool);
            }
            menu.Items.Add(item);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.toolbarsManager?.Unregister(this);
                this.toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>A flat button that shows a pressed (checked) state: state button tools and the tab headers.</summary>
        internal sealed class StateButton : Button
        {
            private bool isChecked;

            internal StateButton()
            {
                this.FlatStyle = FlatStyle.Flat;
                this.FlatAppearance.BorderSize = 0;
            }

            public bool Checked
            {
                get { return this.isChecked; }
                set
                {
                    this.isChecked = value;
                    this.FlatAppearance.BorderSize = value ? 1 : 0;
                    this.BackColor = value ? Color.FromArgb(255, 214, 120) : Color.Empty;
                }
            }
        }

        /// <summary>The caption of a label tool, after its image.</summary>
        internal sealed class ToolLabel : Label
        {
            internal ToolLabel()
            {
                this.AutoSize = false;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                int x = 0;
                if (this.Image != null)
                {
                    e.Graphics.DrawImage(this.Image, new Rectangle(0, (this.Height - 16) / 2, 16, 16));
                    x = 18;
                }
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(x, 0, Math.Max(0, this.Width - x), this.Height), this.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>The tool instance a control shows.</summary>
        internal sealed class ToolView
        {
            internal ToolView(ToolBase tool, RibbonToolSize size)
            {
                this.Tool = tool;
                this.Size = size;
            }

            internal ToolBase Tool { get; }

            internal RibbonToolSize Size { get; }

            internal bool Updating { get; set; }

            internal bool Placed { get; set; }
        }

        private sealed class ComboEntry
        {
            internal ComboEntry(ValueListItem item)
            {
                this.Item = item;
            }

            internal ValueListItem Item { get; }

            public override string ToString() => this.Item.DisplayText ?? Convert.ToString(this.Item.DataValue);
        }
    }
}
