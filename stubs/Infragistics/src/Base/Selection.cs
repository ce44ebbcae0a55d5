// Stand-in for the vendor's selection manager contract and selection strategies: written from this project's callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>What a control that selects items offers to the selection strategies.</summary>
	public interface ISelectionManager
	{
		bool ActivateItem( ISelectableItem item );
		void ClearInitialSelection();
		void DoDragScrollVertical( int timerInterval );
		void DoDragScrollHorizontal( int timerInterval );
		bool DoesDragNeedScrollHorizontal( Point mouseLoc, ref int timerInterval );
		bool DoesDragNeedScrollVertical( Point mouseLoc, ref int timerInterval );
		void EnterSnakingMode( ISelectableItem item );
		Control GetControl();
		ISelectableItem GetPivotItem( ISelectableItem item );
		ISelectionStrategy GetSelectionStrategy( ISelectableItem item );
		bool IsItemSelectableWithCurrentSelection( ISelectableItem item );
		bool IsMaxSelectedItemsExceeded( ISelectableItem item );
		ISelectableItem ItemNearestPoint( Point point, ISelectableItem lastItem );
		bool OnDragStart( ISelectableItem item, Point mousePosition );
		void OnDragMove( ref MouseMessageInfo msginfo );
		void OnDragEnd( bool cancelled );
		void OnMouseUp( ref MouseMessageInfo msginfo );
		bool SelectItem( ISelectableItem item, bool clearExistingSelection );
		bool SelectRange( ISelectableItem item, bool clearExistingSelection );
		bool UnselectItem( ISelectableItem item, bool clearExistingSelection );
		bool UnselectRange( ISelectableItem item, bool clearExistingSelection );
		void SetInitialSelection( ISelectableItem item );
		void SetPivotItem( ISelectableItem item, bool isRangeSelect );
		void TranslateItem( ref ISelectableItem item );
	}

	public interface ISelectionStrategy
	{
		bool IsSingleSelect { get; }
		bool IsMultiSelect { get; }
		bool OnMouseDown( ISelectableItem item, bool shift, bool control, ref MouseMessageInfo msgInfo );
		bool ProcessKeyBoardItem( ISelectableItem item, bool shift, bool control );
		bool ProcessKeyBoardItem( ISelectableItem item, bool shift, bool control, bool forceToggle );
	}

	public interface ISelectionStrategyFilter
	{
		ISelectionStrategy GetSelectionStrategy( ISelectableItem item );
	}

	/// <summary>
	/// Base strategy: a click or key activates the item through the manager (a true answer means the activation was
	/// cancelled) and then selects it, with the range and toggle rules of the derived strategies.
	/// </summary>
	public abstract class SelectionStrategyBase : ISelectionStrategy
	{
		private ISelectionManager manager;

		protected SelectionStrategyBase( ISelectionManager manager )
		{
			this.manager = manager;
		}

		protected ISelectionManager Manager { get { return this.manager; } }

		public virtual bool IsSingleSelect { get { return false; } }
		public virtual bool IsMultiSelect { get { return false; } }
		protected virtual bool CanSelect { get { return true; } }
		protected virtual bool AllowsDrag { get { return false; } }

		public virtual bool OnMouseDown( ISelectableItem item, bool shift, bool control, ref MouseMessageInfo msgInfo )
		{
			if ( !this.Select( item, shift, control, control ) )
				return false;
			if ( this.AllowsDrag && item.IsDraggable )
				this.manager.OnDragStart( item, new Point( msgInfo.X, msgInfo.Y ) );
			return true;
		}

		public bool ProcessKeyBoardItem( ISelectableItem item, bool shift, bool control )
		{
			return this.ProcessKeyBoardItem( item, shift, control, false );
		}

		public virtual bool ProcessKeyBoardItem( ISelectableItem item, bool shift, bool control, bool forceToggle )
		{
			return this.Select( item, shift, control, forceToggle );
		}

		private bool Select( ISelectableItem item, bool shift, bool control, bool toggle )
		{
			if ( item == null )
				return false;
			ISelectionManager m = this.manager;
			m.TranslateItem( ref item );
			if ( m.ActivateItem( item ) )
				return false;
			if ( !this.CanSelect )
				return true;
			if ( !this.IsMultiSelect || ( !shift && !toggle ) )
			{
				m.SelectItem( item, true );
				m.SetPivotItem( item, false );
				return true;
			}
			if ( shift )
			{
				if ( m.GetPivotItem( item ) == null )
					m.SetPivotItem( item, false );
				m.SelectRange( item, !control );
				return true;
			}
			if ( item.IsSelected )
				m.UnselectItem( item, false );
			else if ( m.IsItemSelectableWithCurrentSelection( item ) && !m.IsMaxSelectedItemsExceeded( item ) )
				m.SelectItem( item, false );
			else
				m.SelectItem( item, true );
			m.SetPivotItem( item, false );
			return true;
		}
	}

	public class SelectionStrategySingle : SelectionStrategyBase
	{
		public SelectionStrategySingle( ISelectionManager manager ) : base( manager ) { }
		public override bool IsSingleSelect { get { return true; } }
	}

	public class SelectionStrategySingleAutoDrag : SelectionStrategySingle
	{
		public SelectionStrategySingleAutoDrag( ISelectionManager manager ) : base( manager ) { }
		protected override bool AllowsDrag { get { return true; } }
	}

	public class SelectionStrategyExtended : SelectionStrategyBase
	{
		public SelectionStrategyExtended( ISelectionManager manager ) : base( manager ) { }
		public override bool IsMultiSelect { get { return true; } }
	}

	public class SelectionStrategyExtendedAutoDrag : SelectionStrategyExtended
	{
		public SelectionStrategyExtendedAutoDrag( ISelectionManager manager ) : base( manager ) { }
		protected override bool AllowsDrag { get { return true; } }
	}

	public class SelectionStrategyNone : SelectionStrategyBase
	{
		public SelectionStrategyNone( ISelectionManager manager ) : base( manager ) { }
		protected override bool CanSelect { get { return false; } }
	}
}
