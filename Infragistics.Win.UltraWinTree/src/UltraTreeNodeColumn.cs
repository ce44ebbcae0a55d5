using System;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Infragistics.Shared;
using System.Drawing;
using System.Data;

using Infragistics.Win.Layout;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// UltraTreeNodeColumn object.
	/// </summary>
	[ TypeConverter( typeof( UltraTreeNodeColumn.UltraTreeNodeColumnTypeConverter ) ) ]
	[ Serializable()]
	public class UltraTreeNodeColumn 
		: Infragistics.Shared.KeyedSubObjectBase, ISerializable, IDeserializationCallback, ISelectableItem, IAdjustableLayoutItem, IValueListsCollectionProvider
	{
		private static readonly Type		defaultDataType = typeof(object);

		private const bool					defaultVisible			= true;
		internal const SortType				defaultSortType			= SortType.None;
		private const int					defaultMaxLength		= 0;
		private const Nullable				defaultNullable			= Nullable.Automatic;

		private UltraTreeColumnSet			columnSet;
		private DefaultableBoolean  allowSorting;
		private Infragistics.Win.Layout.GridBagLayoutAllowMoving		allowMoving;
		private DefaultableBoolean			canShowExpansionIndicator;
		private AppearanceHolder			cellAppearanceHolder;
		private EmbeddableEditorBase		editor;
		private Control						editorControl;
		private string						editorControlName;
		private string						format							= string.Empty;
		private IFormatProvider				formatProvider;
		private AppearanceHolder			headerAppearanceHolder;
		private IValueList					valueList;	
							
		private DefaultableBoolean			cellWrapText;
		private Type						dataType						= defaultDataType;
		private bool						visible							= UltraTreeNodeColumn.defaultVisible;
		private DefaultableBoolean			showSortIndicators;
		private IComparer					sortComparer;
		private SortType					sortType						= UltraTreeNodeColumn.defaultSortType;
		private string						nullText						= string.Empty;
		private string						text							= string.Empty;
		private string						mapToColumn						= string.Empty;
		private bool						enabled							= true;
		private UltraTreeNodeLayoutInfo		layoutInfo;
		private int							cachedIndex						= -1;
		private bool						inherited		/* = false */;
		private ColumnSettingsResolved		settingsResolved;
		private HeaderLayoutItem			headerLayoutItem;
		private CellLayoutItem				cellLayoutItem;
		private ColumnMetrics				metrics;
		private UltraTreeNodeColumnEditorOwner		editorOwner;
		private UltraTreeNodeColumn					clonedFromColumn;
		private bool						isChaptered;
		private bool						isSpanResizing /* = false */;

		private ColumnAutoSizeMode			autoSizeMode;
		private string						valueListControlName;
		private AppearanceHolder			activeCellAppearanceHolder;
		private AllowCellEdit				allowCellEdit;
		private TipStyleCell				tipStyleCell;
		private int							maxLength						= UltraTreeNodeColumn.defaultMaxLength;
		private Nullable					nullable						= UltraTreeNodeColumn.defaultNullable;
		private System.ComponentModel.Component editorComponent;
		private string						editorComponentName;
		private ButtonDisplayStyle			buttonDisplayStyle;

        /// <summary>
        /// Initializes a new <see cref="UltraTreeNodeColumn"/>.
        /// </summary>
        public UltraTreeNodeColumn() 
			: base()
		{				
		}
        
        internal UltraTreeNodeColumn(UltraTreeColumnSet columnSet, string key) 
			: this( key )
		{
			this.columnSet = columnSet;
		}
		
		internal UltraTreeNodeColumn( string key ) 
			: base( key )
		{			
		}

		#region ActiveCellAppearance
		/// <summary>
		/// Returns or sets the <see cref="Appearance"/> object used to determine the formatting (size, color, etc.) of cells in this column that are currently active or that have the focus. When not set, shares appearance semantics with CellAppearance.
		/// </summary>
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_ActiveCellAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase ActiveCellAppearance
		{
			get
			{
				if ( this.activeCellAppearanceHolder == null )
				{
					activeCellAppearanceHolder = new AppearanceHolder();
					activeCellAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Even when the control is set, the columns might not get their appearance collections hooked up
				// if the tree has not yet been created.
				if (this.activeCellAppearanceHolder.Collection == null && null != this.Control)
				{
					this.activeCellAppearanceHolder.Collection = this.Control.Appearances;
				}

				return this.activeCellAppearanceHolder.Appearance;
			}

			set
			{
				if ( this.activeCellAppearanceHolder == null )
				{
					activeCellAppearanceHolder = new AppearanceHolder();
					activeCellAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Assigning the same appearance again raises no change notification.
				if ( value != this.activeCellAppearanceHolder.Appearance )
				{
					activeCellAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.ActiveCellAppearance );
				}
			}
		}
		
		/// <summary>
		/// Returns true if the <see cref="ActiveCellAppearance"/> property has been set to a non-default value.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasActiveCellAppearance
		{
			get
			{
				return null != this.activeCellAppearanceHolder && this.activeCellAppearanceHolder.HasAppearance;
			}
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeActiveCellAppearance()
		{
			return this.HasActiveCellAppearance && this.activeCellAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveCellAppearance()
		{
			if ( this.HasActiveCellAppearance )
			{
				this.activeCellAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.ActiveCellAppearance );
			}
		}
		#endregion ActiveCellAppearance

		#region AllowCellEdit
		/// <summary>
		/// Controls whether the user is allowed to edit the cell content.
		/// </summary>
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_AllowCellEdit")]
		[LocalizedCategory("LC_Behavior")]
		public AllowCellEdit AllowCellEdit
		{
			get
			{
				return this.allowCellEdit;
			}
			set
			{
				if (value != this.allowCellEdit)
				{
					this.VerifyCanBeModified();

					this.allowCellEdit = value;
					this.NotifyPropChange( PropertyIds.AllowCellEdit );
				}
			}
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAllowCellEdit()
		{
			return this.AllowCellEdit != Infragistics.Win.UltraWinTree.AllowCellEdit.Default;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowCellEdit()
		{
			this.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Default;
		}
		#endregion
		
		#region AllowMoving
		/// <summary>
		/// Determines whether the user is allowed to move this column within the layout.
		/// </summary>
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_AllowMoving")]
		[LocalizedCategory("LC_Behavior")]
		public Infragistics.Win.Layout.GridBagLayoutAllowMoving AllowMoving
		{
			get
			{
				return this.allowMoving;
			}
			set
			{
				if (value != this.allowMoving)
				{
					this.VerifyCanBeModified();

					this.allowMoving = value;
					this.NotifyPropChange( PropertyIds.AllowMoving );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAllowMoving()
		{
			// Zero is treated as the default moving setting.
			return this.allowMoving != 0;
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowMoving()
		{
			this.AllowMoving = 0;
		}
		#endregion
		
		#region AllowSorting
		/// <summary>
		/// Specifies if the user is allowed to sort the items by a certain column.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_AllowSorting")]
		public DefaultableBoolean AllowSorting
		{
			get
			{
				return this.allowSorting;
			}
			set
			{
				if (value != this.allowSorting)
				{
					this.VerifyCanBeModified();

					this.allowSorting = value;
					this.NotifyPropChange( PropertyIds.AllowSorting );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAllowSorting()
		{
			return this.allowSorting != DefaultableBoolean.Default;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowSorting()
		{
			this.AllowSorting = DefaultableBoolean.Default;
		}
		#endregion // AllowSorting

		#region AutoSizeMode

		/// <summary>
		/// Controls how the column will be resized by the AutoFit user action
		/// and the PerformAutoResize method.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_AutoSizeMode")]
		public ColumnAutoSizeMode AutoSizeMode
		{
			get
			{
				return this.autoSizeMode;
			}

			set
			{
				if ( value != this.autoSizeMode )
				{
					this.VerifyCanBeModified();

					this.autoSizeMode = value;
					this.NotifyPropChange( PropertyIds.AutoSizeMode );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAutoSizeMode()
		{
			return this.AutoSizeMode != ColumnAutoSizeMode.Default;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAutoSizeMode()
		{
			this.AutoSizeMode = ColumnAutoSizeMode.Default;
		}		
		#endregion // AutoSizeMode

		#region ButtonDisplayStyle

		/// <summary>
		/// Returns or sets the <see cref="Infragistics.Win.UltraWinTree.ButtonDisplayStyle"/> indicating when the edit button is displayed in the cells of this column.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_ButtonDisplayStyle")]
		public ButtonDisplayStyle ButtonDisplayStyle
		{
			get
			{
				return this.buttonDisplayStyle;
			}
			set
			{
				if (this.buttonDisplayStyle != value)
				{
					// Values outside the enum are rejected before they are stored.
					if ( ! Enum.IsDefined( typeof( ButtonDisplayStyle ), value ) )
						throw new InvalidEnumArgumentException( "ButtonDisplayStyle", (int)value, typeof( ButtonDisplayStyle ) );

					this.buttonDisplayStyle = value;
					this.NotifyPropChange( PropertyIds.ButtonDisplayStyle, null );
				}
			}
		}
		
		/// <summary>
		/// Indicates if the style has been set to a non-default value.
		/// </summary>
		protected bool ShouldSerializeButtonDisplayStyle()
		{
			// OnMouseEnter is the default style and is not serialised.
			return this.buttonDisplayStyle != ButtonDisplayStyle.OnMouseEnter;
		}
		/// <summary>
		/// Forces Infragistics.Win.UltraWinTree.ButtonDisplayStyle to default.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetButtonDisplayStyle()
		{
			this.ButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
		}		
		
		internal bool ShowEditorButton( UltraTreeNode node, Infragistics.Win.AppStyling.RoleState uiState )
		{
			// A cell that cannot enter edit mode never shows the button, whatever the display
			// style.
			if ( this.settingsResolved != null && false == this.settingsResolved.CanCellEnterEditMode( node ) )
				return false;

			switch( this.ButtonDisplayStyle )
			{
				case ButtonDisplayStyle.Always:
					return true;
				case ButtonDisplayStyle.OnCellActivate:
					return (uiState & Infragistics.Win.AppStyling.RoleState.Active) == Infragistics.Win.AppStyling.RoleState.Active;
				case ButtonDisplayStyle.OnNodeActivate:
					return (uiState & Infragistics.Win.AppStyling.RoleState.Activated) == Infragistics.Win.AppStyling.RoleState.Activated;
				case ButtonDisplayStyle.OnMouseEnter:

					// The OnMouseEnter style also shows the button on the active cell, so it stays
					// visible after the mouse leaves.
					return (uiState & Infragistics.Win.AppStyling.RoleState.MouseOverElement) == Infragistics.Win.AppStyling.RoleState.MouseOverElement
						|| (uiState & Infragistics.Win.AppStyling.RoleState.Active) == Infragistics.Win.AppStyling.RoleState.Active;
			}

			// Reached only for a style outside the handled cases.
			return false;
		}

		#endregion //ButtonDisplayStyle
		
		#region CanShowExpansionIndicator
		/// <summary>
		/// Indicates whether or not the column can show expansion indicators.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_CanShowExpansionIndicator")]
		public DefaultableBoolean CanShowExpansionIndicator
		{
			get
			{
				return this.canShowExpansionIndicator;
			}

			set
			{
				if (value != this.canShowExpansionIndicator)
				{
					this.VerifyCanBeModified();

					this.canShowExpansionIndicator = value;
					this.NotifyPropChange( PropertyIds.CanShowExpansionIndicator );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeCanShowExpansionIndicator()
		{
			return this.CanShowExpansionIndicator != DefaultableBoolean.Default;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCanShowExpansionIndicator()
		{
			this.CanShowExpansionIndicator = DefaultableBoolean.Default;
		}
		#endregion // CanShowExpansionIndicator
		
		#region CellAppearance
		/// <summary>
		/// Returns or sets the <see cref="Appearance"/> object that defines the formatting (size, color, etc.) for the cells of this column.
		/// </summary>
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_CellAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase CellAppearance
		{
			get
			{
				if ( this.cellAppearanceHolder == null )
				{
					cellAppearanceHolder = new AppearanceHolder();
					cellAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Even when the control is set, the columns might not get their appearance collections hooked up
				// if the tree has not yet been created.
				if (this.cellAppearanceHolder.Collection == null && null != this.Control)
				{
					this.cellAppearanceHolder.Collection = this.Control.Appearances;
				}

				return this.cellAppearanceHolder.Appearance;
			}

			set
			{
				if ( this.cellAppearanceHolder == null )
				{
					cellAppearanceHolder = new AppearanceHolder();
					cellAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( value != this.cellAppearanceHolder.Appearance )
				{
					cellAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.CellAppearance );
				}
			}
		}
		
		/// <summary>
		/// Returns true if the <see cref="CellAppearance"/> property has been set to a non-default value.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasCellAppearance
		{
			get
			{
				return null != this.cellAppearanceHolder && this.cellAppearanceHolder.HasAppearance;
			}
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeCellAppearance()
		{
			return this.HasCellAppearance && this.cellAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCellAppearance()
		{
			if ( this.HasCellAppearance )
			{
				this.cellAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.CellAppearance );
			}
		}
		#endregion // CellAppearance

		#region CellWrapText
		/// <summary>
		/// Determines whether text in cells is wrapped if it is wider than the width of the column. 
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_CellWrapText")]
		public DefaultableBoolean CellWrapText
		{
			get
			{
				return this.cellWrapText;
			}
			
			set
			{
				if (value != this.cellWrapText)
				{
					this.VerifyCanBeModified();

					this.cellWrapText = value;
					this.NotifyPropChange( PropertyIds.CellWrapText );
				}
			}
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeCellWrapText()
		{
			return this.CellWrapText != DefaultableBoolean.Default;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCellWrapText()
		{
			this.CellWrapText = DefaultableBoolean.Default;
		}
		#endregion // CellWrapText

			#region ColumnSet
		/// <summary>
		/// Returns a reference to the parent <see cref="UltraTreeColumnSet"/>.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraTreeColumnSet ColumnSet
		{
			get
			{
				return this.columnSet;
			}
		}
		#endregion

		#region Control
		/// <summary>
		/// Returns a reference to a parent control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Infragistics.Win.UltraWinTree.UltraTree Control
		{
			get
			{
				if ( null == this.columnSet )
					return null;

				return this.columnSet.Control;
			}
		}
		#endregion
			
		#region DataType
		/// <summary>
		/// Indicates the Data Type of the object referenced by MapToColumn.
		/// </summary>
		[Editor(typeof(Infragistics.Win.Design.DataTypeUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_DataType")]
		[LocalizedCategory("LC_Behavior")]
		public Type DataType
		{
			get
			{
				return this.dataType;
			}
			
			set
			{
				if (value != this.dataType)
				{
					this.VerifyCanBeModified();

					this.dataType = value;
					this.NotifyPropChange( PropertyIds.DataType );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeDataType()
		{
			return this.dataType != defaultDataType;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDataType()
		{
			this.DataType = defaultDataType;
		}
		#endregion

		#region Editor

		/// <summary>
		/// Returns or sets the editor used by the cells of this column.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_Editor")]
		public EmbeddableEditorBase Editor
		{
			get
			{
				return this.editor;
			}
			set
			{
				if ( value != this.editor )
				{
					this.VerifyCanBeModified();

					editor = value;
					this.NotifyPropChange( PropertyIds.Editor );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeEditor()
		{
			return null != this.editor;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEditor()
		{
			 this.Editor = null;
		}
		#endregion

		#region EditorResolved
		
		/// <summary>
		/// Returns the resolved editor used by the cells of this column.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EmbeddableEditorBase EditorResolved
		{
			get
			{
				return this.SettingsResolved.Editor;
			}
		}
		#endregion // EditorResolved

		#region EditorControl(Deprecated)
		
		/// <summary>
		/// Gets/sets the control that provides the editor for the cells of this column.
		/// </summary>
		[Obsolete("This property has been deprecated; use the EditorComponent property instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [TypeConverter(typeof(EmbeddableEditorBase.EmbeddableEditorControlConverter))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_EditorControl")]
		public System.Windows.Forms.Control EditorControl
		{
			get
			{
				// This property is a view of EditorComponent: it returns the component only when
				// that component is a Control, and setting it replaces the component.
				return this.EditorComponent as System.Windows.Forms.Control;
			}
			set 
			{ 
				this.VerifyCanBeModified();
				this.EditorComponent = value;
			}
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeEditorControl()
		{
			return null != this.editorControl;
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetEditorControl()
		{
			this.EditorControl = null;
		}
		
		#endregion // EditorControl

		#region Format
		/// <summary>
		/// returns or sets a custom display format string.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the Format property to perform custom style formatting on the display value of cells in this column.</p>
		/// </remarks>
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_Format")]
		[LocalizedCategory("LC_Behavior")]
		public string Format
		{
			get
			{
				if (this.format == null)
					this.format = string.Empty;

				return this.format;
			}
			set
			{
				if (value != this.format)
				{
					this.VerifyCanBeModified();

					this.format = value;
					this.NotifyPropChange( PropertyIds.Format );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeFormat()
		{
			return null != this.format && this.format.Length > 0;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFormat()
		{
			this.Format = null;
		}
		#endregion
		
		#region FormatProvider
		/// <summary>
		/// Gets or sets an object that supplies the information for culture-specific formatting.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property is an object that supplies the information for culture-specific formatting; for example you can used System.Globalization.CultureInfo class to provide this property with user culture information.</p>
		/// </remarks>
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_FormatProvider")]
		[Editor(typeof(FormatProviderEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(FormatProviderTypeConverter))]
		public IFormatProvider FormatProvider
		{
			get
			{
				return this.formatProvider;
			}
			set
			{
				if (value != this.formatProvider)
				{
					this.VerifyCanBeModified();

					this.formatProvider = value;
					this.NotifyPropChange( PropertyIds.FormatProvider );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeFormatProvider()
		{
			return this.formatProvider != null;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFormatProvider()
		{
			this.FormatProvider = null;
		}
		#endregion
		
		#region HeaderAppearance
		/// <summary>
		/// Returns or sets the <see cref="Appearance"/> object used to determine the formatting (size, color, etc.) of the header representing this column.
		/// </summary>
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_HeaderAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase HeaderAppearance
		{
			get
			{
				if ( this.headerAppearanceHolder == null )
				{
					headerAppearanceHolder = new AppearanceHolder();
					headerAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Even when the control is set, the columns might not get their appearance collections hooked up
				// if the tree has not yet been created.
				if (this.headerAppearanceHolder.Collection == null && null != this.Control)
				{
					this.headerAppearanceHolder.Collection = this.Control.Appearances;
				}

				return this.headerAppearanceHolder.Appearance;
			}

			set
			{
				if ( this.headerAppearanceHolder == null )
				{
					headerAppearanceHolder = new AppearanceHolder();
					headerAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( value != this.headerAppearanceHolder.Appearance )
				{
					headerAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.HeaderAppearance );
				}
			}
		}
		
		/// <summary>
		/// Returns true if the <see cref="HeaderAppearance"/> property has been set to a non-default value.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasHeaderAppearance
		{
			get
			{
				return null != this.headerAppearanceHolder && this.headerAppearanceHolder.HasAppearance;
			}
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeHeaderAppearance()
		{
			return this.HasHeaderAppearance && this.headerAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHeaderAppearance()
		{
			if ( this.HasHeaderAppearance )
			{
				this.headerAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.HeaderAppearance );
			}
		}
		#endregion // HeaderAppearance
		
		#region Index
		/// <summary>
		/// Returns the order of this column within the <see cref="UltraTreeColumnSet"/>'s Column collection.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[MergableProperty(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_Index")]
		public int Index
		{
			get
			{
				TreeColumnsCollection parent = this.ParentColumnsCollection;

				// Without a column set, or with one that has no columns yet, the index is -1.
				if (null == parent)
					return -1;

				// The cached index is trusted only while it is in range and still points at this
				// column. Otherwise it is recomputed with IndexOf, so moves and removals
				// self-correct.
				if ( this.cachedIndex < 0 || this.cachedIndex >= parent.Count || ( parent[ this.cachedIndex ] != this ) )
					this.cachedIndex = parent.IndexOf( this );

				return this.cachedIndex;
			}
		}
		
		#endregion // Index
		
		#region IsChaptered
		/// <summary>
		/// Indicates if a column can be chaptered.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_IsChaptered")]
		public bool IsChaptered 
		{ 
			get 
			{
				return this.isChaptered;
			}
			set
			{
				if (this.isChaptered == value)
					return;

				this.isChaptered = value;
				this.NotifyPropChange( PropertyIds.IsChaptered );
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeIsChaptered()
		{
			return this.IsChaptered;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetIsChaptered()
		{
			this.IsChaptered = false;
		}
		#endregion // IsChaptered

		#region LayoutInfo
		/// <summary>
		/// Gets an <see cref="UltraTreeNodeLayoutInfo"/> object that controls the layout of this column's header and cells.
		/// </summary>
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_LayoutInfo")]
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UltraTreeNodeLayoutInfo LayoutInfo
		{
			get
			{
				if ( null == this.layoutInfo ) 
				{
					layoutInfo = new UltraTreeNodeLayoutInfo( this );
					layoutInfo.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return layoutInfo;
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeLayoutInfo()
		{
			return null != this.layoutInfo && this.layoutInfo.ShouldSerialize();
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLayoutInfo()
		{
			if ( null != this.layoutInfo )
				this.layoutInfo.Reset();
		}
		#endregion // LayoutInfo
		
		#region MapToColumn
		/// <summary>
		/// Indicates which column from the DataSource is associated with this column.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_MapToColumn")]
		[MergableProperty(false)]
		public string MapToColumn
		{
			get
			{
				if (this.mapToColumn == null)
					this.mapToColumn = string.Empty;

				return this.mapToColumn;
			}
			set
			{
				if (value != this.mapToColumn)
				{
					this.VerifyCanBeModified();

					this.mapToColumn = value;
					this.NotifyPropChange( PropertyIds.MapToColumn );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMapToColumn()
		{
			return null != this.mapToColumn && this.mapToColumn.Length > 0;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMapToColumn()
		{
			this.MapToColumn = string.Empty;
		}
		#endregion // MapToColumn

		#region MaxLength
		
		/// <summary>
		/// Indicates the maximum number of characters that user can type in the cells of this column.
		/// </summary>
		/// <remarks>
		/// <b>Note:</b> The default MaxLength for a column is 0 which is no maximum.
		/// </remarks>
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_MaxLength")]
		[LocalizedCategory("LC_Behavior")]
		public int MaxLength
		{
			get
			{
				return this.maxLength;
			}
			set
			{
				if (value != this.maxLength)
				{
					// Negative lengths are rejected. Zero is the default and means no maximum.
					if ( value < 0 )
						throw new Exception( SR.GetString( "UltraTreeNodeColumn_Exception_MaxLength" ) );
				
					this.VerifyCanBeModified();

					this.maxLength = value;
					this.NotifyPropChange( PropertyIds.MaxLength );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMaxLength()
		{
			return this.maxLength != defaultMaxLength;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaxLength()
		{
			this.MaxLength = defaultMaxLength;
		}
		#endregion
		
		#region Nullable
		
		/// <summary>
		/// Indicates whether or not Nulls are allowed for the associated cells.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_Nullable")]
		public Nullable Nullable
		{
			get
			{
				return this.nullable;
			}
			set
			{
				if (value != this.nullable)
				{
					this.VerifyCanBeModified();

					this.nullable = value;
					this.NotifyPropChange( PropertyIds.Nullable );
				}
			}
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeNullable()
		{
			return this.Nullable != defaultNullable;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNullable()
		{
			this.Nullable = defaultNullable;
		}
		#endregion
		
		#region NullText
		/// <summary>
		/// Specifies the text to be displayed in the cell, if the cell contains no data.
		/// </summary>
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_NullText")]
		[LocalizedCategory("LC_Behavior")]
		public string NullText
		{
			get
			{
				if (this.nullText == null)
					this.nullText = string.Empty;

				return this.nullText;
			}
			set
			{
				if (value != this.nullText)
				{
					this.VerifyCanBeModified();

					this.nullText = value;
					this.NotifyPropChange( PropertyIds.NullText );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeNullText()
		{
			return null != this.nullText && this.nullText.Length > 0;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNullText()
		{
			this.NullText = string.Empty;
		}

		#endregion //NullText

		#region ParentColumnsCollection
		/// <summary>
		/// Indicates the parent collection of this column
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TreeColumnsCollection ParentColumnsCollection 
		{
			get
			{
				if ( this.columnSet == null || !this.columnSet.HasColumns)
					return null;

				return this.columnSet.Columns;
			}
		}
		#endregion // ParentColumnsCollection
		
		#region ShowSortIndicators
		/// <summary>
		/// Shows or hides the sorting indicator.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_ShowSortIndicators")]
		public DefaultableBoolean ShowSortIndicators
		{
			get
			{
				return this.showSortIndicators;
			}
			set
			{
				if (value != this.showSortIndicators)
				{
					this.VerifyCanBeModified();

					this.showSortIndicators = value;
					this.NotifyPropChange( PropertyIds.ShowSortIndicators );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeShowSortIndicators()
		{
			return this.showSortIndicators != DefaultableBoolean.Default;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowSortIndicators()
		{
			this.ShowSortIndicators = DefaultableBoolean.Default;
		}
		#endregion
		
		#region SortComparer		

		/// <summary>
		/// Returns or sets a comparer object that will be used to sort nodes.
		/// </summary>		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_SortComparer")]
		public System.Collections.IComparer SortComparer
		{
			get
			{
				return this.sortComparer;
			}

			set
			{
				if (this.sortComparer != value)
				{
					this.sortComparer = value;
					this.NotifyPropChange( PropertyIds.SortComparer, null );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeSortComparer()
		{
			return null != this.sortComparer;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSortComparer()
		{
			this.SortComparer = null;
		}
		#endregion // SortComparer

		#region SortType
		/// <summary>
		/// Returns or sets how the nodes are sorted by this column.
		/// </summary>		
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_SortType")]
		[LocalizedCategory("LC_Behavior")]
		public SortType SortType
		{
			get
			{
				return this.sortType;
			}
			set
			{
				if (value != this.sortType)
				{
					this.VerifyCanBeModified();

					// With a live control, the column set's Sort applies the new sort type itself,
					// so it is not set again here. Without a control, the column is only
					// registered in SortedColumns and the value is set directly.
					bool done = true;
					UltraTree ctlTree = null;
					if ( null != this.columnSet )
					{
						ctlTree = this.Control;
						if ( null != ctlTree )
						{
							this.columnSet.Sort( this, value, ctlTree, false );
							done = false;
						}
						else
							this.columnSet.SortedColumns.AddHelper( this, false );
					}
					if ( done )
						this.SetSortType( value, true );
				}
			}
		}
        /// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeSortType()
		{
			return this.sortType != defaultSortType;
		}
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSortType()
		{
			this.SortType = defaultSortType;
		}

		internal void SetSortType( SortType newValue, bool notify )
		{
			this.sortType = newValue;
			
			if (notify) 
				this.NotifyPropChange( PropertyIds.SortType );
		}
		#endregion // SortType
		
		#region Text

		/// <summary>
		/// Specifies the text to display in the column header.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[Localizable(true)]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_Text")]
		public string Text
		{
			get
			{
				if (this.text == null)
					this.text = string.Empty;

				return this.text;
			}
			set
			{
				if (value != this.text)
				{
					this.VerifyCanBeModified();

					this.text = value;
					this.NotifyPropChange( PropertyIds.Text );
				}
			}
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeText()
		{
			return null != this.text && this.text.Length > 0;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetText()
		{
			this.Text = string.Empty;
		}

		/// <summary>
		/// Returns the resolved text displayed in the column header.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string TextResolved
		{
			get
			{
				return this.SettingsResolved.Text;
			}
		}	
		#endregion
		
		#region TipStyleCell
		/// <summary>
		/// Determines whether tooltips are displayed for the cells of this column.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_TipStyleCell")]
		public TipStyleCell TipStyleCell
		{
			get
			{
				return this.tipStyleCell;
			}
			set
			{
				if (value != this.tipStyleCell)
				{
					this.VerifyCanBeModified();

					this.tipStyleCell = value;
					this.NotifyPropChange( PropertyIds.TipStyleCell );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeTipStyleCell()
		{
			return this.tipStyleCell != TipStyleCell.Default;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTipStyleCell()
		{
			this.TipStyleCell = TipStyleCell.Default;
		}
		#endregion // TipStyleCell

		#region ValueList
		
		/// <summary>
		/// Indicates which value list is used by the cells of this column.
		/// </summary>
		[Editor(typeof(ValueListEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_ValueList")]
		[TypeConverter( typeof(IValueListTypeConverter) )]		
		public IValueList ValueList
		{
			get 
			{
				if ( null == this.valueList )
				{
					// A value list stored only by control name, for example after deserialisation,
					// is resolved lazily. This happens only once the tree has finished
					// initialising and is not disposing or disposed.
					if ( null != this.valueListControlName &&
						null != this.Control &&
						false == this.Control.Initializing &&
						! this.Control.Disposing &&
						! this.Control.IsDisposed )
					{
						try
						{
							// Assert the UIPermission before the call to FindContainedControlByName.
							// It is required because the control may be contained within another app
							// and an unrestricted UIPermission is required to look into the container
							// for the control with the specified name.
							// 
							UIPermission perm = new UIPermission( UIPermissionWindow.AllWindows );
							// The assert is made only when Utilities.CanAssert allows it. A
							// SecurityException during the lookup is swallowed, the name is kept,
							// and the lookup is retried on the next get.
							if ( Utilities.CanAssert )
								perm.Assert( );

							Control container = this.Control.EditorControlContainer;							

							Control c = null;
							if ( null != container )
								c = Utilities.FindContainedControlByName( container, this.valueListControlName );

							// A control found by name is used only if it implements IValueList.
							// Otherwise the list stays null.
							if ( c is IValueList )
								this.valueList = c as IValueList;

							// Reset the valueListControlName to indicate that we have been
							// through the resolution routine.
							//
							this.valueListControlName = null;
						}
						catch ( System.Security.SecurityException )
						{
						}
					}
				}

				// A value list control that has been disposed is dropped so that later callers get
				// null instead of the disposed control.
				if (this.valueList is System.Windows.Forms.Control && ((System.Windows.Forms.Control)this.valueList).IsDisposed)
					this.valueList = null;

				return this.valueList; 
			}			
			set 
			{ 				
				// since we received an ValueList object of a particular kind, we want to nullify the valueListControlName
				//
				this.valueListControlName = null; 

				if (value != this.valueList)
				{
					this.VerifyCanBeModified();
					this.valueList = value;

					this.NotifyPropChange( PropertyIds.ValueList );
				}
			}
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeValueList()
		{
			return this.HasValueList;
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetValueList()
		{
			this.ValueList = null;
		}

		internal bool HasValueList
		{
			get
			{
				return ( null != this.valueList || null != this.valueListControlName );
			}
		}
		#endregion // ValueList
		
		#region Visible
		/// <summary>
		/// Specifies whether or not the column is visible.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_Visible")]
		public bool Visible
		{
			get
			{
				return this.visible;
			}
			set
			{
				if ( value != visible )
				{
					this.VerifyCanBeModified();

					this.visible = value;					
							
					this.NotifyPropChange( PropertyIds.Visible );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeVisible()
		{
			// Only a hidden column is serialised, since true is the default.
			return !this.visible;
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetVisible()
		{
			this.Visible = UltraTreeNodeColumn.defaultVisible;
		}
		#endregion //Visible

		#region VisibleResolved
		/// <summary>
		/// Returns the visibility of the column.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool VisibleResolved
		{
			get
			{
				return this.SettingsResolved.Visible;
			}
		}
		#endregion // VisibleResolved

		#region Inherited
		internal bool Inherited
		{
			get { return this.inherited; }
			set
			{
				this.inherited = value;
			}
		}
		#endregion // Inherited

		#region CanBeModified

		/// <summary>
		/// Determines whether this Column can be modified.
		/// </summary>
		internal bool CanBeModified
		{
			get { return !this.Inherited; }
		}

		internal void VerifyCanBeModified()
		{
			// The inheritance check applies only in design mode. At run time, inherited columns
			// can be changed freely.
			if ( !this.DesignMode )
				return;

			if ( ! this.CanBeModified )
				throw new NotSupportedException( SR.GetString("LE_CannotModifyInheritedObject") );
		}

		#endregion // CanBeModified

		#region DesignMode

		internal bool DesignMode
		{
			get
			{
				if ( null==this.columnSet  || null == this.columnSet.Control )
					return false;
				return this.columnSet.Control.IsDesignMode;
			}
		}

		#endregion // DesignMode
		
		#region SettingsResolved

		internal ColumnSettingsResolved SettingsResolved
		{
			get
			{
				if ( null == this.settingsResolved )
					this.settingsResolved = new ColumnSettingsResolved( this );

				return this.settingsResolved;
			}
		}
		#endregion // SettingsResolved
		
		#region HeaderLayoutItem
		
		internal HeaderLayoutItem HeaderLayoutItem
		{
			get
			{
				if (null == this.headerLayoutItem)
					this.headerLayoutItem = new HeaderLayoutItem( this );

				return this.headerLayoutItem;
			}
		}
		#endregion // HeaderLayoutItem

		#region CellLayoutItem
		
		internal CellLayoutItem CellLayoutItem
		{
			get
			{
				if (null == this.cellLayoutItem)
					this.cellLayoutItem = new CellLayoutItem( this );

				return this.cellLayoutItem;
			}
		}
		#endregion // CellLayoutItem

	#region Metrics

		internal ColumnMetrics Metrics
		{
			get
			{
				if (null == this.metrics)
					this.metrics = new ColumnMetrics( this );

				return this.metrics;
			}
		}
		#endregion // Metrics

		#region EditorOwner

		// editor owner associated with this column
		// 
		internal UltraTreeNodeColumnEditorOwner EditorOwner
		{
			get
			{
				if ( null == this.editorOwner )
					this.editorOwner = new UltraTreeNodeColumnEditorOwner( this );

				return this.editorOwner;
			}
		}
		#endregion // EditorOwner

		#region IsFirstVisibleItem

		internal bool IsFirstVisibleItem
		{
			get
			{
				if ( null == this.ColumnSet )
					return false;

				return this.ColumnSet.VisibleColumns.First == this;
			}
		}
		#endregion // IsFirstVisibleItem

		#region IsLastVisibleItem

		internal bool IsLastVisibleItem
		{
			get
			{
				if ( null == this.ColumnSet )
					return false;

				return this.ColumnSet.VisibleColumns.Last == this;
			}
		}
		#endregion // IsLastVisibleItem

		#region IsExpansionIndicatorColumn

		internal bool IsExpansionIndicatorColumn
		{
			// Requires a column set; a column without one throws here.
			get { return this.columnSet.ExpansionIndicatorColumn == this; }
		}
		#endregion // IsExpansionIndicatorColumn

		#region ClonedFromColumn

		internal UltraTreeNodeColumn ClonedFromColumn
		{
			get
			{
				return this.clonedFromColumn;
			}
		}

		internal void SetClonedFromColumn( UltraTreeNodeColumn column )
		{
			this.clonedFromColumn = column;
		}
		#endregion // ClonedFromColumn

		#region Clone
		internal UltraTreeNodeColumn Clone(  )
		{
			// MemberwiseClone is shallow, so the clone shares holders, layout info, editor and
			// cached objects with this column. It records its source through ClonedFromColumn.
			UltraTreeNodeColumn column = this.MemberwiseClone( ) as UltraTreeNodeColumn;

			column.SetClonedFromColumn( this );

			return column;
		}
		#endregion // Clone

		#region GetDataColumn

		/// <summary>
		/// A DataColumn is found only when the node's list is a DataView whose table contains the
		/// bound property's name. Otherwise null is returned.
		/// </summary>
		internal DataColumn GetDataColumn( UltraTreeNode node )
		{
			if ( null != node )
			{
				PropertyDescriptor propDesc = node.GetBoundPropertyDescriptor( this );

				if ( null != propDesc )
				{
					TreeNodesCollection nodes = node.ParentNodesCollection;
					IBindingList bindingList = null != nodes ? nodes.DataList as IBindingList : null;
					DataView dataView = null != bindingList ? bindingList as DataView : null;
					DataTable table = null != dataView ? dataView.Table : null;

					if ( null != table && table.Columns.Contains( propDesc.Name ) )
						return table.Columns[ propDesc.Name ];
				}
			}

			return null;
		}
		#endregion // GetDataColumn

		#region IsNullable

		/// <summary>
		/// Disallow is always false. Automatic asks the bound UltraDataSource column or the
		/// DataTable column. Every other setting, and an unbound Automatic column, allows null.
		/// </summary>
		internal bool IsNullable( UltraTreeNode node )
		{
			switch ( this.Nullable )
			{
				case Nullable.Disallow:
					return false;

				case Nullable.Automatic:
				{
					PropertyDescriptor propDesc = node.GetBoundPropertyDescriptor( this );

					if ( null != propDesc && propDesc is Infragistics.Win.UltraWinDataSource.IUltraDataColumn )
					{
						Infragistics.Win.UltraWinDataSource.IUltraDataColumn dataColumn = propDesc as Infragistics.Win.UltraWinDataSource.IUltraDataColumn;
						return dataColumn.AllowDBNull;
					}

					DataColumn column = this.GetDataColumn( node );
					if ( null != column )
						return column.AllowDBNull;

					break;
				}
			}

			return true;
		}
		#endregion // IsNullable

		#region HasAllowCellEditPropertyBeenSet
		/// <summary>
		/// Determines whether or not the 'AllowCellEdit' has been set anywhere
		/// </summary>
		internal bool HasAllowCellEditPropertyBeenSet
		{
			get
			{
				// AllowCellEdit counts as set if it is non-default on the column, on the column
				// set, or in the column set's ColumnSettings.
				if (this.ShouldSerializeAllowCellEdit())
					return true;
				else if (this.columnSet != null &&
					this.columnSet.AllowCellEdit != Infragistics.Win.UltraWinTree.AllowCellEdit.Default)
					return true;
				else if (this.columnSet != null &&
					this.columnSet.ColumnSettings != null &&
					this.columnSet.ColumnSettings.AllowCellEdit != Infragistics.Win.UltraWinTree.AllowCellEdit.Default)
					return true;

				return false;
			}
		}
		#endregion // HasAllowCellEditPropertyBeenSet
		
        #region Reset

        /// <summary>
		/// Returns the column's properties to their default values.
		/// </summary>
		public void Reset()
		{
            // Every reset goes through its property setter, so each change raises its own
            // notification and, in design mode, respects the inheritance check.
            this.ResetActiveCellAppearance();
            this.ResetAllowCellEdit();
            this.ResetAllowMoving();
            this.ResetAllowSorting();
            this.ResetAutoSizeMode();
            this.ResetCanShowExpansionIndicator();
            this.ResetCellAppearance();
            this.ResetCellWrapText();
            this.ResetDataType();
            this.ResetEditor();
            this.ResetEditorControl();
            this.ResetEditorComponent();
            this.ResetFormat();
            this.ResetFormatProvider();
            this.ResetHeaderAppearance();
            this.ResetIsChaptered();
            this.ResetKey();
            this.ResetLayoutInfo();
            this.ResetMapToColumn();
            this.ResetMaxLength();
            this.ResetNullable();
            this.ResetNullText();
            this.ResetShowSortIndicators();
            this.ResetSortComparer();
            this.ResetSortType();
            this.ResetText();
            this.ResetTipStyleCell();
            this.ResetValueList();
            this.ResetVisible();

			this.ResetTag();
		}
		#endregion Reset

		#region ShouldSerialize

		/// <summary>
		/// Returns true if the object has any properties that have been set. False, if not.
		/// </summary>
		/// <returns>True if the object has any properties that have been set. False, if not.</returns>
		public bool ShouldSerialize()
		{
			return ShouldSerializeActiveCellAppearance()
				|| ShouldSerializeAllowCellEdit()
				|| ShouldSerializeAllowMoving()
				|| ShouldSerializeAllowSorting()
				|| ShouldSerializeAutoSizeMode()
				|| ShouldSerializeCanShowExpansionIndicator()
				|| ShouldSerializeCellAppearance()
				|| ShouldSerializeCellWrapText()
				|| ShouldSerializeDataType()
                || ShouldSerializeEditor()
				|| ShouldSerializeEditorControl()
                || ShouldSerializeEditorComponent()
				|| ShouldSerializeFormat()
				|| ShouldSerializeFormatProvider()
				|| ShouldSerializeHeaderAppearance()
				|| ShouldSerializeKey()
				|| this.ShouldSerializeLayoutInfo()
				|| ShouldSerializeMapToColumn()
				|| ShouldSerializeMaxLength()
				|| ShouldSerializeNullable()
				|| ShouldSerializeNullText()
				|| ShouldSerializeShowSortIndicators()
				|| ShouldSerializeSortComparer()
				|| ShouldSerializeSortType()
				|| ShouldSerializeText()
				|| ShouldSerializeTipStyleCell()
				|| ShouldSerializeValueList()
				|| ShouldSerializeVisible()
				|| base.ShouldSerializeTag();
		}
		#endregion // ShouldSerialize
		#region PerformAutoResize
		/// <summary>
		/// Automatically resizes the columns based on the specified parameter
		/// </summary>
		/// <param name="autoSizeMode">Determines which nodes are taken into account when resizing.</param>                
		public void PerformAutoResize(ColumnAutoSizeMode autoSizeMode)
		{
			this.PerformAutoResizeHelper(null, autoSizeMode);
		}

		/// <summary>
		/// Performs an auto resize of the column based on the visible nodes.
		/// </summary>
		public void PerformAutoResize()
		{
			this.PerformAutoResize(ColumnAutoSizeMode.VisibleNodes);
		}

		internal void PerformAutoResizeHelper( UIElement element, ColumnAutoSizeMode autoSizeMode )
		{
			// Requires a column set with a layout manager; a column without one throws.
			this.columnSet.LayoutManager.PerformAutoResize( this, element, autoSizeMode );			
		}
		#endregion // PerformAutoResize

		#region ToString
		/// <summary>
		/// Returns a string that represents the <see cref="Infragistics.Win.UltraWinTree.UltraTreeNodeColumn"/>
		/// </summary>
		/// <returns>A string that identifies the column.</returns>
		public override string ToString() 
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();

			// Columns without a key are shown by index, which is -1 when the column is not in a
			// collection.
			if ( null == this.Key || this.Key.Length == 0 )
			{
				builder.AppendFormat( "Column #{0}", this.Index );					
			}
			else
			{
				builder.AppendFormat( "Key: \"{0}\"", this.Key );
			}

			return builder.ToString( );
		}
		#endregion // ToString

		#region InitColumnSet

		/// <summary>
		/// A column given a non-None sort type before it joined a set is added to that set's sorted
		/// columns once, without duplicates.
		/// </summary>
		internal void InitColumnSet( UltraTreeColumnSet columnSet )
		{
			this.columnSet = columnSet;

			if ( this.SortType != SortType.None && null != this.columnSet )
			{
				if ( this.columnSet.SortedColumns.Contains(this) == false )
					this.columnSet.SortedColumns.AddHelper(this, false);
			}
		}

		#endregion // InitColumnSet

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a sub object has had one of its properties modified. This method should be overriden
		/// in any derived classes that implement ISubObject interface and need to be notified when one of
		/// their sub objects have changed.
		/// </summary>
		/// <param name="propChange">Info about the change.</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			PropertyIds pid = 0;

			// A change from one of the three appearances or from the layout info is mapped to that
			// property's id. Any other source passes its own PropertyIds value through, and
			// unknown ids are not forwarded.
			if ( propChange.Source is AppearanceBase && 
				this.HasActiveCellAppearance && propChange.Source == this.activeCellAppearanceHolder.RootAppearance )
			{
				pid = PropertyIds.ActiveCellAppearance;
			}
			else if ( propChange.Source is AppearanceBase && 
				this.HasCellAppearance && propChange.Source == this.cellAppearanceHolder.RootAppearance )
			{
				pid = PropertyIds.CellAppearance;
			}
			else if ( propChange.Source is AppearanceBase && 
				this.HasHeaderAppearance && propChange.Source == this.headerAppearanceHolder.RootAppearance )
			{
				pid = PropertyIds.HeaderAppearance;
			}
			else if ( null != this.layoutInfo && this.layoutInfo == propChange.Source )
			{
				pid = PropertyIds.LayoutInfo;
			}
			else if ( propChange.PropId is PropertyIds )
			{
				pid = (PropertyIds)propChange.PropId;
			}

			// Zero means no known property changed. The base notification still runs.
			if ( 0 != pid )
				this.NotifyPropChange( pid, propChange );
			
			base.OnSubObjectPropChanged( propChange );
		}
		#endregion // OnSubObjectPropChanged

		#region Serialization

		/// <summary>
		/// ISerializable.GetObjectData
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Serialization context.</param>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData( System.Runtime.Serialization.SerializationInfo info, StreamingContext context ) 
		{
			if ( this.ShouldSerializeActiveCellAppearance( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ActiveCellAppearance", this.activeCellAppearanceHolder );

			if ( this.ShouldSerializeAllowCellEdit() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowCellEdit", AllowCellEdit );

			if ( this.ShouldSerializeAllowMoving() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowMoving", this.AllowMoving );

			if ( this.ShouldSerializeAllowSorting() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowSorting", this.AllowSorting );

			if( this.ShouldSerializeAutoSizeMode() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AutoSizeMode", this.AutoSizeMode );

			if ( this.ShouldSerializeCanShowExpansionIndicator() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "CanShowExpansionIndicator", this.CanShowExpansionIndicator );

			if ( this.ShouldSerializeCellAppearance( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "CellAppearance", this.cellAppearanceHolder );

			if ( this.ShouldSerializeCellWrapText()  )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "CellWrapText", this.CellWrapText );

			if ( this.ShouldSerializeDataType() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "DataType", this.DataType );

			if ( this.ShouldSerializeEditor() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Editor", this.Editor );

			// Editor components are written by name, taken from the Control name, the
			// INamedComponent name, or the unresolved stored name. The component is found again by
			// name when loaded.
			if ( this.ShouldSerializeEditorControl() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "EditorControlName", this.EditorControl.Name );
			else if ( null != this.editorControlName && this.editorControlName.Length > 0 )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "EditorControlName", this.editorControlName );

			System.ComponentModel.Component editor = this.EditorComponent;
			INamedComponent namedComponent = editor as INamedComponent;
			Control editorControl = editor as Control;
			if ( null != editorControl )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "EditorComponentName", editorControl.Name );
			else if ( null != namedComponent )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "EditorComponentName", namedComponent.Name );
			else if ( null != this.editorComponentName )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "EditorComponentName", this.editorComponentName );

			if ( this.ShouldSerializeFormat() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Format", this.Format );

			// A FormatProvider whose type is not serialisable is silently left out, so it is null
			// after loading.
			if ( this.ShouldSerializeFormatProvider( ) && this.FormatProvider.GetType().IsSerializable)
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "FormatProvider", this.FormatProvider );

			if ( this.ShouldSerializeHeaderAppearance( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "HeaderAppearance", this.headerAppearanceHolder );

			if ( this.ShouldSerializeIsChaptered() ) 
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "IsChaptered", this.IsChaptered );
				
			if ( this.ShouldSerializeKey() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Key", this.Key );

			if ( this.ShouldSerializeLayoutInfo() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "LayoutInfo", this.LayoutInfo );

			if ( this.ShouldSerializeMapToColumn() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MapToColumn", this.MapToColumn );

			if ( this.ShouldSerializeMaxLength() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MaxLength", this.MaxLength );

			if ( this.ShouldSerializeNullable() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Nullable", this.Nullable );

			if ( this.ShouldSerializeNullText() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "NullText", this.NullText );

			if ( this.ShouldSerializeShowSortIndicators() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ShowSortIndicators", this.ShowSortIndicators );

			if ( this.ShouldSerializeSortComparer( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SortComparer", this.SortComparer );

			if ( this.ShouldSerializeSortType() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SortType", this.SortType );

			if ( this.ShouldSerializeText() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Text", this.Text );

			if ( this.ShouldSerializeTipStyleCell( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "TipStyleCell", this.TipStyleCell );

			if ( this.ShouldSerializeValueList() )
			{
				// A value list that is a Control is saved by its Name. A list that is neither a
				// control nor a pending name is not written at all.
				if ( this.ValueList is System.Windows.Forms.Control )
					Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ValueListControlName", ((System.Windows.Forms.Control)this.ValueList).Name );
				else if ( null != this.valueListControlName )
					Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ValueListControlName", this.valueListControlName );
			}

			if ( this.ShouldSerializeVisible() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Visible", this.Visible );

			if ( base.ShouldSerializeTag( ) )
				base.SerializeTag( info, "Tag" );

			// The virtual overload runs last so derived classes can append their own entries after
			// this class's.
			this.GetObjectData( info, context );
		}

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Serialization context.</param>
		protected UltraTreeNodeColumn( SerializationInfo info, StreamingContext context ) 
		{
			// Reset runs before any fields are read, so entries missing from the stream keep their
			// defaults. Column set and control are still null at this point, so
			// VerifyCanBeModified does nothing.
			this.Reset();
			
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name)
				{
					case "ActiveCellAppearance":
						
						// The appearance holders are read without handlers attached.
						// OnDeserialization subscribes them after the whole object graph has been
						// rebuilt.
						this.activeCellAppearanceHolder = (AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( AppearanceHolder ),
							null );

						break;

					case "AllowCellEdit":

						this.allowCellEdit = (AllowCellEdit)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( AllowCellEdit ),
							this.allowCellEdit );

						break;

					case "AllowMoving":
						this.allowMoving = (Infragistics.Win.Layout.GridBagLayoutAllowMoving)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( GridBagLayoutAllowMoving ),
							this.allowMoving );

						break;

					case "AllowSorting":
						this.allowSorting = (DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( DefaultableBoolean ),
							this.allowSorting );

						break;

					case "AutoSizeMode":

						this.autoSizeMode = (ColumnAutoSizeMode)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( ColumnAutoSizeMode ),
							this.autoSizeMode );

						break;

					case "CanShowExpansionIndicator":

						this.canShowExpansionIndicator = (DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( DefaultableBoolean ),
							this.canShowExpansionIndicator );

						break;

					case "CellAppearance":

						this.cellAppearanceHolder = (AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( AppearanceHolder ),
							null );

						break;

					case "CellWrapText":

						this.cellWrapText = (DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( DefaultableBoolean ),
							this.cellWrapText );

						break;

					case "DataType":

						this.dataType = (Type)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( Type ),
							this.dataType );

						break;

					case "Editor":

						this.editor = (EmbeddableEditorBase)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( EmbeddableEditorBase ),
							this.editor );

						break;

					case "EditorControlName":
						this.editorControlName = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( string ),
							this.editorControlName );

						break;

					case "EditorComponentName":
						this.editorComponentName = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( string ),
							this.editorComponentName );

						break;

					case "Enabled":

						this.enabled = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( bool ),
							this.enabled );

						break;

					case "Format":

						this.format = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( string ),
							this.format );

						break;

					case "FormatProvider":

						this.formatProvider = (IFormatProvider)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( IFormatProvider ),
							this.formatProvider );

						break;

					case "HeaderAppearance":
						
						this.headerAppearanceHolder = (AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( AppearanceHolder ),
							null );

						break;

					case "IsChaptered":

						this.isChaptered = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( bool ),
							false );

						break;
						
					case "Key":

						this.Key = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( string ),
							this.Key );

						break;
						
					case "LayoutInfo":

						this.layoutInfo = (UltraTreeNodeLayoutInfo)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( UltraTreeNodeLayoutInfo ),
							this.layoutInfo );

						break;

					case "MapToColumn":		

						this.mapToColumn = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( string ),
							this.mapToColumn );

						break;

					case "MaxLength":

						this.maxLength = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( int ),
							this.maxLength );

						break;

					case "Nullable":
						
						this.nullable = (Nullable)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( Nullable ),
							this.nullable );

						break;

					case "NullText":

						this.nullText = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( string ),
							this.nullText );

						break;

					case "ShowSortIndicators":

						this.showSortIndicators = (DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( DefaultableBoolean ),
							this.showSortIndicators );

						break;

					case "SortComparer":

						this.sortComparer = (IComparer)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( IComparer ),
							this.sortComparer );

						break;

					case "SortType":

						this.sortType = (SortType)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( SortType ),
							this.sortType );

						break;

					case "Text":

						this.text = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( string ),
							this.text );

						break;

					case "TipStyleCell":

						this.tipStyleCell = (TipStyleCell)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( TipStyleCell ),
							this.tipStyleCell );

						break;

					case "ValueListControlName":

						this.valueListControlName = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry,
							typeof( string ),
							null );

						break;

					case "Visible":
						
						this.visible = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, 
							typeof( bool ),
							this.visible );

						break;

					case "Tag":
						
						this.DeserializeTag( info, "Tag" );
						break;
				}
			}		

			// Use the editorControlName if there is no editor component name serialized
			if (this.editorComponentName == null || this.editorComponentName.Length == 0)
			{
				this.editorComponentName = this.editorControlName;
				this.editorControlName = null;
			}
		}

		/// <summary>
		/// Defined by ISerializable. Called internally by the class' GetObjectData to allow any derived class to serialize itself.
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context.</param>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand,SerializationFormatter=true)]
		protected virtual void GetObjectData( SerializationInfo info,StreamingContext context ) 
		{
		}
		#endregion // Serialization

		#region IDeserializationCallback Members

		/// <summary>
		/// Deserialised sub-objects get their column back-reference and change handlers here,
		/// because the serialisation constructor cannot attach them.
		/// </summary>
		void IDeserializationCallback.OnDeserialization( object sender )
		{
			// The layout info needs InitColumn before it is used, because its deserialised copy
			// does not point back at this column.
			if ( null != this.layoutInfo )
			{
				this.layoutInfo.InitColumn( this );
				this.layoutInfo.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( null != this.activeCellAppearanceHolder )
				this.activeCellAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.cellAppearanceHolder )
				this.cellAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.headerAppearanceHolder )
				this.headerAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			this.OnDeserialization(  );
		}

		/// <summary>
		/// Provides subclasses with an opportunity to perform custom de-serialization logic after the entire object
		/// tree has been de-serialized.
		/// </summary>
		protected virtual void OnDeserialization()
		{
		}
		#endregion

		#region ISelectableItem Members

		bool Infragistics.Shared.ISelectableItem.IsSelected
		{
			get
			{
				return true;
			}
		}

		bool Infragistics.Shared.ISelectableItem.IsSelectable
		{
			get
			{
				return this.SettingsResolved.AllowMoving;
			}
		}

		bool Infragistics.Shared.ISelectableItem.IsDraggable
		{
			get
			{
				return this.SettingsResolved.AllowMoving;
			}
		}

		bool Infragistics.Shared.ISelectableItem.IsTabStop
		{
			get
			{
				return false;
			}
		}
		#endregion // ISelectableItem Members

		#region IAdjustableLayoutItem Members

		bool IAdjustableLayoutItem.SupportsLeftRightAdjustmentsFromPoint( Point point, bool header )
		{
			UltraTree tree = this.Control;
			if ( null != tree && tree.GridBagLayoutDragManager.IsInSpanResizeMode )
			{
				if ( header )
				{
					if ( ! this.SettingsResolved.CanSpanResizeHeaderHorizontal )
						return false;
				}
				else
				{
					if ( ! this.SettingsResolved.CanSpanResizeCellHorizontal )
						return false;
				}
			}
			else
			{
				if ( header )
				{
					if ( ! this.SettingsResolved.CanResizeHeaderHorizontal )
						return false;
				}
				else
				{
					if ( ! this.SettingsResolved.CanResizeCellHorizontal )
						return false;
				}
			}
			
			return true;
		}
		bool IAdjustableLayoutItem.SupportsUpDownAdjustmentsFromPoint( Point point, bool header )
		{
			UltraTree tree = this.Control;
			if ( null != tree && tree.GridBagLayoutDragManager.IsInSpanResizeMode )
			{
				if ( header )
				{
					if ( ! this.SettingsResolved.CanSpanResizeHeaderVertical )
						return false;
				}
				else
				{
					if ( !  this.SettingsResolved.CanSpanResizeCellVertical )
						return false;
				}
			}
			else
			{
				if ( header )
				{
					if ( ! this.SettingsResolved.CanResizeHeaderVertical )
						return false;
				}
				else
				{
					if ( ! this.SettingsResolved.CanResizeCellVertical )
						return false;
				}
			}
			
			return true;
		}

		void IAdjustableLayoutItem.ApplyAdjustment( Point delta, UIElement dragElement )
		{
			// The span-resize flag is cleared before the drag ends, so a re-entrant call takes the
			// normal resize path.
			if ( this.isSpanResizing )
			{
				this.isSpanResizing = false;

				UltraTree tree = this.Control;
				Point pt = tree.PointToClient( System.Windows.Forms.Control.MousePosition );
				tree.GridBagLayoutDragManager.ColumnSpanResizeDragEnd( pt, dragElement, this.HeaderLayoutItem, this.CellLayoutItem );
			}
			else
			{
				// An ordinary resize goes through the column set's layout manager using the drag
				// delta.
				this.ColumnSet.LayoutManager.ResizeColumn( dragElement, delta );
			}
		}

		void IAdjustableLayoutItem.GetAdjustmentRange( Point point, out UIElementAdjustmentRangeParams range, UIElement element, LayoutItemResizeDirection resizeDirection )
		{
			this.LayoutInfo.GetAdjustmentRange( element, point, resizeDirection, out range );

			// During a span resize the adjustment bars are hidden. Upward movement is limited so
			// the element cannot shrink below the layout item's minimum height. For example, with
			// Top 10, Bottom 40 and MinimumSize.Height 20, maxDeltaUp is min(0, 10+20-40), which
			// is -10.
			if ( this.isSpanResizing )
			{
				range.leftRightAdjustmentBar = Rectangle.Empty;
				range.upDownAdjustmentBar    = Rectangle.Empty;

				ILayoutItem layoutItem = null;
				if ( element is UltraTreeNodeCellUIElement )
					layoutItem = this.CellLayoutItem;
				else
					layoutItem = this.HeaderLayoutItem;
				if ( null != layoutItem )
					range.maxDeltaUp = Math.Min( 0, element.Rect.Top + layoutItem.MinimumSize.Height - element.Rect.Bottom );
			}
		}

		bool IAdjustableLayoutItem.CanStartAdjustment( MouseEventArgs e, bool allowSpanResize, System.Windows.Forms.Orientation resizeDirection, UIElement element)
		{
			UltraTree tree = this.Control;
			// Columns cannot be resized while a cell is being edited.
			if ( null != tree && tree.IsCellInEditMode )
			{
				return false;
			}
			else if ( null != tree && tree.GridBagLayoutDragManager.IsInSpanResizeMode )
			{
				// In span-resize mode, an adjustment is allowed only when the caller permits span
				// resizing. Starting one sets the flag that the later drag callbacks check.
				if ( allowSpanResize )
				{
					this.isSpanResizing = true;
					bool horizontal = System.Windows.Forms.Orientation.Horizontal == resizeDirection;
					this.Control.GridBagLayoutDragManager.ColumnSpanResizeDragStart( this, horizontal, element );
				}
				else
				{
					return false;
				}
			}

			return true;
		}

		void IAdjustableLayoutItem.OnNewDeltaX( int newDeltaX, UIElement element )
		{
			UltraTree tree = this.Control;
			if ( this.isSpanResizing )
			{
				Point pt = tree.PointToClient( System.Windows.Forms.Control.MousePosition );

				tree.GridBagLayoutDragManager.ColumnSpanResizeDragMove( pt, element, this.HeaderLayoutItem, this.CellLayoutItem );
			}
		}

		void IAdjustableLayoutItem.OnNewDeltaY( int newDeltaX, UIElement element )
		{
			UltraTree tree = this.Control;
			if ( this.isSpanResizing )
			{
				Point pt = tree.PointToClient( System.Windows.Forms.Control.MousePosition );
				tree.GridBagLayoutDragManager.ColumnSpanResizeDragMove( pt, element, this.HeaderLayoutItem, this.CellLayoutItem );
			}
		}

		Cursor IAdjustableLayoutItem.GetAdjustableCursor( Point point, bool allowSpanResize, LayoutItemResizeDirection resizeDirection)
		{
			UltraTree tree = this.Control;
			if ( allowSpanResize && null != tree && tree.GridBagLayoutDragManager.IsInSpanResizeMode )
			{
				// No cursor is given for a diagonal direction. Any other non-zero direction gets
				// the vertical span cursor, and zero gets the horizontal one.
				if ( LayoutItemResizeDirection.Diagnonal == resizeDirection )
					return null;
				else if ( resizeDirection != 0 )
					return tree.SpanResizeCursorVert;
				else
					return tree.SpanResizeCursorHorz;
			}

			return null;
		}

		/// <summary>
		/// An aborted drag must clear the flag and tell the drag manager. Otherwise the next
		/// adjustment would be treated as a span resize.
		/// </summary>
		void IAdjustableLayoutItem.OnElementAdjustmentAborted()
		{
			if ( this.isSpanResizing )
			{
				this.isSpanResizing = false;
				this.Control.GridBagLayoutDragManager.ColumnSpanResizeDragAbort();
			}
		}

		#endregion // IAdjustableLayoutItem Members

		#region IValueListsCollectionProvider Members

		Control IValueListsCollectionProvider.Control
		{
			get
			{
				return this.Control;
			}
		}

		ValueListsCollection IValueListsCollectionProvider.ValueLists
		{
			get
			{
				// The column supplies no value lists collection of its own and only exposes its
				// control.
				return null;
			}
		}

		#endregion
		#region OnDispose
		/// <summary>
		/// Overriden. Called when this object is about to be disposed off.
		/// </summary>
		protected override void OnDispose() 
		{			
			// Handlers are removed before references are dropped, so disposed holders stop calling
			// back into this column. The active-cell holder is not handled here.
			if ( null != this.layoutInfo )
			{
				this.layoutInfo.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.layoutInfo.Dispose( );
				this.layoutInfo = null;
			}

			if ( null != this.cellAppearanceHolder )
			{
				cellAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.cellAppearanceHolder = null;
			}

			if ( null != this.headerAppearanceHolder )
			{
				headerAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.headerAppearanceHolder = null;
			}
		}
		#endregion // OnDispose

		#region HookEditorEvents


		internal void HookEditorEvents(EmbeddableEditorBase editor, bool hook)
		{
			if (null == editor)
				return;

			// The handler sets added and removed must match. Subscribing twice without unhooking
			// would raise each tree event twice.
			if (hook)
			{
				editor.BeforeEnterEditMode += new CancelEventHandler( this.OnEditor_BeforeEnterEditMode );
				editor.AfterEnterEditMode += new EventHandler( this.OnEditor_AfterEnterEditMode );

				editor.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler( this.OnEditor_BeforeExitEditMode );
				editor.AfterExitEditMode += new EventHandler( this.OnEditor_AfterExitEditMode );

				// Key Event
				editor.KeyDown += new KeyEventHandler( this.OnEditor_KeyDown );
				editor.KeyPress += new KeyPressEventHandler( this.OnEditor_KeyPress );
				editor.KeyUp += new KeyEventHandler( this.OnEditor_KeyUp );

				// Value Changed
				editor.ValueChanged += new EventHandler(this.OnEditor_ValueChanged);
			}
			else
			{
				editor.BeforeEnterEditMode -= new CancelEventHandler( this.OnEditor_BeforeEnterEditMode );
				editor.AfterEnterEditMode -= new EventHandler( this.OnEditor_AfterEnterEditMode );

				editor.BeforeExitEditMode -= new Infragistics.Win.BeforeExitEditModeEventHandler( this.OnEditor_BeforeExitEditMode );
				editor.AfterExitEditMode -= new EventHandler( this.OnEditor_AfterExitEditMode );

				// Key Event
				editor.KeyDown -= new KeyEventHandler( this.OnEditor_KeyDown );
				editor.KeyPress -= new KeyPressEventHandler( this.OnEditor_KeyPress );
				editor.KeyUp -= new KeyEventHandler( this.OnEditor_KeyUp );

				// Value Changed
				editor.ValueChanged -= new EventHandler(this.OnEditor_ValueChanged);
			}
		}

		#endregion // HookEditorEvents


		#region OnEditor_KeyDown

		internal void OnEditor_KeyDown(object sender, KeyEventArgs e)
		{
			UltraTree tree = this.Control;

			if ( null != tree )
				tree.ProcessKeyMessage( KeyMessageType.Cell | KeyMessageType.KeyDown, e );
		}

		#endregion // OnEditor_KeyDown

		#region OnEditor_KeyPress

		internal void OnEditor_KeyPress(object sender, KeyPressEventArgs e)
		{
			UltraTree tree = this.Control;

			if ( null != tree )
				tree.ProcessKeyMessage( KeyMessageType.Cell | KeyMessageType.KeyPress, e );
		}

		#endregion // OnEditor_KeyPress

		#region OnEditor_KeyUp

		internal void OnEditor_KeyUp(object sender, KeyEventArgs e)
		{
			UltraTree tree = this.Control;

			if ( null != tree )
				tree.ProcessKeyMessage( KeyMessageType.Cell | KeyMessageType.KeyUp, e );
		}

		#endregion // OnEditor_KeyUp

		#region OnEditor_ValueChanged

		private void OnEditor_ValueChanged( object sender, EventArgs e )
		{
			EmbeddableEditorBase editor = sender as EmbeddableEditorBase;
			UltraTree tree = this.Control;

			if ( null != editor && null != tree )
			{
				UltraTreeNode node = tree.ActiveNode; 
				UltraTreeNodeColumn column = tree.ActiveCellColumn;

				// Any value change marks the active cell as edited, which enables validation on
				// exit.
				tree.ActiveCellEditValueChanged = true;

				CellValueChangedEventArgs ce = new CellValueChangedEventArgs ( node, column,	editor );

				tree.FireEvent(TreeEventIds.CellValueChanged, ce );
			}
		}

		#endregion // OnEditor_ValueChanged        

		#region OnEditor_BeforeEnterEditMode

		internal void OnEditor_BeforeEnterEditMode( object sender, System.ComponentModel.CancelEventArgs e)
		{
			EmbeddableEditorBase editor = sender as EmbeddableEditorBase;
			UltraTree tree = this.Control;

			if ( null != editor && null != tree )
			{
				UltraTreeNode node = tree.ActiveNode; 
				UltraTreeNodeColumn column = tree.ActiveCellColumn;

				BeforeCellEnterEditModeEventArgs ce = new BeforeCellEnterEditModeEventArgs ( node, column );

				tree.FireEvent(TreeEventIds.BeforeCellEnterEditMode, ce );

				// Propagate the value of cancel from the cancel event args.
				//
				e.Cancel = ce.Cancel;

				// A cancelled entry unhooks this column's handlers, because AfterExitEditMode,
				// which normally unhooks them, will not follow. Otherwise the changed flag is
				// reset for the new edit session.
				if (e.Cancel)
					this.HookEditorEvents(editor, false);
				else
					tree.ActiveCellEditValueChanged = false;
			}
		}

		#endregion // OnEditor_BeforeEnterEditMode

		#region OnEditor_AfterEnterEditMode

		internal void OnEditor_AfterEnterEditMode(object sender, EventArgs e)
		{
			EmbeddableEditorBase editor = sender as EmbeddableEditorBase;
			UltraTree tree = this.Control;

			if ( null != editor && null != tree )
			{
				UltraTreeNode node = tree.ActiveNode; 
				UltraTreeNodeColumn column = tree.ActiveCellColumn;

				// check to see if we should select the text of the editor
				// control
				if ( node.CellClickActionResolved == CellClickAction.EditCellSelectText &&
					 editor.SupportsSelectableText )
				{
					string text = editor.CurrentEditText;
					int editControlTextLength = text != null ? text.Length : 0;

					if ( editControlTextLength > 0 )
					{
						editor.SelectionStart = 0;
						editor.SelectionLength = editControlTextLength;
					}
				}

				AfterCellEnterEditModeEventArgs ce = new AfterCellEnterEditModeEventArgs ( node, column );

				tree.FireEvent(TreeEventIds.AfterCellEnterEditMode, ce );
			}
		}

		#endregion // OnEditor_AfterEnterEditMode

		#region OnEditor_BeforeExitEditMode

		internal void OnEditor_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
		{
			EmbeddableEditorBase editor = sender as EmbeddableEditorBase;
			UltraTree tree = this.Control;

			// Validation needs both the active node and the active cell column. Without them the
			// exit proceeds with no events fired.
			if (editor == null || tree == null) return;

			UltraTreeNode node = tree.ActiveNode;
			UltraTreeNodeColumn column = tree.ActiveCellColumn;

			if (node == null || column == null) return;

			BeforeCellExitEditModeEventArgs ce = new BeforeCellExitEditModeEventArgs
				(node, column, e.ApplyChanges);

			// fire BeforeCellExitEditMode event
			tree.FireEvent(TreeEventIds.BeforeCellExitEditMode, ce);

			// update e.Cancel with ce.Cancel
			e.Cancel = ce.Cancel;

			// if the node has been removed from the control then return
			//
			if ( node.Control == null ) return;

			// only validate when the value was changed while in edit mode
			if ( !tree.ActiveCellEditValueChanged ) return;

			// Validation runs only when no handler cancelled and ApplyChanges is still true.
			// Discarding changes skips validation.
			if( !e.Cancel && ce.ApplyChanges )
			{
				e.Cancel = this.BeforeCellExitEditModeHelper( node, column, editor );										
			}
		}

		internal bool BeforeCellExitEditModeHelper( UltraTreeNode node, UltraTreeNodeColumn column, EmbeddableEditorBase editor )
		{
			TreeNodesCollection nodeCollection = node.ParentNodesCollection;

			// If the node is bound to a data source and the nodes collection
			// is disposing, then skip validation.
			//
			if ( null != node.ListObject && null != nodeCollection && nodeCollection.IsDataSourceDisposing )
				return true;
			
			UltraTree tree = node.Control;

			// validate the current edit value and if it is ok change the value
			// in the cell
			//
			bool cancel = false;
			string message = string.Empty;
			System.Exception ex = null;


			// When the editor's value is invalid, the raw edit text is kept as newValue. This is
			// what the nullable check and the DataError event see.
			object newValue = editor.IsValid ? editor.Value : editor.CurrentEditText;
			// ValidateCellContents checks the editor value and then tries converting it to the
			// column type. On failure, message carries the conversion or editor error text.
			bool valid = ValidateCellContents(editor, out ex, out message);

			// make sure that the value is ok per the column setting for nullable
			//
			bool violatesNullable = valid ? 
				node.VerifyNullCellValue(this, newValue ) == false :
				false;

			if ( violatesNullable )
				valid = false;

			if (valid == true)
			{
				// This overload may replace newValue with the column's null representation before
				// it is stored as the pending cell value.
				node.VerifyNullCellValue(this, newValue, out newValue);

				try
				{					
					// Storing can throw for a value of the wrong type. The exception is kept so
					// that the DataError event receives it as ex.
					node.SetPendingCellValue( column, newValue );
				}
				catch( System.Exception e )
				{
					// if this failed then the value is probably an invalid type. The
					// developer can deal with this through the data error event.
					//
					valid = false;
					ex = e;
				}
			}

			// Invalid values raise CellValidationError first. Its args decide whether DataError is
			// raised, whether the old value is restored, and whether editing continues.
			if (!valid)
			{				
				CellValidationErrorEventArgs ce = 
					new CellValidationErrorEventArgs ( node, column );

				tree.FireEvent(TreeEventIds.CellValidationError, ce );

				if ( ce.RaiseDataErrorEvent )
				{
						
					object originalValue = newValue;

					// A nullable violation replaces the message with one naming the column by its
					// resolved text, or by its index when that text is empty.
					if ( violatesNullable )
					{
						string name = this.TextResolved;
						if ( name.Length == 0 )
							name = this.Index.ToString();
						message = SR.GetString("ViolatesNullable_Error_Message", name);
					}

					DataErrorEventArgs deArgs = new DataErrorEventArgs (node, column, ex, originalValue, message);

					tree.FireEvent(TreeEventIds.DataError, deArgs);

					if ( deArgs.DisplayMessageBox )						
						Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show( deArgs.ErrorTextResolved
							, SR.GetString("DataError_MessageBox_Title")
							, System.Windows.Forms.MessageBoxButtons.OK
							, System.Windows.Forms.MessageBoxIcon.Information );
				}

				if ( ce.RestoreOriginalValue )
				{
					// The committed cell value is read back into the editor, discarding the user's
					// edit.
					editor.Value = node.GetCellValueHelper( column, false );
				}

				if ( ce.StayInEditMode && editor.SupportsSelectableText )
				{
					editor.SelectionStart = 0;
					editor.SelectionLength = editor.CurrentEditText.Length;
				}

				// Staying in edit mode returns true, which cancels the editor's exit. The child
				// elements are then dirtied, verified and repainted so the cell shows the edit
				// state again.
				if ( ce.StayInEditMode )
				{
					cancel = true;
					if( editor.CanFocus )
						editor.Focus();

					if ( null != node && null != tree && null != tree.UIElement )
					{
						tree.UIElement.DirtyChildElements( false );
						tree.UIElement.VerifyChildElements();						
						tree.Refresh( );
					}
				}
			}

			return cancel;
		}

		private bool ValidateCellContents(EmbeddableEditorBase editor, out Exception exception, out string message)
		{
			if (editor != null)
			{
				Debug.Assert(editor.IsInEditMode, "Editor is not in edit mode, value may not have been set!");
			}

			message = string.Empty;
			exception = null;
			bool valid = true;
			object newValue = null;
			
			try
			{
				// check whether the value on the editor is valid
				string invalidString;
				// IsValidValue reports an editor-level failure through invalidString. In that case
				// the raw edit text is passed on to conversion instead of the editor value.
				if ( editor.IsValidValue( out invalidString ) )
				{
					newValue = editor.Value;
					// A null editor value is normalised to DBNull.Value, so ConvertValueToDataType
					// passes it through unchanged for typed columns.
					newValue = newValue == null ? System.DBNull.Value : newValue;
				}
				else
				{
					message = invalidString;												
					newValue = editor.CurrentEditText;															
					valid = false;
				}
			}
            catch (DataFilterException)
            {
                throw;
            }
			catch( System.Exception e )
			{
				exception = e;
			}


			// convert the value to the column's data type
			
			UltraTreeNode activeNode = 
				this.Control != null ? this.Control.ActiveNode : null;

			string typeConverterFailureMessage;
			object convertedValue = ConvertValueToDataType(activeNode, newValue, out typeConverterFailureMessage);

			// A null conversion result marks the value invalid even if the editor accepted it.
			if (convertedValue == null)
			{
				valid = false;
			}

			// On failure the conversion message replaces any editor message, including when the
			// editor was the part that rejected the value.
			message = valid ? message : typeConverterFailureMessage;

			return valid;
		}

		internal object ConvertValueToDataType(UltraTreeNode node, object valueToConvert, out string message)
		{
			message = string.Empty;

			// When DataType is typeof(object) no conversion is attempted: a non-null value passes
			// through unchanged and null becomes DBNull.Value, so this path never reports a
			// failure message.
			if (this.DataType == typeof(object))
			{
				if (valueToConvert != null)
					return valueToConvert;
				else
					return System.DBNull.Value;
			}

			bool conversionFailed = false;

			object convertedValue = null;
			PropertyDescriptor propDesc = 
				node != null ? node.GetBoundPropertyDescriptor( this ) : null;

			// DBNull is passed through as-is for every data type, so a cleared cell never reaches
			// the Convert or TypeConverter attempts below.
			if (valueToConvert is System.DBNull)
			{
				convertedValue = valueToConvert;
			}
			else			
			{
				// With no bound property descriptor, conversion tries Convert.ChangeType first
				// with the column's FormatProvider and then with the default provider. The first
				// non-null result wins.
				if (propDesc == null)
				{
					if( valueToConvert != null &&
						valueToConvert.GetType() == this.DataType )
					{
						convertedValue = valueToConvert;
					}

					if ( convertedValue == null)
					{
						// first try using the column's format provider
						try
						{
							convertedValue = System.Convert.ChangeType( valueToConvert, this.DataType, this.formatProvider );
						}
						catch
						{
							// A failure here only sets the flag. The next attempt still runs, and
							// the flag stays set even if a later attempt succeeds, so a message
							// can be returned together with a converted value.
							conversionFailed = true;
						}
					}

					if (convertedValue == null)
					{
						try
						{
							// now try using the default format provider
							convertedValue = System.Convert.ChangeType( valueToConvert, this.DataType );
						}
						catch
						{
							conversionFailed = true;
						}
					}
				}
				else
				{
					// the only way we can get here is if the dataSource for the control is a IListSource/IList
					// (i.e. something that supports propertydescriptors)
					//
					if ( valueToConvert != null && valueToConvert.GetType() == propDesc.PropertyType )
					{
						convertedValue = valueToConvert;
					}
					else if (valueToConvert != null && 
						propDesc.PropertyType != null && 
						propDesc.PropertyType.IsInstanceOfType(valueToConvert))
					{
						convertedValue = valueToConvert;
					}
					else if ( valueToConvert is string ||
							this.DataType == typeof(string) ||
							( null != valueToConvert && propDesc.Converter.CanConvertFrom( valueToConvert.GetType() ) ) )
					{
						// use the PropertyDescriptor's type converter to convert the raw value to the
						// property's type
						try
						{
							convertedValue = propDesc.Converter.ConvertFrom( null, this.FormatProvider as CultureInfo, valueToConvert );
						}
						catch (Exception)
						{
							conversionFailed = true;
						}
					}

					// Fallback order is Convert with the column provider, then the converter
					// without culture, then Convert with the default provider. Each step runs only
					// while the result is still null.
					if ( null == convertedValue )
					{
						try
						{
							// use our format provider to try to convert the value.
							//
							convertedValue = System.Convert.ChangeType( valueToConvert, this.DataType, this.formatProvider );
						}
						catch( Exception )
						{
							conversionFailed = true;
						}
					}

					if ( convertedValue == null)
					{
						try
						{
							// try the PropertyDescriptor's type converter one last time and see if
							// it can handle the conversion
							convertedValue = propDesc.Converter.ConvertFrom( valueToConvert );
						}
						catch( Exception )
						{
							conversionFailed = true;
						}
					}

					if (convertedValue == null)
					{
						try
						{
							// and at last try the default converter for the Data Type
							convertedValue = System.Convert.ChangeType( valueToConvert, this.DataType );
						}
						catch( Exception )
						{
							conversionFailed = true;
						}
					}
				}
			}
			
			// The message names the value's runtime type, or "(null)", and the property type when
			// bound, else DataType. For example, a string "abc" going into an int column reports
			// System.String and System.Int32.
			if (conversionFailed)
			{
				string valueTypeName = valueToConvert != null ? valueToConvert.GetType().ToString() : "(null)";

				Type columnDataType = propDesc != null ? propDesc.PropertyType : this.DataType;

				message = SR.GetString("DataErrorUnableToConvert", valueTypeName, columnDataType );
			}

			// Null means conversion failed. A converter that legitimately returns null is
			// indistinguishable from failure, and the caller treats it as invalid.
			return convertedValue;

		}
		#endregion // OnEditor_BeforeExitEditMode

		#region OnEditor_AfterExitEditMode

		internal void OnEditor_AfterExitEditMode(object sender, EventArgs e)
		{
			// unhook the editor events first;
			EmbeddableEditorBase editor = sender as EmbeddableEditorBase;
			UltraTree tree = this.Control;

			if ( null != editor && null != tree )
			{
				UltraTreeNode node = tree.ActiveNode; 
				UltraTreeNodeColumn column = tree.ActiveCellColumn;

				// Handlers are removed before AfterCellExitEditMode is raised, so the editor no
				// longer forwards events here during or after that event.
				this.HookEditorEvents(editor, false);
				AfterCellExitEditModeEventArgs ce = new AfterCellExitEditModeEventArgs ( node, column );
				tree.FireEvent(TreeEventIds.AfterCellExitEditMode, ce );				
			}			
		}

		#endregion // OnEditor_AfterExitEditMode

		#region EditorComponent

		/// <summary>
		/// Gets/sets the component that provides the editor for the cells of this column.
		/// </summary>
		[TypeConverter(typeof(EmbeddableEditorBase.EmbeddableEditorComponentConverter))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeNodeColumn_EditorComponent")]
		public System.ComponentModel.Component EditorComponent
		{
			get
			{ 
				UltraTree tree = this.Control;
				// The editor component is resolved lazily from its serialised name, under the same
				// conditions and with the same one-time lookup as ValueList.
				if ( null == this.editorComponent && null != this.editorComponentName &&
					null != tree &&
					false == tree.Initializing &&
					! tree.Disposing &&
					! tree.IsDisposed )
				{
					try
					{
						UIPermission perm = new UIPermission( UIPermissionWindow.AllWindows );
						if ( Utilities.CanAssert )
							perm.Assert( );

						Control container = tree.EditorControlContainer;
						System.ComponentModel.Component c = null;
						if ( null != container )
							c = Utilities.FindContainedComponentByName( container, this.editorComponentName );

						// Only components implementing IProvidesEmbeddableEditor are accepted,
						// matching the check in the setter.
						if ( c is IProvidesEmbeddableEditor )
							this.editorComponent = c;

						// Reset the editorComponentName to indicate that we have been
						// through the resolution routine.
						//
						this.editorComponentName = null;
					}
					catch ( System.Security.SecurityException )
					{
					}
				}
				return this.editorComponent;
			}
			set 
			{
				if ( value != this.editorComponent )
				{
					// Null is allowed to clear the editor component. Any other value must
					// implement IProvidesEmbeddableEditor, or an ArgumentException is thrown.
					if ( null != value && ! ( value is IProvidesEmbeddableEditor ) )
						throw new System.ArgumentException( SR.GetString( "LER_Exception_ComponentMustImplementIProvidesEmbeddableEditor" ) );

					this.editorComponent = value; 
					this.editorComponentName = null; 
					this.NotifyPropChange( PropertyIds.EditorComponent );
				}
			}
		}

		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeEditorComponent()
		{
			return null != this.editorComponent;
		}
		
		/// <summary>
		/// API for the design time UI
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetEditorComponent()
		{
			this.EditorComponent = null;
		}
		#endregion // EditorComponent

        #region UltraTreeNodeColumnTypeConverter

        /// <summary>
		/// Type converter for the UltraTreeNodeColumn object. It expands the column's properties in the designer
		/// and converts the column to an InstanceDescriptor for code serialization.
		/// </summary>
        public sealed class UltraTreeNodeColumnTypeConverter : ExpandableObjectConverter 
		{
			/// <summary>
			/// Overriden. Indicates whether this converter can convert an object to the given destination type using the context.
			/// </summary>
			/// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
			/// <param name="destinationType">A Type that represents the type you want to convert to.</param>
			/// <returns>True if this converter can perform the conversion; otherwise, false.</returns>
			public override bool CanConvertTo( ITypeDescriptorContext context,Type destinationType ) 
			{
				if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
					return true;

				return base.CanConvertTo( context, destinationType );
			}

			/// <summary>
			/// Overriden. Converts the given value object to the specified destination type.
			/// </summary>
			/// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
			/// <param name="culture">The culture into which value is being converted.</param>
			/// <param name="value">The object to convert.</param>
			/// <param name="destinationType">The Type to convert the value parameter to.</param>
			/// <returns>An Object that represents the converted value.</returns>
			public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType ) 
			{                
				if ( destinationType == null ) 
				{
					throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_17"));
				}

				if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) && 
					value is UltraTreeNodeColumn ) 
				{
					// The instance descriptor uses the parameterless constructor and is marked
					// incomplete, so the designer serialises the properties separately.
					ConstructorInfo  ctor = value.GetType().GetConstructor(new Type[]{});
					if ( ctor != null ) 
						return new System.ComponentModel.Design.Serialization.InstanceDescriptor( ctor, new object[]{}, false );
				}

				return base.ConvertTo( context, culture, value, destinationType );
			}

			/// <summary>
			/// Initializes a new <see cref="UltraTreeNodeColumnTypeConverter"/>.
			/// </summary>
			public UltraTreeNodeColumnTypeConverter() : base() 
			{									
			}
		}
		#endregion		
	}
}
