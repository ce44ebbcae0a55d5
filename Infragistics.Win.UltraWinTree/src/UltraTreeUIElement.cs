using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    #region UltraTreeUIElement

    /// <summary>
    /// This is the root UI element for UltraTree
    /// </summary>
    public partial class UltraTreeUIElement : ControlUIElementBase
    {


    }

    #endregion //UltraTreeUIElement

}
