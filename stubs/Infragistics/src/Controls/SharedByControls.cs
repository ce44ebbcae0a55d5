// Stand-in for the vendor's value lists, draw filter, scroll bar display style and click arguments that the controls use: written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>Click and double click carry the mouse position, as handlers cast their arguments to <see cref="MouseEventArgs"/>.</summary>
    internal static class MouseClickArgs
    {
        internal static MouseEventArgs Of(Control control, EventArgs e, MouseEventArgs lastMouseUp)
        {
            if (e is MouseEventArgs args)
            {
                return args;
            }
            if (lastMouseUp != null)
            {
                return lastMouseUp;
            }
            Point p = control.PointToClient(Control.MousePosition);
            return new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
        }
    }

    /// <summary>Phases of drawing an element that a draw filter can take over.</summary>
    [Flags]
    public enum DrawPhase
    {
        None = 0,
        BeforeDrawFocus = 1
    }

    /// <summary>Lets code take over phases of drawing (for example suppress the focus rectangle).</summary>
    public interface IUIElementDrawFilter
    {
        /// <summary>Returns true when the filter drew the phase itself (the default drawing is skipped).</summary>
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);

        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
    }

    /// <summary>One entry of a value list: the value and the text shown for it.</summary>
    public class ValueListItem
    {
        public ValueListItem()
        {
        }

        public object DataValue { get; set; }

        public string DisplayText { get; set; }

        public override string ToString() => this.DisplayText ?? Convert.ToString(this.DataValue);
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();

        public int Count => this.items.Count;

        public ValueListItem this[int index] => this.items[index];

        public void Add(ValueListItem item)
        {
            this.items.Add(item ?? throw new ArgumentNullException(nameof(item)));
        }

        public void AddRange(ValueListItem[] items)
        {
            foreach (ValueListItem item in items)
            {
                this.Add(item);
            }
        }

        public IEnumerator<ValueListItem> GetEnumerator() => this.items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    /// <summary>A list of values with display texts, shown by drop-down lists.</summary>
    public class ValueList
    {
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarDisplayStyle
    {
        Default = 0,
        Never
    }
}
