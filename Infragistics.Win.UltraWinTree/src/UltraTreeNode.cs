using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using System.Security.Permissions;
using Binding = System.Windows.Forms.Binding;
namespace Infragistics.Win.UltraWinTree
{
	#region UltraTreeNode class

	/// <summary>
	/// This is the class that represents each item within an UltraTree.
	/// </summary>
	/// <remarks>
	///	<para>The Nodes collection of the UltraTree typeof(Infragistics.Win.UltraWinTree.TreeNodesCollection) holds the nodes that are in the tree. The Nodes collection contains nodes that are of typeof(Infragistics.Win.UltraWinTree.UltraTreeNode) and all of the nodes that are added to the Nodes collection become root nodes in the tree unless they are explictly added to another node's Node collection. These other "child" nodes will be represented as an indented node below its parent node.</para> 
	/// </remarks>
	[Serializable()]
	[DesignerSerializer("Infragistics.Win.Design.SubObjectCodeDomSerializer`1[Infragistics.Win.UltraWinTree.UltraTreeNode], Infragistics.Win.v12.1.Design, Version=12.1.20121.2135, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[TypeConverterAttribute(typeof(UltraTreeNode.UltraTreeNodeTypeConverter))]
	public partial class UltraTreeNode : KeyedSubObjectBase, ISerializable, ICloneable, IComparable, ISelectableItem, IDeserializationCallback
	{
		#region Private variables

		private const string defaultText = "Node";
		private const int largeArraySize = 1000;

		/// <summary>Width of the plus/minus element.</summary>
		internal const int EXPANSION_INDICATOR_WIDTH = 9;

		/// <summary>Amount of padding to add between a checkbox and a node's image</summary>
		internal const int CHECKBOX_PADDING = 3;

		private TreeNodesCollection nodes;
		private UltraTree owningControl;
		private Override overrideObj;
		private System.Drawing.Size size;
		private CheckState checkState;
		private int index;
		private bool editing;
		private bool expanded;
		private bool selected;
		private UltraTreeNode parent;
		private System.Drawing.Image image;
		private bool isImageFromImageList;
		private int imageHeight;
		private int imageWidth;
		private int textWidth;
		private int textOffset;
		private ImagesCollection leftImages;
		private ImagesCollection rightImages;
		private int level;
		private bool startTimerOK;
		private int metricsVersion;
		private object dataKey;
		private bool forceSuppresionOfExpansionIndicator;
		private uint verticalPositionVersion;
		private string singleLineText;
		private bool multilineCached;
		private System.Drawing.Size constrainedTextSize;
		private System.Drawing.Size unconstrainedTextSize;
		private object editorContext;
		private AccessibleObject accessibilityObject;
		private AccessibleObject editorAccessibilityObject;
		private TreeNodeCellsCollection cellsCollection;
		internal object listObject;
		private PropertyDescriptorInfo propertyDescriptorInfo;
		internal bool isBandNode;
		private object sparseArrayOwnerData;
		private int boundRootDescendantCount;
		private ColumnSetLayoutManager.LayoutPositionCalculator layoutPositionCalculator;
		private AllowCellEdit allowCellEdit;
		private System.Collections.Hashtable cellValues;
		private System.Collections.Hashtable pendingCellValues;
		private int verifiedDataListVersion;
		private System.Collections.Hashtable changedBoundCellsHash;
		private int canBeSelectedVersion;
		private UIElementBorderStyle cachedBorderStyle;
		private UltraTreeColumnSet cachedDataColumnSet;
		private UltraTreeColumnSet cachedDisplayColumnSet;
		private int dataColumnSetVersion;
		private int displayColumnSetVersion;
		private Dictionary<string, object> clonedCellValues;

		private string text = string.Empty;
		private IntPtr handle = IntPtr.Zero;
		private bool enabled = true;
		private bool visible = true;
		private VAlign leftImagesAlignment = VAlign.Middle;
		private VAlign rightImagesAlignment = VAlign.Middle;
		private Rectangle textRectangle = new Rectangle( 0, 0, 0, 0 );
		internal int cachedOverallTop = -1;
		private int visibleIndex = -1;
		private int columnsCollectionVersion = int.MinValue;
		private CanBeSelectedType cachedCanBeSelected = CanBeSelectedType.Extended;
		private int borderStyleVersion = int.MinValue;

		#endregion Private Variables

		#region Constructors

		/// <summary>
		/// Intialize a new UltraTreeNode
		/// </summary>
		public UltraTreeNode()
		{
		}

		/// <summary>
		/// Intialize a new UltraTreeNode with the specifed key.
		/// </summary>
		/// <param name="key"></param>
		public UltraTreeNode( string key ) : base( key )
		{
			// A null key leaves the text at the empty string rather than the default "Node" text.
			if ( key != null )
				this.text = key;
		}

		/// <summary>
		/// Intialize a new UltraTreeNode with the specifed key and text.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="text"></param>
		public UltraTreeNode( string key, string text ) : base( key )
		{
			if ( text != null )
				this.text = text;
		}

		/// <summary>
		/// Intialize a new UltraTreeNode.
		/// </summary>
		/// <param name="owningControl"></param>
		/// <param name="parent"></param>
		internal UltraTreeNode( UltraTree owningControl, UltraTreeNode parent ) : this( owningControl, parent, null, null )
		{
		}


		/// <summary>
		/// Intialize a new UltraTreeNode.
		/// </summary>
		/// <param name="owningControl"></param>
		/// <param name="parent"></param>
		internal UltraTreeNode( UltraTree owningControl, UltraTreeNode parent, string key, string text ) : base( key )
		{
			if ( text != null )
				this.text = text;
			else
				this.text = GetDefaultText( owningControl );

			// Parent and owning control are set after the text, so a null text falls back to the
			// default text resolved for this owning control before any collection or override sees
			// the node.
			InternalSetOwningControl( owningControl, parent );
		}

		/// <summary>
		/// Internal function to set the owning UltraTree control
		/// </summary>
		/// <param name="owningControl"></param>
		/// <param name="parentNode"></param>
		internal void InternalSetOwningControl( UltraTree owningControl, UltraTreeNode parentNode )
		{
			this.owningControl = owningControl;
			this.SetParent( parentNode );

			if ( this.owningControl != null )
			{
				this.PrimaryCollection = owningControl.Nodes;
				if ( nodes != null )
					nodes.InternalSetOwningControl( owningControl, this );

				
				if ( this.HasOverride )
					overrideObj.InternalSetOwningControl( owningControl );
			}

		}
		#endregion Constructors

		#region IComparable Implementation

		/// <summary>
		/// Implements the <see cref="IComparable.CompareTo"/> interface.
		/// </summary>
		/// <returns></returns>
		int IComparable.CompareTo( object obj )
		{
			// Compares display text with the current culture, case-sensitively. The argument must
			// be an UltraTreeNode, or the cast throws.
			return string.Compare( this.Text, ((UltraTreeNode)obj).Text, false, System.Globalization.CultureInfo.CurrentCulture );
		}

		#endregion IComparable Implementation 

		#region ISerializable/Deserialization Implementation


		/// <summary>
		/// UltraTreeNode Constructor for serialization of 
		/// Infragistics.Win.UltraWinTree.UltraTreeNode.
		/// This is called when deserializing a file.
		/// Currently the format used by the serialization
		/// registry is Soap.
		///</summary>
		///<param name="info">SerializationInfo object.</param>
		///<param name="context">StreamingContext object.</param>
		/// <seealso cref="GetObjectData"/>
		protected UltraTreeNode(SerializationInfo info, StreamingContext context)
		{
			// Entries are matched by name and unknown names are ignored, so streams with extra or
			// missing entries still load. "Active" is read and discarded.
			foreach( SerializationEntry e in info )
			{
				switch ( e.Name )
				{
					#region Compatibility

					case "Active":
						break;

					#endregion Compatibility

					case "CheckedState":
						this.checkState = (CheckState)Utils.DeserializeProperty(e, typeof(CheckState), this.checkState );
						break;
					case "Enabled":
						this.enabled = (bool)Utils.DeserializeProperty(e, typeof(bool), this.enabled );
						break;
					case "LeftImages":
						this.leftImages = (ImagesCollection)Utils.DeserializeProperty(e, typeof(ImagesCollection), this.leftImages );
						break;
					case "LeftImagesAlignment":
						this.leftImagesAlignment = (VAlign)Utils.DeserializeProperty(e, typeof(VAlign), this.leftImagesAlignment );
						break;
					case "RightImages":
						this.rightImages = (ImagesCollection)Utils.DeserializeProperty(e, typeof(ImagesCollection), this.rightImages );
						break;
					case "RightImagesAlignment":
						this.rightImagesAlignment = (VAlign)Utils.DeserializeProperty(e, typeof(VAlign), this.rightImagesAlignment );
						break;
					case "Key":
						this.Key = (string)Utils.DeserializeProperty(e, typeof(string), this.Key );
						break; 
					case "Nodes":
						this.nodes = (TreeNodesCollection)Utils.DeserializeProperty(e, typeof(TreeNodesCollection), this.nodes );
						break;
					case "Override":
						// The fallback passed is the Override property rather than the field, so
						// reading it may create an override object before the stored one replaces
						// it.
						this.overrideObj = (Override)Utils.DeserializeProperty(e, typeof(Override), this.Override );
						break;
					case "Tag":
						this.DeserializeTag(e);
						break;
					case "Text":
						this.text = (string)Utils.DeserializeProperty(e, typeof(string), this.text );
						break; 
					#region Compatibility
					
					case "DataKey":
						this.dataKey = Utils.DeserializeObjectProperty( e );
						break;
					case "Expanded":
						this.expanded = (bool)Utils.DeserializeProperty(e, typeof(bool), this.expanded );
						break;
					case "ForceSuppressionOfExpansionIndicator":
						this.forceSuppresionOfExpansionIndicator = (bool)Utils.DeserializeProperty(e, typeof(bool), this.forceSuppresionOfExpansionIndicator );
						break;
					case "Visible":
						this.visible = (bool)Utils.DeserializeProperty(e, typeof(bool), this.visible );
						break;
					case "AllowCellEdit":
						this.allowCellEdit =(AllowCellEdit)Utils.DeserializeProperty(e, typeof(AllowCellEdit), this.allowCellEdit);
						break;
					case "CellValues":
						this.cellValues =(System.Collections.Hashtable)Utils.DeserializeProperty(e, typeof(System.Collections.Hashtable), this.cellValues);
						break;
					case "Cells":
						this.cellsCollection =(TreeNodeCellsCollection)Utils.DeserializeProperty(e, typeof(TreeNodeCellsCollection), this.cellsCollection);
						break;
					#endregion Compatibility
				}
			}
		}



		/// <summary>
		/// GetObjectData implementation of ISerializable interface.
		/// This is called when serializing a file.
		/// Currently the format used by the serialization
		/// registry is Soap.
		/// </summary>
		/// <param name="info">SerializationInfo object.</param>
		/// <param name="context">StreamingContext object.</param>
		/// <seealso cref="UltraTreeNode"/>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, SerializationFormatter=true)]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if ( this.ShouldSerializeCheckedState() )
				Utils.SerializeProperty( info, "CheckedState", this.CheckedState );

			if ( this.ShouldSerializeEnabled() )
				Utils.SerializeProperty( info, "Enabled", this.Enabled );

			if ( this.ShouldSerializeLeftImages() )
				Utils.SerializeProperty( info, "LeftImages", this.LeftImages );

			if ( this.ShouldSerializeLeftImagesAlignment() )
				Utils.SerializeProperty( info, "LeftImagesAlignment", this.LeftImagesAlignment );

			if ( this.ShouldSerializeRightImages() )
				Utils.SerializeProperty( info, "RightImages", this.RightImages );

			if ( this.ShouldSerializeRightImagesAlignment() )
				Utils.SerializeProperty( info, "RightImagesAlignment", this.RightImagesAlignment );

			if ( this.ShouldSerializeNodes() )
				Utils.SerializeProperty( info, "Nodes", this.nodes );

			if ( this.ShouldSerializeKey() )
				Utils.SerializeProperty( info, "Key", this.Key );

			if ( this.ShouldSerializeOverride() )
				Utils.SerializeProperty( info, "Override", this.Override );


			this.SerializeTag( info );

			if ( this.ShouldSerializeDataKey() )
				Utils.SerializeObjectProperty( info, "DataKey", this.DataKey );

			if ( this.ShouldSerializeText() )
				Utils.SerializeProperty( info, "Text", this.Text );

			// Expanded and Visible are written only when they differ from their usual state:
			// expanded true, visible false.
			if ( this.Expanded )
				Utils.SerializeProperty( info, "Expanded", this.Expanded );

			// This flag is written only when it is true, which is the same test used
			// for Expanded.
			if ( this.forceSuppresionOfExpansionIndicator )
				Utils.SerializeProperty( info, "ForceSuppressionOfExpansionIndicator", this.forceSuppresionOfExpansionIndicator );

			if ( !this.Visible )
				Utils.SerializeProperty( info, "Visible", this.Visible );

			if( this.ShouldSerializeAllowCellEdit() )
				Utils.SerializeProperty( info, "AllowCellEdit", this.AllowCellEdit );

			if( this.ShouldSerializeCellValues() )
				Utils.SerializeProperty( info, "CellValues", this.cellValues );

			if( this.ShouldSerializeCells() )
				Utils.SerializeProperty( info, "Cells", this.cellsCollection );
		}

		#region ISerializable Members

		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData( info, context );
		}

		#endregion

		/// <summary>
		/// Run after the control is set up for a deserialized node: it attaches the node with no
		/// parent, then checks cached cell values and binds the restored cell collection to this
		/// node so its changes propagate.
		/// </summary>
		internal void InitControl( UltraTree control )
		{
			this.InternalSetOwningControl( control, null );

			
			if ( cellValues != null )
				VerifyCachedCellValues();
		

			
			if ( this.cellsCollection != null )
			{
				cellsCollection.InitNode( this );
				this.cellsCollection.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}


		#endregion ISerializable/Deserialization Implementation

		#region Private/Internal Methods


		
		/// <summary>
		/// True when any persisted property differs from its default. Cell values and cells are not
		/// part of this check, though GetObjectData writes them.
		/// </summary>
		internal bool ShouldSerialize()
		{
			return this.ShouldSerializeKey()
				|| this.ShouldSerializeText()
				|| this.ShouldSerializeNodes()
				|| this.ShouldSerializeCheckedState()
				|| this.ShouldSerializeEnabled()
				|| this.ShouldSerializeSelected()
				|| base.ShouldSerializeTag()
				|| this.ShouldSerializeDataKey()
				|| this.ShouldSerializeLeftImages()
				|| this.ShouldSerializeRightImages()
				|| this.ShouldSerializeOverride()
				|| this.ShouldSerializeLeftImagesAlignment()
				|| this.ShouldSerializeRightImagesAlignment()
				|| this.ShouldSerializeVisible()
				|| this.ShouldSerializeAllowCellEdit();
		}


		internal void Reset()
		{
			this.ResetText();
			this.ResetCheckedState();
			this.ResetEnabled();
			this.ResetSelected();
			base.ResetTag();
			this.ResetDataKey();
			this.ResetLeftImages();
			this.ResetLeftImagesAlignment();
			this.ResetRightImages();
			this.ResetRightImagesAlignment();
			this.ResetNodes();
			this.ResetOverride();
			this.ResetKey();
			this.ResetVisible();
			this.ResetAllowCellEdit(); 
		}
		
		/// <summary>
		/// Invoked during the Dispose of this object.
		/// </summary>
		protected override void OnDispose()
		{
			// Clean up child objects here

			if ( this.nodes != null )
			{
				this.nodes.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.nodes.Dispose();
				this.nodes = null;
			}
		}

		#endregion Non-Public Methods

		#region ISubObjectEvents Implementation
	
		#region OnSubObjectPropChanged

		/// <summary>
		/// Delegate function to handle changes to any sub-objects of this object. It is called
		/// by the sub object's NotifyPropChange method.
		/// </summary>
		/// <param name="propChangeInfo">Provides information about the sub-object that
		/// raised this notification</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{				
			// Changes from the child collection are handled first and always forwarded as a Nodes
			// change. The return keeps them out of the override and text handling below.
			if ( propChangeInfo.Source == this.nodes && this.nodes != null)
			{
				PropChangeInfo info = propChangeInfo.FindTrigger( null );
				// Only the first triggering change is checked. When it affects layout, every
				// direct child is marked for a size recalculation, not this node.
				if ( info != null && info.PropId is PropertyIds && DoesPropIdDirtySize((PropertyIds)info.PropId) )
				{
					foreach ( UltraTreeNode node in this.nodes )
					{						
						node.RecalcSize = true;						
					}
					
				}
				
				// Prop source chain
				this.NotifyPropChange( PropertyIds.Nodes, propChangeInfo );
				return;
			}

			if ( propChangeInfo.PropId is PropertyIds )
			{
				PropertyIds id = (PropertyIds)propChangeInfo.PropId;
				
				// Override changes return early. A sort or sort comparer change re-sorts the
				// children, and a layout-affecting change resizes this node.
				if ( HasOverride && propChangeInfo.Source == this.Override )
				{
					switch ( id )
					{
						case PropertyIds.Sort:
						case PropertyIds.SortComparer:
							if ( this.nodes != null )
								this.nodes.ApplySort();
							break;
					}

					if ( DoesPropIdDirtySize(id) )
						this.RecalcSize = true;

					this.NotifyPropChange(PropertyIds.Override, propChangeInfo );
					return;
				}				
				
				switch ( id )
				{
					
					// Image and text changes alter the node's measured size, so the size is
					// dirtied before the change is forwarded.
					case PropertyIds.RightImages:
					case PropertyIds.LeftImages:
					case PropertyIds.Text:
					{
						this.RecalcSize = true;
						this.NotifyPropChange( id, propChangeInfo );
						return;
					}
				}
				// Any other change that comes from a cell is reported as a Cells change. Changes
				// from other sources are not forwarded.
				if ( propChangeInfo.FindSource( typeof(UltraTreeNodeCell) ) != null)
					this.NotifyPropChange( PropertyIds.Cells, propChangeInfo );
			}
		}

		#endregion OnSubObjectPropChanged

		#region DoesPropIdDirtySize

		/// <summary>
		/// Lists the properties that change a node's measured size, such as appearances, editor,
		/// images, label limits, item height, border and glyph padding. A property missing here
		/// leaves stale cached sizes after it changes.
		/// </summary>
		private static bool DoesPropIdDirtySize( PropertyIds id )
		{
			switch ( id )
			{
				case PropertyIds.ActiveNodeAppearance:
				case PropertyIds.NodeAppearance:
				case PropertyIds.SelectedNodeAppearance:
				case PropertyIds.ExpandedNodeAppearance:
				case PropertyIds.HotTrackingNodeAppearance:
				
				case PropertyIds.Editor:
				
				case PropertyIds.Multiline:

				case PropertyIds.ShowExpansionIndicator:
				case PropertyIds.ReserveCheckBoxSpace:
				case PropertyIds.ReserveImageSpace:
				case PropertyIds.ImageSize:
				case PropertyIds.MaxLabelWidth:
				case PropertyIds.MaxLabelHeight:
				case PropertyIds.ItemHeight:
				case PropertyIds.BorderStyleNode:
				case PropertyIds.NodeStyle:
				case PropertyIds.UseEditor:
				case PropertyIds.ShowEditorButtons:
				case PropertyIds.GlyphPadding:
					return true;
			}

			return false;
		}

		#endregion DoesPropIdDirtySize
		
		#endregion ISubObjectEvents Implementation

		#region Index

		/// <summary>
		/// Returns the zero-based index of this node within the Nodes collection.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_UltraTreeNode_P_Index")]
		public int Index
		{
			get
			{
				TreeNodesCollection collection = this.ParentNodesCollection;

				// A node with no parent collection reports 0, the same as the first node of a
				// collection.
				if ( collection == null )
					return 0;

				// The cached index is only trusted while it is in range and the collection still
				// holds this node at that slot. Otherwise IndexOf rescans, so inserts and removes
				// among siblings never return a stale index.
				if ( this.index < 0 ||
					 this.index >= collection.Count ||
					 this != collection.GetNodeWithoutVerification( this.index ) )
				{
					this.index = collection.IndexOf( this );
				}
				
				Debug.Assert( this.index >= 0, "Node has no index because it has no parent" );
				return this.index;
			}
		}
		#endregion Index

		#region Nodes

		/// <summary>
		/// Returns the collection of UltraTreeNodes immediately below this node in the UltraTree's hierarchy. 
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraTreeNode_P_Nodes")]
		public TreeNodesCollection Nodes
		{
			get
			{
				// The child collection is created lazily and hooked to this node, so child changes
				// propagate up through OnSubObjectPropChanged.
				if ( this.nodes == null ) 
				{
					this.nodes = new TreeNodesCollection( this.owningControl, this );
					this.nodes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// A node whose parent has moved to another control is re-homed on first access to
				// Nodes, so the child collection and override follow the parent's control.
				if( this.parent != null && this.owningControl != this.parent.Control )
				{
					InternalSetOwningControl( this.parent.Control, this.parent );
				}
				
				return this.nodes;
			}
		}

		private bool ShouldSerializeNodes()
		{
			return null != this.nodes && this.nodes.ShouldSerialize( );
		}


		/// <summary>
		/// Resets the node collection for this node.
		/// </summary>
		/// <remarks>
		/// <para>Calling this method destroys the node collection for this node.</para>
		/// </remarks>
		private void ResetNodes()
		{
			// Dropping the collection does not dispose it or unhook this node's handler from it.
			this.nodes = null;
			this.NotifyPropChange( PropertyIds.Nodes );
		}

		#endregion Nodes

		#region Control

		/// <summary>
		/// Contains the UltraTree that owns the node.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_UltraTreeNode_P_Control")]
		public UltraTree Control
		{
			get
			{
				return this.owningControl;
			}
		}

		#endregion Control	
		#region Text	

		/// <summary>
		/// Sets/retrieves the descriptive text associated with the node.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[Editor(typeof(Infragistics.Win.Design.MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_UltraTreeNode_P_Text")]
		[Localizable(true)]
		public virtual string Text
		{
			get
			{
				// Get the text column and get its value first.
				//
				if ( this.owningControl != null )
				{
					UltraTreeColumnSet colSet = this.DataColumnSetResolved;
					UltraTreeNodeColumn textColumn = colSet != null ? colSet.SettingsResolved.NodeTextColumn : null;
					// A bound text column wins over the stored text unless ShouldUseTextProperty
					// is set. A null or DBNull cell value shows the column's NullText instead of
					// an empty string.
					if ( !this.ShouldUseTextProperty && textColumn != null )
					{
						object val	 = this.GetCellValue( textColumn );
						string strVal = string.Empty;

						if ( val == null || val == DBNull.Value )
						{
							return textColumn.SettingsResolved.NullText;
						}

						EmbeddableEditorBase editor = textColumn.SettingsResolved.Editor;
						strVal = editor.DataValueToText( val, textColumn.EditorOwner, textColumn );
					
						return strVal;
					}
				}

				return this.text;
			}
			set
			{
				// The comparison goes through the Text getter, so when a bound text column
				// supplies the displayed text, setting the same displayed value does nothing even
				// if the stored text field differs.
				if ( value != this.Text )
				{
					this.text = (value == null) ? string.Empty : value;
					// The cached single-line form of the text is cleared so it is rebuilt from the
					// new value.
					this.singleLineText = null;
					this.NotifyPropChange( PropertyIds.Text );

					// Changing text can move the node under a sorted collection, so the sibling
					// collection is re-sorted: the parent's Nodes for child nodes, the control's
					// Nodes for root nodes.
					if ( this.parent != null )
						this.parent.Nodes.ApplySort();
					else if ( this.owningControl != null )
						this.owningControl.Nodes.ApplySort();

					this.RecalcSize = true;

					this.VerifyHScrollbar( );
				}
			}
		}

		// When the node text changes then we need to update the horizontal scroll bar
		// as it's stateful and when ever node text no longer can fit in the area
		// needs to be brought back.
		// 
		private void VerifyHScrollbar( )
		{
			if ( null == this.owningControl )
				return;

			if ( this.owningControl.IsUpdating )
				return;

			if ( this.owningControl.IsHorizontalScrollShown )
			{
				this.RecalcSize = true;
				this.owningControl.ScrollbarControl.RecalcHScroll( );
			}
		}

		/// <summary>
		///     Returns true if the property value has been changed from its default.
		/// </summary>
		/// <seealso cref="PropertyDescriptor.ShouldSerializeValue"/>
		/// <seealso cref="ResetText"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ShouldSerializeText()
		{
			// Goes through the Text getter, so a node whose bound text column currently shows
			// "Node" is treated as default and its text is not serialized.
			return !this.Text.Equals( defaultText );
		}

		/// <summary>
		///     Resets the property to its default value.
		/// </summary>
		/// <seealso cref="ShouldSerializeText"/>
		/// <seealso cref="PropertyDescriptor.ResetValue"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetText()
		{
			this.Text = defaultText;
		}

		#endregion Text

		#region ToString

		/// <summary>
		/// Provides a string representation of this node.
		/// </summary>
		/// <returns>Text of the node.</returns>
		public override string ToString()
		{
			return this.Text;
		}

		#endregion ToString

		#region IsActive

		/// <summary>
		/// Returns true if the node is the active node.
		/// </summary>
		/// <remarks>
		/// <para>The IsActive returns true if the node is refernced by the <see cref="UltraTree.ActiveNode"/> property of the tree.
		/// Which means the node is most likely highlighted with the <see cref="Override.ActiveNodeAppearance"/>.</para>
		/// </remarks>
		[LocalizedCategory("LC_Data")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_UltraTreeNode_P_IsActive")]
		public bool IsActive
		{
			get
			{				
				if ( this.owningControl != null && this.owningControl.ActiveNode == this )
					return true;

				return false;
			}
		}

		#endregion IsActive
		
		#region Bounds

		/// <summary>
		/// The physical bounding rectangle for this node.
		/// </summary>
		/// <remarks>
		/// <para>The Bounds property indicate the bounding rectangle in which the tree node is painted.</para>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_UltraTreeNode_P_Bounds")]
		public Rectangle Bounds
		{
			get
			{
				int top		  = this.GetVerticalPosition(false);
				int left	  = this.GetHorizontalPosition(false);

				int height, width;

				// Only the width from CalcItemSizeInternal is kept. The height is replaced by
				// ItemHeightResolved.
				this.CalcItemSizeInternal( out height, out width );

				// The height returned by CalcItemSize is not always accurate so 
				// make sure we use the resolved item height.
				//
				height		  = this.ItemHeightResolved;

				Rectangle viewableArea = this.Control != null ? this.Control.ViewableArea : Rectangle.Empty;

				left			   += viewableArea.Left;
				top				   += viewableArea.Top;

				return new Rectangle( left, top, width, height );
			}
		}
		#endregion Bounds

		#region Size

		/// <summary>
		/// The logical size of a node.
		/// </summary>
		internal System.Drawing.Size Size
		{
			get
			{
				// The cached size is reused only while the control's MetricsVersion is unchanged.
				// With no owning control it is recalculated on every read.
				if ( this.owningControl == null || this.metricsVersion != this.owningControl.MetricsVersion )
				{
					int height, width;

					this.CalcItemSizeInternal( out height, out width );

					this.size = new System.Drawing.Size( width, height );
				}

				return this.size;
			}
		}

		#endregion Size	

		#region HorizontalPosition

		internal int HorizontalPosition
		{
			get
			{
				return this.GetHorizontalPosition( true );
			}
		}
		#endregion HorizontalPosition	
	
		#region GetHorizontalPosition

		internal int GetHorizontalPosition( bool offset )
		{
			if ( this.owningControl == null )
				return 0;

			//horizontal position takes into account partial scrolling
			int left	= this.OverallLeft - this.owningControl.GetScrollPosition(ScrollBarType.horizontal);

			if ( offset )
				left	+= this.owningControl.ViewableArea.Left;

			return left;
	
		}
		#endregion GetHorizontalPosition

		#region VerticalPosition

		internal int VerticalPosition
		{
			get
			{
				return this.GetVerticalPosition( true );
			}
		}
		#endregion VerticalPosition

		#region GetVerticalPosition

		internal int GetVerticalPosition( bool offset )
		{
			if ( this.owningControl == null )
				return 0;

			// The offset variant measures from the control's area inside its borders. Otherwise
			// the result is relative to the top node.
			int top = offset ? this.owningControl.UIElement.RectInsideBorders.Top : 0;
				
			UltraTreeNode topNode			= this.owningControl.TopNode;

			// if top node is null get out
			if ( null == topNode )
				return 0;

			// The top node sits at the top plus its spacing before. Any other node is placed by
			// how far its overall top is from the top node's. For example, overall tops of 120 and
			// 40 with a top of 2 give 82.
			if ( this == topNode )
			{
				return top + this.NodeSpacingBeforeResolved;
			}
				
			int overallTop = this.OverallTop;
			// An overall top of -1 means the control has no position for the node, so 0 is
			// returned.
			if ( overallTop == -1 )
				return 0;

			return overallTop - topNode.OverallTop + top;
		}

		#endregion GetVerticalPosition

		#region OverallLeft

		//	-- this is the left position of this node without scrolling into account --
		internal int OverallLeft
		{
			get
			{
				if ( this.owningControl == null )
					return 0;

				// Always left align the nodes if we are in OutlookExpress view style
				//
				if ( this.owningControl.IsViewStyleOutlookExpress )
					return 0;

				// A level-2 node with indent 16 sits at 32, or at 16 when the root level is not
				// indented, because one indent is removed for every non-root level.
				int left = this.level * this.owningControl.IndentResolved;

				// If the root level is not indented then subtract an indentation
				// for non root nodes.
				//
				if ( ! this.owningControl.ShouldIndentRootLevel && this.level >= 1 )
					left -= this.owningControl.IndentResolved;

				return left;
			}
		}
		#endregion OverallLeft		
		#region OverallTop

		//	-- this is the top position of this node without scrolling into account --
		internal int OverallTop
		{
			get
			{
				if ( this.owningControl != null )
					return this.owningControl.GetOverallTop( this );
				else
					return 0;
			}
		}
		#endregion OverallTop

		#region ItemHeightResolved

		/// <summary>
		/// Read-only. Returns the item height for this, considering properties of the tree,
		/// node level, and this instance.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_UltraTreeNode_P_ItemHeightResolved")]
		public int ItemHeightResolved
		{
			get
			{
				// Item height is taken from the first place that sets one: this node's override,
				// the override from GetNodesOverride, the level override, then the control. If
				// none is found, the measured size height is used.
				if ( this.HasOverride && this.overrideObj.ShouldSerializeItemHeight( ) )
					return this.overrideObj.ItemHeight;

				Override nodesOverride = GetNodesOverride();
				if (null != nodesOverride && nodesOverride.ShouldSerializeItemHeight())
					return nodesOverride.ItemHeight;

				if ( null != this.owningControl && 
					this.owningControl.HasNodeLevelOverride( this.level ) &&
					this.owningControl.NodeLevelOverrides[this.level].ShouldSerializeItemHeight( ) )
					return this.owningControl.NodeLevelOverrides[this.level].ItemHeight;

				int h = -1;
				if ( null != this.owningControl )
					h = this.owningControl.ItemHeightResolved; 

				// With no control, or a control height of -1, the computed Size height is used.
				if ( -1 == h )
					h = this.Size.Height;

				return h;
			}
		}


		#endregion ItemHeightResolved

		#region Indentation

		/// <summary>
		/// Read-only. Returns how much this node is indented, in pixels. 
		/// </summary>
		internal int  Indentation
		{
			get
			{
				int indent = 0;

				// We need to check for ShouldIndentRootLevel here.
				// 
				if ( ! this.IsRootLevelNode ||
					( null != this.owningControl && this.owningControl.ShouldIndentRootLevel ) )
				{
					// Don't indent if we are view style outlook express
					//
					if ( null != this.owningControl && !this.owningControl.IsViewStyleOutlookExpress )
						indent = this.owningControl.IndentResolved;
				}

				return indent;
			}
		}

		#endregion Indentation		
	
		#region CalcItemSize

		/// <summary>
		/// Calculates the dimension of the tree node, opionally taking into account whether it is
		/// the active node, as well as the spacing around the node.
		/// </summary>
		/// <param name="height">The height of the node, in pixels.</param>
		/// <param name="width">Width of the node, in pixels.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use Bounds property instead.", false)]
		public void CalcItemSize( out int height, out int width )
		{
			
			this.CalcItemSizeInternal( out height, out width );
		}


		#endregion CalcItemSize
	}

	#endregion UltraTreeNode class	
}
