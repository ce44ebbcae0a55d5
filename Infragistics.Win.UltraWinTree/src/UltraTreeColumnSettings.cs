using System;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinTree;
using System.Text;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree.Design;


namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Object that holds the default column settings for an <see cref="UltraTree"/>.
	/// </summary>
    /// <remarks>
    /// <para class="body">To access the settings held by <see cref="UltraTreeColumnSettings"/>, please use the <see cref="UltraTree.ColumnSettings"/> property.</para>
    /// </remarks>
    /// <seealso cref="UltraTree.ColumnSettings"/>
	[ TypeConverter( typeof( ExpandableObjectConverter ) )
	,Serializable()
	]
	public class UltraTreeColumnSettings : SubObjectBase, ISerializable, IDeserializationCallback
	{
		#region Constants

		/// <summary>
		/// These constants are the defaults for the members whose default is not an enum's Default
		/// value. The ShouldSerialize and Reset methods compare against them.
		/// </summary>
		private const NodeLayoutLabelStyle defaultLabelStyle = NodeLayoutLabelStyle.Separate;
		private const ShowBandNodes	defaultShowBandNodes = ShowBandNodes.OnlyForSiblingBands;
		private const bool defaultAutoGenerateColumnSets = true;
		/// <summary>
		/// The default Shift is a modifier, so resetting always passes the check in the
		/// MultiSortModifierKey setter.
		/// </summary>
		private const Keys defaultMultiSortModifierKey = Keys.Shift;

		#endregion // Constants

		#region Private Vars

		private UltraTree owningControl = null;

		/// <summary>
		/// The value -1 means no pending index. Any other value is an index into ColumnSets that
		/// has not yet been resolved by the RootColumnSet getter.
		/// </summary>
		private int rootColumnSetIndex = -1;

		private DefaultableBoolean allowSorting = DefaultableBoolean.Default;
		private GridBagLayoutAllowMoving allowColMoving = GridBagLayoutAllowMoving.Default;
		private LayoutSizing allowCellSizing = LayoutSizing.Default;
		private LayoutSizing allowLabelSizing = LayoutSizing.Default;

		private AppearanceHolder cellAppearanceHolder = null;
		private DefaultableBoolean cellWrapText = DefaultableBoolean.Default;

		private AppearanceHolder columnHeaderAppearanceHolder = null;
		private DefaultableBoolean columnHeaderWrapText = DefaultableBoolean.Default;

		private NodeLayoutLabelPosition labelPosition = NodeLayoutLabelPosition.Default;

		private NodeLayoutLabelStyle labelStyle;

		private string nullText = string.Empty;

		private UltraTreeColumnSet rootColumnSet = null;

		private ShowBandNodes showBandNodes = defaultShowBandNodes;

		private DefaultableBoolean showSortIndicators = DefaultableBoolean.Default;
		
		private ColumnSetsCollection columnSets = null;

		private AutoFitColumns autoFitColumns = AutoFitColumns.None;

		private UIElementBorderStyle borderStyleCell = UIElementBorderStyle.Default;
		private UIElementBorderStyle borderStyleColumnHeader = UIElementBorderStyle.Default;

		private GridBagLayoutAllowSpanSizing allowCellSpanSizing = GridBagLayoutAllowSpanSizing.Default;
		private GridBagLayoutAllowSpanSizing allowLabelSpanSizing = GridBagLayoutAllowSpanSizing.Default;

		private ColumnSettingsSettingsResolved settingsResolved = null;

		private HeaderStyle headerStyle = HeaderStyle.Default;

		private ColumnAutoSizeMode columnAutoSizeMode = ColumnAutoSizeMode.Default;

		/// <summary>
		/// The starting size comes from ColumnSettingsUltimateDefaults.
		/// ShouldSerializeColumnHeaderImageSize and ResetColumnHeaderImageSize compare against the
		/// same value, so the three must stay consistent.
		/// </summary>
		private System.Drawing.Size columnHeaderImageSize = ColumnSettingsUltimateDefaults.ColumnHeaderImageSize;

		private bool autoGenerateColumnSets = defaultAutoGenerateColumnSets;

		private Keys multiSortModifierKey = defaultMultiSortModifierKey;

		// Appearance for the active cell
		private AppearanceHolder activeCellAppearanceHolder = null;

		private AllowCellEdit allowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Default;

		// Moved from ColumnSet
		private Infragistics.Win.UltraWinTree.TabNavigation tabNavigation = Infragistics.Win.UltraWinTree.TabNavigation.Default;

		private EmbeddableEditorManager embeddableEditorManager;

		private TipStyleCell tipStyleCell = TipStyleCell.Default;

		/// <summary>
		/// The version starts at Int32.MinValue, so the first call to DirtyBorderStyleVersionNumber
		/// yields MinValue + 1. Only equality with a cached copy matters.
		/// </summary>
		private int borderStyleVersionNumber = Int32.MinValue;

		#endregion Private Vars

		#region Constructor

		/// <summary>
		/// Initializes an instance of the <see cref="UltraTreeColumnSettings"/> class.
		/// </summary>
		public UltraTreeColumnSettings( )
		{
		}

		/// <summary>
		/// The owner is given at construction here. The public constructor leaves it null until
		/// InitControl is called.
		/// </summary>
		internal UltraTreeColumnSettings( UltraTree owningControl )
		{
			this.owningControl = owningControl;
		}

		#endregion // Constructor

		#region Public Properties

		#region ActiveCellAppearance

		/// <summary>
		/// Returns or sets the <see cref="Appearance"/> object containing the appearance settings for the active cell. 
		/// </summary>
		/// <remarks>
		/// <para class="note"><b>Note</b>: Setting this property will create an <see cref="Appearance"/> object until <see cref="ResetActiveCellAppearance"/> method is called.</para>
		/// </remarks>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_P_UltraTreeColumnSettings_ActiveCellAppearance")]
        public AppearanceBase ActiveCellAppearance
		{
			get
			{
				if ( null == this.activeCellAppearanceHolder )
				{
					this.activeCellAppearanceHolder = new AppearanceHolder( );
					this.activeCellAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// The holder is bound to the control's shared Appearances collection lazily, on
				// the first read after a control is known. A holder created before the control
				// existed is bound later in the same way.
				if ( null == this.activeCellAppearanceHolder.Collection && null != this.Control )
					this.activeCellAppearanceHolder.Collection = this.Control.Appearances;

				return this.activeCellAppearanceHolder.Appearance;
			}

			set
			{
				if ( null == this.activeCellAppearanceHolder )
				{
					this.activeCellAppearanceHolder = new AppearanceHolder( );
					this.activeCellAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// The setter does not bind the holder to the control's Appearances. Only the
				// getter does that.
				if ( value != this.activeCellAppearanceHolder.Appearance )
				{
					this.activeCellAppearanceHolder.Appearance = value ;
					this.NotifyPropChange( PropertyIds.ActiveCellAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="ActiveCellAppearance"/> has been allocated.
		/// </summary>
		/// <seealso cref="ActiveCellAppearance"/>
		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasActiveCellAppearance
		{
			get
			{
				// This is false when no holder exists, and also when a holder exists without an
				// allocated appearance. Checking it lets callers avoid creating one through the
				// getter.
				return null != this.activeCellAppearanceHolder && this.activeCellAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Determines if the <see cref="ActiveCellAppearance"/> should be serialized.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeActiveCellAppearance( )
		{
			// The HasActiveCellAppearance check comes first, so the holder is known to be non-null
			// before its ShouldSerialize is called.
			return this.HasActiveCellAppearance && this.activeCellAppearanceHolder.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the <see cref="ActiveCellAppearance"/> to default.
		/// </summary>
		/// <seealso cref="ActiveCellAppearance"/>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetActiveCellAppearance( )
		{
			// This does nothing, and raises no change, when no appearance was ever allocated.
			if ( this.HasActiveCellAppearance )
			{
				this.activeCellAppearanceHolder.Reset( );
				this.NotifyPropChange( PropertyIds.ActiveCellAppearance );
			}
		}

		#endregion // ActiveCellAppearance

		#region AllowCellEdit

		/// <summary>
		/// Returns or sets whether the node cell is editable.
		/// </summary>
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_AllowCellEdit") ]
		[ LocalizedCategory("LC_Behavior") ]
		public Infragistics.Win.UltraWinTree.AllowCellEdit AllowCellEdit
		{
			get				
			{
				return this.allowCellEdit;
			}

			set
			{
				if (value != this.allowCellEdit)
				{
					this.allowCellEdit = value;
					this.NotifyPropChange(PropertyIds.AllowCellEdit);
				}
			}
		}
       
		/// <summary>
		/// This property indicates whether the AllowCellEdit property is a value other than its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAllowCellEdit()
		{
			return this.allowCellEdit != AllowCellEdit.Default;
		}

		/// <summary>
		/// Resets the AllowCellEdit property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowCellEdit()
		{
    		this.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Default;
		}

		#endregion // AllowCellEdit

		#region AllowCellSizing

		/// <summary>
		/// Indicates whether the user can resize independent cells.
		/// </summary>
        /// <remarks>
        /// <para class="body">Default is Free.</para>
        /// </remarks>
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_AllowCellSizing") ]
		[ LocalizedCategory("LC_Behavior") ]
		public LayoutSizing AllowCellSizing
		{
			get				
			{
				return this.allowCellSizing;
			}

			set
			{
				if ( value != this.allowCellSizing )
				{
					this.allowCellSizing = value;
					this.NotifyPropChange( PropertyIds.AllowCellSizing );
				}			
			}
		}

		/// <summary>
		/// Determines whether the AllowCellSizing property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAllowCellSizing()
		{
			return ( this.allowCellSizing != LayoutSizing.Default );
		}
		
		/// <summary>
		/// Resets the AllowCellSizing property to its default value of LayoutSizing.Default.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetAllowCellSizing()
		{
			this.AllowCellSizing = LayoutSizing.Default;
		}

		#endregion // AllowCellSizing

		#region AllowCellSpanSizing

		/// <summary>
		/// Indicates whether the user can resize spanning cells.
		/// </summary>
        /// <remarks>
        /// <para class="body">Default is None.</para>
        /// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_AllowCellSpanSizing") ]
		public GridBagLayoutAllowSpanSizing AllowCellSpanSizing
		{
			get				
			{
				return this.allowCellSpanSizing;
			}

			set
			{
				if ( value != this.allowCellSpanSizing )
				{
					this.allowCellSpanSizing = value;
					this.NotifyPropChange( PropertyIds.AllowCellSpanSizing );
				}			
			}
		}

		/// <summary>
		/// Determines whether the AllowCellSpanSizing property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAllowCellSpanSizing()
		{
			return ( this.allowCellSpanSizing != GridBagLayoutAllowSpanSizing.Default );
		}
		
		/// <summary>
		/// Resets the AllowCellSpanSizing property to its default value of GridBagLayoutAllowSpanSizing.Default.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetAllowCellSpanSizing()
		{
			this.AllowCellSpanSizing = GridBagLayoutAllowSpanSizing.Default;
		}

		#endregion // AllowCellSpanSizing

		#region AllowColMoving

		/// <summary>
		/// Indicates whether the user can move columns.
		/// </summary>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_AllowColMoving") ]
		public GridBagLayoutAllowMoving AllowColMoving
		{
			get				
			{
				return this.allowColMoving;
			}
			
			set
			{	
				if ( value != this.allowColMoving )
				{
					this.allowColMoving = value;
					this.NotifyPropChange( PropertyIds.AllowColMoving );
				}			
			}
		}

		/// <summary>
		/// Determines whether the AllowColMoving property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAllowColMoving()
		{
			return ( this.allowColMoving != GridBagLayoutAllowMoving.Default );
		}
		
		/// <summary>
		/// Resets the AllowColMoving property to its default value of GridBagLayoutAllowMoving.Default.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetAllowColMoving()
		{
			this.AllowColMoving = GridBagLayoutAllowMoving.Default;
		}

		#endregion // AllowColMoving

		#region AllowLabelSizing

		/// <summary>
		/// Indicates whether the user can resize independent labels.
		/// </summary>
        /// <remarks>
        /// <para class="body">Default is None.</para>
        /// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_AllowLabelSizing") ]
		public LayoutSizing AllowLabelSizing
		{
			get				
			{
				return this.allowLabelSizing;
			}

			set
			{
				if ( value != this.allowLabelSizing )
				{
					this.allowLabelSizing = value;
					this.NotifyPropChange( PropertyIds.AllowLabelSizing );
				}			
			}
		}

		/// <summary>
		/// Determines whether the AllowLabelSizing property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAllowLabelSizing()
		{
			return ( this.allowLabelSizing != LayoutSizing.Default );
		}
		
		/// <summary>
		/// Resets the AllowLabelSizing property to its default value of LayoutSizing.Default.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetAllowLabelSizing()
		{
			this.AllowLabelSizing = LayoutSizing.Default;
		}

		#endregion // AllowLabelSizing

		#region AllowLabelSpanSizing

		/// <summary>
		/// Indicates whether the user can resize spanning labels.
		/// </summary>
        /// <remarks>
        /// <para class="body">Default is None.</para>
        /// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_AllowLabelSpanSizing") ]
		public GridBagLayoutAllowSpanSizing AllowLabelSpanSizing
		{
			get				
			{
				return this.allowLabelSpanSizing;
			}

			set
			{
				if ( value != this.allowLabelSpanSizing )
				{
					this.allowLabelSpanSizing = value;
					this.NotifyPropChange( PropertyIds.AllowLabelSpanSizing );
				}			
			}
		}

		/// <summary>
		/// Determines whether the AllowLabelSpanSizing property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAllowLabelSpanSizing()
		{
			return ( this.allowLabelSpanSizing != GridBagLayoutAllowSpanSizing.Default );
		}
		
		/// <summary>
		/// Resets the AllowLabelSpanSizing property to its default value of GridBagLayoutAllowSpanSizing.Default.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetAllowLabelSpanSizing()
		{
			this.AllowLabelSpanSizing = GridBagLayoutAllowSpanSizing.Default;
		}

		#endregion // AllowLabelSpanSizing

		#region AllowSorting

		/// <summary>
		/// Indicates whether the user can sort a column.
		/// </summary>
        /// <remarks>
        /// <para class="body">Use <see cref="UltraTreeNode.Columns"/> or <see cref="ColumnsCollection.this"/>, method to get to a column and use property <see cref="UltraTreeColumn.SortComparer"/> to specify additional sort behavior such as <see cref="ComparerBase.IgnoreCase"/> that you would like set for this column.</para>
        /// </remarks>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_UltraTreeColumnSettings_AllowSorting")]
        public DefaultableBoolean AllowSorting
		{
			get
			{
				return this.allowSorting;
			}

			set
			{
				if ( value != this.allowSorting )
				{
					this.allowSorting = value;
					this.NotifyPropChange( PropertyIds.AllowSorting );
				}
			}
		}

		/// <summary>
		/// Determines whether the AllowSorting property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAllowSorting()
		{
			return ( this.allowSorting != DefaultableBoolean.Default );
		}
		
		/// <summary>
		/// Resets the AllowSorting property to its default value of DefaultableBoolean.Default.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetAllowSorting()
		{
			this.AllowSorting = DefaultableBoolean.Default;
		}

		#endregion // AllowSorting

		#region AutoFitColumns

		/// <summary>
		/// Specifies whether the grid automatically resizes the columns to accomodate the content when <see cref="UltraTreeNode.Expand()"/>, <see cref="UltraTreeNode.Collapse()"/> or other node operations are performed.
		/// </summary>
        /// <remarks>
        /// <para class="body">Default is None.</para>
        /// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_AutoFitColumns") ]
		public AutoFitColumns AutoFitColumns
		{
			get
			{
				return this.autoFitColumns;
			}

			set
			{
				if ( value != this.autoFitColumns )
				{
					this.autoFitColumns = value;
					this.NotifyPropChange( PropertyIds.AutoFitColumns );
				} 
			}
		}

		/// <summary>
		/// Determines whether the AutoFitColumns property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAutoFitColumns()
		{
			return ( this.autoFitColumns != AutoFitColumns.None );
		}
		
		/// <summary>
		/// Resets the AutoFitColumns property to its default value of AutoFitColumns.None.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetAutoFitColumns()
		{
			this.AutoFitColumns = AutoFitColumns.None;
		}

		#endregion // AutoFitColumns

		#region AutoGenerateColumnSets

		/// <summary>
		/// Specifies whether the grid should automatically generate additional Column Sets
		/// </summary>
		/// <remarks>
		/// <p class="body">When this property is true, the grid will automatically create additional 
		/// Column Sets for any nodes at a depth greater than the number of currently defined Column 
		/// Sets, based on the number of columns in the default Column Set.</p>
		/// <p class="body">Default: True</p>
		/// </remarks>
		[ LocalizedCategory("LC_Behavior"),
			DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ),
		LocalizedDescription("LD_P_UltraTreeColumnSettings_AutoGenerateColumnSets")  ]
		public bool AutoGenerateColumnSets
		{
			get
			{
				return this.autoGenerateColumnSets;
			}

			set
			{
				if ( value != this.autoGenerateColumnSets )
				{
					this.autoGenerateColumnSets = value;
					this.NotifyPropChange( PropertyIds.AutoGenerateColumnSets );
				}
			}
		}
		/// <summary>
		/// Determines whether the AutoGenerateColumnSets property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeAutoGenerateColumnSets()
		{
			// The default is true, so only an explicit false is serialized.
			return defaultAutoGenerateColumnSets != this.autoGenerateColumnSets;
		}
		/// <summary>
		/// Resets the AutoGenerateColumnSets property to its default value of true.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetAutoGenerateColumnSets()
		{
			this.AutoGenerateColumnSets = defaultAutoGenerateColumnSets;
		}
		#endregion // AutoGenerateColumnSets

		#region BorderStyleCell

        /// <summary>
        /// Indicates the border style of a cell.
        /// </summary>
        /// <seealso cref="HeaderStyle"/>
        /// <seealso cref="NodeStyle"/>
        [LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_P_UltraTreeColumnSettings_BorderStyleCell") ]
        public UIElementBorderStyle BorderStyleCell
        {
            get
            {
                return this.borderStyleCell;
            }

            set
            {
                if ( value != this.borderStyleCell )
                {
                    this.borderStyleCell = value;
                    this.NotifyPropChange( PropertyIds.BorderStyleCell );
                }
            }
        }

		/// <summary>
		/// Determines whether the BorderStyleCell property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeBorderStyleCell()
		{
			return ( this.borderStyleCell != UIElementBorderStyle.Default );
		}
		
		/// <summary>
		/// Resets the BorderStyleCell property to its default value of UIElementBorderStyle.Default.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetBorderStyleCell()
		{
			this.BorderStyleCell = UIElementBorderStyle.Default;
		}

        #endregion // BorderStyleCell

		#region BorderStyleColumnHeader

        /// <summary>
        /// Indicates the border style of a column header.
        /// </summary>
        /// <seealso cref="HeaderStyle"/>
        /// <seealso cref="NodeStyle"/>
        [LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_P_UltraTreeColumnSettings_BorderStyleColumnHeader") ]
        public UIElementBorderStyle BorderStyleColumnHeader
        {
            get
            {
                return this.borderStyleColumnHeader;
            }

            set
            {
                if ( value != this.borderStyleColumnHeader )
                {
                    this.borderStyleColumnHeader = value;
                    this.NotifyPropChange( PropertyIds.BorderStyleColumnHeader );
                }
            }
        }

		/// <summary>
		/// Determines whether the BorderStyleColumnHeader property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeBorderStyleColumnHeader()
		{
			return ( this.borderStyleColumnHeader != UIElementBorderStyle.Default );
		}
		
		/// <summary>
		/// Resets the BorderStyleColumnHeader property to its default value of UIElementBorderStyle.Default.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetBorderStyleColumnHeader()
		{
			this.BorderStyleColumnHeader = UIElementBorderStyle.Default;
		}

		#endregion // BorderStyleColumnHeader

		#region CellAppearance

		/// <summary>
		/// Indicates the appearance of a cell (ie background color, font, etc.).
		/// </summary>
		/// <seealso cref="AppearanceBase"/>
		/// <seealso cref="ShouldSerializeCellAppearance"/>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_P_UltraTreeColumnSettings_CellAppearance")]
        public AppearanceBase CellAppearance
		{
            get
            {
                // The holder is created on first access and hooked so that edits inside the
                // appearance bubble up through OnSubObjectPropChanged.
                if ( null == this.cellAppearanceHolder )
                {
                    this.cellAppearanceHolder = new AppearanceHolder( );
					this.cellAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                // This binds to owningControl's Appearances once a control is known. Until then
                // the holder has no collection.
                if ( null == this.cellAppearanceHolder.Collection && null != this.owningControl )
					this.cellAppearanceHolder.Collection = this.owningControl.Appearances;

				return this.cellAppearanceHolder.Appearance;
            }

            set
            {
                if ( null == this.cellAppearanceHolder )
                {
                    this.cellAppearanceHolder = new AppearanceHolder( );
					this.cellAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                if ( value != this.cellAppearanceHolder.Appearance )
                {
                    this.cellAppearanceHolder.Appearance = value;
                    this.NotifyPropChange( PropertyIds.CellAppearance );
                }
            }
        }

		/// <summary>
		/// Returns true if the <see cref="CellAppearance"/> has been allocated.
		/// </summary>
		/// <seealso cref="CellAppearance"/>
		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasCellAppearance
		{
			get
			{
				return null != this.cellAppearanceHolder && this.cellAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Determines if the appearance should be serialized.
		/// </summary>
        /// <seealso cref="HasCellAppearance"/>
        /// <seealso cref="CellAppearance"/>
        /// <seealso cref="ResetCellAppearance"/>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeCellAppearance( )
		{
			return this.HasCellAppearance && this.cellAppearanceHolder.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the <see cref="CellAppearance"/> to default.
		/// </summary>
		/// <seealso cref="CellAppearance"/>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetCellAppearance()
		{
			// The holder is reset rather than discarded, so its event hookup remains in place.
			if ( this.HasCellAppearance )
			{
				this.cellAppearanceHolder.Reset( );
                this.NotifyPropChange( PropertyIds.CellAppearance );
			}
		}

		#endregion // CellAppearance

		#region CellWrapText

		/// <summary>
		/// Indicates whether to wrap the text in a cell.
		/// </summary>
        /// <remarks>
        /// <para class="body">Default is False.</para>
        /// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_CellWrapText") ]
		public DefaultableBoolean CellWrapText
		{
			get
			{
				return this.cellWrapText;
			}

			set
			{
				if ( value != this.cellWrapText )
				{
					this.cellWrapText = value;
					this.NotifyPropChange( PropertyIds.CellWrapText );
				}
			}
		}

		/// <summary>
		/// Resets the CellWrapText property.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetCellWrapText()
		{
			this.CellWrapText = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Determines whether the CellWrapText property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeCellWrapText()
		{
			return ( DefaultableBoolean.Default != this.cellWrapText );
		}

		#endregion // CellWrapText

		#region ColumnAutoSizeMode

		/// <summary>
		/// Determines how columns will automatically sized.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Default is Fill. If mode is Fill and there is whitespace on the right side of
		/// the last column and the existing horizontal widths don't add to the total
		/// available width of the tree, then the grid will automatically expand the columns
		/// such that there is no whitespace on the right side.
		/// </para>
		/// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_ColumnAutoSizeMode") ]
		public ColumnAutoSizeMode ColumnAutoSizeMode
		{
			get
			{
				return this.columnAutoSizeMode;
			}

			set
			{
				if ( value != this.columnAutoSizeMode )
				{
					this.columnAutoSizeMode = value;
					this.NotifyPropChange( PropertyIds.ColumnAutoSizeMode );
				}
			}
		}

		/// <summary>
		/// Resets the ColumnAutoSizeMode property.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetColumnAutoSizeMode()
		{
			this.ColumnAutoSizeMode = ColumnAutoSizeMode.Default;
		}

		/// <summary>
		/// Determines whether the ColumnAutoSizeMode property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeColumnAutoSizeMode()
		{
			return ( ColumnAutoSizeMode.Default != this.columnAutoSizeMode );
		}

		#endregion // ColumnAutoSizeMode

		#region ColumnHeaderAppearance

		/// <summary>
		/// Indicates the appearance of the column headers.
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_P_UltraTreeColumnSettings_ColumnHeaderAppearance")]
        public AppearanceBase ColumnHeaderAppearance
		{
            get
            {
                // The header holder is created lazily, in the same way as the cell holder, and
                // hooked for change bubbling.
                if ( null == this.columnHeaderAppearanceHolder )
                {
                    this.columnHeaderAppearanceHolder = new AppearanceHolder( );
					this.columnHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                if ( null == this.columnHeaderAppearanceHolder.Collection && null != this.owningControl )
					this.columnHeaderAppearanceHolder.Collection = this.owningControl.Appearances;

				return this.columnHeaderAppearanceHolder.Appearance;
            }

            set
            {
                if ( null == this.columnHeaderAppearanceHolder )
                {
                    this.columnHeaderAppearanceHolder = new AppearanceHolder( );
					this.columnHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                if ( value != this.columnHeaderAppearanceHolder.Appearance )
                {
                    this.columnHeaderAppearanceHolder.Appearance = value;
                    this.NotifyPropChange( PropertyIds.ColumnHeaderAppearance );
                }
            }
        }

		/// <summary>
		/// Returns true if the <see cref="ColumnHeaderAppearance"/> has been allocated.
		/// </summary>
		/// <seealso cref="ColumnHeaderAppearance"/>
		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasColumnHeaderAppearance
		{
			get
			{
				return null != this.columnHeaderAppearanceHolder && this.columnHeaderAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Determines if <see cref="ColumnHeaderAppearance"/> should be serialized.
		/// </summary>
		/// <seealso cref="ColumnHeaderAppearance"/>
		/// <seealso cref="ResetColumnHeaderAppearance"/>
		/// <seealso cref="HasColumnHeaderAppearance"/>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeColumnHeaderAppearance( )
		{
			return this.HasColumnHeaderAppearance && this.columnHeaderAppearanceHolder.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the <see cref="ColumnHeaderAppearance"/> to its default values.
		/// </summary>
		/// <seealso cref="ColumnHeaderAppearance"/>
		/// <seealso cref="ShouldSerializeColumnHeaderAppearance"/>
		/// <seealso cref="HasColumnHeaderAppearance"/>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetColumnHeaderAppearance()
		{
			if ( this.HasColumnHeaderAppearance )
			{
				this.columnHeaderAppearanceHolder.Reset( );
                this.NotifyPropChange( PropertyIds.ColumnHeaderAppearance );
			}
		}

		#endregion // ColumnHeaderAppearance

		#region ColumnHeaderImageSize

		/// <summary>
		/// Indicates the size of the image in the column header.
		/// </summary>
        /// <remarks>
        /// <para class="body">Default is (16, 16).</para>
        /// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_ColumnHeaderImageSize") ]
		public Size ColumnHeaderImageSize
		{
			get
			{
				return this.columnHeaderImageSize;
			}

			set
			{
				// Size compares by value, so setting an equal size raises no notification.
				if ( value != this.columnHeaderImageSize )
				{
					this.columnHeaderImageSize = value;
					this.NotifyPropChange( PropertyIds.ColumnHeaderImageSize );
				}
			}
		}
		
		/// <summary>
		/// Determines whether the ColumnHeaderImageSize property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeColumnHeaderImageSize()
		{
			return ( this.columnHeaderImageSize != ColumnSettingsUltimateDefaults.ColumnHeaderImageSize );
		}
		
		/// <summary>
		/// Resets the ColumnHeaderImageSize property to its default value of <see cref="ColumnSettingsUltimateDefaults.ColumnHeaderImageSize"/>.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetColumnHeaderImageSize()
		{
			this.ColumnHeaderImageSize = ColumnSettingsUltimateDefaults.ColumnHeaderImageSize;
		}

		#endregion // ColumnHeaderImageSize

		#region ColumnHeaderWrapText

		/// <summary>
		/// Indicates whether to wrap the text in a column header.
		/// </summary>
        /// <remarks>
        /// <para class="body">Default is False.</para>
        /// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_ColumnHeaderWrapText") ]
		public DefaultableBoolean ColumnHeaderWrapText
		{
			get
			{
				return this.columnHeaderWrapText;
			}

			set
			{
				if ( value != this.columnHeaderWrapText )
				{
					this.columnHeaderWrapText = value;
					this.NotifyPropChange( PropertyIds.ColumnHeaderWrapText );
				}
			}
		}

		/// <summary>
		/// Resets the ColumnHeaderWrapText property.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetColumnHeaderWrapText()
		{
			this.ColumnHeaderWrapText = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Determines whether the ColumnHeaderWrapText property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeColumnHeaderWrapText()
		{
			return ( DefaultableBoolean.Default != this.columnHeaderWrapText );
		}

		#endregion // ColumnHeaderWrapText

		#region ColumnSets

		/// <summary>
		/// Returns a collection of Column Sets. 
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Returns a collection of Column Sets. Column Sets can be used to
		/// set different values for the available columns, column widths, etc.
		/// at each depth level.  This gives you more control of a particular 
		/// column width for each depth level.
		/// </p>
		/// </remarks>
		[ LocalizedCategory("LC_Behavior"),
		DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content ),
		Editor( "Infragistics.Win.UltraWinTree.Design.TreeColumnSetsCollectionEditor, Infragistics.Win.v12.1.Design, Version=12.1.20121.2135, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedDescription("LD_P_UltraTreeColumnSettings_ColumnSets") ]
		public ColumnSetsCollection ColumnSets
		{
			get
			{
				if ( null == this.columnSets )
				{
					// The collection is created with the current control, which may be null.
					// InitControl passes the control along later.
					this.columnSets = new ColumnSetsCollection( this.Control );
					this.columnSets.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.columnSets;
			}
		}

		/// <summary>
		/// This is true only when the collection exists and has something to serialize, not merely
		/// when it has been allocated.
		/// </summary>
		internal bool HasColumnSets
		{
			get
			{
				return null != this.columnSets && this.columnSets.ShouldSerialize();
			}
		}

		/// <summary>
		/// Determines if the <see cref="ColumnSets"/> should be serialized.
		/// </summary>
		/// <seealso cref="ColumnSets"/>
		/// <seealso cref="ResetColumnSets"/>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeColumnSets()
		{
			// This reads the field, so the check does not allocate the collection.
			return null != this.columnSets && this.columnSets.ShouldSerialize();
		}

		/// <summary>
		/// Resets the <see cref="ColumnSets"/> to default.
		/// </summary>
		/// <seealso cref="ColumnSets"/>
		/// <seealso cref="ShouldSerializeColumnSets"/>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetColumnSets()
		{
			if ( null != this.columnSets )
			{
				// The collection is emptied but kept, so its change hookup and any references to
				// it stay valid.
				this.columnSets.Clear( );
				this.NotifyPropChange( PropertyIds.ColumnSets  );
			}
		}

        #endregion // ColumnSets

		#region Control

		/// <summary>
		/// Returns the control associated with this object.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Returns the control associated with this object. This may return
		/// null If the object is not associated with any control.
		/// </p>
		/// </remarks>
		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public UltraTree Control
		{
			get
			{
				return this.owningControl;
			}
		}

		#endregion // Control

		#region HeaderStyle

		/// <summary>
		/// Represents the style of the column headers.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Represents the style of the column headers.
		/// </p>
		/// </remarks>
		[ LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_P_UltraTreeColumnSettings_HeaderStyle") ]
		public HeaderStyle HeaderStyle
		{
			get
			{
				return this.headerStyle;
			}

			set
			{
				if ( value != this.headerStyle )
				{
					this.headerStyle = value;
					this.NotifyPropChange( PropertyIds.HeaderStyle );
				}
			}
		}

		/// <summary>
		/// Determines whether the HeaderStyle property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeHeaderStyle()
		{
			return ( HeaderStyle.Default != this.headerStyle );
		}
		
		/// <summary>
		/// Resets the HeaderStyle property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetHeaderStyle()
		{
			this.HeaderStyle = HeaderStyle.Default;
		}

		#endregion // HeaderStyle

		#region LabelPosition

		/// <summary>
		/// Indicates the <see cref="NodeLayout.LabelPosition"/> of a node's label.
		/// </summary>
        /// <remarks>
        /// <para class="body">Default is Top.</para>
        /// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_LabelPosition") ]
		public NodeLayoutLabelPosition LabelPosition
		{
			get
			{
				return this.labelPosition;
			}

			set
			{
				if ( value != this.labelPosition )
				{
					this.labelPosition = value;
					this.NotifyPropChange( PropertyIds.LabelPosition );
				}
			}
		}

		/// <summary>
		/// Determines whether the LabelPosition property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeLabelPosition()
		{
			return ( NodeLayoutLabelPosition.Default != this.labelPosition );
		}
		
		/// <summary>
		/// Resets the LabelPosition property to its default value of NodeLayoutLabelPosition.Default.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetLabelPosition()
		{
			this.LabelPosition = NodeLayoutLabelPosition.Default;
		}

		#endregion // LabelPosition

		#region LabelStyle

		/// <summary>
		/// Indicates the <see cref="NodeLayoutLabelStyle"/> of a node's label.
		/// </summary>
        /// <remarks>
        /// <para class="body">Default is Separate.</para>
        /// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_LabelStyle") ]
		public NodeLayoutLabelStyle LabelStyle
		{
			get
			{
				return this.labelStyle;
			}

			set
			{
				if ( value != this.labelStyle )
				{
					this.labelStyle = value;
					this.NotifyPropChange( PropertyIds.LabelStyle );
				}
			}
		}

		/// <summary>
		/// Determines whether the LabelStyle property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeLabelStyle()
		{
			return ( NodeLayoutLabelStyle.Default != this.labelStyle );
		}
		
		/// <summary>
		/// Resets the LabelStyle property to its default value to NodeLayoutLabelStyle.Default.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetLabelStyle()
		{
			this.LabelStyle = NodeLayoutLabelStyle.Default;
		}

		#endregion // LabelStyle

		#region MultiSortModifierKey

		/// <summary>
		/// Used to specify the modifier key used to indicate that a user is trying to sort.
		/// </summary>
		/// <remarks>
		/// <p class="note">This property should only be set to one of the following setting</p>
		/// <ul>
		/// <li>Keys.Alt</li>
		/// <li>Keys.Control</li>
		/// <li>Keys.Shift</li>
		/// </ul>
		/// </remarks>
		[
		Browsable( false ), DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ),
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_P_UltraTreeColumnSettings_MultiSortModifierKey")  ]
		public Keys MultiSortModifierKey
		{
			get
			{
				return this.multiSortModifierKey;
			}

			set
			{
				if ( value != this.multiSortModifierKey )
				{
					// Keys.Modifiers masks the Shift, Control and Alt bits. At least one must be
					// present. For example, Keys.Shift | Keys.A is accepted and Keys.A alone
					// throws. The check runs only when the value differs from the current one.
					if ( ( value & Keys.Modifiers ) == Keys.None )
						throw new ArgumentException(SR.GetString("LD_Exception_UltraTreeNodeColumnSettings_MultiSortModifierKey"));

					this.multiSortModifierKey = value;
					this.NotifyPropChange( PropertyIds.MultiSortModifierKey );
				}
			}
		}

		/// <summary>
		/// This property indicates whether the MultiSortModifier property is a value other than its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeMultiSortModifierKey( )
		{
			return this.multiSortModifierKey != defaultMultiSortModifierKey;
		}

		/// <summary>
		/// Resets the MultiSortModifier property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMultiSortModifierKey( )
		{
			this.MultiSortModifierKey = defaultMultiSortModifierKey;
		}

		#endregion // MultiSortModifierKey

		#region NullText

		/// <summary>
		/// Gets or sets the text to display in a cell that is tied to a null value.
		/// </summary>
        /// <remarks>
        /// <para class="body">Default is the empty string.</para>
        /// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_NullText") ]
		public string NullText
		{
			get
			{
				// A null field, as left by ResetNullText or by deserialization, is normalized to
				// the empty string, so readers never see null.
				if ( null == this.nullText )
					this.nullText = string.Empty;

				return this.nullText;
			}
			set
			{
				// The comparison is against the raw field. Setting string.Empty while the field is
				// null still counts as a change and raises a notification.
				if ( value != this.nullText )
				{
					this.nullText = value;
					this.NotifyPropChange( PropertyIds.NullText );
				}
			}
		}

		/// <summary>
		/// Determines whether the NullText property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeNullText()
		{
			// Both null and the empty string mean the default, so neither is serialized.
			return null != this.nullText && this.nullText.Length > 0;
		}
		
		/// <summary>
		/// Resets the NullText property to its default value of string.Empty.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetNullText()
		{
			// Reset stores null rather than string.Empty. The getter turns it back into the empty
			// string.
			this.NullText = null;
		}

		#endregion // NullText

		#region RootColumnSet

		/// <summary>
		/// Returns an object containing root column setting.  This is also one of the columns set in the column sets collection.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// When <see cref="ColumnSets"/> has been defined then the RootColumnSet is ignored for resolving
		/// column settings.
		/// </p>
		/// <p class="body">
		/// Column Sets can be used to set different values for the avaialble columns,
		/// column widths, etc. at each depth level.  This gives you more control of a 
		/// particular column width for each depth level.
		/// </p>
		/// </remarks>
		[ LocalizedCategory("LC_Behavior"),
		DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ),
		Editor( typeof( UltraTreeColumnSetTypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedDescription("LD_P_UltraTreeColumnSettings_RootColumnSet") ]
		public UltraTreeColumnSet RootColumnSet 
		{
			get
			{
				// A non-negative index here was stored through RootColumnSetIndex during designer
				// serialization, possibly before the column sets were loaded. It is resolved
				// lazily on the first read once the collection has content to serialize.
				if ( this.rootColumnSetIndex != -1 )
				{
					// HasColumnSets is used instead of ColumnSets so that a read does not allocate
					// an empty collection. While no sets exist, the pending index is kept for a
					// later read.
					ColumnSetsCollection columnSets = this.HasColumnSets ? this.ColumnSets : null;
					if ( null != columnSets )
					{
						// Don't recreate it because it will lose the reference to the old one
						// if the new one is created. Instead just store it in this.rootColumnSet.
						//
						if ( this.rootColumnSetIndex >= 0 && ( this.rootColumnSetIndex < columnSets.Count ) )
							this.rootColumnSet = (UltraTreeColumnSet)columnSets[ this.rootColumnSetIndex ];

						// Set back to -1.
						//
						this.rootColumnSetIndex = -1;
					}				
				}

				// A root set is always returned, never null. When none was assigned or resolved,
				// an empty one is created and hooked so that its changes bubble up through
				// SubObjectPropChangeHandler.
				if ( null == this.rootColumnSet )
				{
					this.rootColumnSet = new UltraTreeColumnSet( this.Control );
					this.rootColumnSet.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// A root set created or deserialized before the owning control was known gets the
				// control here. The control may still be null if this object has no owner yet.
				if ( null == this.rootColumnSet.Control )
					this.rootColumnSet.InitControl( this.Control );

				return this.rootColumnSet;
			}
			set
			{
				if ( value != this.rootColumnSet )
				{
					// The handler is detached from the old set before the field changes. Otherwise
					// the old set would keep notifying this object after it was replaced.
					if ( null != this.rootColumnSet )
						this.rootColumnSet.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

					this.rootColumnSet = value;

					if ( null != this.rootColumnSet )
						this.rootColumnSet.SubObjectPropChanged += this.SubObjectPropChangeHandler;

					// Set back to -1.
					//
					this.rootColumnSetIndex = -1;

					this.NotifyPropChange( PropertyIds.RootColumnSet );
				}
			}
		}
		
		/// <summary>
		/// This property indicates whether the RootColumnSet property is a value other than its default value.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeRootColumnSet()
		{
			// A root set that lives inside ColumnSets is already saved with the collection and
			// restored through RootColumnSetIndex. Saving it here too would deserialize a second,
			// separate instance.
			if ( this.HasColumnSets && this.ColumnSets.Count > 0 && this.ColumnSets.Contains( this.RootColumnSet ) )
				return false;

			// This checks the field rather than the property so the check does not allocate a root
			// set.
			return null != this.rootColumnSet && this.rootColumnSet.ShouldSerialize();
		}

		/// <summary>
		/// Resets the RootColumnSet property to its default settings.
		/// </summary>
		public void ResetRootColumnSet()
		{
			// The existing instance is reset in place rather than replaced, so references held
			// elsewhere stay valid.
			if ( null != this.rootColumnSet )
				this.rootColumnSet.Reset();

			// A change is raised even when there was no root set to reset.
			this.NotifyPropChange( PropertyIds.RootColumnSet );
		}

		// These index properties are used when serializing the column settings.
		//
		/// <summary>
		/// This is public for internal purposes only. Please do not use.
		/// </summary>
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ),
		Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Never ),
		]
		public int RootColumnSetIndex 
		{
			get
			{
				if ( null != this.rootColumnSet )
				{ 
					// This returns the root set's position in ColumnSets, or -1 when the set is
					// not a member. Reading it allocates the ColumnSets collection if it does not
					// exist yet.
					return this.ColumnSets.IndexOf( this.rootColumnSet );
				}
				else
					return this.rootColumnSetIndex;
			}
			set
			{
				// The setter only records the index. The set itself is looked up on the next
				// RootColumnSet read, so the order in which the designer writes RootColumnSetIndex
				// and ColumnSets does not matter.
				this.rootColumnSetIndex = value;
			}
		}

		// All these are here for the designer to seriliaze properly.
		//
		/// <summary>
		/// This is public for internal purposes only. Please do not use.
		/// </summary>
		[ Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeRootColumnSetIndex()
		{
			// The index is written only when the root set is a member of ColumnSets. Otherwise
			// RootColumnSet itself carries the data, as decided by ShouldSerializeRootColumnSet.
			return this.RootColumnSetIndex >= 0;
		}

		#endregion // RootColumnSet

		#region ShowBandNodes

		/// <summary>
		/// Indicates whether band nodes should be displayed.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// With banded columns, the grid exposes nodes called band nodes. These nodes are actual nodes
		/// in the Nodes collection. What differentiates them is that their IsRootLevelNode property
		/// is false which indicates that they are not nodes generated from a data source. They are
		/// actually supporting nodes to host banded columns. 
		/// </p>
		/// <p class="body">
		/// This property indicates when the grid should display band nodes.
		/// </p>
		/// </remarks>
		[ LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_P_UltraTreeColumnSettings_ShowBandNodes") ]
		public ShowBandNodes ShowBandNodes
		{
			get
			{
				return this.showBandNodes;
			}

			set
			{
				if ( value != this.showBandNodes )
				{
					this.showBandNodes = value;
					this.NotifyPropChange( PropertyIds.ShowBandNodes );
				}
			}
		}
		/// <summary>
		/// Determines whether the ShowBandNodes property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeShowBandNodes()
		{
			// Unlike most members, this is compared with defaultShowBandNodes rather than an enum
			// Default value.
			return this.ShowBandNodes != defaultShowBandNodes;
		}
		
		/// <summary>
		/// Resets the ShowBandNodes property to its default value of ShowBandNodes.OnlyForSiblingBands.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowBandNodes()
		{
			this.ShowBandNodes = defaultShowBandNodes;
		}

		#endregion // ShowBandNodes

		#region ShowSortIndicators

		/// <summary>
		/// Indicates whether to show sort indicators in the column headers.
		/// </summary>
        /// <remarks>
        /// <para class="body">Default is True.</para>
        /// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_P_UltraTreeColumnSettings_ShowSortIndicators") ]
		public DefaultableBoolean ShowSortIndicators
		{
			get
			{
				return this.showSortIndicators;
			}
			set
			{
				if ( value != this.showSortIndicators )
				{
					this.showSortIndicators = value;
					this.NotifyPropChange( PropertyIds.ShowSortIndicators );
				}
			}
		}

		/// <summary>
		/// Determines whether the ShowSortIndicators property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeShowSortIndicators()
		{
			return ( this.showSortIndicators != DefaultableBoolean.Default );
		}
		
		/// <summary>
		/// Resets the ShowSortIndicators property to its default value of DefaultableBoolean.Default.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetShowSortIndicators()
		{
			this.ShowSortIndicators = DefaultableBoolean.Default;
		}

		#endregion // ShowSortIndicators

		#region TabNavigation

		/// <summary>
		/// Determines how tabbing behaves within a row when the user is tabbing through the cells.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Determines how tabbing behaves within a row when the user is tabbing through the cells.
		/// </para>
		/// </remarks>
		[ LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_P_UltraTreeColumnSettings_TabNavigation") ] 
		public Infragistics.Win.UltraWinTree.TabNavigation TabNavigation
		{
			get
			{
				return this.tabNavigation;
			}

			set
			{
				if ( this.tabNavigation != value )
				{
					this.tabNavigation = value;
					this.NotifyPropChange( PropertyIds.TabNavigation );
				}
			}
		}

		/// <summary>
		/// Determines whether the TabNavigation property has been changed from its default value.
		/// </summary>
		/// <returns>True if the property has been changed from its original default value; otherwise it returns false.</returns>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeTabNavigation( )
		{
			return TabNavigation.Default != this.tabNavigation;
		}

		/// <summary>
		/// Resets <see cref="TabNavigation"/> to its default value.
		/// </summary>
		[ EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public void ResetTabNavigation( )
		{
			this.TabNavigation = TabNavigation.Default;
		}

		internal Infragistics.Win.UltraWinTree.TabNavigation TabNavigationResolved
		{
			get
			{
				// The resolved value comes from SettingsResolved, which combines this object's
				// TabNavigation with the fallback values applied there.
				return this.SettingsResolved.TabNavigation;
			}
		}

		#endregion    // TabNavigation

		#region TipStyleCell

		/// <summary>
		/// Returns or sets whether a cell will display treetip style if cell's contents 
		/// exceed the cell width. 
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_UltraTreeColumnSettings_TipStyleCell")]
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
					this.tipStyleCell = value;
					this.NotifyPropChange(PropertyIds.TipStyleCell);
				}
			}
		}

		/// <summary>
		/// Returns whether the TipStyleCell property should be serialized.
		/// </summary>
		/// <returns>True if the property has been changed from its default value; otherwise false.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeTipStyleCell()
		{
			return this.tipStyleCell != TipStyleCell.Default;
		}

		/// <summary>
		/// Resets the TipStyleCell property to its default state.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTipStyleCell()
		{
			this.TipStyleCell = TipStyleCell.Default;
		}
		
		#endregion // TipStyleCell

		#endregion // Public Properties

		#region Private/Internal Properties

		#region DesignMode

		internal bool DesignMode
		{
			get 
			{
				// Without an owning control, this object never reports design mode.
				if ( null == this.owningControl )
					return false;

				return this.owningControl.IsDesignMode;
			}
		}

		#endregion // DesignMode

		#region SettingsResolved

		/// <summary>
		/// The resolved-settings object is created once, on first use, and kept for the life of
		/// this object.
		/// </summary>
		internal ColumnSettingsSettingsResolved SettingsResolved
		{
			get
			{
				if ( null == this.settingsResolved )
					this.settingsResolved = new ColumnSettingsSettingsResolved( this );

				return this.settingsResolved;
			}
		}

		#endregion // SettingsResolved

        #region OutlookExpressDisplayColumnSet
        
        internal UltraTreeColumnSet OutlookExpressDisplayColumnSet
		{
			get
			{
				// Outside the OutlookExpress view style, or with no owner, the raw root-set field
				// is returned. It may be null, because this path does not call the lazily creating
				// RootColumnSet getter.
				if ( null == this.owningControl || !this.owningControl.IsViewStyleOutlookExpress )
					return this.rootColumnSet;

				// In the OutlookExpress view style, the root set is preferred when it has columns.
				// Otherwise the set resolved for the tree's Nodes collection is used.
				UltraTreeColumnSet columSet = this.RootColumnSet;
				if ( null != columSet && columSet.HasColumns )
					return columSet;
				
				UltraTreeColumnSet treeCols = this.owningControl.Nodes.ColumnSetResolved;
                if (null != treeCols && treeCols.HasColumns)
                    return treeCols;

                // When neither set has columns, the root set is returned anyway. It is non-null
                // because the getter always creates one.
                return columSet;
			}
		}
		
		#endregion // OutlookExpressDisplayColumnSet

		// Embedding support
		internal EmbeddableEditorManager EditorManager
		{
			get
			{
				// The editor manager is created on first use and bound to this object.
				if ( this.embeddableEditorManager == null )
					this.embeddableEditorManager = new EmbeddableEditorManager( this );
				return this.embeddableEditorManager; 
			}
		}

		#endregion // Private/Internal Properties

		#region Public Methods

		/// <summary>
		/// Resets <see cref="UltraTreeColumnSettings"/> object to the default settings.
		/// </summary>
		public void Reset()
		{
			//Reset Each Property
			//
			ResetActiveCellAppearance();
			// Each reset goes through its property setter, so a notification is raised only for
			// the properties that actually change.
			ResetAllowCellEdit();
			ResetAllowCellSizing();
			ResetAllowCellSpanSizing();
			ResetAllowColMoving();
			ResetAllowLabelSizing();
			ResetAllowLabelSpanSizing();
			ResetAllowSorting();
			ResetAutoFitColumns();
			ResetAutoGenerateColumnSets();
			ResetBorderStyleCell();
			ResetBorderStyleColumnHeader();
			ResetCellAppearance();
			ResetCellWrapText();
			ResetColumnAutoSizeMode();
			ResetColumnHeaderAppearance();
			ResetColumnHeaderImageSize();
			ResetColumnHeaderWrapText();
			ResetColumnSets();
			ResetHeaderStyle();
			ResetLabelPosition();
			ResetLabelStyle();
			ResetMultiSortModifierKey();
			ResetNullText();
			ResetRootColumnSet();
			ResetShowBandNodes();
			ResetShowSortIndicators();
			this.ResetTabNavigation();
			this.ResetTipStyleCell();

			// The tag is reset after all properties, so Reset returns this object to the same
			// state ShouldSerialize treats as default.
			this.ResetTag();
		}

		/// <summary>
		/// Returns true if any of the <see cref="UltraTreeColumnSettings"/> properties have been changed from their default values.
		/// </summary>
		/// <returns>True if any of the object's properties have been changed; otherwise it returns false.</returns>
		public bool ShouldSerialize()
		{
			// This returns true if any property, or the tag, differs from its default. It must
			// list the same members that Reset and GetObjectData handle, or a changed value could
			// be lost on save.
			return (      
				ShouldSerializeActiveCellAppearance()
				|| ShouldSerializeAllowCellEdit()
				|| ShouldSerializeAllowCellSizing()
				|| ShouldSerializeAllowCellSpanSizing()
				|| ShouldSerializeAllowColMoving()
				|| ShouldSerializeAllowLabelSizing()
				|| ShouldSerializeAllowLabelSpanSizing()
				|| ShouldSerializeAllowSorting()
				|| ShouldSerializeAutoFitColumns()
				|| ShouldSerializeAutoGenerateColumnSets()
				|| ShouldSerializeBorderStyleCell()
				|| ShouldSerializeBorderStyleColumnHeader()
				|| ShouldSerializeCellAppearance()
				|| ShouldSerializeCellWrapText()
				|| ShouldSerializeColumnAutoSizeMode()
				|| ShouldSerializeColumnHeaderAppearance()
				|| ShouldSerializeColumnHeaderImageSize()
				|| ShouldSerializeColumnHeaderWrapText()
				|| ShouldSerializeColumnSets()
				|| ShouldSerializeHeaderStyle()
				|| ShouldSerializeLabelPosition()
				|| ShouldSerializeLabelStyle()
				|| ShouldSerializeMultiSortModifierKey()
				|| ShouldSerializeNullText()
				|| this.ShouldSerializeRootColumnSet()
				|| ShouldSerializeShowBandNodes()
				|| ShouldSerializeShowSortIndicators()
				|| this.ShouldSerializeTabNavigation()
				|| this.ShouldSerializeTipStyleCell()
				|| ShouldSerializeTag()
				);
		}

		#endregion // Public Methods

		#region Base class overrides

		#region ToString

		/// <summary>
		/// Returns an empty string.
		/// </summary>
		/// <returns>An empty string ('').</returns>
		public override string ToString()
		{
			// ExpandableObjectConverter shows ToString beside the expandable entry, so an empty
			// string leaves that entry blank in a property grid.
			return string.Empty;
		}

		#endregion // ToString

		#endregion // Base class overrides

		#region Internal Methods

		/// <summary>
		/// This can be called after construction or deserialization to attach the owner. It also
		/// passes the control to an already existing column-set collection. A collection created
		/// later receives the control in the ColumnSets getter.
		/// </summary>
		internal void InitControl( UltraTree owningControl )
		{
			this.owningControl = owningControl;
			if ( null != this.columnSets )
				this.columnSets.InitControl( owningControl );
		}
		#endregion // Internal Methods

		#region Event Handlers

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a property of a subobject has been changed.
		/// </summary>
		/// <param name="propChange">Provides information about the change.</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			PropertyIds propId = 0;

			// The three appearance checks come first, so that a change inside one of the owned
			// appearances is reported under that appearance's own property id instead of the inner
			// id. Comparing against RootAppearance tells the three holders apart.
			if ( propChange.Source is AppearanceBase
				&& this.HasActiveCellAppearance
				&& propChange.Source == this.activeCellAppearanceHolder.RootAppearance )
			{
				propId = PropertyIds.ActiveCellAppearance;
			}
			else if ( propChange.Source is AppearanceBase
				&& this.HasCellAppearance
				&& propChange.Source == this.cellAppearanceHolder.RootAppearance )
			{
				propId = PropertyIds.CellAppearance;
			}
			else if ( propChange.Source is AppearanceBase
				&& this.HasColumnHeaderAppearance
				&& propChange.Source == this.columnHeaderAppearanceHolder.RootAppearance )
			{
				propId = PropertyIds.ColumnHeaderAppearance;
			}
			else if ( propChange.PropId is PropertyIds )
			{
				propId = (PropertyIds)propChange.PropId;
			}

			// Since we cache the version number of the border styles, we need to invalidate that cache if
			// we are changing the border styles.
			if (propChange.FindPropId(PropertyIds.BorderStyleCell) != null ||
				propChange.FindPropId(PropertyIds.BorderStyleColumnHeader) != null)
			{
				this.DirtyBorderStyleVersionNumber();
			}

			// A zero propId means the change is not re-raised from this object. The base class is
			// still called, so its own handling runs in every case.
			if ( 0 != propId )
				this.NotifyPropChange( propId, propChange );

			base.OnSubObjectPropChanged( propChange );
		}

		#endregion // OnSubObjectPropChanged

		#endregion // Event Handlers

		#region Serialization

		#region GetObjectData

		[SecurityPermissionAttribute(SecurityAction.LinkDemand,SerializationFormatter=true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each property is written only when it differs from its default. On load, Reset
			// supplies the defaults for anything not written.
			if ( this.ShouldSerializeActiveCellAppearance( ) )
				Utils.SerializeProperty( info, "ActiveCellAppearance", this.activeCellAppearanceHolder );

			if ( this.ShouldSerializeAllowCellEdit( ) )
				Utils.SerializeProperty( info, "AllowCellEdit", this.AllowCellEdit );

			if ( this.ShouldSerializeAllowCellSizing( ) )
				Utils.SerializeProperty( info, "AllowCellSizing", this.AllowCellSizing );

			if ( this.ShouldSerializeAllowCellSpanSizing( ) )
				Utils.SerializeProperty( info, "AllowCellSpanSizing", this.AllowCellSpanSizing );

			if ( this.ShouldSerializeAllowColMoving( ) )
				Utils.SerializeProperty( info, "AllowColMoving", this.AllowColMoving );

			if ( this.ShouldSerializeAllowLabelSizing( ) )
				Utils.SerializeProperty( info, "AllowLabelSizing", this.AllowLabelSizing );

			if ( this.ShouldSerializeAllowLabelSpanSizing( ) )
				Utils.SerializeProperty( info, "AllowLabelSpanSizing", this.AllowLabelSpanSizing );

			if ( this.ShouldSerializeAllowSorting( ) )
				Utils.SerializeProperty( info, "AllowSorting", this.AllowSorting );

			if ( this.ShouldSerializeAutoFitColumns( ) )
				Utils.SerializeProperty( info, "AutoFitColumns", this.AutoFitColumns );

			if ( this.ShouldSerializeAutoGenerateColumnSets( ) )
				Utils.SerializeProperty( info, "AutoGenerateColumnSets", this.AutoGenerateColumnSets );

			if ( this.ShouldSerializeBorderStyleCell( ) )
				Utils.SerializeProperty( info, "BorderStyleCell", this.borderStyleCell );

			if ( this.ShouldSerializeBorderStyleColumnHeader( ) )
				Utils.SerializeProperty( info, "BorderStyleColumnHeader", this.borderStyleColumnHeader );

			if ( this.ShouldSerializeCellAppearance( ) )
				Utils.SerializeProperty( info, "CellAppearance", this.cellAppearanceHolder );

			if ( this.ShouldSerializeCellWrapText( ) )
				Utils.SerializeProperty( info, "CellWrapText", this.CellWrapText );

			if ( this.ShouldSerializeColumnAutoSizeMode( ) )
				Utils.SerializeProperty( info, "ColumnAutoSizeMode", this.columnAutoSizeMode );

			if ( this.ShouldSerializeColumnHeaderAppearance( ) )
				Utils.SerializeProperty( info, "ColumnHeaderAppearance", this.columnHeaderAppearanceHolder );

			if ( this.ShouldSerializeColumnHeaderImageSize( ) )
				Utils.SerializeProperty( info, "ColumnHeaderImageSize", this.ColumnHeaderImageSize );

			if ( this.ShouldSerializeColumnHeaderWrapText( ) )
				Utils.SerializeProperty( info, "ColumnHeaderWrapText", this.ColumnHeaderWrapText );

			if ( this.ShouldSerializeColumnSets( ) )
				Utils.SerializeProperty( info, "ColumnSets", this.ColumnSets );

			if ( this.ShouldSerializeHeaderStyle( ) )
				Utils.SerializeProperty( info, "HeaderStyle", this.HeaderStyle );

			if ( this.ShouldSerializeLabelPosition( ) )
				Utils.SerializeProperty( info, "LabelPosition", this.LabelPosition );

			if ( this.ShouldSerializeLabelStyle( ) )
				Utils.SerializeProperty( info, "LabelStyle", this.LabelStyle );

			if ( this.ShouldSerializeMultiSortModifierKey( ) )
				Utils.SerializeProperty( info, "MultiSortModifierKey", this.MultiSortModifierKey );

			if ( this.ShouldSerializeNullText( ) )
				Utils.SerializeProperty( info, "NullText", this.NullText );

			// The RootColumnSet getter used here resolves any pending index before the set is
			// written.
			if ( this.ShouldSerializeRootColumnSet( ) )
				Utils.SerializeProperty( info, "RootColumnSet", this.RootColumnSet );

			if ( this.ShouldSerializeShowBandNodes( ) )
				Utils.SerializeProperty( info, "ShowBandNodes", this.ShowBandNodes );

			if ( this.ShouldSerializeShowSortIndicators( ) )
				Utils.SerializeProperty( info, "ShowSortIndicators", this.ShowSortIndicators );

			if ( this.ShouldSerializeTabNavigation( ) )
				Utils.SerializeProperty( info, "TabNavigation", this.TabNavigation );

			if ( this.ShouldSerializeTipStyleCell( ) )
				Utils.SerializeProperty( info, "TipStyleCell", this.TipStyleCell );

			// The tag is written through the base class under the fixed name "Tag", which the
			// deserialization switch expects.
			if ( this.ShouldSerializeTag( ) )
				base.SerializeTag( info, "Tag" );
       
			// add own members not controllable by the user
			// 
			GetObjectData( info, context );
		}

		#endregion // GetObjectData

		#region ctor (deserialization)

		/// <summary>
		/// Deserialization Constructor.
		/// </summary>
		
		protected UltraTreeColumnSettings( SerializationInfo info, StreamingContext context )
		{
			// Every property is reset first, so any entry missing from the stream keeps its
			// default. The loop then overwrites only the entries that are present.
			this.Reset();

			SerializationEntry entry;
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			// Entries are matched by name, and names that are not recognized are ignored. This
			// lets the stream carry extra entries written by a derived GetObjectData.
			while (enumerator.MoveNext())
			{
				entry = enumerator.Current;

				switch (entry.Name)
				{
					case "ActiveCellAppearance" :
						// The appearance holders are deserialized without hooking their change
						// events. That happens in IDeserializationCallback.OnDeserialization, once
						// the whole object graph has been rebuilt.
						this.activeCellAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof(AppearanceHolder), null );
						break;
					case "AllowCellEdit" :
						this.allowCellEdit = (AllowCellEdit)Utils.DeserializeProperty( entry, typeof(AllowCellEdit), this.allowCellEdit );
						break;
					case "AllowCellSizing" :
						this.allowCellSizing = (LayoutSizing)Utils.DeserializeProperty( entry, typeof(LayoutSizing), this.allowCellSizing );
						break;
					case "AllowCellSpanSizing" :
						this.allowCellSpanSizing = (GridBagLayoutAllowSpanSizing)Utils.DeserializeProperty( entry, typeof(GridBagLayoutAllowSpanSizing), this.allowCellSpanSizing );
						break;
					case "AllowSorting" :
						this.allowSorting = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.allowSorting );
						break;
					case "AllowColMoving" :
						this.allowColMoving = (GridBagLayoutAllowMoving)Utils.DeserializeProperty( entry, typeof(GridBagLayoutAllowMoving), this.allowColMoving );
						break;
					case "AllowLabelSizing" :
						this.allowLabelSizing = (LayoutSizing)Utils.DeserializeProperty( entry, typeof(LayoutSizing), this.allowLabelSizing );
						break;
					case "AllowLabelSpanSizing" :
						this.allowLabelSpanSizing = (GridBagLayoutAllowSpanSizing)Utils.DeserializeProperty( entry, typeof(GridBagLayoutAllowSpanSizing), this.allowLabelSpanSizing );
						break;
					case "AutoFitColumns" :
						this.autoFitColumns = (AutoFitColumns)Utils.DeserializeProperty( entry, typeof(AutoFitColumns), this.autoFitColumns );
						break;
					case "AutoGenerateColumnSets" :
						this.autoGenerateColumnSets = (bool)Utils.DeserializeProperty( entry, typeof(bool), this.autoGenerateColumnSets );
						break;
					case "BorderStyleCell" :
						this.borderStyleCell = (UIElementBorderStyle)Utils.DeserializeProperty( entry, typeof(UIElementBorderStyle), this.borderStyleCell );
						break;
					case "BorderStyleColumnHeader" :
						this.borderStyleColumnHeader = (UIElementBorderStyle)Utils.DeserializeProperty( entry, typeof(UIElementBorderStyle), this.borderStyleColumnHeader );
						break;
					case "CellAppearance" :
						this.cellAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof(AppearanceHolder), null );
						break;
					case "CellWrapText" :
						this.cellWrapText = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.cellWrapText );
						break;
					case "ColumnAutoSizeMode" :
						this.columnAutoSizeMode = (ColumnAutoSizeMode)Utils.DeserializeProperty( entry, typeof(ColumnAutoSizeMode), this.columnAutoSizeMode );
						break;
					case "ColumnHeaderAppearance" :
						this.columnHeaderAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.columnHeaderAppearanceHolder );
						break;
					case "ColumnHeaderImageSize" :
						this.columnHeaderImageSize = (Size)Utils.DeserializeProperty( entry, typeof(Size), this.columnHeaderImageSize );
						break;
					case "ColumnHeaderWrapText" :
						this.columnHeaderWrapText = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof(DefaultableBoolean), this.columnHeaderWrapText );
						break;
					case "ColumnSets" :
						this.columnSets = (ColumnSetsCollection)Utils.DeserializeProperty( entry, typeof(ColumnSetsCollection), this.columnSets );
						break;
					case "HeaderStyle" :
						// The fallback here is HeaderStyle.Default rather than the current field.
						// After Reset the two hold the same value.
						this.headerStyle = (HeaderStyle)Utils.DeserializeProperty( entry, typeof(HeaderStyle), HeaderStyle.Default );
						break;
					case "LabelPosition" :
						this.labelPosition = (NodeLayoutLabelPosition)Utils.DeserializeProperty( entry, typeof(NodeLayoutLabelPosition), this.labelPosition );
						break;										
					case "LabelStyle" :
						this.labelStyle = (NodeLayoutLabelStyle)Utils.DeserializeProperty( entry, typeof(NodeLayoutLabelStyle), this.labelStyle );
						break;							
					case "MultiSortModifierKey" :
						this.multiSortModifierKey = (Keys)Utils.DeserializeProperty( entry, typeof(System.Windows.Forms.Keys), this.multiSortModifierKey );
						break;
					case "NullText" :
						this.nullText = (string)Utils.DeserializeProperty( entry, typeof( string ), this.nullText );
						break;							
					case "RootColumnSet" :
						// This restores a root set that was not a member of ColumnSets. A member
						// set comes back through RootColumnSetIndex instead.
						this.rootColumnSet = (UltraTreeColumnSet)Utils.DeserializeProperty( entry, typeof(UltraTreeColumnSet), this.rootColumnSet );
						break;
					case "ShowBandNodes" :
						this.showBandNodes = (ShowBandNodes)Utils.DeserializeProperty( entry, typeof( ShowBandNodes ), this.showBandNodes );
						break;
					case "ShowSortIndicators" :
						this.showSortIndicators = (DefaultableBoolean)Utils.DeserializeProperty( entry, typeof( DefaultableBoolean ), this.showSortIndicators );
						break;
					case "TabNavigation" :
						this.tabNavigation = (Infragistics.Win.UltraWinTree.TabNavigation)Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinTree.TabNavigation ), this.tabNavigation );
						break;
					case "TipStyleCell" :
						this.tipStyleCell = (TipStyleCell)Utils.DeserializeProperty( entry, typeof( TipStyleCell ), this.tipStyleCell );
						break;
				    case "Tag" :
						// The tag is read by name from info rather than from the current entry.
						base.DeserializeTag( info, "Tag" );
						break;
				}
			}
		}

		#endregion // ctor (deserialization)

		#region GetObjectData (virtual)

		/// <summary>
		/// virtual functionhook to add own objects to serialization
		/// </summary>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand,SerializationFormatter=true)]
		virtual protected void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}

		#endregion // GetObjectData (virtual)

		#region IDeserializationCallback.OnDeserialization

		/// <summary>
		/// This runs after the whole graph has been deserialized. It attaches the change handlers
		/// that the deserialization constructor did not attach, and gives the column sets the
		/// owning control. The control may still be null here.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			if ( null != this.activeCellAppearanceHolder )
				this.activeCellAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.cellAppearanceHolder )
				this.cellAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.columnHeaderAppearanceHolder )
				this.columnHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.rootColumnSet )
				this.rootColumnSet.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.columnSets )
			{
				this.columnSets.InitControl( this.owningControl );
				this.columnSets.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			// The virtual hook runs last, so derived classes see the handlers and the control
			// already in place.
			this.OnDeserialization( );
		}

		#endregion // IDeserializationCallback.OnDeserialization

		#region OnDeserialization

		/// <summary>
		/// Called during deserialization. 
		/// </summary>
		virtual protected void OnDeserialization( )
		{
		}

		#endregion // OnDeserialization

		#endregion // Serialization

		#region Dispose

		/// <summary>
		/// Called when this object is disposed.
		/// </summary>
		protected override void OnDispose( )
		{
			// The handlers are detached and the fields cleared so that the sub-objects no longer
			// call back into a disposed settings object.
			if ( null != this.cellAppearanceHolder )
			{
				this.cellAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.cellAppearanceHolder = null;
			}

			if ( null != this.columnHeaderAppearanceHolder )
			{
				this.columnHeaderAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.columnHeaderAppearanceHolder = null;
			}			

			if ( null != this.columnSets )
			{
				this.columnSets.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.columnSets = null;
			}

			if ( null != this.rootColumnSet )
			{
				this.rootColumnSet.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.rootColumnSet = null;
			}
		}

		#endregion // Dispose

		#region BorderStyleVersionNumber

		/// <summary>
		/// This is read-only. The only way to change it is DirtyBorderStyleVersionNumber.
		/// </summary>
		internal int BorderStyleVersionNumber { get { return this.borderStyleVersionNumber; } }

		/// <summary>
		/// This bumps the border-style version so that anything that cached a value computed from
		/// BorderStyleCell or BorderStyleColumnHeader sees a different number and recomputes it.
		/// OnSubObjectPropChanged calls it whenever either border style id appears in a change.
		/// </summary>
		internal void DirtyBorderStyleVersionNumber()
		{
			// The counter wraps from Int32.MaxValue back to Int32.MinValue, so the increment never
			// overflows. Callers can only test whether a cached number still equals the current
			// one; they cannot rely on ordering. For example, MaxValue is followed by MinValue,
			// and MinValue is followed by MinValue + 1.
			if (this.borderStyleVersionNumber == Int32.MaxValue)
				this.borderStyleVersionNumber = Int32.MinValue;
			else
				this.borderStyleVersionNumber++;
		}

		#endregion BorderStyleVersionNumber
	}
}
