// Stand-in for the vendor's tooltip component: written from this project's callers; it shows plain text.
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1SuperTooltip
{
    /// <summary>Shows a text next to a point of a control for a while, wrapped to a maximum width.</summary>
    public class C1SuperTooltip : Component
    {
        readonly ToolTip toolTip = new ToolTip();

        public bool IsBalloon { get; set; }

        /// <summary>Widest line in pixels; longer lines are wrapped between words.</summary>
        public int MaximumWidth { get; set; }

        /// <summary>Milliseconds before the tooltip appears.</summary>
        public int InitialDelay { get; set; }

        /// <summary>Milliseconds before a following tooltip appears.</summary>
        public int ReshowDelay { get; set; }

        /// <summary>Shows <paramref name="text"/> at (<paramref name="x"/>, <paramref name="y"/>) of <paramref name="control"/> for <paramref name="duration"/> milliseconds.</summary>
        public void Show(string text, Control control, int x, int y, int duration)
        {
            toolTip.IsBalloon = IsBalloon;
            toolTip.InitialDelay = InitialDelay;
            toolTip.ReshowDelay = ReshowDelay;
            toolTip.Show(Wrap(text ?? string.Empty, control.Font), control, x, y, duration);
        }

        public void Hide(Control control)
        {
            toolTip.Hide(control);
        }

        string Wrap(string text, Font font)
        {
            if (MaximumWidth <= 0)
            {
                return text;
            }
            StringBuilder result = new StringBuilder();
            foreach (string paragraph in text.Replace("\r\n", "\n").Split('\n'))
            {
                if (result.Length > 0)
                {
                    result.Append('\n');
                }
                StringBuilder line = new StringBuilder();
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && TextRenderer.MeasureText(candidate, font).Width > MaximumWidth)
                    {
                        result.Append(line).Append('\n');
                        line.Length = 0;
                        line.Append(word);
                    }
                    else
                    {
                        line.Length = 0;
                        line.Append(candidate);
                    }
                }
                result.Append(line);
            }
            return result.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
