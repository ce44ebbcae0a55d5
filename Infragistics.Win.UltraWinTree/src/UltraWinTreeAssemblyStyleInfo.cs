/*
 * Publishes the tree's styling definitions. The role definitions come from the shared role table.
 * A single component definition ties the tree control type to the fixed role name, every role name
 * as a related role, the custom style properties and one shared object name. Both methods read the
 * same static tables that UltraTreeRole uses.
 */
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;


namespace Infragistics.Win.UltraWinTree
{
	public class UltraWinTreeAssemblyStyleInfo : AssemblyStyleInfo
    {
        #region GetRoles Implementation

        public override UIRoleDefinition[] GetRoles()
        {
            return UltraTreeRole.Roles.UIRoleDefinitions;
        }

        #endregion // GetRoles Implementation

        #region GetComponents Implementation

        public override ComponentRoleDefinition[] GetComponents()
        {
            // Uses the role name constant from UltraTreeRole, so the component and the control's
            // role share one name.
            ComponentRoleDefinition treeComponent = new ComponentRoleDefinition( UltraTreeRole.ultraTreeRoleName, typeof(UltraTree) );

            treeComponent.EditorType = ComponentRoleDefinition.AllEditors;

            // Lists every role from the table, in sorted identifier order.
            treeComponent.RelatedRoles = UltraTreeRole.Roles.RoleNames;

            treeComponent.UsesScrollbars = true;
            treeComponent.UsesToolTips = true;
            treeComponent.CustomProperties = UltraTreeRole.CustomProperties.AppStyleProperties;
            treeComponent.SharedObjects = new string[] { "DragDropIndicatorManager" };
            treeComponent.SupportedProperties = (SupportedComponentProperties)254;

            return new ComponentRoleDefinition[] { treeComponent };
                        
        }

        #endregion // GetComponents
    }
}
