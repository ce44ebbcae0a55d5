using System;
using System.Collections;

namespace FENRETOR.Libero.Dataset
{
	/// <summary>
	/// Allows to sort SmartStartItem (based on the order = index of the dynamic array)
	/// </summary>
	public class ItemComparer : IComparer
	{
		/// <summary>
		/// Sorts ascending by Order. Both arguments must be SmartStartItem, or the cast throws
		/// InvalidCastException. Items with equal Order keep no guaranteed relative position.
		/// </summary>
		public int Compare(Object objA, Object objB)
		{
			int OrderA = ((SmartStartItem)objA).Order;
			int OrderB = ((SmartStartItem)objB).Order;
			return OrderA.CompareTo(OrderB);
		}
	}
}
