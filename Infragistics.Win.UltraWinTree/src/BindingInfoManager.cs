using System;
using System.Collections;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Manages a collection of BindingInfo objects keyed by their BindingManager.
	/// </summary>
	internal class BindingInfoManager
        : Infragistics.Shared.DisposableObject
	{
        // A hashtable of all the BindingInfos managed by this instance.
		//
		private Hashtable bindingInfoHash = null;

		public BindingInfoManager()
		{
            this.bindingInfoHash = new Hashtable();
		}

		// Returns the BindingInfo object for the corresponding BindingManager
		//
		public BindingInfo GetBindingInfo( BindingManagerBase bindingManager )
		{
            // Returns null for a binding manager that was never added.
            return  (BindingInfo)this.bindingInfoHash[bindingManager];
		}

		// Adds a BindingInfo object which will be integrated into the rest
		// of the objects.
		//
		public void Add( BindingManagerBase bindingManager, BindingInfo bindingInfo )
		{
            // Each binding manager may be registered only once.
            if (this.bindingInfoHash.ContainsKey(bindingManager))
                throw new ArgumentException("bindingManager already exists in this BindingInfoManager");

            this.bindingInfoHash.Add(bindingManager, bindingInfo);
		}

		// IDisposable implementation
		//
        protected override void OnDispose()
		{
            // Disposing the manager disposes every BindingInfo it holds, which unhooks their
            // data-source events.
            foreach (BindingInfo bandBinding in this.bindingInfoHash.Values)
			{
                bandBinding.Dispose();
			}

            this.bindingInfoHash = null;
		}
	}
}
