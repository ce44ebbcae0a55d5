using System.ComponentModel;
using System.Windows.Forms;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    ///     Panel with a text in front of a background picture.
    /// </summary>
    public partial class BackgroundTextPanel : UserControl
    {
        #region Construction and Destruction
        /// <summary>
        ///     Initializes a new instance of the <see cref="BackgroundTextPanel" /> class.
        /// </summary>
        public BackgroundTextPanel()
        {
            // InitializeComponent creates labelText, which Value reads and writes, so it has to
            // run before Value is touched.
            this.InitializeComponent();
        }
        #endregion
        #region Public Properties
        /// <summary>
        ///     Gets or sets the string associated with the control.
        /// </summary>
        [Localizable(true)]
        [Category("Data")]
        public string Value
        {
            get
            {
                return this.labelText.Text;
            }
            set
            {
                // The text lives only in labelText; this panel stores no copy of its own.
                this.labelText.Text = value;
            }
        }
        #endregion
    }
}
