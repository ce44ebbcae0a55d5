/*
 * Carries the tree's appearance and layout settings through .NET ISerializable serialization,
 * keeping each setting in an internal field. On the write side GetObjectData hands the
 * SerializationInfo to the attached tree's SerializationHelper, so the streamer adds no values of
 * its own. On the read side the private constructor walks every entry in the stream and matches
 * its name against a fixed set of keys. It stores each converted value in the matching field and
 * leaves every other field at its initializer. A streamer built by deserialization has no tree, so
 * serializing it again writes no data.
 */
using System;

using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Security.Permissions;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTree
{



	/// <summary>
	/// <p class="body">The UltraTreeStreamer object provides support for cusomized serialization. Its public properties are
	/// appearance and spacing properties; these reflect additional properties of the UltraTree which do not lend themselves to 
	/// serialization with the .NET  framework as the properties are types that Microsoft has made non-serializable.
	/// <seealso cref="System.Drawing.Color"/>
	/// <seealso cref="System.Drawing.Size"/></p>
	/// </summary>
	[ Serializable()
      , EditorBrowsable(EditorBrowsableState.Advanced) ]
	public sealed class UltraTreeStreamer : ISerializable
	{

		// instance variables  
		private UltraTree tree;
		/// <summary>
		/// Appearance and Appearances stay null unless the stream carries entries with those exact
		/// names.
		/// </summary>
		internal AppearanceHolder appearanceHolder;
		internal AppearancesCollection appearances;
		/// <summary>
		/// These initializers are the values kept for any setting absent from the stream, because
		/// the deserialization constructor only assigns fields whose entry names it finds.
		/// </summary>
		internal bool allowKeyboardSearch = true;
		internal bool allowAutoDragScrolling = true;
		internal int autoDragExpandDelay = 2000;
		internal UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
		internal bool fullRowSelect = false;
		internal bool hideSelection = true;
		internal int imagePadding = 3;
		internal Color imageTransparentColor = Color.Transparent;
		internal int indent = 19;
		internal Size leftImagesSize = new Size(16,16);
		internal Color nodeConnectorColor = System.Drawing.SystemColors.ControlDark;
		/// <summary>
		/// The escaped literal is a single backslash character.
		/// </summary>
		internal string pathSeparator = "\\";
		internal Size rightImagesSize = new Size(16,16);
		internal Scrollbar scrollable = Scrollbar.Default;
        /// <summary>
        /// There is no initializer, so this starts as default(Color), which equals Color.Empty,
        /// until an ExpansionIndicatorColor entry is read.
        /// </summary>
        internal Color expansionIndicatorColor;
		internal bool showLines = true;
		internal bool showRootLines = true;
		internal NodeConnectorStyle nodeConnectorStyle = NodeConnectorStyle.Default;
		/// <summary>
		/// These two collections and the Override object stay null when their entries are missing,
		/// so code that reads them after deserialization has to allow for null.
		/// </summary>
		internal NodeLevelOverridesCollection nodeLevelOverrides = null;
		internal TreeNodesCollection nodes = null;
		internal Override overrideObj = null;

		/// <summary>
		/// There is no initializer, so this keeps its type's default value unless a ScrollBarLook
		/// entry is read.
		/// </summary>
		internal Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollbarLook;

		internal UltraTreeColumnSettings columnSettings = null;
		internal bool synchronizeCurrencyManager = false;
		internal ViewStyle viewStyle = ViewStyle.Standard;
		internal UpdateMode updateMode = UpdateMode.OnActiveNodeChangeOrLostFocus;
		internal SelectionBehavior selectionBehavior = SelectionBehavior.Default;
		internal DefaultableBoolean includeCollapsedDescendantsOnRangeSelection = DefaultableBoolean.Default;
		internal UltraTreeDisplayStyle displayStyle = UltraTreeDisplayStyle.Default;
		internal DefaultableBoolean drawsFocusRect = DefaultableBoolean.Default;
		internal ScrollBounds scrollBounds = ScrollBounds.Default;
		/// <summary>
		/// Starts from the tree's shared default size rather than from a literal.
		/// </summary>
		internal Size expansionIndicatorSize = UltraTree.defaultExpansionIndicatorSize;
		/// <summary>
		/// All four indicator images default to null and are read independently, so any subset of
		/// them may be set after deserialization.
		/// </summary>
		internal System.Drawing.Image expansionIndicatorImageCollapsed = null;
		internal System.Drawing.Image expansionIndicatorImageExpanded = null;
		internal System.Drawing.Image expansionIndicatorImageCollapsedHotTracked = null;
		internal System.Drawing.Image expansionIndicatorImageExpandedHotTracked = null;
		/// <summary>
		/// Holds -1 unless an ExpansionIndicatorPadding entry is read.
		/// </summary>
		internal int expansionIndicatorPadding = -1;
		/// <summary>
		/// These enum fields have no initializer, so they start at the member whose underlying
		/// value is zero.
		/// </summary>
		internal HideExpansionIndicators hideExpansionIndicators;
		internal DefaultableBoolean autoScrollHorizontal;

		/// <summary>Initializes a new instance of the <see cref="UltraTreeStreamer"/> class.</summary>
		/// <param name="tree">The <see cref="UltraTree"/> associated with this instance.</param>
		internal UltraTreeStreamer(UltraTree tree)
		{
			// Only this constructor sets tree. The deserialization constructor leaves it null, and
			// GetObjectData checks for that.
			this.tree = tree;
		}

		// when this object is deserialized we copy its values to the
		// associated tree. a non public constructor is needed for this.
		// implementing the ISerializable interface is also necessary

		private UltraTreeStreamer(SerializationInfo info, StreamingContext context)
		{
			// Entries are visited in whatever order the stream holds them. Each name maps to one
			// field, so the order does not matter. If a name occurred twice, the later entry would
			// overwrite the earlier one.
			foreach(SerializationEntry entry in info)
			{
				// Matching uses the exact, case-sensitive entry name. An entry whose name differs
				// in spelling or case falls to the default branch and is dropped.
				switch (entry.Name)
				{
					// Each case passes DeserializeProperty three things: the entry, the expected
					// type, and the field's current value, which is its initializer here. The
					// result is cast back to the field's type. For value-type fields this is an
					// unboxing cast, so it throws if the returned object is null or of another
					// type.
					case "AllowAutoDragScrolling": allowAutoDragScrolling = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), allowAutoDragScrolling); break;
					case "AllowKeyboardSearch": allowKeyboardSearch = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), allowKeyboardSearch); break;
					// Reference-type results, such as the appearance holder and the collections,
					// are stored exactly as returned.
					case "Appearance": appearanceHolder = (AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(AppearanceHolder), appearanceHolder); break;
					case "Appearances": appearances = (AppearancesCollection)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(AppearancesCollection), appearances); break;
					case "AutoDragExpandDelay": autoDragExpandDelay = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(int), autoDragExpandDelay); break;
					case "BorderStyle": borderStyle = (UIElementBorderStyle)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(UIElementBorderStyle), borderStyle); break;
					case "ExpansionIndicatorColor": expansionIndicatorColor = (Color)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Color), expansionIndicatorColor); break;
					case "FullRowSelect": fullRowSelect = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), fullRowSelect); break;
					case "HideSelection": hideSelection = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), hideSelection); break;
					case "ImagePadding": imagePadding = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(int), imagePadding); break;
					case "ImageTransparentColor": imageTransparentColor = (Color)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Color), imageTransparentColor); break;
					case "Indent": indent = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(int), indent); break;
					case "LeftImagesSize": leftImagesSize = (Size)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Size), leftImagesSize); break;
					case "NodeConnectorColor": nodeConnectorColor = (Color)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Color), nodeConnectorColor); break;
					case "NodeConnectorStyle": nodeConnectorStyle = (NodeConnectorStyle)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(NodeConnectorStyle), nodeConnectorStyle); break;
					case "NodeLevelOverrides": nodeLevelOverrides = (NodeLevelOverridesCollection)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(NodeLevelOverridesCollection), nodeLevelOverrides); break;
					case "Nodes": nodes = (TreeNodesCollection)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TreeNodesCollection), nodes); break;
					// The stream key is "Override" but the field is overrideObj, because override
					// is a C# keyword.
					case "Override": overrideObj = (Override)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Override), overrideObj); break;
					case "PathSeparator": pathSeparator = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(string), pathSeparator); break;
					case "RightImagesSize": rightImagesSize = (Size)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Size), rightImagesSize); break;
					case "Scrollable": scrollable = (Scrollbar)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Scrollbar), scrollable); break;
					// The key "ScrollBarLook" and the field scrollbarLook differ only in letter
					// case. The switch compares against the key, not the field name.
					case "ScrollBarLook": scrollbarLook = (Infragistics.Win.UltraWinScrollBar.ScrollBarLook)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Infragistics.Win.UltraWinScrollBar.ScrollBarLook), scrollbarLook); break;
					case "ShowLines": showLines = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), showLines); break;
					case "ShowRootLines": showRootLines = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), showRootLines); break;
					case "ColumnSettings": columnSettings = (UltraTreeColumnSettings)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(UltraTreeColumnSettings), columnSettings); break;
					case "SynchronizeCurrencyManager": synchronizeCurrencyManager = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), synchronizeCurrencyManager); break;
					case "ViewStyle": viewStyle = (ViewStyle)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(ViewStyle), viewStyle); break;
					case "UpdateMode": updateMode = (UpdateMode)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(UpdateMode), updateMode); break;
					case "ScrollBounds": scrollBounds = (ScrollBounds)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(ScrollBounds), scrollBounds); break;

						// SelectionBehavior
					case "SelectionBehavior": selectionBehavior = (SelectionBehavior)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(SelectionBehavior), selectionBehavior); break;
					// A three-state value whose Default member is also its initializer, so a
					// missing entry leaves it at Default.
					case "IncludeCollapsedDescendantsOnRangeSelection": includeCollapsedDescendantsOnRangeSelection = (DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), includeCollapsedDescendantsOnRangeSelection); break;

						// Look and Feel
					case "DisplayStyle": displayStyle = (UltraTreeDisplayStyle)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(UltraTreeDisplayStyle), displayStyle); break;
					case "DrawsFocusRect": drawsFocusRect = (DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), drawsFocusRect); break;
					// All four indicator images are requested as System.Drawing.Image.
					case "ExpansionIndicatorImageCollapsed": expansionIndicatorImageCollapsed = (Image)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Image), expansionIndicatorImageCollapsed); break;
					case "ExpansionIndicatorImageExpanded": expansionIndicatorImageExpanded = (Image)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Image), expansionIndicatorImageExpanded); break;
					case "ExpansionIndicatorImageCollapsedHotTracked": expansionIndicatorImageCollapsedHotTracked = (Image)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Image), expansionIndicatorImageCollapsedHotTracked); break;
					case "ExpansionIndicatorImageExpandedHotTracked": expansionIndicatorImageExpandedHotTracked = (Image)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Image), expansionIndicatorImageExpandedHotTracked); break;
					case "ExpansionIndicatorSize": expansionIndicatorSize = (Size)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Size), expansionIndicatorSize); break;
					case "ExpansionIndicatorPadding": expansionIndicatorPadding = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(int), expansionIndicatorPadding); break;
					case "HideExpansionIndicators": hideExpansionIndicators = (HideExpansionIndicators )Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(HideExpansionIndicators), hideExpansionIndicators ); break;
					case "AutoScrollHorizontal": autoScrollHorizontal = (DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), autoScrollHorizontal); break;
						
					// Unrecognized names raise no error, so a stream with extra entries still
					// loads and simply drops them.
					default: break;
				
				}
			}
			
	
		}


		/// <summary>
		/// Populates a SerializationInfo object with all appearance and spacing property values for this Tree control.
		/// </summary>
		/// <param name="info">SerializationInfo to be populated with information.</param>
		/// <param name="context">StreamingContext that indicates the serialization destination.</param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A streamer rebuilt by the deserialization constructor has no tree, so it returns
			// here and adds nothing to info.
			if ( null == this.tree )
				return;

			// Every value written comes from the tree's SerializationHelper, not from this
			// object's fields, so the fields matter only when reading.
			tree.SerializationHelper ( info, context );
		}
	}
}
