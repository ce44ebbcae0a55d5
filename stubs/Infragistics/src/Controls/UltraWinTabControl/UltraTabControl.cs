// Stand-in for the vendor's tab control and tab strip (painted tab headers, pages, shared controls): written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, VisualStudio2005 }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab)
        {
            this.Tab = tab;
        }

        public UltraTab Tab { get; }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    /// <summary>One tab: key, text, appearance, visibility and (in a tab control) the page it shows.</summary>
    public class UltraTab
    {
        private AppearanceBase appearance;
        private string text = string.Empty;
        private bool visible = true;
        private UltraTabPageControl tabPage;

        public string Key { get; set; } = string.Empty;

        public string Text
        {
            get { return this.text; }
            set { this.text = value ?? string.Empty; this.TabControl?.OnTabsChanged(); }
        }

        public AppearanceBase Appearance
        {
            get { return this.appearance ?? (this.appearance = new Appearance()); }
            set { this.appearance = value; this.TabControl?.Invalidate(); }
        }

        internal AppearanceBase AppearanceIfCreated => this.appearance;

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                if (this.visible == value)
                {
                    return;
                }
                this.visible = value;
                this.TabControl?.OnTabVisibleChanged(this);
            }
        }

        public bool Selected
        {
            get { return this.TabControl != null && this.TabControl.SelectedTab == this; }
            set
            {
                if (value && this.TabControl != null)
                {
                    this.TabControl.SelectedTab = this;
                }
            }
        }

        public UltraTabControlBase TabControl { get; internal set; }

        public UltraTabPageControl TabPage
        {
            get { return this.tabPage; }
            set
            {
                this.tabPage = value;
                if (value != null)
                {
                    value.Tab = this;
                }
                this.TabControl?.OnTabsChanged();
            }
        }

        /// <summary>Header rectangle, set when the headers are laid out.</summary>
        internal Rectangle HeaderRect { get; set; }
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly List<UltraTab> tabs = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControlBase tabControl)
        {
            this.TabControl = tabControl;
        }

        public UltraTabControlBase TabControl { get; }

        public int Count => this.tabs.Count;

        public UltraTab this[int index] => this.tabs[index];

        public UltraTab this[string key]
        {
            get
            {
                UltraTab tab = this.tabs.Find(t => t.Key == key);
                if (tab == null)
                {
                    throw new KeyNotFoundException("No tab with key '" + key + "'.");
                }
                return tab;
            }
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
            {
                tab.TabControl = this.TabControl;
                this.tabs.Add(tab);
            }
            this.TabControl.OnTabsChanged();
        }

        /// <summary>Inserts a new tab with the given key and text at the index and returns it.</summary>
        public UltraTab Insert(int index, string key, string text)
        {
            var tab = new UltraTab { Key = key ?? string.Empty };
            tab.TabControl = this.TabControl;
            tab.Text = text;
            this.tabs.Insert(index, tab);
            this.TabControl.OnTabsChanged();
            return tab;
        }

        public void Remove(UltraTab tab)
        {
            if (!this.tabs.Remove(tab))
            {
                return;
            }
            this.TabControl.OnTabRemoved(tab);
            tab.TabControl = null;
        }

        public IEnumerator<UltraTab> GetEnumerator() => this.tabs.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    /// <summary>The page a tab of an <see cref="UltraTabControl"/> shows.</summary>
    public class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>Holds the controls shown whatever tab is selected.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    /// <summary>
    /// Common part of the tab control and the tab strip: the tabs, the painted headers along the top, the
    /// selection and its event, the shared controls page, and the UI elements of the headers for hit-testing.
    /// </summary>
    public abstract class UltraTabControlBase : Control, ISupportInitialize
    {
        private readonly List<Control> sharedControls = new List<Control>();
        private UltraTab selectedTab;
        private UltraTabSharedControlsPage sharedControlsPage;
        private Size tabPadding = new Size(6, 2);
        private AppearanceBase appearance;
        private AppearanceBase activeTabAppearance;
        private AppearanceBase clientAreaAppearance;
        private TabControlUIElement uiElement;
        private MouseEventArgs lastMouseUp;

        protected UltraTabControlBase()
        {
            this.Tabs = new UltraTabsCollection(this);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get; }

        public UltraTab SelectedTab
        {
            get { return this.selectedTab; }
            set
            {
                if (this.selectedTab == value)
                {
                    return;
                }
                this.selectedTab = value;
                this.OnSelectionApplied();
                this.Invalidate();
                this.SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(value));
            }
        }

        /// <summary>The tab that has the input focus among the tabs; it follows the selection.</summary>
        public UltraTab ActiveTab => this.selectedTab;

        public Size TabPadding
        {
            get { return this.tabPadding; }
            set { this.tabPadding = value; this.PerformLayout(); this.Invalidate(); }
        }

        public bool AllowTabClosing { get; set; }

        public UltraTabControlStyle Style { get; set; }

        public AppearanceBase Appearance
        {
            get { return this.appearance ?? (this.appearance = new Appearance()); }
            set { this.appearance = value; this.Invalidate(); }
        }

        public AppearanceBase ActiveTabAppearance
        {
            get { return this.activeTabAppearance ?? (this.activeTabAppearance = new Appearance()); }
            set { this.activeTabAppearance = value; this.Invalidate(); }
        }

        public AppearanceBase ClientAreaAppearance
        {
            get { return this.clientAreaAppearance ?? (this.clientAreaAppearance = new Appearance()); }
            set { this.clientAreaAppearance = value; this.Invalidate(); }
        }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get
            {
                if (this.sharedControlsPage == null)
                {
                    this.SharedControlsPage = new UltraTabSharedControlsPage();
                }
                return this.sharedControlsPage;
            }
            set
            {
                if (this.sharedControlsPage != null)
                {
                    this.sharedControlsPage.ControlAdded -= this.OnSharedControlAdded;
                    if (value != null)
                    {
                        foreach (Control control in this.sharedControls)
                        {
                            if (control.Parent == this.sharedControlsPage)
                            {
                                value.Controls.Add(control);
                            }
                        }
                    }
                }
                this.sharedControlsPage = value;
                if (value != null)
                {
                    foreach (Control control in value.Controls)
                    {
                        this.RememberSharedControl(control);
                    }
                    value.ControlAdded += this.OnSharedControlAdded;
                }
                this.PerformLayout();
            }
        }

        /// <summary>The controls of the shared controls page.</summary>
        public Control.ControlCollection SharedControls => this.SharedControlsPage.Controls;

        /// <summary>The element of the whole control; its children are the tab headers.</summary>
        public UIElement UIElement
        {
            get
            {
                this.LayoutHeaders();
                return this.uiElement;
            }
        }

        internal IList<Control> SharedControlList => this.sharedControls;

        internal UltraTabSharedControlsPage SharedControlsPageIfCreated => this.sharedControlsPage;

        /// <summary>Between BeginInit and EndInit the designer code sets the control up; pages are arranged at EndInit.</summary>
        internal bool Initializing { get; private set; }

        void ISupportInitialize.BeginInit()
        {
            this.Initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            this.Initializing = false;
            this.OnTabsChanged();
        }

        private void OnSharedControlAdded(object sender, ControlEventArgs e)
        {
            this.RememberSharedControl(e.Control);
        }

        private void RememberSharedControl(Control control)
        {
            if (!this.sharedControls.Contains(control))
            {
                this.sharedControls.Add(control);
                this.OnSelectionApplied();
            }
        }

        internal int HeaderHeight => this.Font.Height + 6 + (2 * this.tabPadding.Height);

        /// <summary>The area below the headers.</summary>
        protected Rectangle ContentRectangle
        {
            get
            {
                Rectangle client = this.ClientRectangle;
                int top = this.HeaderHeight;
                return new Rectangle(client.X + 1, client.Y + top, Math.Max(0, client.Width - 2), Math.Max(0, client.Height - top - 1));
            }
        }

        /// <summary>Tabs were added or their text changed: a tab is selected if none is, and the headers are laid out again.</summary>
        internal void OnTabsChanged()
        {
            if (this.selectedTab == null || this.selectedTab.TabControl != this)
            {
                UltraTab first = null;
                foreach (UltraTab tab in this.Tabs)
                {
                    if (tab.Visible)
                    {
                        first = tab;
                        break;
                    }
                }
                if (first != null)
                {
                    this.SelectedTab = first;
                }
            }
            this.OnSelectionApplied();
            this.PerformLayout();
            this.Invalidate();
        }

        internal void OnTabVisibleChanged(UltraTab tab)
        {
            if (!tab.Visible && tab == this.selectedTab)
            {
                this.SelectedTab = this.NextVisibleTab(tab);
            }
            this.PerformLayout();
            this.Invalidate();
        }

        internal void OnTabRemoved(UltraTab tab)
        {
            if (tab == this.selectedTab)
            {
                this.SelectedTab = this.NextVisibleTab(tab);
            }
            this.PerformLayout();
            this.Invalidate();
        }

        private UltraTab NextVisibleTab(UltraTab except)
        {
            foreach (UltraTab tab in this.Tabs)
            {
                if (tab != except && tab.Visible)
                {
                    return tab;
                }
            }
            return null;
        }

        /// <summary>Shows what the selected tab shows; the tab strip has nothing to switch.</summary>
        protected virtual void OnSelectionApplied()
        {
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            this.LayoutHeaders();
            this.LayoutContent(this.ContentRectangle);
        }

        protected abstract void LayoutContent(Rectangle content);

        /// <summary>Places the visible tab headers from left to right and rebuilds the UI elements.</summary>
        private void LayoutHeaders()
        {
            if (this.uiElement == null)
            {
                this.uiElement = new TabControlUIElement(this);
            }
            this.uiElement.Rect = this.ClientRectangle;
            int x = 2;
            int height = this.HeaderHeight;
            foreach (UltraTab tab in this.Tabs)
            {
                if (!tab.Visible)
                {
                    tab.HeaderRect = Rectangle.Empty;
                    continue;
                }
                Image image = tab.AppearanceIfCreated?.Image as Image;
                int width = TextRenderer.MeasureText(tab.Text, this.Font).Width + (2 * this.tabPadding.Width) + 8 + (image != null ? 18 : 0);
                tab.HeaderRect = new Rectangle(x, 2, width, height - 2);
                x += width + 1;
            }
            this.uiElement.DirtyChildElements(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.LayoutHeaders();
            Graphics g = e.Graphics;
            Color headerBack = ColorOr(this.appearance?.BackColor, SystemColors.Control);
            using (var brush = new SolidBrush(headerBack))
            {
                g.FillRectangle(brush, new Rectangle(0, 0, this.Width, this.HeaderHeight));
            }
            Color clientBack = ColorOr(this.clientAreaAppearance?.BackColor, this.BackColor);
            using (var brush = new SolidBrush(clientBack))
            {
                g.FillRectangle(brush, this.ContentRectangle);
            }
            foreach (UltraTab tab in this.Tabs)
            {
                if (!tab.Visible)
                {
                    continue;
                }
                bool selected = tab == this.selectedTab;
                Color back = ColorOr(tab.AppearanceIfCreated?.BackColor, selected ? SystemColors.Window : SystemColors.ControlLight);
                if (selected)
                {
                    back = ColorOr(this.activeTabAppearance?.BackColor, selected ? SystemColors.Window : back);
                }
                Color fore = ColorOr(tab.AppearanceIfCreated?.ForeColor, this.ForeColor);
                Rectangle r = tab.HeaderRect;
                if (selected)
                {
                    r = new Rectangle(r.X, r.Y - 2, r.Width, r.Height + 3);
                }
                using (var brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, r);
                }
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                int textX = r.X + this.tabPadding.Width + 4;
                Image image = tab.AppearanceIfCreated?.Image as Image;
                if (image != null)
                {
                    int imageX = tab.AppearanceIfCreated.ImageHAlign == HAlign.Right ? r.Right - this.tabPadding.Width - 20 : textX;
                    g.DrawImage(image, new Rectangle(imageX, r.Y + ((r.Height - 16) / 2), 16, 16));
                    if (tab.AppearanceIfCreated.ImageHAlign != HAlign.Right)
                    {
                        textX += 18;
                    }
                }
                TextRenderer.DrawText(g, tab.Text, this.Font, new Rectangle(textX, r.Y, r.Right - textX, r.Height), fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }

        private static Color ColorOr(Color? color, Color fallback)
        {
            return color.HasValue && !color.Value.IsEmpty ? color.Value : fallback;
        }

        /// <summary>A click on a header selects its tab.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            this.LayoutHeaders();
            foreach (UltraTab tab in this.Tabs)
            {
                if (tab.Visible && tab.HeaderRect.Contains(e.Location))
                {
                    this.SelectedTab = tab;
                    break;
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.lastMouseUp = e;
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(MouseClickArgs.Of(this, e, this.lastMouseUp));
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(MouseClickArgs.Of(this, e, this.lastMouseUp));
        }
    }

    /// <summary>Tabs whose pages are shown below the headers.</summary>
    public class UltraTabControl : UltraTabControlBase
    {
        private readonly Dictionary<Control, Rectangle> designedBounds = new Dictionary<Control, Rectangle>();
        private Size designedPageSize;

        protected override void OnSelectionApplied()
        {
            if (this.Initializing)
            {
                return;
            }
            UltraTabPageControl selectedPage = this.SelectedTab?.TabPage;
            foreach (UltraTab tab in this.Tabs)
            {
                if (tab.TabPage != null && tab.TabPage != selectedPage)
                {
                    tab.TabPage.Visible = false;
                }
            }
            if (selectedPage != null)
            {
                if (selectedPage.Parent != this)
                {
                    this.Controls.Add(selectedPage);
                }
                selectedPage.Bounds = this.ContentRectangle;
                // The shared controls move onto the page that is shown.
                foreach (Control shared in this.SharedControlList)
                {
                    if (!this.designedBounds.ContainsKey(shared))
                    {
                        this.designedBounds[shared] = shared.Bounds;
                        this.designedPageSize = this.SharedControlsPage.Size;
                    }
                    if (shared.Parent != selectedPage)
                    {
                        selectedPage.Controls.Add(shared);
                    }
                    shared.BringToFront();
                }
                this.PlaceSharedControls(selectedPage);
                selectedPage.Visible = true;
                selectedPage.BringToFront();
            }
            if (this.SharedControlsPageIfCreated != null)
            {
                this.SharedControlsPageIfCreated.Visible = false;
            }
        }

        protected override void LayoutContent(Rectangle content)
        {
            UltraTabPageControl selectedPage = this.SelectedTab?.TabPage;
            if (selectedPage != null)
            {
                selectedPage.Bounds = content;
                this.PlaceSharedControls(selectedPage);
            }
        }

        /// <summary>Shared controls designed in the lower half of the shared page keep their distance to the page's bottom.</summary>
        private void PlaceSharedControls(UltraTabPageControl page)
        {
            foreach (KeyValuePair<Control, Rectangle> entry in this.designedBounds)
            {
                if (entry.Key.Parent != page)
                {
                    continue;
                }
                Rectangle designed = entry.Value;
                int top = designed.Bottom > this.designedPageSize.Height / 2
                    ? page.Height - (this.designedPageSize.Height - designed.Top)
                    : designed.Top;
                entry.Key.Location = new Point(designed.X, Math.Max(0, top));
            }
        }
    }

    /// <summary>Tabs over one area: the shared controls page fills the area whatever tab is selected.</summary>
    public class UltraTabStripControl : UltraTabControlBase
    {
        protected override void LayoutContent(Rectangle content)
        {
            if (this.SharedControlsPageIfCreated != null)
            {
                if (this.SharedControlsPage.Parent != this)
                {
                    this.Controls.Add(this.SharedControlsPage);
                }
                this.SharedControlsPage.Bounds = content;
                this.SharedControlsPage.Visible = true;
            }
        }
    }

    /// <summary>Element of a whole tab control; its children are the headers of the visible tabs.</summary>
    public class TabControlUIElement : UIElement
    {
        internal TabControlUIElement(UltraTabControlBase control) : base(null)
        {
            this.Control = control;
            this.PrimaryContext = control;
        }

        internal UltraTabControlBase Control { get; }

        protected override void PositionChildElements()
        {
            this.ChildElements.Clear();
            foreach (UltraTab tab in this.Control.Tabs)
            {
                if (tab.Visible && !tab.HeaderRect.IsEmpty)
                {
                    this.ChildElements.Add(new TabItemUIElement(this, tab));
                }
            }
        }
    }

    /// <summary>Element of one tab header; its context is the tab.</summary>
    public class TabItemUIElement : UIElement
    {
        internal TabItemUIElement(UIElement parent, UltraTab tab) : base(parent)
        {
            this.Tab = tab;
            this.PrimaryContext = tab;
            this.Rect = tab.HeaderRect;
        }

        public UltraTab Tab { get; }
    }
}
