/*
 * Turns the column settings of a tree into the values the control actually uses: each property
 * reads the wrapped UltraTreeColumnSettings and falls back to a fixed answer when the view style
 * is not Outlook Express or a setting is left at Default.
 */
using Infragistics.Win.UltraWinTree;



namespace Infragistics.Win.UltraWinTree
{
    internal class ColumnSettingsSettingsResolved
    {
        private UltraTreeColumnSettings columnSettings = null;

        internal ColumnSettingsSettingsResolved( UltraTreeColumnSettings columnSettings )
        {
            this.columnSettings = columnSettings;
        }

        internal UltraTreeColumnSettings ColumnSettings
        {
            get { return this.columnSettings; }
        }

        // Added autofit columns feature. We may need to create autofit adjusted column
        // set group.
        //
        internal bool AutoFitColumns
        {
            get
            {
                // If we are not currently in Outlook Express view style, then return false.
                //
                if ( !this.columnSettings.Control.IsViewStyleOutlookExpress )
                    return false;

                // Auto-fit is on for any AutoFitColumns value other than None.
                return Infragistics.Win.UltraWinTree.AutoFitColumns.None != this.columnSettings.AutoFitColumns;
            }
        }

        internal bool HasSeparateHeaderAreaInOutlookExpressViewStyle
        {
            get
            {
                UltraTree control = this.columnSettings.Control;

                // There is no separate header area when there is no control or the view style is
                // not Outlook Express.
                if ( null == control || !control.IsViewStyleOutlookExpress )
                    return false;

                UltraTreeColumnSet columnSet = this.columnSettings.OutlookExpressDisplayColumnSet;
                // Both resolved values must agree: a Separate label style with position None still
                // yields false.
                return null != columnSet 
                    && NodeLayoutLabelStyle.Separate == columnSet.SettingsResolved.LabelStyle
                    && NodeLayoutLabelPosition.None != columnSet.SettingsResolved.LabelPosition;
            }
        }

        internal TabNavigation TabNavigation
        {
            get
            {
                if ( TabNavigation.Default != this.columnSettings.TabNavigation )
                    return this.columnSettings.TabNavigation;

                // Default resolves to NextControl, and any explicit value is returned unchanged.
                return Infragistics.Win.UltraWinTree.TabNavigation.NextControl;
            }
        }
    }
}
