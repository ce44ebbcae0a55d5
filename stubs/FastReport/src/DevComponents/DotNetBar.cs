// Stand-in for the toolbar items of the vendor's preview: written from this project's callers, built on ToolStrip.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FastReport.DevComponents.DotNetBar
{
    public enum eButtonStyle
    {
        /// <summary>The image when there is one, else the text.</summary>
        Default,

        ImageAndText,
    }

    /// <summary>An item of a toolbar or of an item's drop-down.</summary>
    public class BaseItem
    {
        private bool enabled = true;
        private bool visible = true;

        public BaseItem()
        {
            this.SubItems = new SubItemsCollection(this.Changed);
        }

        public bool Enabled
        {
            get
            {
                return this.enabled;
            }

            set
            {
                this.enabled = value;
                if (this.Host != null)
                {
                    this.Host.Enabled = value;
                }
            }
        }

        public bool Visible
        {
            get
            {
                return this.visible;
            }

            set
            {
                this.visible = value;
                if (this.Host != null)
                {
                    this.Host.Available = value;
                }
            }
        }

        /// <summary>Items of the drop-down this item opens.</summary>
        public SubItemsCollection SubItems { get; }

        /// <summary>The ToolStrip item that shows this item, made by the toolbar or the parent's drop-down.</summary>
        internal ToolStripItem Host { get; private set; }

        /// <summary>Called when the host must be made again (sub items changed).</summary>
        internal Action Rebuild { get; set; }

        internal ToolStripItem CreateHost(bool inDropDown)
        {
            ToolStripItem host = this.MakeHost(inDropDown);
            if (this.SubItems.Count > 0)
            {
                ToolStripItemCollection children = host is ToolStripDropDownItem ? ((ToolStripDropDownItem)host).DropDownItems : null;
                foreach (BaseItem child in this.SubItems)
                {
                    children.Add(child.CreateHost(true));
                }
            }

            host.Enabled = this.enabled;
            host.Available = this.visible;
            this.Host = host;
            return host;
        }

        internal virtual ToolStripItem MakeHost(bool inDropDown)
        {
            return inDropDown ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
        }

        private void Changed()
        {
            if (this.Rebuild != null)
            {
                this.Rebuild();
            }
        }
    }

    /// <summary>A button: a toolbar button, a drop-down button when it has sub items, or a menu entry in a drop-down.</summary>
    public class ButtonItem : BaseItem
    {
        private string text = string.Empty;
        private string tooltip = string.Empty;
        private Image image;
        private eButtonStyle buttonStyle;

        public event EventHandler Click;

        public eButtonStyle ButtonStyle
        {
            get
            {
                return this.buttonStyle;
            }

            set
            {
                this.buttonStyle = value;
                this.Apply();
            }
        }

        public Image Image
        {
            get
            {
                return this.image;
            }

            set
            {
                this.image = value;
                this.Apply();
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }

            set
            {
                this.text = value ?? string.Empty;
                this.Apply();
            }
        }

        public string Tooltip
        {
            get
            {
                return this.tooltip;
            }

            set
            {
                this.tooltip = value ?? string.Empty;
                this.Apply();
            }
        }

        internal override ToolStripItem MakeHost(bool inDropDown)
        {
            ToolStripItem host;
            if (inDropDown)
            {
                host = new ToolStripMenuItem();
            }
            else if (this.SubItems.Count > 0)
            {
                host = new ToolStripDropDownButton();
            }
            else
            {
                host = new ToolStripButton();
            }

            host.Click += (sender, e) => this.PerformClick();
            this.Apply(host);
            return host;
        }

        internal void PerformClick()
        {
            if (this.Click != null)
            {
                this.Click(this, EventArgs.Empty);
            }
        }

        private void Apply()
        {
            if (this.Host != null)
            {
                this.Apply(this.Host);
            }
        }

        private void Apply(ToolStripItem host)
        {
            host.Text = this.text;
            host.ToolTipText = this.tooltip;
            host.Image = this.image;
            bool showImage = this.image != null;
            host.DisplayStyle = this.buttonStyle == eButtonStyle.ImageAndText && showImage
                ? ToolStripItemDisplayStyle.ImageAndText
                : showImage ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
        }
    }

    /// <summary>A text shown in the toolbar (the page number of the preview).</summary>
    internal sealed class LabelItem : BaseItem
    {
        private string text = string.Empty;

        internal string Text
        {
            get
            {
                return this.text;
            }

            set
            {
                this.text = value ?? string.Empty;
                if (this.Host != null)
                {
                    this.Host.Text = this.text;
                }
            }
        }

        internal override ToolStripItem MakeHost(bool inDropDown)
        {
            return new ToolStripLabel(this.text);
        }
    }

    /// <summary>The items of a toolbar or of an item's drop-down, in display order.</summary>
    public class SubItemsCollection : IEnumerable<BaseItem>
    {
        private readonly List<BaseItem> items = new List<BaseItem>();
        private readonly Action changed;

        internal SubItemsCollection(Action changed)
        {
            this.changed = changed;
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public BaseItem this[int index]
        {
            get { return this.items[index]; }
        }

        /// <summary>Inserts the item at the position; the following items move one place on.</summary>
        public void Add(BaseItem item, int position)
        {
            this.items.Insert(position, item);
            this.changed();
        }

        internal void Add(BaseItem item)
        {
            this.items.Add(item);
            this.changed();
        }

        public IEnumerator<BaseItem> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.items.GetEnumerator();
        }
    }

    /// <summary>A toolbar showing its items on a ToolStrip.</summary>
    public class Bar : Control
    {
        private readonly BarStrip strip;

        public Bar()
        {
            this.strip = new BarStrip();
            this.strip.Dock = DockStyle.Top;
            this.strip.GripStyle = ToolStripGripStyle.Hidden;
            this.Controls.Add(this.strip);
            this.Height = this.strip.Height;
            this.Items = new SubItemsCollection(this.RebuildStrip);
        }

        public SubItemsCollection Items { get; }

        internal ToolStrip Strip
        {
            get { return this.strip; }
        }

        /// <summary>The bar is as high as its items need, whatever scaling the host form applies.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int height = this.strip.PreferredSize.Height;
            if (this.strip.Height != height)
            {
                this.strip.Height = height;
            }

            if (this.Height != height)
            {
                this.Height = height;
            }

            base.OnLayout(levent);
        }

        private void RebuildStrip()
        {
            this.strip.SuspendLayout();
            this.strip.Items.Clear();
            foreach (BaseItem item in this.Items)
            {
                item.Rebuild = this.RebuildStrip;
                this.strip.Items.Add(item.CreateHost(false));
            }

            this.strip.ResumeLayout();
        }
    }

    /// <summary>The bar's ToolStrip: its items keep their own size when the host form scales its controls.</summary>
    internal sealed class BarStrip : ToolStrip
    {
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(new SizeF(1f, 1f), specified);
        }
    }
}
