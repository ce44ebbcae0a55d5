/*
 * Keeps a stack of at most 20 chart view snapshots and mirrors in a shared feature flag whether at
 * least two are held. Push adds the newest, Pop and Peek read it, and Clear empties the stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FENRETOR.Viewer.View
{
    internal class HistoryBuffer
    {
        private readonly List<Snapshot> snapshots;
        private readonly FeatureFlags featureFlags;
        private ChartWorkspace workspace;

        internal HistoryBuffer(ChartWorkspace workspace)
        {
            this.workspace = workspace;
            this.snapshots = new List<Snapshot>();
            this.featureFlags = FeatureFlags.GetInstance();
            featureFlags.SetFlag(DynamicProxyLoader.LookupString(28288), false);
        }

        internal int Count
        {
            get
            {
                return this.snapshots.Count;
            }
        }

        internal void Push(Snapshot snapshot)
        {
            this.snapshots.Add(snapshot);
            // Drops the oldest entries first, so a 21st push removes index 0.
            while (snapshots.Count > 20)
            {
                this.snapshots.RemoveAt(0);
            }
            if (this.snapshots.Count > 1)
            {
                featureFlags.SetFlag(DynamicProxyLoader.LookupString(28288), true);
            }
        }

        internal Snapshot Pop()
        {
            // The count is checked before removal, so popping from two leaves one and clears the
            // flag. Calling this on an empty stack throws.
            if (snapshots.Count < 3)
            {
                featureFlags.SetFlag(DynamicProxyLoader.LookupString(28288), false);
            }
            Snapshot snapshot = snapshots[snapshots.Count - 1];
            snapshots.RemoveAt(snapshots.Count - 1);
            return snapshot;
        }

        internal void Clear()
        {
            this.snapshots.Clear();
            this.featureFlags.SetFlag(DynamicProxyLoader.LookupString(28288), false);
        }

        internal Snapshot Peek()
        {
            // An empty stack returns null, unlike Pop.
            if (snapshots.Count > 0)
            {
                return snapshots[snapshots.Count - 1];
            }
            return null;
        }

    }
}
