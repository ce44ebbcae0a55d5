using Infragistics.Win;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    ///     Do not draw the default focus rect of <see cref="Infragistics.Win.UltraWinGrid.UltraGrid" />s.
    /// </summary>
    public class NoFocusRect : IUIElementDrawFilter
    {
        #region Public Methods

        /// <summary>
        ///     Draws the element.
        /// </summary>
        /// <param name="drawPhase">Indicates the current phase.</param>
        /// <param name="drawParams">
        ///     <see cref="UIElementDrawParams" />
        /// </param>
        /// <returns>
        ///     true-skip the element, false-draw the element.
        /// </returns>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            // Returning true for every element reaching this phase means the grid's default focus
            // rectangle is never drawn.
            return true;
        }

        /// <summary>
        ///     Gets the phases to filter.
        /// </summary>
        /// <param name="drawParams">
        ///     <see cref="UIElementDrawParams" />
        /// </param>
        /// <returns>
        ///     <see cref="Infragistics.Win.DrawPhase" />
        /// </returns>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // Only the focus phase is filtered, so all other drawing stays untouched.
            return DrawPhase.BeforeDrawFocus;
        }
        #endregion
    }
}
