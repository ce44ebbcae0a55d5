/*
 * Holds one saved view state for HistoryBuffer: an optional time range, four optional numeric
 * bounds and a nested permission map, all set once by the constructor. Only Permissions can be
 * replaced later; the other values have getters only.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FENRETOR.Viewer.View
{
    internal class Snapshot
    {
        /// <summary>
        /// A null value here, as in every nullable field below, means no value was captured for it.
        /// </summary>
        private DateTime? startTime;
        private DateTime? endTime;
        private double? minValue;
        private double? maxValue;
        private double? lowValue;
        private double? highValue;
        /// <summary>
        /// The outer key is an int and the inner key a uint, each mapped to a bool. The constructor
        /// stores the reference it receives, so the caller's later changes show through.
        /// </summary>
        private Dictionary<int, Dictionary<uint, bool>> permissions;

        public Snapshot(DateTime? startTime, DateTime? endTime, double? minValue, double? maxValue, double? lowValue, double? highValue, Dictionary<int, Dictionary<uint, bool>> permissions)
        {
            this.startTime = startTime;
            this.endTime = endTime;
            this.minValue = minValue;
            this.maxValue = maxValue;
            this.lowValue = lowValue;
            this.highValue = highValue;
            this.permissions = permissions;
        }

        public DateTime? StartTime
        {
            get
            {
                return this.startTime;
            }
        }

        public DateTime? EndTime
        {
            get
            {
                return this.endTime;
            }
        }

        public double? MinValue
        {
            get
            {
                return this.minValue;
            }
        }

        public double? MaxValue
        {
            get
            {
                return this.maxValue;
            }
        }

        public double? LowValue
        {
            get
            {
                return this.lowValue;
            }
        }

        public double? HighValue
        {
            get
            {
                return this.highValue;
            }
        }

        public Dictionary<int, Dictionary<uint, bool>> Permissions
        {
            get
            {
                return this.permissions;
            }
            // Assigning replaces the whole map at once, and the new dictionary is also stored by
            // reference, not copied.
            set
            {
                this.permissions = value;
            }
        }

    }
}
