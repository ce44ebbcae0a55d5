// Stand-in for the vendor's toolbar tools (keys, shared and instance properties, state and combo tools): written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways }

    public enum RibbonToolSize { Default, Normal, Large }

    public enum LabelMenuDisplayStyle { Default, Header }

    public enum ToolbarStyle { Default, Office2010 }

    public enum DockedPosition { Top, Bottom, Left, Right }

    /// <summary>Appearances of a tool (one for each image size).</summary>
    public class ToolAppearances
    {
        private Appearance appearance;

        internal ToolAppearances()
        {
        }

        public Appearance Appearance => this.appearance ?? (this.appearance = new Appearance());

        internal Appearance AppearanceIfCreated => this.appearance;
    }

    /// <summary>Properties shared by every tool instance of one key.</summary>
    public class SharedProps
    {
        private string caption = string.Empty;
        private string toolTipText = string.Empty;
        private bool enabled = true;
        private bool visible = true;
        private ToolDisplayStyle displayStyle;

        internal event EventHandler Changed;

        internal SharedProps()
        {
            this.AppearancesLarge = new ToolAppearances();
            this.AppearancesSmall = new ToolAppearances();
        }

        public ToolAppearances AppearancesLarge { get; }

        public ToolAppearances AppearancesSmall { get; }

        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value ?? string.Empty; this.OnChanged(); }
        }

        public string ToolTipText
        {
            get { return this.toolTipText; }
            set { this.toolTipText = value ?? string.Empty; this.OnChanged(); }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { if (this.enabled != value) { this.enabled = value; this.OnChanged(); } }
        }

        public bool Visible
        {
            get { return this.visible; }
            set { if (this.visible != value) { this.visible = value; this.OnChanged(); } }
        }

        public ToolDisplayStyle DisplayStyle
        {
            get { return this.displayStyle; }
            set { this.displayStyle = value; this.OnChanged(); }
        }

        internal void OnChanged()
        {
            this.Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Properties of one placed instance of a tool.</summary>
    public class InstanceProps
    {
        private readonly ToolAppearances appearancesSmall;

        internal InstanceProps()
        {
            this.appearancesSmall = new ToolAppearances();
        }

        public ToolAppearances AppearancesSmall => this.appearancesSmall;

        /// <summary>Caption of this instance; null uses the shared caption.</summary>
        public string Caption { get; set; }

        public bool IsFirstInGroup { get; set; }

        public int MinWidth { get; set; }

        public RibbonToolSize PreferredSizeOnRibbon { get; set; }

        public DefaultableBoolean Spring { get; set; }
    }

    /// <summary>
    /// A tool. The tool added to <see cref="UltraToolbarsManager.Tools"/> is the root tool of its key; a tool
    /// placed in a ribbon group, a menu area or a toolbar is an instance that takes its shared properties and its
    /// state from the root tool of the same key.
    /// </summary>
    public abstract class ToolBase
    {
        private readonly SharedProps ownSharedProps = new SharedProps();
        private InstanceProps instanceProps;

        protected ToolBase(string key)
        {
            this.Key = key;
            this.ownSharedProps.Changed += (s, e) => this.Manager?.OnToolChanged(this.Key);
        }

        public string Key { get; }

        /// <summary>The collection this tool was added to.</summary>
        internal ToolsCollection ParentCollection { get; set; }

        internal UltraToolbarsManager Manager => this.ParentCollection?.Manager;

        /// <summary>The root tool of this key, or this tool when the manager has none.</summary>
        internal ToolBase Root
        {
            get
            {
                UltraToolbarsManager manager = this.Manager;
                if (manager == null || manager.Tools.ContainsTool(this))
                {
                    return this;
                }
                ToolBase root = manager.Tools.Find(this.Key);
                return root ?? this;
            }
        }

        public SharedProps SharedProps
        {
            get
            {
                ToolBase root = this.Root;
                return root == this ? this.ownSharedProps : root.SharedProps;
            }
        }

        public InstanceProps InstanceProps => this.instanceProps ?? (this.instanceProps = new InstanceProps());

        internal InstanceProps InstancePropsIfCreated => this.instanceProps;

        /// <summary>Caption shown for this instance.</summary>
        internal string DisplayCaption
        {
            get
            {
                string instanceCaption = this.instanceProps?.Caption;
                return instanceCaption ?? this.SharedProps.Caption;
            }
        }

        internal RibbonToolSize SizeOnRibbon(RibbonToolSize groupPreferred)
        {
            RibbonToolSize size = this.instanceProps?.PreferredSizeOnRibbon ?? RibbonToolSize.Default;
            return size == RibbonToolSize.Default ? groupPreferred : size;
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key)
        {
        }
    }

    /// <summary>A button that stays pressed; within an option set only one tool of the set is checked.</summary>
    public class StateButtonTool : ToolBase
    {
        private bool isChecked;

        public StateButtonTool(string key) : base(key)
        {
        }

        public bool Checked
        {
            get { return ((StateButtonTool)this.Root).isChecked; }
            set { this.SetChecked(value); }
        }

        /// <summary>Sets the checked state without raising events.</summary>
        public void InitializeChecked(bool value)
        {
            this.SetChecked(value);
        }

        /// <summary>Returns the checked state to its default (not checked).</summary>
        public void ResetChecked()
        {
            this.SetChecked(false);
        }

        internal OptionSet OptionSet => this.Manager?.OptionSets.FindByToolKey(this.Key);

        private void SetChecked(bool value)
        {
            StateButtonTool root = (StateButtonTool)this.Root;
            if (root.isChecked == value)
            {
                return;
            }
            root.isChecked = value;
            UltraToolbarsManager manager = this.Manager;
            if (value && manager != null)
            {
                OptionSet set = manager.OptionSets.FindByToolKey(this.Key);
                if (set != null)
                {
                    foreach (string otherKey in set.Tools.Keys)
                    {
                        if (otherKey != this.Key && manager.Tools.Find(otherKey) is StateButtonTool other)
                        {
                            other.SetChecked(false);
                        }
                    }
                }
            }
            manager?.OnToolChanged(this.Key);
        }

        /// <summary>What a click of the user does: toggles, but a checked member of an option set that does not allow all up stays down.</summary>
        internal void ToggleByUser()
        {
            OptionSet set = this.OptionSet;
            if (this.Checked && set != null && !set.AllowAllUp)
            {
                return;
            }
            this.SetChecked(!this.Checked);
        }
    }

    /// <summary>A drop-down list of the items of a <see cref="Infragistics.Win.ValueList"/>.</summary>
    public class ComboBoxTool : ToolBase
    {
        private ValueList valueList;
        private ValueListItem selectedItem;

        public ComboBoxTool(string key) : base(key)
        {
        }

        public ValueList ValueList
        {
            get
            {
                ComboBoxTool root = (ComboBoxTool)this.Root;
                return root.valueList ?? (root.valueList = new ValueList());
            }
            set
            {
                ComboBoxTool root = (ComboBoxTool)this.Root;
                root.valueList = value;
                root.selectedItem = null;
                this.Manager?.OnToolChanged(this.Key);
            }
        }

        /// <summary>The selected item; setting it raises the manager's ToolValueChanged.</summary>
        public ValueListItem SelectedItem
        {
            get { return ((ComboBoxTool)this.Root).selectedItem; }
            set
            {
                ComboBoxTool root = (ComboBoxTool)this.Root;
                if (ReferenceEquals(root.selectedItem, value))
                {
                    return;
                }
                root.selectedItem = value;
                UltraToolbarsManager manager = this.Manager;
                if (manager != null)
                {
                    manager.OnToolChanged(this.Key);
                    manager.OnToolValueChanged(this);
                }
            }
        }

        /// <summary>The data value of the selected item.</summary>
        public object Value => this.SelectedItem?.DataValue;
    }

    /// <summary>Tools of the manager, a ribbon group, a menu area or a toolbar.</summary>
    public class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> tools = new List<ToolBase>();
        private readonly Func<UltraToolbarsManager> manager;

        internal ToolsCollection(Func<UltraToolbarsManager> manager)
        {
            this.manager = manager;
        }

        internal UltraToolbarsManager Manager => this.manager();

        public int Count => this.tools.Count;

        public ToolBase this[int index] => this.tools[index];

        public ToolBase this[string key]
        {
            get
            {
                ToolBase tool = this.Find(key);
                if (tool == null)
                {
                    throw new KeyNotFoundException("No tool with key '" + key + "'.");
                }
                return tool;
            }
        }

        public void Add(ToolBase tool)
        {
            if (tool == null)
            {
                throw new ArgumentNullException(nameof(tool));
            }
            tool.ParentCollection = this;
            this.tools.Add(tool);
            this.Manager?.OnStructureChanged();
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                if (tool != null)
                {
                    tool.ParentCollection = this;
                    this.tools.Add(tool);
                }
            }
            this.Manager?.OnStructureChanged();
        }

        internal ToolBase Find(string key)
        {
            return this.tools.Find(t => t.Key == key);
        }

        internal bool ContainsTool(ToolBase tool)
        {
            return this.tools.Contains(tool);
        }

        public IEnumerator<ToolBase> GetEnumerator() => this.tools.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool)
        {
            this.Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool) : base(tool)
        {
        }
    }

    public delegate void ToolEventHandler(object sender, ToolEventArgs e);

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class BeforeToolbarListDropdownEventArgs : EventArgs
    {
        public bool ShowMinimizeRibbonMenuItem { get; set; } = true;

        public bool ShowQuickAccessToolbarAddRemoveMenuItem { get; set; } = true;

        public bool ShowQuickAccessToolbarPositionMenuItem { get; set; } = true;
    }

    public delegate void BeforeToolbarListDropdownEventHandler(object sender, BeforeToolbarListDropdownEventArgs e);

    /// <summary>Keys of the tools of one option set.</summary>
    public class OptionSetToolsCollection
    {
        private readonly List<string> keys = new List<string>();

        internal IList<string> Keys => this.keys;

        public void AddToolRange(string[] toolKeys)
        {
            this.keys.AddRange(toolKeys);
        }
    }

    /// <summary>A group of state buttons of which at most one is checked.</summary>
    public class OptionSet
    {
        internal OptionSet(bool allowAllUp, string key)
        {
            this.AllowAllUp = allowAllUp;
            this.Key = key;
        }

        public bool AllowAllUp { get; }

        public string Key { get; }

        public OptionSetToolsCollection Tools { get; } = new OptionSetToolsCollection();
    }

    public class OptionSetsCollection
    {
        private readonly List<OptionSet> sets = new List<OptionSet>();

        public OptionSet this[int index] => this.sets[index];

        /// <summary>Adds an option set and returns its index.</summary>
        public int Add(bool allowAllUp, string key)
        {
            this.sets.Add(new OptionSet(allowAllUp, key));
            return this.sets.Count - 1;
        }

        internal OptionSet FindByToolKey(string toolKey)
        {
            return this.sets.Find(s => s.Tools.Keys.Contains(toolKey));
        }
    }
}
