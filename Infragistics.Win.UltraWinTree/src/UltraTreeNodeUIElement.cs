using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Text;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;

namespace Infragistics.Win.UltraWinTree
{
    #region UltraTreeNodeCell class

    /// <summary>
    /// Represents the value of a column in an <see cref="UltraTreeNode"/>.
    /// </summary>
    /// <seealso cref="UltraTreeNode.Cells"/>    
    [Serializable()]
    public class UltraTreeNodeCell :
         Infragistics.Shared.KeyedSubObjectBase
        ,System.Runtime.Serialization.ISerializable
        ,System.Runtime.Serialization.IDeserializationCallback
    {
        #region Private Members

        private UltraTreeNodeColumn column;
        private AppearanceHolder appearanceHolder;
        private EmbeddableEditorBase editor;
        private System.Windows.Forms.Control editorControl;
        private string editorControlName;
        private UltraTreeNode node;
        private AllowCellEdit allowEdit;
        private System.ComponentModel.Component editorComponent;
        private string editorComponentName;
        private System.Windows.Forms.AccessibleObject accessibilityObject;
        private System.Windows.Forms.AccessibleObject editorAccessibilityObject;
        private int editorContext = -1;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the UltraTreeNodeCell class.
        /// </summary>
        public UltraTreeNodeCell()
        {
        }

        internal UltraTreeNodeCell(UltraTreeNode node, UltraTreeNodeColumn column)
        {
            this.node = node;
            this.column = column;
        }

        #endregion Constructors

        #region Properties

        #region AllowEdit

        /// <summary>
        /// Determines whether the cell can be edited.
        /// </summary>
        public AllowCellEdit AllowEdit
        {
            get { return this.allowEdit; }
            set
            {
                // The change notification is raised only when the value actually changes.
                if (value != this.allowEdit)
                {
                    this.allowEdit = value;
                    this.NotifyPropChange(PropertyIds.AllowEdit);
                }
            }
        }

        /// <summary>
        /// Returns true if the property is set to a non-default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeAllowEdit()
        {
            return this.allowEdit != AllowCellEdit.Default;
        }

        /// <summary>
        /// Resets the property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowEdit()
        {
            this.AllowEdit = AllowCellEdit.Default;
        }

        #endregion AllowEdit

        #region Appearance

        /// <summary>
        /// Determines the appearance of the cell.
        /// </summary>
        public AppearanceBase Appearance
        {
            get
            {
                // The holder is created on first use, so a cell that never touches its appearance
                // carries none and HasAppearance stays false.
                if (this.appearanceHolder == null)
                {
                    this.appearanceHolder = new AppearanceHolder();
                    this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                // The holder is linked to the tree's shared appearances as soon as a tree can be
                // reached, so a cell created before it belonged to a tree picks up the collection
                // on a later read.
                if (this.appearanceHolder.Collection == null && this.Control != null)
                    this.appearanceHolder.Collection = this.Control.Appearances;

                return this.appearanceHolder.Appearance;
            }
            set
            {
                if (this.appearanceHolder == null)
                {
                    this.appearanceHolder = new AppearanceHolder();
                    this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                // Assigning the same appearance again raises no change notification.
                if (value != this.appearanceHolder.Appearance)
                {
                    this.appearanceHolder.Appearance = value;
                    this.NotifyPropChange(PropertyIds.Appearance);
                }
            }
        }

        /// <summary>
        /// Returns true if an appearance object has been created (read-only).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasAppearance
        {
            get { return this.appearanceHolder != null && this.appearanceHolder.HasAppearance; }
        }

        /// <summary>
        /// Returns true if the appearance needs to be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeAppearance()
        {
            return this.HasAppearance && this.appearanceHolder.ShouldSerialize();
        }

        /// <summary>
        /// Resets the appearance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAppearance()
        {
            // Resets only when an appearance exists, so a cell without one raises no notification.
            if (this.HasAppearance)
            {
                this.appearanceHolder.Reset();
                this.NotifyPropChange(PropertyIds.Appearance);
            }
        }

        #endregion Appearance

        #region Column

        /// <summary>
        /// Returns the column to which the cell belongs (read-only).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraTreeNodeColumn Column
        {
            get { return this.column; }
        }

        private void ResetColumn()
        {
            this.column = null;
        }

        #endregion Column

        #region Editor

        /// <summary>
        /// Determines the editor used by the cell.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EmbeddableEditorBase Editor
        {
            get { return this.editor; }
            set
            {
                if (value != this.editor)
                {
                    this.editor = value;
                    this.NotifyPropChange(PropertyIds.Editor);
                }
            }
        }

        /// <summary>
        /// Returns true if an editor has been assigned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeEditor()
        {
            return this.editor != null;
        }

        /// <summary>
        /// Resets the editor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetEditor()
        {
            this.Editor = null;
        }

        #endregion Editor

        #region EditorControl

        /// <summary>
        /// Determines the control that provides the editor for the cell.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This property has been deprecated; use the EditorComponent property instead.", false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public System.Windows.Forms.Control EditorControl
        {
            // Kept as a wrapper over EditorComponent: it reads back null when the component is not
            // a Control.
            get { return this.EditorComponent as System.Windows.Forms.Control; }
            set { this.EditorComponent = value; }
        }

        /// <summary>
        /// Returns true if an editor control has been assigned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeEditorControl()
        {
            return this.editorControl != null;
        }

        /// <summary>
        /// Resets the editor control.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetEditorControl()
        {
            this.EditorControl = null;
        }

        #endregion EditorControl

        #region EditorResolved

        /// <summary>
        /// Returns the editor actually used by the cell (read-only).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EmbeddableEditorBase EditorResolved
        {
            get
            {
                EmbeddableEditorBase resolved = null;

                // Resolution order: an explicit editor first, then the editor of the assigned
                // component, then the column's resolved settings. When neither is set, the column
                // must not be null.
                if (this.ShouldSerializeEditor())
                {
                    resolved = this.editor;
                }
                else if (this.ShouldSerializeEditorComponent())
                {
                    IProvidesEmbeddableEditor provider = this.EditorComponent as IProvidesEmbeddableEditor;
                    resolved = provider.Editor;
                }
                else
                {
                    resolved = this.column.SettingsResolved.Editor;
                }

                return resolved;
            }
        }

        #endregion EditorResolved

        #region Key

        /// <summary>
        /// Returns the key of the column to which the cell belongs. The key cannot be set.
        /// </summary>
        [MergableProperty(false)]
        public override string Key
        {
            get
            {
                // A cell that is not attached to a column has a null key.
                if (this.column == null)
                    return null;

                return this.column.Key;
            }
            set
            {
                // The key always comes from the column, so it cannot be set on the cell.
                throw new NotSupportedException(Infragistics.Shared.SR.GetString("LD_Exception_UltraTreeNodeCell_CannotSetKey"));
            }
        }

        #endregion Key

        #region Node

        /// <summary>
        /// Returns the node to which the cell belongs (read-only).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraTreeNode Node
        {
            get { return this.node; }
        }

        private void ResetNode()
        {
            this.node = null;
        }

        #endregion Node

        #region Text

        /// <summary>
        /// Returns the display text of the cell (read-only).
        /// </summary>
        public string Text
        {
            get { return this.node.GetCellText(this.column); }
        }

        #endregion Text

        #region Value

        /// <summary>
        /// Determines the value of the cell.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get { return this.node.GetCellValue(this.column); }
            set { this.node.SetCellValue(this.column, value); }
        }

        /// <summary>
        /// Returns true if the value needs to be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeValue()
        {
            // A cell detached from its node or column has no value of its own to save.
            if (this.node == null || this.column == null)
                return false;

            return this.node.ShouldSerializeCellValue(this.column);
        }

        /// <summary>
        /// Clears the value of the cell.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetValue()
        {
            // Clearing the value needs both owners; a detached cell is left as it is.
            if (this.node != null && this.column != null)
                this.node.SetCellValue(this.column, null);
        }

        #endregion Value

        #region UIElement

        /// <summary>
        /// Returns the element that displays the cell (read-only).
        /// </summary>
        public UltraTreeNodeCellUIElement UIElement
        {
            get { return this.node.GetCellElement(this.column); }
        }

        #endregion UIElement

        #region IsActive

        /// <summary>
        /// Returns true if the cell is the active cell (read-only).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsActive
        {
            get
            {
                UltraTree tree = this.Control;
                // A cell with no tree is never active.
                return tree != null && tree.IsActiveCell(this.node, this.column);
            }
        }

        #endregion IsActive

        #region IsInEditMode

        /// <summary>
        /// Returns true if the cell is in edit mode (read-only).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsInEditMode
        {
            get
            {
                UltraTree tree = this.Control;
                // Edit mode is kept on the tree for one cell at a time, so this cell counts as
                // editing only while it is also the active cell.
                return tree != null && this.IsActive && tree.IsCellInEditMode;
            }
        }

        #endregion IsInEditMode

        #region Internal Properties

        internal bool IsBound
        {
            get { return this.node.IsBound(this.column); }
        }

        internal int EditorContext
        {
            get { return this.editorContext; }
            set { this.editorContext = value; }
        }

        internal UltraTree Control
        {
            get
            {
                if (this.column == null)
                    return null;

                return this.column.Control;
            }
        }

        #endregion Internal Properties

        #region AccessibilityObject

        /// <summary>
        /// Returns the accessible object that represents the cell (read-only).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public System.Windows.Forms.AccessibleObject AccessibilityObject
        {
            get
            {
                // Created once and cached, but only when a tree can be reached; without a tree it
                // returns null, and a later read tries again.
                if (this.accessibilityObject == null)
                {
                    UltraTree tree = this.Control;

                    if (tree != null)
                        this.accessibilityObject = tree.CreateCellAccessibilityInstance(this);
                }

                return this.accessibilityObject;
            }
        }

        internal System.Windows.Forms.AccessibleObject EditorAccessibilityObject
        {
            get
            {
                // The editor's accessible object is created once, for the editor resolved at that
                // moment, and is parented to the cell's accessible object.
                if (this.EditorResolved != null && this.editorAccessibilityObject == null)
                    this.editorAccessibilityObject = this.EditorResolved.CreateAccessibilityInstance(this.AccessibilityObject, this.Control.EditorOwner, this);

                return this.editorAccessibilityObject;
            }
        }

        #endregion AccessibilityObject

        #region EditorComponent

        /// <summary>
        /// Determines the component that provides the editor for the cell.
        /// </summary>
        public System.ComponentModel.Component EditorComponent
        {
            get
            {
                UltraTree tree = this.Control;

                // The named component is looked up lazily, and only once the tree is set up and
                // not disposed, because during initialization the container may not yet hold the
                // component. After one attempt the name is cleared whether or not a match was
                // found, so a missing component is never searched for again.
                if (this.editorComponent == null && this.editorComponentName != null && tree != null &&
                    !tree.Initializing && !tree.Disposing && !tree.IsDisposed)
                {
                    try
                    {
                        // Searching the container may need UI permission. If the assert is not
                        // allowed or the search raises a security exception, the cell simply keeps
                        // no editor component and the name is not cleared, so a later read tries
                        // again.
                        UIPermission permission = new UIPermission(UIPermissionWindow.AllWindows);

                        if (Utilities.CanAssert)
                            permission.Assert();

                        System.Windows.Forms.Control container = tree.EditorControlContainer;
                        System.ComponentModel.Component component = null;

                        if (container != null)
                            component = Utilities.FindContainedComponentByName(container, this.editorComponentName);

                        // A component found by name that does not provide an embeddable editor is
                        // dropped, which keeps the same rule the setter enforces.
                        if (component is IProvidesEmbeddableEditor)
                            this.editorComponent = component;

                        this.editorComponentName = null;
                    }
                    catch (SecurityException)
                    {
                    }
                }

                return this.editorComponent;
            }
            set
            {
                if (value != this.editorComponent)
                {
                    // Only components that provide an embeddable editor are accepted; null is
                    // allowed and removes the editor component.
                    if (value != null && !(value is IProvidesEmbeddableEditor))
                        throw new ArgumentException(Infragistics.Shared.SR.GetString("LER_Exception_ComponentMustImplementIProvidesEmbeddableEditor"));

                    this.editorComponent = value;
                    // Setting the component directly replaces any name still waiting to be looked
                    // up.
                    this.editorComponentName = null;
                    this.NotifyPropChange(PropertyIds.EditorComponent);
                }
            }
        }

        /// <summary>
        /// Returns true if an editor component has been assigned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeEditorComponent()
        {
            return this.editorComponent != null;
        }

        /// <summary>
        /// Resets the editor component.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetEditorComponent()
        {
            this.EditorComponent = null;
        }

        #endregion EditorComponent

        #endregion Properties

        #region Methods

        /// <summary>
        /// Resets all properties of the cell to their default values.
        /// </summary>
        public void Reset()
        {
            // Node and column are kept: the cell stays on its node, and the value reset that
            // follows clears the value.
            this.ResetAllowEdit();
            this.ResetAppearance();
            this.ResetEditor();
            this.ResetEditorControl();
            this.ResetEditorComponent();
            this.ResetValue();
            this.ResetTag();
        }

        /// <summary>
        /// Returns true if any property of the cell needs to be serialized.
        /// </summary>
        public bool ShouldSerialize()
        {
            // True when at least one property differs from its default; the order only decides
            // which check ends the evaluation first.
            return this.ShouldSerializeAppearance() ||
                this.ShouldSerializeEditor() ||
                this.ShouldSerializeEditorControl() ||
                this.ShouldSerializeEditorComponent() ||
                this.ShouldSerializeValue() ||
                this.ShouldSerializeAllowEdit();
        }

        /// <summary>
        /// Makes the cell the active cell.
        /// </summary>
        public bool Activate()
        {
            return this.node.ActivateCell(this.column);
        }

        /// <summary>
        /// Puts the cell into edit mode.
        /// </summary>
        public bool BeginEdit()
        {
            return this.node.BeginCellEdit(this.column);
        }

        /// <summary>
        /// Exits edit mode, optionally discarding the changes.
        /// </summary>
        public bool EndEdit(bool cancel)
        {
            return this.node.EndCellEdit(cancel);
        }

        internal void InitNodeAndColumn(UltraTreeNode node, UltraTreeNodeColumn column)
        {
            this.node = node;
            this.column = column;
        }

        /// <summary>
        /// Called when a property of a sub object changes.
        /// </summary>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChangeInfo)
        {
            // Changes in sub-objects such as the appearance are passed upward under the Cells id,
            // so the node sees them as a change to its cells.
            this.NotifyPropChange(PropertyIds.Cells, propChangeInfo);
        }

        #endregion Methods

        #region Serialization

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (this.ShouldSerializeAllowEdit())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "AllowEdit", this.allowEdit);

            if (this.appearanceHolder != null && this.appearanceHolder.ShouldSerialize())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Appearance", this.appearanceHolder);

            if (this.ShouldSerializeEditor())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Editor", this.Editor);

            // An editor control assigned directly is saved under its name. Otherwise a name still
            // pending from an earlier load is written back so it is not lost.
            if (this.ShouldSerializeEditorControl())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "EditorControlName", this.EditorControl.Name);
            else if (this.editorControlName != null && this.editorControlName.Length > 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "EditorControlName", this.editorControlName);

            // The getter is read here, not the field, so a pending component name is resolved
            // first where possible. A Control is saved by its control name and any other named
            // component by its INamedComponent name; if neither applies, the name not yet resolved
            // is written back so it survives a save made before the lookup.
            System.ComponentModel.Component component = this.EditorComponent;
            INamedComponent namedComponent = component as INamedComponent;
            System.Windows.Forms.Control control = component as System.Windows.Forms.Control;

            if (control != null)
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "EditorComponentName", control.Name);
            else if (namedComponent != null)
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "EditorComponentName", namedComponent.Name);
            else if (this.editorComponentName != null)
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "EditorComponentName", this.editorComponentName);

            if (this.ShouldSerializeTag())
                this.SerializeTag(info, "Tag");

            // Column and node are always written, even when null, so the cell can find its owners
            // again when it is read back.
            Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Column", this.column);
            Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Node", this.node);

            // Derived classes append their own entries after the base entries.
            this.GetObjectData(info, context);
        }

        /// <summary>
        /// Constructor used during deserialization.
        /// </summary>
        protected UltraTreeNodeCell(SerializationInfo info, StreamingContext context)
        {
            // All fields are brought to their defaults before reading, so an entry that is absent
            // leaves its default value. Node and column are still null here, so the value reset has
            // nothing to clear.
            this.Reset();

            SerializationEntry entry;
            SerializationInfoEnumerator enumerator = info.GetEnumerator();

            while (enumerator.MoveNext())
            {
                entry = enumerator.Current;

                switch (entry.Name)
                {
                    case "AllowEdit":
                        this.allowEdit = (AllowCellEdit)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(AllowCellEdit), this.allowEdit);
                        break;
                    case "Appearance":
                        // The appearance holder is restored without its change handler; the
                        // handler is attached in OnDeserialization, once the whole object graph is
                        // complete.
                        this.appearanceHolder = (AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(AppearanceHolder), null);
                        break;
                    case "Editor":
                        this.editor = (EmbeddableEditorBase)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(EmbeddableEditorBase), this.editor);
                        break;
                    case "EditorControlName":
                        this.editorControlName = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(string), this.editorControlName);
                        break;
                    case "EditorComponentName":
                        this.editorComponentName = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(string), this.editorComponentName);
                        break;
                    case "Column":
                        this.column = (UltraTreeNodeColumn)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(UltraTreeNodeColumn), this.column);
                        break;
                    case "Node":
                        this.node = (UltraTreeNode)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(UltraTreeNode), this.node);
                        break;
                    case "Tag":
                        this.DeserializeTag(info, "Tag");
                        break;
                }
            }

            // When no component name was stored, the name saved under the older control key is
            // moved across, so a single lazy lookup in EditorComponent serves both; the control
            // name is cleared so the two fields never hold the same name.
            if (this.editorComponentName == null || this.editorComponentName.Length == 0)
            {
                this.editorComponentName = this.editorControlName;
                this.editorControlName = null;
            }
        }

        /// <summary>
        /// Called during serialization so derived classes can add their own data.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, SerializationFormatter = true)]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Reconnects the change notification that was not restored with the appearance holder,
            // so later appearance changes raise a property change on the cell again.
            if (this.appearanceHolder != null)
                this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            this.OnDeserialization();
        }

        /// <summary>
        /// Called after the cell has been deserialized.
        /// </summary>
        protected virtual void OnDeserialization()
        {
        }

        #endregion Serialization

        #region Inner Class - CellAccessibleObject

        /// <summary>
        /// An AccessibleObject for cells. This class provides information about a cell to the 
        /// AccessibilityClient object.
        /// </summary>
        public class CellAccessibleObject : AccessibleObjectWrapper
        {
            private UltraTreeNodeCell cell = null;

            /// <summary>
            /// The constructor of CellAccessibleObject.
            /// </summary>
            /// <param name="cell"></param>
            public CellAccessibleObject(UltraTreeNodeCell cell) : base()
            {
                if (cell == null)
                    throw new ArgumentNullException("cell");

                this.cell = cell;
            }

            #region Properties

            #region Bounds

            /// <summary>
            /// The absolute bounds of the cell (read-only).
            /// </summary>
            /// <value>The cell's current bounds.</value>
            /// <remarks>
            /// <para class="body">The bounds of the cell are returned in absolute terms, 
            /// which means that it will return the actual screen coordinates.</para>
            /// </remarks>
            public override Rectangle Bounds
            {
                get
                {
                    // When the cell has no element, or the element has no control, the bounds are
                    // empty; otherwise the clip rectangle is turned into screen coordinates.
                    UIElement element = this.cell.UIElement;

                    if (element == null)
                        return Rectangle.Empty;

                    System.Windows.Forms.Control ctrl = element.Control;

                    if (ctrl == null)
                        return Rectangle.Empty;

                    return ctrl.RectangleToScreen(element.ClipRect);                  
                }
            }

            #endregion Bounds

            #region DefaultAction

            /// <summary>
            /// The most typical action available to the user. Read-only.
            /// </summary>
            /// <value>A string object that represents entering edit mode.</value>
            /// <remarks>
            /// <para class="body">Its value can be used by the AccessibilityClient object, 
            /// to report the action in an interface. For example, screen readers can give 
            /// feedback using this property.</para>
            /// </remarks>
            public override string DefaultAction
            {
                get
                {
                    return Infragistics.Shared.SR.GetString("DefaultAction_EnterEditMode");
                }
            }

            #endregion DefaultAction

            #region Name

            /// <summary>
            /// The name of the AccessibleObject. It describes the role of the cell. Default
            /// is the cell's column's caption.
            /// </summary>
            /// <value>cell's column's caption</value>
            /// <remarks>
            /// <para class="body">A screen reader can use this property name to identify the
            /// cell in an interface. If you set this value, you can use it to identify the 
            /// cell, however this value is not supposed to be visible in the user interface.</para>
            /// </remarks>  
            public override string Name
            {
                get
                {
                    // A name set explicitly wins; an empty or null name falls back to the column's
                    // resolved text.
                    string accName = base.Name;

                    if ((accName != null) && (accName.Length > 0))
                        return accName;
                  
                    return this.cell.Column.TextResolved;
                }

                set
                {
                    base.Name = value;
                }
            }

            #endregion Name

            #region Parent

            /// <summary>
            /// The parent of the cell UIElement's AccessibleObject. Read-Only.
            /// </summary>
            /// <value>The parent of the AccessibleObject</value>
            /// <remarks>
            /// <para class="body">The parent of a cell is the node that it belongs to.</para>
            /// </remarks>  
            public override AccessibleObject Parent
            {
                get
                {
                    return cell.Node.AccessibilityObject;
                }
            }

            #endregion Parent

            #region Role

            /// <summary>
            /// Describes the cell's role in the UI. Read-only.
            /// </summary>
            /// <value>AccessibleRole.Cell</value>
            /// <remarks>
            /// <para class="body">A screen reader may use this property to inform
            /// the user about the cell's role in the UI.</para>
            /// </remarks>  
            public override AccessibleRole Role
            {
                get
                {
                    return AccessibleRole.Cell;
                }
            }

            #endregion Role

            #region State

            /// <summary>
            /// Returns the cell's state.
            /// </summary>
            /// <value>The cell's AccessibleStates. Focusable, focused, selected, off-screen, unavailable.</value>
            /// <remarks>
            /// <para class="body">A screen reader can use this property to inform the user
            /// about the current state. For example, if the cell is unavailable then the user
            /// knows that she cannot perform any actions on it.</para>
            /// </remarks> 
            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates state = AccessibleStates.None;
                    UltraTreeNodeColumn column = this.cell.Column;
                    ColumnSettingsResolved csr = column.SettingsResolved;

                    // A cell that cannot be activated is reported only as unavailable, never as
                    // focusable or selected.
                    if (!csr.CanActivateCell(cell.Node))
                    {
                        state |= AccessibleStates.Unavailable;
                    }
                    else
                    {
                        state |= AccessibleStates.Focusable;

                        if (this.cell.IsActive)
                        {
                            state |= AccessibleStates.Selected;

                            // Focused is added only for the active cell while the tree itself has
                            // focus.
                            if (cell.Control.Focused)
                                state |= AccessibleStates.Focused;
                        }
                    }

                    // Empty bounds mean no UI element or control is shown, so the cell is reported
                    // as off screen.
                    if (this.Bounds.IsEmpty)
                        state |= AccessibleStates.Offscreen;

                    return state;
                }
            }

            #endregion State

            #region Value

            /// <summary>
            /// The value of the AccessibleObject. The getter returns the cell's display text; the setter sets the cell's value.
            /// </summary>
            /// <value>The cell's text.</value>
            /// <remarks>
            /// <para class="body">A screen reader may use this property to inform the user about the cell's value.</para>
            /// </remarks> 
            public override string Value
            {
                get
                {
                    return cell.Text;
                }

                set
                {
                    cell.Value = value;
                }
            }

            #endregion Value

            #region Cell

            /// <summary>
            /// The cell associated with this CellAccessibleObject.
            /// </summary>
            public UltraTreeNodeCell Cell
            {
                get { return this.cell; }
            }

            #endregion

            #endregion // Properties

            #region Methods

            #region DoDefaultAction

            /// <summary>
            /// Performs the cell's default action
            /// </summary>
            /// <remarks>
            /// <para class="body">Default action is to put the cell in edit mode.</para>
            /// </remarks>
            public override void DoDefaultAction()
            {
                UltraTreeNodeColumn column = cell.Column;

                // Edit mode is entered only when the column settings allow it for this node;
                // otherwise nothing happens.
                if (column.SettingsResolved.CanCellEnterEditMode(cell.Node))
                    cell.BeginEdit();
            }

            #endregion DoDefaultAction

            #region GetChild

            /// <summary>
            /// Returns the editor's accessible object, only if the cell is in edit mode and active.
            /// </summary>
            /// <param name="index">the index of the child</param>
            /// <returns>An AccessibleObject instance if there is a child object.
            /// Otherwise returns null</returns>
            public override AccessibleObject GetChild(int index)
            {
                // Only index 0 can return a child, and only while this cell is active and editing.
                if (index == 0)
                {
                    if ((this.cell.IsActive) && (cell.IsInEditMode))
                        return cell.EditorAccessibilityObject;
                }

                // There isn't any accessible object to return
                return null;
            }
            #endregion GetChild

            #region GetChildCount

            /// <summary>
            /// This returns the number of child accessible objects for the cell.
            /// </summary>
            /// <returns>The number of child elements supported by the object.</returns>
            public override int GetChildCount()
            {
                if ((this.cell.IsActive) && (cell.IsInEditMode))
                    return 1;

                return 0;
            }
            #endregion GetChildCount

            #region GetFocused

            /// <summary>
            /// Retrieves the child object, or the current cell's accessible object,
            /// that currently has the input focus.
            /// </summary>
            /// <returns>Returns the AccessibleObject that is focused. It may return the 
            /// cell's accessible object, or the AccessibleObject of the editor element.</returns>
            public override AccessibleObject GetFocused()
            {
                // Returns null unless the cell is focused. While editing, the editor's focused
                // child comes first and the cell's own object is the fallback.
                if ((this.State & AccessibleStates.Focused) != AccessibleStates.Focused)
                    return null;

                if (cell.IsInEditMode)
                {
                    AccessibleObject acc = cell.EditorAccessibilityObject.GetFocused();

                    if (acc != null)
                        return acc;
                }

                return this.AccessibleObject;
            }
            #endregion GetFocused

            #region MarshalingControl

            /// <summary>
            /// Returns the UltraTree control.
            /// </summary>
            /// <returns>The UltraTree object.</returns>
            protected override System.Windows.Forms.Control GetMarshallingControl()
            {
                return this.cell.Control;
            }

            #endregion MarshelingControl

            #region GetSelected

            /// <summary>
            /// Retrieves the currently selected child, or the accessible object of the cell
            /// if it is active.
            /// </summary>
            /// <returns>An AccessibleObject which is selected.</returns>
            public override AccessibleObject GetSelected()
            {
                // While editing, the editor's selected child is checked before the cell's own
                // selected state.
                if (this.cell.IsInEditMode)
                {
                    AccessibleObject acc = cell.EditorAccessibilityObject.GetSelected();

                    if (acc != null)
                        return acc;
                }

                if ((this.State & AccessibleStates.Selected) != AccessibleStates.Selected)
                    return null;

                return this.AccessibleObject;
            }
            #endregion GetSelected

            #region Navigate

            /// <summary>
            /// Navigates from the cell to another nearby cell.
            /// </summary>
            /// <param name="navdir">One of the System.Windows.Forms.AccessibleNavigation values specifying which direction to go.</param>
            /// <returns>The accessible object to the desired direction or null.</returns>
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                switch (navdir)
                {
                        case AccessibleNavigation.FirstChild:
                    case AccessibleNavigation.LastChild:
                        return null;

                    case AccessibleNavigation.Up:
                        // Arrow directions look for the next cell element in that direction on
                        // screen.
                        return this.cell.UIElement.Navigate(navdir, new Type[] { typeof(UltraTreeNodeCellUIElement) });
                    case AccessibleNavigation.Down:
                        return this.cell.UIElement.Navigate(navdir, new Type[] { typeof(UltraTreeNodeCellUIElement) });
                    case AccessibleNavigation.Right:
                        return this.cell.UIElement.Navigate(navdir, new Type[] { typeof(UltraTreeNodeCellUIElement) });
                    case AccessibleNavigation.Left:
                        return this.cell.UIElement.Navigate(navdir, new Type[] { typeof(UltraTreeNodeCellUIElement) });

                    case AccessibleNavigation.Next:
                    case AccessibleNavigation.Previous:
                        

                        // Next and Previous follow the order of visible columns in the node's
                        // column set. Example: at visible index 2 of 3 columns, Next gives index
                        // 3, which is out of range, so the result is null.
                        UltraTreeColumnSet columnSet = this.cell.node.DisplayColumnSetResolved;
                        int idx = columnSet.VisibleColumns.IndexOf(this.cell.Column);

                        if (navdir == AccessibleNavigation.Next)
                            idx++;
                        else
                            idx--;

                        if (idx < 0 || idx >= columnSet.VisibleColumns.Count)
                            return null;

                        UltraTreeNodeColumn nextColumn = columnSet.VisibleColumns[idx];

                        return this.cell.Node.Cells[nextColumn].AccessibilityObject;
                    default:
                        return base.Navigate(navdir);
                }
            }
            #endregion Navigate
            #endregion // Methods
        }

        #endregion Inner Class
    }
	#endregion // UltraTreeNodeCell Class

    #region CellNavigator Class

    internal class CellNavigator
    {
        #region Private Variables

        private UltraTreeNode node;
        private UltraTree treeControl;

        #endregion Private Variables

        #region Constructor
        /// <summary>
        /// Initializes a new <b>CellNavigator</b> instance.
        /// </summary>
        /// <param name="node"></param>
        internal CellNavigator(UltraTreeNode node)
        {
            this.node = node;
            // The navigator needs the tree for every active-cell query, so a node that is not in a
            // tree is refused here.
            this.treeControl = node.Control;

            if (this.treeControl == null)
            {
                throw new ArgumentNullException("CellNavigator instance created with null UltraTree - no can do");
            }
        }
        #endregion Constructor

        #region Properties

        #region NextCell
        /// <summary>
        /// The cell after the active cell, or the first cell of the next visible node.
        /// </summary>
        public LightweightCell NextCell
        {
            get
            {
                // Each property builds a navigation manager for one direction. An empty manager
                // means there are no cells to move among, so it returns before processing.
                CellNavigationManager cell = new CellNavigationManager(this.node, NavigationDirection.Next);

                if (cell.IsEmpty)
                    return null;

                cell.Process();

                int cellIndex = cell.ActiveCellIndex;

                // An active-cell index below the first index means the active cell is not in this
                // node.
                if (cellIndex < cell.IndexOfFirst)
                    return null;

                // While the active cell is not the last, the next entry in the processed list is
                // returned; at the end, the move goes on to the next visible node.
                if (cellIndex < cell.IndexOfLast)
                    return cell[cellIndex + 1] as LightweightCell;

                UltraTreeNode nextNode = node.GetNextVisibleNode(false);

                if (nextNode != null)
                {
                    // The same manager is reused for the adjoining node, started from its first
                    // cell, and entry 0 is that first cell.
                    cell.Initialize(nextNode, NavigationDirection.First);
                    cell.Process();

                    if (!cell.IsEmpty)
                        return cell[0] as LightweightCell;
                    else
                        return null;
                }
                else
                    return null;

            }
        }
        #endregion NextCell

        #region PreviousCell
        /// <summary>
        /// The cell before the active cell, or the last cell of the previous visible node.
        /// </summary>
        public LightweightCell PreviousCell
        {
            get
            {
                CellNavigationManager cell = new CellNavigationManager(this.node, NavigationDirection.Previous);

                if (cell.IsEmpty)
                    return null;

                cell.Process();

                int cellIndex = cell.ActiveCellIndex;

                if (cellIndex < cell.IndexOfFirst)
                    return null;

                if (cellIndex < cell.IndexOfLast)
                    return cell[cellIndex + 1] as LightweightCell;

                UltraTreeNode prevNode = node.GetPrevVisibleNode(false);

                if (prevNode != null)
                {
                    // The manager is reset to the previous node's last cell, so entry 0 of the
                    // processed list is that cell.
                    cell.Initialize(prevNode, NavigationDirection.Last);
                    cell.Process();

                    if (!cell.IsEmpty)
                        return cell[0] as LightweightCell;
                    else
                        return null;                
                }
                else
                    return null;
            }
        }
        #endregion PreviousCell

        #region FirstCell
        /// <summary>
        /// The first visible cell in the node.
        /// </summary>
        public LightweightCell FirstCellInNode
        {
            get
            {
                CellNavigationManager cell = new CellNavigationManager(this.node, NavigationDirection.First);

                if (cell.IsEmpty)
                    return null;

                cell.Process();

                if (!cell.IsEmpty)
                    return cell[0] as LightweightCell;
                else
                    return null;
            }
        }
        #endregion FirstCell

        #region LastCell
        /// <summary>
        /// The last visible cell in the node.
        /// </summary>
        public LightweightCell LastCellInNode
        {
            get
            {
                CellNavigationManager cell = new CellNavigationManager(this.node, NavigationDirection.Last);

                if (cell.IsEmpty)
                    return null;

                cell.Process();

                if (!cell.IsEmpty)
                    return cell[0] as LightweightCell;
                else
                    return null;
            }
        }
        #endregion LastCell

        #region IsFirstCellInNodeActive
        /// <summary>
        /// True if the active cell is the first cell in the node.
        /// </summary>
        public bool IsFirstCellInNodeActive
        {
            get
            {
                if (treeControl.HasActiveCell)
                {
                    UltraTreeNode activeNode = treeControl.ActiveNode;
                    UltraTreeNodeColumn activeColumn = treeControl.ActiveCellColumn;

                    // Compares by data column and node, since a lightweight cell keeps display and
                    // data columns apart.
                    LightweightCell cell = this.FirstCellInNode;
                    return (cell.DataColumn == activeColumn && cell.Node == activeNode);
                }

                return false;
            }           
        }
        #endregion IsFirstCellInNodeActive

        #region IsLastCellInNodeActive
        /// <summary>
        /// True if the active cell is the last cell in the node.
        /// </summary>
        public bool IsLastCellInNodeActive
        {
            get
            {
                if (treeControl.HasActiveCell)
                {
                    UltraTreeNode activeNode = treeControl.ActiveNode;
                    UltraTreeNodeColumn activeColumn = treeControl.ActiveCellColumn;

                    LightweightCell cell = this.LastCellInNode;
                    return (cell.DataColumn == activeColumn && cell.Node == activeNode);
                }

                return false;
            }            
        }
        #endregion IsLastCellInNodeActive

        #region ActiveCellPosition
        /// <summary>
        /// Returns information about where the active cell lies relative to the first and last
        /// logical columns and rows of its node. This is bit encoded.
        /// </summary>
        public CellPosition ActiveCellPosition
        {
            get
            {
                CellPosition cellPosition = CellPosition.Undefined;

                if (treeControl.HasActiveCell)
                {
                    UltraTreeNode activeNode = treeControl.ActiveNode;

                    #region First Cells

                    // Column position is found from the Next ordering and row position from the
                    // Below ordering. Both flags can be set; for example, a node with a single
                    // cell is first and last on both axes.
                    CellNavigationManager cell = new CellNavigationManager(activeNode, NavigationDirection.Next);

                    cell.Process();

                    int cellIndex = cell.ActiveCellIndex;

                    if (cellIndex == cell.IndexOfFirst)
                        cellPosition |= CellPosition.InFirstLogicalColumn;

                    if (cellIndex == cell.IndexOfLast)
                        cellPosition |= CellPosition.InLastLogicalColumn;

                    #endregion First Cells

                    #region Logical Rows

                    cell.Initialize(activeNode, NavigationDirection.Below);
                    cell.Process();

                    cellIndex = cell.ActiveCellIndex;

                    if (cellIndex == cell.IndexOfFirst)
                        cellPosition |= CellPosition.OnFirstLogicalRow;

                    if (cellIndex == cell.IndexOfLast)
                        cellPosition |= CellPosition.OnLastLogicalRow;

                    #endregion Logical Rows
                }

                return cellPosition;
            }
        }
        #endregion ActiveCellPosition

        #region AboveCell
        /// <summary>
        /// The physical cell above the active cell.
        /// </summary>
        public LightweightCell AboveCell
        {
            get
            {
                CellNavigationManager cell = new CellNavigationManager(this.node, NavigationDirection.Above);

                if (cell.IsEmpty)
                    return null;

                cell.Process();

                int cellIndex = cell.ActiveCellIndex;

                if (cellIndex < cell.IndexOfFirst)
                    return null;

                if (cellIndex < cell.IndexOfLast)
                    return cell[cellIndex + 1] as LightweightCell;

                UltraTreeNode aboveNode = null;

                // Nodes at the same level are walked outward until one yields a cell, which skips
                // nodes that have nothing in that direction.
                aboveNode = node.GetPreviousVisibleNodeAtSameLevel();

                while (aboveNode != null)
                {
                    cell.Initialize(aboveNode, NavigationDirection.Above);
                    cell.Process();

                    if (!cell.IsEmpty)
                        return cell[0] as LightweightCell;

                    aboveNode = aboveNode.GetPreviousVisibleNodeAtSameLevel();
                }

                return null;
            }
        }
        #endregion AboveCell

        #region BelowCell
        /// <summary>
        /// The physical cell below the active cell.
        /// </summary>
        public LightweightCell BelowCell
        {
            get
            {
                CellNavigationManager cell = new CellNavigationManager(this.node, NavigationDirection.Below);

                if (cell.IsEmpty)
                    return null;

                cell.Process();

                int cellIndex = cell.ActiveCellIndex;

                if (cellIndex < cell.IndexOfFirst)
                    return null;

                if (cellIndex < cell.IndexOfLast)
                    return cell[cellIndex + 1] as LightweightCell;
                
                UltraTreeNode belowNode = null;

                // Nodes at the same level are walked downward until one yields a cell; null once
                // they run out.
                belowNode = node.GetNextVisibleNodeAtSameLevel();

                while (belowNode != null)
                {
                    cell.Initialize(belowNode, NavigationDirection.Below);
                    cell.Process();

                    if (!cell.IsEmpty)
                        return cell[0] as LightweightCell;

                    belowNode = belowNode.GetNextVisibleNodeAtSameLevel();
                }

                return null;
            }
        }
        #endregion BelowCell

        #endregion Properties
    }
    #endregion CellNavigator Class

    #region LightweightCell

    /// <summary>
    /// Internal class used to capture a (node,column) cell reference. Avoids creating an <see cref="UltraTreeNodeCell"/>
    /// object each time a particular node/column reference is required.
    /// </summary>
    internal class LightweightCell : IComparable
    {
        #region Private Variables

        private UltraTreeNode node;
        /// <summary>
        /// The display and data columns are held separately; navigation compares by the data column
        /// and sorts by the display column.
        /// </summary>
        private UltraTreeNodeColumn dispColumn;
        private UltraTreeNodeColumn dataColumn;

        #endregion Private Variables

        #region Constructor
        internal LightweightCell(
            UltraTreeNode node, 
            UltraTreeNodeColumn displayColumn, 
            UltraTreeNodeColumn dataColumn)
        {
            this.node = node;
            this.dispColumn = displayColumn;
            this.dataColumn = dataColumn;
        }
        #endregion Constructor

        #region Properties
        #region Node
        /// <summary>
        /// The node associated with the cell being referenced.
        /// </summary>
        public UltraTreeNode Node
        {
            get
            {
                return this.node;
            }
        }
        #endregion Node

        #region Column
        /// <summary>
        /// The display column associated with the cell being referenced.
        /// </summary>
        public UltraTreeNodeColumn DisplayColumn
        {
            get
            {
                return this.dispColumn;
            }
        }
        #endregion Column

        #region DataColumn
        /// <summary>
        /// The data column associated with the cell being referenced.
        /// </summary>
        public UltraTreeNodeColumn DataColumn
        {
            get
            {
                return this.dataColumn;
            }
        }
        #endregion DataColumn
        #endregion Properties

        #region IComparable implementation
        /// <summary>
        /// Cells are ordered by the index of their display column only, so cells from different
        /// nodes with the same column compare as equal. Anything that is not a cell compares as 0.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            LightweightCell cell = obj as LightweightCell;

            if (cell == this)
                return 0;

            if (cell != null)
                return this.DisplayColumn.Index.CompareTo(cell.DisplayColumn.Index);

            return 0;
        }

        #endregion IComparable implementation

        #region ToString
        /// <summary>
        /// String representation of the object.
        /// </summary>
        /// <returns>Returns the string representation of the object.</returns>
        public override string ToString()
        {
            return base.ToString();
        }
        #endregion ToString
    }

    #endregion LightweightCell
}
