using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Appearance = Infragistics.Win.Appearance;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    ///     This is the designer class for the <see cref="BackgroundTextPanel" />.
    /// </summary>
    public partial class BackgroundTextPanel
    {
        /// <summary>
        ///     The default height of this component.
        /// </summary>
        private const int PanelHeight = 59;

        /// <summary>
        ///     The default width of this component.
        /// </summary>
        private const int PanelWidth = 353;

        private IContainer components;
        private UltraPanel panelImage;
        private UltraFormattedLinkLabel labelText;

        #region Overridden Methods

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     <b>true</b> if managed resources should be disposed; otherwise, <b>false</b>.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Methods

        /// <summary>
        ///     Required method for designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var appearance1 = new Appearance();
            var componentResourceManager = new ComponentResourceManager(typeof(BackgroundTextPanel));
            var appearance2 = new Appearance();
            this.panelImage = new UltraPanel();
            this.labelText = new UltraFormattedLinkLabel();
            this.panelImage.ClientArea.SuspendLayout();
            this.panelImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelImage
            // 
            appearance1.ImageBackground = ((global::System.Drawing.Image)(componentResourceManager.GetObject("appearance1.ImageBackground")));
            appearance1.ImageBackgroundStretchMargins = new ImageBackgroundStretchMargins(0, 60, 209, 0);
            componentResourceManager.ApplyResources(appearance1.FontData, "appearance1.FontData");
            componentResourceManager.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.panelImage.Appearance = appearance1;
            this.panelImage.ClientArea.Controls.Add(this.labelText);
            componentResourceManager.ApplyResources(this.panelImage, "panelImage");
            this.panelImage.MinimumSize = new global::System.Drawing.Size(210, 60);
            this.panelImage.Name = "panelImage";
            // 
            // labelText
            // 
            appearance2.BackColor = global::System.Drawing.Color.Transparent;
            appearance2.BackColor2 = global::System.Drawing.Color.Transparent;
            appearance2.BackColorAlpha = Alpha.Transparent;
            componentResourceManager.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForeColor = global::System.Drawing.Color.MidnightBlue;
            appearance2.ForeColorDisabled = global::System.Drawing.Color.MidnightBlue;
            componentResourceManager.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.labelText.Appearance = appearance2;
            componentResourceManager.ApplyResources(this.labelText, "labelText");
            this.labelText.Name = "labelText";
            this.labelText.Padding = new global::System.Drawing.Size(5, 7);
            this.labelText.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            this.labelText.TabStop = true;
            // 
            // BackgroundTextPanel
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.panelImage);
            this.Name = "BackgroundTextPanel";
            componentResourceManager.ApplyResources(this, "$this");
            this.panelImage.ClientArea.ResumeLayout(false);
            this.panelImage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
