// Stand-in for the vendor's toolbars manager and ribbon model: written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Holds the root tools, the option sets and the ribbon, and raises the tool events; the ribbon is shown by the
    /// dock area docked at the top of <see cref="DockWithinContainer"/>.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private Appearance appearance;

        public UltraToolbarsManager(IContainer container)
        {
            container?.Add(this);
            this.Tools = new ToolsCollection(() => this);
            this.Ribbon = new Ribbon(this);
        }

        public event ToolClickEventHandler ToolClick;

        public event ToolEventHandler ToolValueChanged;

        public event BeforeToolbarListDropdownEventHandler BeforeToolbarListDropdown;

        public Appearance Appearance => this.appearance ?? (this.appearance = new Appearance());

        public ToolsCollection Tools { get; }

        public OptionSetsCollection OptionSets { get; } = new OptionSetsCollection();

        public Ribbon Ribbon { get; }

        public ToolbarStyle Style { get; set; }

        public int DesignerFlags { get; set; }

        public Control DockWithinContainer { get; set; }

        public Type DockWithinContainerBaseType { get; set; }

        public bool Office2007UICompatibility { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            this.OnStructureChanged();
        }

        internal void Register(UltraToolbarsDockArea dockArea)
        {
            if (!this.dockAreas.Contains(dockArea))
            {
                this.dockAreas.Add(dockArea);
            }
        }

        internal void Unregister(UltraToolbarsDockArea dockArea)
        {
            this.dockAreas.Remove(dockArea);
        }

        /// <summary>Tools, groups or tabs were added: the ribbon is built anew.</summary>
        internal void OnStructureChanged()
        {
            foreach (UltraToolbarsDockArea area in this.dockAreas)
            {
                area.MarkDirty();
            }
        }

        /// <summary>A shared property, the checked state or the value of the tools of a key changed.</summary>
        internal void OnToolChanged(string key)
        {
            foreach (UltraToolbarsDockArea area in this.dockAreas)
            {
                area.UpdateTool(key);
            }
        }

        internal void OnToolValueChanged(ToolBase tool)
        {
            this.ToolValueChanged?.Invoke(this, new ToolEventArgs(tool));
        }

        internal void OnToolClick(ToolBase tool)
        {
            this.ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
        }

        internal BeforeToolbarListDropdownEventArgs OnBeforeToolbarListDropdown()
        {
            var e = new BeforeToolbarListDropdownEventArgs();
            this.BeforeToolbarListDropdown?.Invoke(this, e);
            return e;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.dockAreas.Clear();
            }
            base.Dispose(disposing);
        }
    }

    public class Ribbon
    {
        private bool visible;
        private string fileMenuButtonCaption = "File";

        internal Ribbon(UltraToolbarsManager manager)
        {
            this.Manager = manager;
            this.ApplicationMenu = new ApplicationMenu(manager);
            this.TabItemToolbar = new TabItemToolbar(manager);
            this.NonInheritedRibbonTabs = new RibbonTabsCollection(this);
        }

        internal UltraToolbarsManager Manager { get; }

        public ApplicationMenu ApplicationMenu { get; }

        public string FileMenuButtonCaption
        {
            get { return this.fileMenuButtonCaption; }
            set { this.fileMenuButtonCaption = value ?? string.Empty; this.Manager.OnStructureChanged(); }
        }

        public RibbonGroupSettings GroupSettings { get; } = new RibbonGroupSettings();

        public RibbonTabsCollection NonInheritedRibbonTabs { get; }

        public TabItemToolbar TabItemToolbar { get; }

        public bool Visible
        {
            get { return this.visible; }
            set { this.visible = value; this.Manager.OnStructureChanged(); }
        }

        /// <summary>The tab whose groups are shown.</summary>
        internal RibbonTab SelectedTab { get; set; }
    }

    public class RibbonGroupSettings
    {
        private Appearance captionAppearance;

        public Appearance CaptionAppearance => this.captionAppearance ?? (this.captionAppearance = new Appearance());
    }

    public class RibbonTabsCollection : IEnumerable<RibbonTab>
    {
        private readonly List<RibbonTab> tabs = new List<RibbonTab>();
        private readonly Ribbon ribbon;

        internal RibbonTabsCollection(Ribbon ribbon)
        {
            this.ribbon = ribbon;
        }

        public int Count => this.tabs.Count;

        public RibbonTab this[int index] => this.tabs[index];

        public void AddRange(RibbonTab[] tabs)
        {
            foreach (RibbonTab tab in tabs)
            {
                tab.Ribbon = this.ribbon;
                this.tabs.Add(tab);
            }
            this.ribbon.Manager.OnStructureChanged();
        }

        public IEnumerator<RibbonTab> GetEnumerator() => this.tabs.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    public class RibbonTab
    {
        public RibbonTab(string key)
        {
            this.Key = key;
            this.Groups = new RibbonGroupCollection(this);
        }

        public string Key { get; }

        public string Caption { get; set; }

        public RibbonGroupCollection Groups { get; }

        internal Ribbon Ribbon { get; set; }
    }

    public class RibbonGroupCollection : IEnumerable<RibbonGroup>
    {
        private readonly List<RibbonGroup> groups = new List<RibbonGroup>();
        private readonly RibbonTab tab;

        internal RibbonGroupCollection(RibbonTab tab)
        {
            this.tab = tab;
        }

        public int Count => this.groups.Count;

        public RibbonGroup this[int index] => this.groups[index];

        public void AddRange(RibbonGroup[] groups)
        {
            foreach (RibbonGroup group in groups)
            {
                group.Tab = this.tab;
                this.groups.Add(group);
            }
            this.tab.Ribbon?.Manager.OnStructureChanged();
        }

        public IEnumerator<RibbonGroup> GetEnumerator() => this.groups.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    public class RibbonGroup
    {
        public RibbonGroup(string key)
        {
            this.Key = key;
            this.Tools = new ToolsCollection(() => this.Tab?.Ribbon?.Manager);
        }

        public string Key { get; }

        public string Caption { get; set; }

        public RibbonToolSize PreferredToolSize { get; set; }

        public ToolsCollection Tools { get; }

        internal RibbonTab Tab { get; set; }
    }

    /// <summary>Toolbar beside the ribbon tabs.</summary>
    public class TabItemToolbar
    {
        internal TabItemToolbar(UltraToolbarsManager manager)
        {
            this.NonInheritedTools = new ToolsCollection(() => manager);
        }

        public ToolsCollection NonInheritedTools { get; }
    }

    /// <summary>Menu of the ribbon's file button: tools on the left, a list (recent files) on the right, a footer.</summary>
    public class ApplicationMenu
    {
        internal ApplicationMenu(UltraToolbarsManager manager)
        {
            this.ToolAreaLeft = new ApplicationMenuArea(manager);
            this.ToolAreaRight = new ApplicationMenuArea(manager);
            this.FooterToolbar = new ApplicationMenuFooterToolbar(manager);
        }

        public ApplicationMenuArea ToolAreaLeft { get; }

        public ApplicationMenuArea ToolAreaRight { get; }

        public ApplicationMenuFooterToolbar FooterToolbar { get; }
    }

    public class ApplicationMenuArea
    {
        internal ApplicationMenuArea(UltraToolbarsManager manager)
        {
            this.NonInheritedTools = new ToolsCollection(() => manager);
        }

        public ToolsCollection NonInheritedTools { get; }

        public ApplicationMenuAreaSettings Settings { get; } = new ApplicationMenuAreaSettings();
    }

    public class ApplicationMenuAreaSettings
    {
        public LabelMenuDisplayStyle LabelDisplayStyle { get; set; }
    }

    public class ApplicationMenuFooterToolbar
    {
        internal ApplicationMenuFooterToolbar(UltraToolbarsManager manager)
        {
            this.NonInheritedTools = new ToolsCollection(() => manager);
        }

        public ToolsCollection NonInheritedTools { get; }
    }
}
