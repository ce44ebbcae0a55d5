using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;
using Infragistics.Win.AppStyling;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
    #region UltraTreeNodeColumnHeaderUIElement

    /// <summary>
    /// The UIElement associated with the column headerer area of the 
    /// UltraTreeNodeColumn editor
    /// </summary>
    public class UltraTreeNodeColumnHeaderUIElement : HeaderUIElementBase
    {
        #region HeaderAccessibleObject

        /// <summary>
        /// The column header element's accessibility object
        /// </summary>
        public class HeaderAccessibleObject : AccessibleObjectWrapper
        {
            #region Private Members

            private UltraTreeNodeColumnHeaderUIElement headerUIElement;

            #endregion Private Members

            #region Constructor

            /// <summary>
            /// Initializes a new instance.
            /// </summary>
            /// <param name="headerUIElement">The <see cref="UltraTreeNodeColumnHeaderUIElement"/> associated with the instance.</param>
            public HeaderAccessibleObject(UltraTreeNodeColumnHeaderUIElement headerUIElement)
            {
                if (headerUIElement == null)
                    throw new ArgumentNullException("headerUIElement");

                this.headerUIElement = headerUIElement;
            }

            #endregion Constructor

            #region Overrides

            /// <summary>
            /// Gets the location of the accessible object.
            /// </summary>
            public override Rectangle Bounds
            {
                get
                {
                    UIElement headerElement = this.headerUIElement;
                    // A disposed or detached element reports empty bounds, and State then reports
                    // Offscreen.
                    if (null == headerElement ||
                        headerElement.Disposed)
                        return Rectangle.Empty;

                    Control headerControl = headerElement.Control;
                    if (headerControl == null)
                        return Rectangle.Empty;

                    // ClipRect is in control client coordinates and is converted to screen
                    // coordinates, as accessibility clients expect.
                    return headerControl.RectangleToScreen(
                        headerElement.ClipRect);
                }
            }

            /// <summary>
            /// Gets a string that describes the default action of the object. Not all objects have a default action.
            /// </summary>
            public override string DefaultAction
            {
                get
                {
                    // Currently the only default action is to sort
                    if ( this.headerUIElement.AllowSort )
						return SR.GetString( "DefaultAction_Sort" );

                    return null;
                }
            }

            /// <summary>
            /// Performs the object's default action.
            /// </summary>
            public override void DoDefaultAction()
            {
                // When sorting is not allowed the default action does nothing, matching
                // DefaultAction returning null.
                if (this.headerUIElement.AllowSort)
                {
                    // The default action is to sort by this column
                    SortType newSortType = SortType.Ascending;
				    UltraTreeNodeColumn column = this.headerUIElement.Column; 
                    SortType currentSortType = column.SettingsResolved.SortType;
				    // The action toggles: an ascending column becomes descending, and any other
				    // state, including unsorted, becomes ascending.
				    if (currentSortType == SortType.Ascending)
					    newSortType = SortType.Descending;

                    // The host control is cast to UltraTree without a check, so the default action
                    // assumes the header lives in an UltraTree.
                    column.ColumnSet.Sort(column, newSortType, (UltraTree)this.headerUIElement.Control, true);
                }
            }

            /// <summary>
            /// The child accessible object at the specified position.
            /// </summary>
            /// <param name="index">The index of the object to return</param>
            /// <returns>An <see cref="AccessibleObject"/> instance at the specified index.</returns>
            public override AccessibleObject GetChild(int index)
            {
                return null;
            }
  
            /// <summary>
            /// Returns the child count.
            /// </summary>
            /// <returns>The number of child items.</returns>
            /// <remarks>Derived classes that have children should override this method.</remarks>
            public override int GetChildCount()
            {
                return 0;
            }

            /// <summary>
            /// Gets the accessible object that has the keyboard focus.
            /// </summary>
            /// <returns>Returns an AccessibleObject that specifies the currently focused child. This method returns the calling object if the object itself is focused.</returns>
            public override AccessibleObject GetFocused()
            {
                // State never includes Focused or Selected, so this and GetSelected always return
                // null.
                if ((this.State & AccessibleStates.Focused) == AccessibleStates.Focused)
                    return this.AccessibleObject;

                return null;
            }

            /// <summary>
            /// Gets the marshalling control for the object.
            /// </summary>
            protected override Control GetMarshallingControl()
            {
                return this.headerUIElement.Control;
            }

            /// <summary>
            /// Gets the currently selected accessible object.
            /// </summary>
            /// <returns>An AccessibleObject that specifies the currently selected child. This method returns the calling object if the object itself is selected.</returns>
            public override AccessibleObject GetSelected()
            {
                if ((this.State & AccessibleStates.Selected) == AccessibleStates.Selected)
                    return this.AccessibleObject;

                return null;
            }

            /// <summary>
            /// Gets or sets the object name.
            /// </summary>
            /// <remarks>The column text if the object's base name hasn't been set.</remarks>
            public override string Name
            {
                get
                {
                    string name = base.Name;
                    // An explicitly set non-empty name wins; otherwise the resolved column text is
                    // reported.
                    if (name != null && name.Length > 0)
                        return name;
                    else
                        return this.headerUIElement.Column.TextResolved;
                }
                set
                {
                    base.Name = value;
                }
            }

            /// <summary>
            /// Navigates to another accessible object.
            /// </summary>
            /// <param name="navdir">One of the AccessibleNavigation values.</param>
            /// <returns>An AccessibleObject that represents the located object or null if there is no object in the specified direction.</returns>
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                switch (navdir)
                {
                    case AccessibleNavigation.FirstChild:
                    case AccessibleNavigation.LastChild:
                        return null;

                    case AccessibleNavigation.Up:
                    case AccessibleNavigation.Down:
                    case AccessibleNavigation.Left:
                    case AccessibleNavigation.Right:
                        // Navigation moves only among other column header elements, so screen
                        // readers step from header to header.
                        return ((UIElement)this.headerUIElement).Navigate(navdir, new Type[] { typeof(UltraTreeNodeColumnHeaderUIElement) });

                    case AccessibleNavigation.Next:
                        // Next and Previous are mapped onto Right and Left, so they follow the
                        // visual order of headers.
                        return ((UIElement)this.headerUIElement).Navigate(AccessibleNavigation.Right, new Type[] { typeof(UltraTreeNodeColumnHeaderUIElement) });

                    case AccessibleNavigation.Previous:
                        return ((UIElement)this.headerUIElement).Navigate(AccessibleNavigation.Left, new Type[] { typeof(UltraTreeNodeColumnHeaderUIElement) });
                }

                return base.Navigate(navdir);
            }

            /// <summary>
            /// Gets the parent accessible object.
            /// </summary>
            public override AccessibleObject Parent
            {
                // The parent is always the host control's accessibility object, whichever header
                // area holds the element.
                get { return ((UIElement)this.headerUIElement).Control.AccessibilityObject; }
            }

            /// <summary>
            /// Gets the role of the accessible object.
            /// </summary>
            public override AccessibleRole Role
            {
                get { return AccessibleRole.ColumnHeader; }
            }

            /// <summary>
            /// Gets the state of the accessible object.
            /// </summary>
            /// <value>One or more of the AccessibleStates enumeration values.</value>
            public override AccessibleStates State
            {
                get
                {
                    // Offscreen is the only state ever reported, derived from empty Bounds.
                    AccessibleStates state = AccessibleStates.None;

                    // Add AccessibleStates.Offscreen when the Bounds is empty
                    if (this.Bounds.IsEmpty)
                        state |= AccessibleStates.Offscreen;

                    return state;
                }
            }

            /// <summary>
            /// Gets or sets the value of the accessible object.
            /// </summary>
            /// <remarks>Use the column key as the value</remarks>
            public override string Value
            {
                get
                {
                    // The column key is exposed as the value; the setter ignores assignments.
                    return this.headerUIElement.column.Key;
                }
                set
                {

                    // The value can't be changed
                }
            }

            #endregion Overrides
        }

        #endregion // HeaderAccessibleObject 

        #region Private Variables

        private UltraTreeNodeColumn column;

        private AccessibleObject accessibilityObject;

        #endregion // Private Variables

        #region Constructor

        /// <summary>
        /// Constructor for UltraTreeNodeColumnHeaderUIElement
        /// </summary>
        /// <param name="parent">Parent ui element</param>
		/// <param name="column">The <see cref="UltraTreeNodeColumn"/> this ui element will display</param>
		public UltraTreeNodeColumnHeaderUIElement(NodeSelectableAreaUIElement parent, UltraTreeNodeColumn column) : base(parent, true, true)
		{			
            this.Initialize(column);
		}

        /// <summary>
        /// Constructor for UltraTreeNodeColumnHeaderUIElement
        /// </summary>
        /// <param name="parent">Parent ui element</param>
        /// <param name="column">The <see cref="UltraTreeNodeColumn"/> this ui element will display</param>
        public UltraTreeNodeColumnHeaderUIElement(ColumnHeaderAreaUIElement parent, UltraTreeNodeColumn column)
            : base(parent, true, true)
        {
            this.Initialize(column);
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="column">The <see cref="UltraTreeNodeColumn"/> this ui element will display</param>
        public void Initialize(UltraTreeNodeColumn column)
        {
            this.column = column;
            // The column becomes the primary context, so element lookups by context find this
            // header for that column.
            this.PrimaryContext = this.column;
        }

        #endregion //Constructor

        #region Properties

        /// <summary>
        /// Returns the <see cref="UltraTreeNode"/> associated with this element
        /// </summary>
        public UltraTreeNode Node
        {
            get
            {
                // Node is only available when the header sits inside a node's selectable area. For
                // the tree's column header area it is null.
                NodeSelectableAreaUIElement nodeSelectableAreaUIElement = this.Parent as NodeSelectableAreaUIElement;

                return nodeSelectableAreaUIElement != null
                    ? nodeSelectableAreaUIElement.Node
                    : null;
            }
        }

        /// <summary>
        /// Returns the <see cref="UltraTreeNodeColumn"/> this element displays
        /// </summary>
        public UltraTreeNodeColumn Column
        {
            get
            {
                return this.column;
            }
        }

        /// <summary>
        /// Returns the <see cref="UltraTree"/> associated with this element
        /// </summary>
        public UltraTree UltraTree
        {
            get
            {
                return this.Control as UltraTree;
            }
        }

        // Pass through the DesignMode property from the column
        internal bool DesignMode
        {
            get
            {
                return this.column.DesignMode;
            }
        }


        #endregion // Properties

        #region Base Class Overrides

		#region BorderSides

		/// <summary>
		/// Returns the border sides for the element
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				return Border3DSide.All;
			}
		}

		#endregion //BorderSides

		#region BorderStyle

		/// <summary>
		/// Returns the border style for the element
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return this.Column.SettingsResolved.BorderStyleColumnHeader;
			}
		}

		#endregion //BorderStyle

		/// <summary>
		/// ActiveThemeMouseTracking indicates if mouse gestures are to be tracked while applicationm theming is active.
		/// Being an owner draw UIElement, this is needed to support multi-cell operations. Default is false.
		/// </summary>
		protected override bool ActiveThemeMouseTracking
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns true if this element can be adjusted in either direction
		/// </summary>
		public override bool Adjustable
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// RequiresSeparator from HeaderUIElementBase.
		/// True on a per-column basis.
		/// </summary>
		protected override bool RequiresSeparator
		{
			get { return true; }
		}

		/// <summary>
		/// Returns true so child drawing is clipped to the rect of this element.
		/// </summary>
		protected override bool ClipSelf
		{
			get
			{
				return true;
			}
		}

        private bool AllowSort
        {
            get { return this.column.SettingsResolved.AllowSorting; }
        }

        private bool AllowResize
        {
            // Resizing is allowed for any sizing mode other than None.
            get { return this.column.SettingsResolved.AllowLabelSizing != LayoutSizing.None; }
        }

        private bool AllowSpanResize
        {
            get { return this.column.SettingsResolved.AllowLabelSpanSizing != Layout.GridBagLayoutAllowSpanSizing.None; }
        }

        private bool AllowReposition
        {
            get { return this.column.SettingsResolved.AllowMoving; }
        }

        private IAdjustableLayoutItem AdjustableLayoutItem
        {
            get{ return this.column; }
        }

		#region HeaderStyle

		/// <summary>
		/// Returns the <see cref="Infragistics.Win.HeaderStyle"/> from the column
		/// </summary>
		protected override HeaderStyle HeaderStyle
		{
			get
			{
                // Column header appearance is based off the resolved properties
				return this.Column.SettingsResolved.HeaderStyle;
			}
		}

		#endregion //HeaderStyle

        #endregion Base Class Overrides

        #region AppStyling

        /// <summary>
        /// Returns the <see cref="UIRole"/> for the <see cref="UltraTreeNodeColumnHeaderUIElement"/>
        /// </summary>
        public override UIRole UIRole
        {
            get
            {
                UltraTree tree = this.Control as UltraTree;
                UltraTreeRole role = tree != null ? tree.ComponentRole as UltraTreeRole : null;

                if (role == null)
                    return null;

                return role.GetRole(UltraTreeRoleInfo.ToInteger(UltraTreeApplicationStylingRole.TreeColumnHeader));
            }
        }

        #endregion //AppStyling

        #region Methods

        /// <summary>
        /// Descendant classes that support themes should override this method
        /// to draw their element using the <see cref="Infragistics.Win.UltraWinTree.UltraTreeNodeColumnHeaderUIElement.Header"/>
        /// </summary>
        /// <param name="drawParams">UIElementDrawParams</param>
        /// <returns>True if theme drawing is handled</returns>
        /// <remarks>
        /// <para class="body">
        /// When returning true, the ui element must draw everything that is needed. When returning False, <see cref="Infragistics.Win.UltraWinTree.UltraTreeNodeColumnHeaderUIElement.Header"/>
        /// routines are used.
        /// </para>
        /// <para class="body">
        /// The default implementation of this method checks to see if the element uses 3D borders. If it does, it checks to see if the color associated with the uielement is transparent. If it is, no special drawing is required and the call back returns false. If the color is not transparent, the theme will not be used to draw this element even if the SkinManager has one associated with it (<see cref="Infragistics.Win.UltraWinTree.UltraTreeNodeColumnHeaderUIElement.DrawBorders"/>, <see cref="Infragistics.Win.UltraWinTree.UltraTreeNodeColumnHeaderUIElement.DrawBackColor"/>)
        /// </para>
        /// Note, ensure that if you call base in your override that you call base.DrawTheme() after setting the DrawParams BorderStyle property so that the default implementation draw the appropriate borders.
        /// </remarks>
        protected override bool DrawTheme(ref UIElementDrawParams drawParams)
        {
			UltraTree tree = this.UltraTree;
			// When themes are not active this returns false without calling the base, so theme
			// drawing is skipped entirely.
			return tree.ThemesActive && base.DrawTheme(ref drawParams);
        }

        /// <summary>
        /// Initializes an AppearanceData structure with the appearance properties resolved from the UltraTreeNodeColumnHeaderUIElement.
        /// </summary>
        /// <param name="appearance">Reference to structure to be initialized</param>
        /// <param name="requestedProps">These are the Appearance Properties required to draw the element.</param>
        /// <remarks>
        /// <para class="body">
        /// InitAppearance allows an element to resolve the appearance of contained element from the appearance of its parent. 
        /// This is a callback method called by the LyoutUIElement.ResolveAppearance method when the element isn't going to draw itself.
        /// </para>
        /// <para class="body">
        /// The InitAppearance callback is the central mechanism for allowing elements to pass their appearances down to their children. 
        /// Whenever an element doesn't know how to draw the current context it can override the InitAppearance method and modify any supplied appearance data or add props to the requestedProps flags object, then call the base clase implementation. The base implementation will make sure the parent's InitAppearance gets called.
        /// Take a look at the ResolveAppearance method to see how InitAppearance is used there.
        /// </para>
        /// </remarks>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
			// Resolve the appearance from the column settings first.
			// Then resolve any properties based off the ultimate defaults.
			Column.SettingsResolved.ResolveColumnHeaderAppearance(ref appearance, ref requestedProps, false);

			base.InitAppearance(ref appearance, ref requestedProps);

			Column.SettingsResolved.ResolveColumnHeaderAppearanceUltimateDefaults(ref appearance, ref requestedProps);
		}

		/// <summary>
		/// Calculates the positions of this elements children
		/// </summary>
        protected override void PositionChildElements()
		{
            UltraTreeNodeColumn column = this.Column;
			ColumnSettingsResolved settings = column.SettingsResolved;

			UltraTree tree = this.UltraTree;

			Rectangle headerRect = this.RectInsideBorders;

		    string text = column.SettingsResolved.Text;
            SortType sortType = this.column.SettingsResolved.SortType;
            bool showSortIndicator = settings.ShowSortIndicators && sortType != SortType.None;

            UIElementsCollection oldElements = this.ChildElements;

            // release all the child elements
            this.childElementsCollection = null;

		    AppearanceData appData = new AppearanceData();
			AppearancePropFlags flags = 
                AppearancePropFlags.ImageHAlign 
                | AppearancePropFlags.ImageVAlign
                | AppearancePropFlags.TextHAlign
                | AppearancePropFlags.TextVAlign
                | AppearancePropFlags.Image;

            this.InitAppearance(ref appData, ref flags);

            // see if we need to create a child image element

            ImageUIElement imageElement = this.GetImageUIElement( oldElements, ref appData );

			Rectangle textRect = headerRect;


			if(null != imageElement)
			{
				Size headerImagePadding = this.column.Metrics.HeaderMetrics.ImagePadding;

                #region Position the image element

				// Space for the image is removed from the text area only along one axis. Left or
				// Right alignment takes width; otherwise, Top or Bottom vertical alignment takes
				// height. A centred/middle image overlaps the text area.
				switch( appData.ImageHAlign )
				{
					case HAlign.Left:
						textRect.X	   += imageElement.Rect.Width + headerImagePadding.Width;
						textRect.Width -= imageElement.Rect.Width + headerImagePadding.Width;
						break;
					case HAlign.Right:
						textRect.Width -= imageElement.Rect.Width + headerImagePadding.Width;
						break;
					default:
						switch(appData.ImageVAlign)
						{
							case VAlign.Top:
								textRect.Y      += imageElement.Rect.Height + headerImagePadding.Height;
								textRect.Height -= imageElement.Rect.Height + headerImagePadding.Height;
								break;
							case VAlign.Bottom:
								textRect.Height -= imageElement.Rect.Height + headerImagePadding.Height;
								break;
						}
						break;
				}

                #endregion // Position the image element
			}

            // Apply the text padding from the metrics
            Size headerTextPadding = this.column.Metrics.HeaderMetrics.TextPadding;
            // The padding is taken off both sides of each axis, so the text rect shrinks by twice
            // the padding width and twice the padding height.
            textRect.Inflate(headerTextPadding.Width * -1, headerTextPadding.Height * -1);

            #region Create the SortIndicatorUIElement

            if ( showSortIndicator )
            {
                Size sortIndicatorSize = this.column.Metrics.HeaderMetrics.SortIndicatorSize;
                Size sortIndicatorPadding = this.column.Metrics.HeaderMetrics.SortIndicatorPadding;

                Size containingSize = new Size( sortIndicatorSize.Width + sortIndicatorPadding.Width * 2, 
                                                sortIndicatorSize.Height + sortIndicatorPadding.Height * 2 );

                // The indicator sits at the right edge of the padded text area, vertically
                // centred. The text rect is then narrowed by the same width so text never runs
                // under the arrow.
                Rectangle containingRect = new Rectangle( textRect.Right - containingSize.Width,
                    textRect.Top + textRect.Height / 2 - containingSize.Height / 2,
                    containingSize.Width, containingSize.Height );

                SortIndicatorUIElement elem = UIElement.ExtractExistingElement(oldElements, typeof(SortIndicatorUIElement), true) as SortIndicatorUIElement;

                if (elem == null)
                    elem = new SortIndicatorUIElement(this, sortType);
                else
                    elem.Initialize(sortType);

                elem.Rect = containingRect;

                this.ChildElements.Add(elem);

                // reduce the text rect width
                textRect.Width -= containingSize.Width;
            }

            #endregion // Create the SortIndicatorUIElement

			// create/reuse the TextUIElement
			//
            TextUIElement textElement = this.GetTextUIElement(
                oldElements,
                textRect,
                ref appData);
			

			// add the text element
			if (imageElement != null)
				this.ChildElements.Add(imageElement);

			if (textElement != null)
				this.ChildElements.Add(textElement);
		}
        #endregion // Methods

        #region Adjustable Interface
        /// <summary>
        /// Returns true if the point is within a horizontally adjustable area of this object.
        /// </summary>
        public override bool SupportsLeftRightAdjustmentsFromPoint( Point point )
        {
            // Both the column's layout item and the base element must allow an adjustment at this
            // point; the column is asked first and can veto it.
            if (!this.AdjustableLayoutItem.SupportsLeftRightAdjustmentsFromPoint( point, true ))
                return false;

            return base.SupportsLeftRightAdjustmentsFromPoint( point );
        }

        /// <summary>
        /// Returns true if the point is within a vertically adjustable area of this object.
        /// </summary>
        public override bool SupportsUpDownAdjustmentsFromPoint( Point point )
        {
            if (!this.AdjustableLayoutItem.SupportsUpDownAdjustmentsFromPoint( point, true ))
                return false;

            return base.SupportsUpDownAdjustmentsFromPoint( point );
        }

        /// <summary>
        /// Applies a delta to position, width, or height (depending on point location).
        /// </summary>
        public override void ApplyAdjustment( Point delta )
        {
            this.AdjustableLayoutItem.ApplyAdjustment( delta, this );
        }

        /// <summary>
        /// Returns the current min/max and cell offset (origin) for this object.
        /// </summary>
        public override void GetAdjustmentRange( Point point, out UIElementAdjustmentRangeParams range )
        {
            bool supportsLeftRight = this.SupportsLeftRightAdjustmentsFromPoint( point );
            bool supportsUpDown    = this.SupportsUpDownAdjustmentsFromPoint( point );

            // If left/right adjustment is not supported the direction falls back to UpDown, even
            // when up/down is also unsupported.
            LayoutItemResizeDirection resizeDirection = supportsLeftRight
                ? ( supportsUpDown ? LayoutItemResizeDirection.Both : LayoutItemResizeDirection.LeftRight )
                : LayoutItemResizeDirection.UpDown;

            this.AdjustableLayoutItem.GetAdjustmentRange( point, out range, this, resizeDirection );
        }
        #endregion Adjustable Interface

        #region Mouse Overrides

        // Select the column when the mouse is pressed on it
        // to support multi-cell operations
        /// <summary>
        /// Called when the left mouse button is pressed
        /// </summary>
        /// <param name="e">A MouseEventArgs containing event data</param>
        /// <param name="adjustableArea">Flag indicating if the element is in an adjustable area.</param>
        /// <param name="captureMouseForElement">Set this to reference to a UIElement that should receive all mouse messages that occur prior to the mouse button being released. If more than one element is captured then the last one captured is the one that will receive the messages.</param>
        /// <returns>Returns true if the message has been fully handled and should not be passed to the base class.</returns>
        /// <remarks>
        /// <para class="body">
        /// This method is called when a mouse down gesture occurs on the element. If the base class method is not called and you return true then the message has been fully handled. If this method returns false, then the Control that manages the UI Elements will perform default processing.
        /// </para>
        /// <para class="body">
        /// Generally if the gestures is adjustable, but shouldn't be processed then one should not pass this notification to the base class as the default behavior is to set the capture element so that the drag can occur.
        /// </para>
        /// </remarks>
        protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
        {
            // A plain press outside the resize area selects the column, but only when it can be
            // sorted or moved. The tree is cast without a null check, so this assumes the host
            // control is an UltraTree.
            if( null != e && !adjustableArea )
            {
                if ( this.AllowSort || this.AllowReposition )
                {
                    UltraTree tree = this.Control as UltraTree;
                    tree.SetSelectedColumn( this.column );
                }
            }

            // Capturing the mouse is only needed for span resizing while the layout drag manager
            // is in span-resize mode; other adjustments are left to the base handling.
            if ( adjustableArea && this.AllowSpanResize && this.UltraTree.GridBagLayoutDragManager.IsInSpanResizeMode )
            {
                captureMouseForElement = this;
            }

            return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
        }

        /// <summary>
        /// Called when a mouse double-click gesture occurs on this element.
        /// </summary>
        protected override void OnDoubleClick( bool adjustableArea )
        {
            // Double-clicking the resize area auto-sizes the column using its resolved auto-size
            // mode and skips the base double-click handling.
            if ( adjustableArea && this.column.SettingsResolved.CanResizeHeaderHorizontal )
            {
                ColumnAutoSizeMode cas = this.column.SettingsResolved.AutoSizeMode;

                this.column.PerformAutoResizeHelper(this, cas);

                return;
            }

            base.OnDoubleClick( adjustableArea );
        }

        /// <summary>
        /// Returns true if the gesture should start a mover or a resizer.
        /// </summary>
        protected override bool CanStartAdjustment( MouseEventArgs e )
        {
            // The point is tested for left/right adjustment; anything else is treated as a
            // vertical adjustment.
            Orientation orientation = this.SupportsLeftRightAdjustmentsFromPoint( new Point( e.X, e.Y ) )
                ? Orientation.Horizontal
                : Orientation.Vertical;

            return this.AdjustableLayoutItem.CanStartAdjustment( e, this.AllowSpanResize, orientation, this );
        }

        /// <summary>
        /// This method is called while a drag operation is in effect when the mouse moves in either horizontal direction
        /// </summary>
        /// <param name="newDeltaX">The amount of the mouse move on the x axis.</param>
        protected override void OnNewDeltaX( int newDeltaX )
        {
            this.AdjustableLayoutItem.OnNewDeltaX( newDeltaX, this );

            base.OnNewDeltaX( newDeltaX );
        }

        /// <summary>
        ///  This method is called while a drag operation is in effect when the mouse moves in either vertical direction
        /// </summary>
        /// <param name="newDeltaY">The amount of the mouse move on the y axis.</param>
        protected override void OnNewDeltaY( int newDeltaY )
        {
            this.AdjustableLayoutItem.OnNewDeltaY( newDeltaY, this );

            base.OnNewDeltaY( newDeltaY );
        }

        /// <summary>
        /// Gets the cursor that should be used when over this 
        /// object's adjustable area
        /// </summary>
        public override Cursor GetAdjustableCursor( Point point )
        {
            bool supportsLeftRight = this.SupportsLeftRightAdjustmentsFromPoint( point );
            bool supportsUpDown    = this.SupportsUpDownAdjustmentsFromPoint( point );

            LayoutItemResizeDirection resizeDirection = supportsLeftRight
                ? ( supportsUpDown ? 
                        LayoutItemResizeDirection.Both : 
                        LayoutItemResizeDirection.LeftRight )
                : LayoutItemResizeDirection.UpDown;

            Cursor cursor = this.AdjustableLayoutItem.GetAdjustableCursor( point, this.AllowSpanResize, resizeDirection );

            // If the column's layout item supplies no cursor, the base element's cursor is used.
            return cursor != null ? cursor : base.GetAdjustableCursor( point );
        }

        /// <summary>
        /// Called when an adjustment has been aborted.
        /// </summary>
        public override void OnElementAdjustmentAborted()
        {
            this.AdjustableLayoutItem.OnElementAdjustmentAborted();
        }

        #endregion //Mouse Overrides
    
        #region ImageUIElement and TextUIElement Creation

        #region GetImageUIElement

        private ImageUIElement GetImageUIElement(UIElementsCollection oldElements, ref AppearanceData appData)
        {
            Image image = appData.GetImage(this.UltraTree.ImageList);

			if (null == image)
				return null;

            Rectangle rect = this.RectInsideBorders;
            Size margins = column.Metrics.HeaderMetrics.ImagePadding;

            // see if we can reuse a previous element
            ImageUIElement elem = UIElement.ExtractExistingElement(oldElements, typeof(ImageUIElement), true) as ImageUIElement;

            if (elem == null)
                elem = new ImageUIElement(this, image);
            else
                elem.Image = image;

            Size columnHeaderImageSize = this.column.SettingsResolved.ColumnHeaderImageSize;

            // A zero dimension means no image is shown even though an image was resolved. By this
            // point an old element may already have been pulled out of oldElements for reuse, and
            // it is not added back.
            if (columnHeaderImageSize.Width == 0 || columnHeaderImageSize.Height == 0)
                return null;

            // The width is converted to double before dividing, so the ratio keeps its fraction.
            // Example: 24x16 gives a ratio of 1.5, and 16x24 gives about 0.67.
            double imageRatio = (double)columnHeaderImageSize.Width / columnHeaderImageSize.Height;

            // update the size of the image to scale it relative to the column header 
            // image size. however, maintain the aspect ratio of the image
            columnHeaderImageSize.Height = Math.Min(columnHeaderImageSize.Height, rect.Height - margins.Height * 2);

            // When the header height clamp has made the image shorter than its source, the width
            // is recomputed from the clamped height and the ratio above.
            if (columnHeaderImageSize.Height < image.Height)
                columnHeaderImageSize.Width = (int)(columnHeaderImageSize.Height * imageRatio);

            // now calculate the location of the image
            Point center = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
            int left = (appData.ImageHAlign == HAlign.Left)
                ? rect.Left + margins.Width
                : ((appData.ImageHAlign == HAlign.Center)
                    ? center.X - columnHeaderImageSize.Width / 2
                    : rect.Right - columnHeaderImageSize.Width - margins.Width);

            int top = (appData.ImageVAlign == VAlign.Top)
                ? rect.Top + margins.Height
                : ((appData.ImageVAlign == VAlign.Middle)
                    ? center.Y - columnHeaderImageSize.Height / 2
                    : rect.Bottom - columnHeaderImageSize.Height - margins.Height);

            elem.Rect = new Rectangle(new Point(left, top), columnHeaderImageSize);

            // set the transparency color
            Color transparencyColor = this.UltraTree.ImageTransparentColorResolved;
            // Pixels of the tree's image transparent colour are mapped to transparent, unless that
            // colour is already Transparent.
            if (transparencyColor != Color.Transparent)
                elem.ColorMaps = new System.Drawing.Imaging.ColorMap[] { new System.Drawing.Imaging.ColorMap() {NewColor = Color.Transparent, OldColor = transparencyColor } };

            // The image is flagged as scaled whenever its final size differs from the source image
            // size on either axis.
            elem.Scaled = columnHeaderImageSize.Width != image.Size.Width || columnHeaderImageSize.Height != image.Size.Height;
            return elem;
        }

        #endregion // GetImageUIElement

        #region GetTextUIElement

        private TextUIElement GetTextUIElement(UIElementsCollection oldElements, Rectangle containingRect, ref AppearanceData appData)
        {
            UltraTree tree = this.UltraTree;
#pragma warning disable 219
            Rectangle hr = this.RectInsideBorders;
#pragma warning restore 219
            ColumnSettingsResolved settings = this.column.SettingsResolved;

            string displayedText = settings.Text;

            // Empty or null text creates no text element. A reusable old text element is then
            // dropped with the old collection.
            if (displayedText == null || displayedText.Length == 0)
                return null;

            TextUIElement elem = UIElement.ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;
            if (elem == null)
                elem = new TextUIElement(this, displayedText);
            else
                elem.Text = displayedText;

            elem.Rect = containingRect;
            elem.TextHAlign = appData.TextHAlign;
            elem.TextVAlign = appData.TextVAlign;
            // Text is always multi-line; whether it wraps is left to the column's HeaderWrapText
            // setting.
            elem.MultiLine = true;

            elem.WrapText = settings.HeaderWrapText;
            return elem;
        }

        #endregion // GetTextUIElement

        #endregion // ImageUIElement and TextUIElement Creation

        #region Accessibility

        /// <summary>
        /// Returns true if the element represents an object that participates in the accessibility hierarchy.
        /// </summary>
        public override bool IsAccessibleElement
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the accessibility object associated with this element.
        /// </summary>
        public override AccessibleObject AccessibilityInstance
        {
            get
            {
                return this.AccessibilityObject;
            }
        }

        /// <summary>
        /// The accessibility object instance associated with this element
        /// </summary>
        private AccessibleObject AccessibilityObject
        {
            get
            {
                // The accessibility object is created lazily by the tree, once, and kept. If the
                // control is not an UltraTree, this stays null and creation is retried on the next
                // call.
                if (this.accessibilityObject == null)
                {
                    UltraTree tree = this.Control as UltraTree;
                    if (tree != null)
                    {
                        this.accessibilityObject = tree.CreateHeaderAccessibilityInstance(this);
                    }
                }
                return this.accessibilityObject;
            }
        }

        #endregion //Accessibility

        #region GetContext

        #region GetContext

        /// <summary>
        /// Returns the context of the specified type or null if no context exists of the specified type.
        /// </summary>
        /// <param name="type">A <see cref="Type"/> object that specifies the type of context to return.</param>
        /// <param name="checkParentElementContexts">If true, the tree is walked up the parent element chain until an element of the specified context type is found. The first context of that type is the one that is returned. If false, only the context of this element is evaluated.</param>
        /// <returns>The context of the specified type or null if no context of that type is associated with the element.</returns>        
        public override object GetContext(Type type, bool checkParentElementContexts)
        {
            if (type != null)
            {
                // Requests for a column context, or any subclass of it, are answered with this
                // element's column before any parent contexts are searched.
                if (type == typeof(UltraTreeNodeColumn) || type.IsSubclassOf(typeof(UltraTreeNodeColumn)))
                {
                    return this.column;
                }
            }

            return base.GetContext(type, checkParentElementContexts);
        }

        #endregion //GetContext

        #region GetDescendant

        /// <summary>
        /// Returns the first descendant element that is of the type specified. The type must descend from UIElement and order of precedence is the same as the order of the contexts in the array.
        /// </summary>
        /// <param name="type">The type of element to be returned. The method iterates throught the child elements until a type that matches or descends from the type specified is found.</param>
        /// <param name="contexts">An array of contexts. The order of precedence in the array is the order in which the method searches for a match.</param>
        /// <returns>A UIElement reference or null if no match is found.</returns>
        /// <remarks>
        /// <para class="body">
        /// This method searches all the descendants elements recursively until one is found that matches the specified type and one the contexts. The type is searched first. For each type, each context is tested, in order, against the element.
        /// </para>
        /// </remarks>
        public override UIElement GetDescendant(Type type, params object[] contexts)
        {
            if (type != null)
            {
                if (type == base.GetType() || type.IsSubclassOf(base.GetType()))
                {
                    if (contexts != null)
                    {
                        // Only exactly two contexts, a node and a column given in either order,
                        // can match this element directly. Any other shape falls through to the
                        // base search.
                        if (contexts.Length == 2)
                        {
                            // The node and column may be passed in either order
                            UltraTreeNode node = contexts[0] is UltraTreeNode ? contexts[0] as UltraTreeNode : contexts[1] is UltraTreeNode ? contexts[1] as UltraTreeNode : null;

                            UltraTreeNodeColumn column = contexts[0] is UltraTreeNodeColumn ? contexts[0] as UltraTreeNodeColumn : contexts[1] is UltraTreeNodeColumn ? contexts[1] as UltraTreeNodeColumn : null;

                            // A header under a ColumnHeaderAreaUIElement has no Node, so it never
                            // matches here; such headers can only be found by the base search.
                            if (node != null && node == this.Node &&
                                column != null && column == this.column)
                            {
                                return this;
                            }
                        }
                    }
                }
            }

            return base.GetDescendant(type, contexts);
        }

        #endregion //GetContext
        #endregion //GetContext
	}

    #endregion // UltraTreeNodeColumnHeaderUIElement

    #region SortIndicatorUIElement

    /// <summary>
    /// Sort indictor
    /// </summary>
    public class SortIndicatorUIElement : UIElement
    {
        SortType sortType = SortType.Ascending;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent</param>
        /// <param name="sortType">Sort type</param>
        public SortIndicatorUIElement(UltraTreeNodeColumnHeaderUIElement parent, SortType sortType) : base(parent)
        {
            this.Initialize(sortType);
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="sortType">Sort type</param>
        public void Initialize(SortType sortType)
        {
            // Any value other than Ascending, including None, is stored as Descending, so the
            // indicator only ever draws one of two arrow shapes.
            this.sortType = sortType == SortType.Ascending ? SortType.Ascending : SortType.Descending;
        }

        /// <summary>
        /// Controls the drawing of the background color for the element
        /// </summary>
        /// <param name="drawParams">UIElementDrawParams</param>
        /// <remarks>
        /// <para class="body">
        /// Drawing Color.Transparent, which is the default color, indicates that no special drawing is required.
        /// </para>
        /// </remarks>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
        }

        /// <summary>
        /// Controls the drawing of borders for this element. 
        /// </summary>
        /// <param name="drawParams">UIElementDrawParams</param>
        /// <remarks>
        /// <para class="body">
        /// If element does not have a border, this method does nothing.
        /// </para>
        /// </remarks>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
        }

        /// <summary>
        /// Controls the drawing of the background image.
        /// </summary>
        /// <param name="drawParams">UIElementDrawParams</param>
        /// <remarks>
        /// <para class="body">
        /// Drawing 'Appearance.BackgroundImage' one must set the Appearance.BackColor2 property to something besides Color.Empty.
        /// </para>
        /// </remarks>
        protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
        {
        }

        /// <summary>
        /// Draws the foreground portion of the sort indicator
        /// </summary>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            // Carry out the drawing
            Rectangle rect = this.rectValue;

            UltraTreeNodeColumnHeaderUIElement headerElement = this.Parent as UltraTreeNodeColumnHeaderUIElement;
            UltraTreeNodeColumn column = headerElement.Column;
			// A null column is treated as no padding. The parent cast is not checked, so a parent
			// that is not a column header fails before this point.
			Size sortIndicatorPadding = column != null ? column.Metrics.HeaderMetrics.SortIndicatorPadding : Size.Empty;

			// Centres the drawing origin inside the indicator rect, which PositionChildElements
			// sized as the indicator plus twice the padding on each axis, so subtracting one
			// padding and halving leaves the origin offset by the padding plus half the remaining
			// slack. Example: rect height 12 with padding height 2 gives top = rect.Top + 5.
			int	top		= rect.Top  + (rect.Height - sortIndicatorPadding.Height) / 2;
			int left	= rect.Left + (rect.Width  - sortIndicatorPadding.Width) / 2;

            // Define the two polygons
            Point[] leftBottom = null;
            Point[] rightTop = null;

            // The polygon point arrays are rebuilt on every paint and then shifted in place by the
            // loops below, so they must stay local; hoisting them into static fields would make
            // each paint add the offset again.
            Point[] leftBottomAscending = new Point[]{
                                                         new Point(0, 5), new Point(1, 5),
                                                         new Point(1, 3), new Point(2, 3),
                                                         new Point(2, 1), new Point(3, 1),
                                                         new Point(3, 0), new Point(3, 1)
                                                     };
            Point[] leftBottomDescending = new Point[]{
                                                          new Point(7, 0), new Point(0, 0),
                                                          new Point(0, 1), new Point(1, 1),
                                                          new Point(1, 3), new Point(2, 3),
                                                          new Point(2, 5), new Point(3, 5),
                                                          new Point(3, 6), new Point(3, 5)
                                                      };
            Point[] rightTopAscending = new Point[]{
                                                       new Point(0, 6), new Point(7, 6),
                                                       new Point(7, 5), new Point(6, 5),
                                                       new Point(6, 3), new Point(5, 3),
                                                       new Point(5, 1), new Point(4, 1),
                                                       new Point(4, 0), new Point(4, 1)
                                                   };
            Point[] rightTopDescending = new Point[]{
                                                        new Point(4, 6), new Point(4, 5), 
                                                        new Point(5, 5), new Point(5, 3),
                                                        new Point(6, 3), new Point(6, 1), 
                                                        new Point(7, 1), new Point(6, 1)
                                                    };

            // Transpose the two polygons to the location for this image
            if (sortType == SortType.Ascending)
            {
                leftBottom = leftBottomAscending;
                rightTop =  rightTopAscending;
            }
            else
            {
                leftBottom = leftBottomDescending;
                rightTop = rightTopDescending;
            }

            // Transpose the top one
            for (int i = 0; i < leftBottom.Length; i++)
            {
                leftBottom[i].X += left;
                leftBottom[i].Y += top;
            }

            // Transpose the bottom one
            for (int i = 0; i < rightTop.Length; i++)
            {
                rightTop[i].X += left;
                rightTop[i].Y += top;
            }

            // The arrow is drawn as two outlines, a dark left/bottom edge and a light right/top
            // edge, which gives the sunken or raised look; the two system colours must stay paired
            // for that effect.
            Pen pen = drawParams.GetPen(DrawCache.PenType.SolidFill, SystemColors.ControlDark);

            drawParams.Graphics.DrawPolygon(pen, leftBottom);

            // The light pen is fetched from the draw cache rather than created, so it is not
            // disposed here.
            pen = drawParams.GetPen(DrawCache.PenType.SolidFill, SystemColors.ControlLightLight);
            drawParams.Graphics.DrawPolygon(pen, rightTop);
        }
    }

    #endregion //SortIndicatorUIElement
}
