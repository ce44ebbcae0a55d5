using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// UIElement for the lines connecting nodes.
    /// </summary>
    public class NodeConnectorUIElement : UIElement
    {
        #region Constructor
        /// <summary>
        /// Default construtor.
        /// </summary>
        /// <param name="parent">Parent element</param>
        public NodeConnectorUIElement( UIElement parent ) : base( parent )
        {		
        }
        #endregion // Constructor

        #region InitAppearance

        /// <summary>
        /// Prepares an AppearanceData structure with the appearance settings that should be used to draw the element.
        /// </summary>
        /// <param name="appearance">The AppearanceData structure to initialize.</param>
        /// <param name="requestedProps">Flags indictating which properties need to be set in the looked-up appearance.</param>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            // The lines are drawn as borders, so the connector color goes into the border color.
            //
            appearance.BorderColor = this.TreeControl.NodeConnectorColorResolved;
        }

        #endregion InitAppearance

        #region NotUsed

        /// <summary>
        /// Not used, since the background color is painted by the parent element.
        /// </summary>
        /// <param name="drawParams"></param>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            return;
        }

        /// <summary>
        /// Not used, since the ImageBackground is painted by the parent element.
        /// </summary>
        /// <param name="drawParams"></param>
        protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
        {
            return;
        }
        #endregion NotUsed

        #region DrawForeground

        /// <summary>
        /// Draws the foreground
        /// </summary>
        /// <param name="drawParams">Valid UIElementDrawParams instance with all the needed information for drawing the item </param>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            // Skips painting when the connector lies outside the area being repainted.
            if (drawParams.InvalidRect.IntersectsWith(this.rectValue) == false)
                return;

			System.Drawing.Rectangle bounds = this.rectValue;

			// The line is one pixel wide at the horizontal centre: X 10 and width 16 give X 18.
			bounds.X = (bounds.Left + bounds.Right) / 2;
			bounds.Width = 1;
			// One extra pixel of height so the line joins the segment below it.
			bounds.Height += 1;

			System.Windows.Forms.Border3DSide borderSides = System.Windows.Forms.Border3DSide.Left;

			UIElementBorderStyle nodeConnectorBorderStyle =
				this.TreeControl.NodeConnectorBorderStyle;

			switch (nodeConnectorBorderStyle)
			{
				case Infragistics.Win.UIElementBorderStyle.Dotted:
				case Infragistics.Win.UIElementBorderStyle.Dashed:
					// Keep the dot pattern aligned on even pixels.
					if (bounds.Y % 2 > 0)
						bounds.Y -= 1;

					if (bounds.Height % 2 > 0)
						bounds.Height -= 1;

					break;

				case Infragistics.Win.UIElementBorderStyle.InsetSoft:
					// Soft 3D styles need two pixels, one for each side, to show the shading.
					bounds.Width += 1;

					borderSides |= System.Windows.Forms.Border3DSide.Right;

					break;

				case Infragistics.Win.UIElementBorderStyle.RaisedSoft:
					bounds.X -= 1;
					bounds.Width += 1;

					borderSides |= System.Windows.Forms.Border3DSide.Right;

					break;
			}

			drawParams.DrawBorders( nodeConnectorBorderStyle, borderSides, drawParams.AppearanceData.BorderColor, bounds, drawParams.InvalidRect );
        }
        #endregion DrawForeground

		#region TreeControl

		/// <summary>
        /// Returns the UltraTree this UI element is associated with, if any.
        /// </summary>
        public UltraTree TreeControl	
        {
            get { return (UltraTree)this.GetContext( typeof(UltraTree) ); }
        }
        #endregion TreeControl
    }
}
