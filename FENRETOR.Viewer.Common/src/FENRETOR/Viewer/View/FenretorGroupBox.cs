/*
 * Preset Infragistics group box with a rounded flat border, Office 2007 style, bold font and white
 * content area, anchored to widen with its parent.
 */
using Infragistics.Win.Misc;
using System.Drawing;
using System.Windows.Forms;

namespace FENRETOR.Viewer.View
{
  public sealed class FenretorGroupBox 
    : UltraGroupBox
  {
    public FenretorGroupBox()
      : base()
    {
      this.BorderStyle = global::Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedFlat;
      this.ViewStyle = global::Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
      this.Appearance.FontData.Bold = global::Infragistics.Win.DefaultableBoolean.True;
      this.ContentAreaAppearance.BackColor = Color.White;
      // Both gradient colours are white, so any gradient still draws as solid white.
      this.ContentAreaAppearance.BackColor2 = Color.White;
      this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    }
  }
}
