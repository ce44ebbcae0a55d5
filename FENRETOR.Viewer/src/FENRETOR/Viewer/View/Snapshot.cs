using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Immutable record of one chart view: time window, value ranges of the first and the second
    /// y axis, and the sensors selected per recording. Null in any field means that part of the
    /// view was not set when captured.
    /// </summary>
    internal class Snapshot
    {
        private DateTime? startTime;
        private DateTime? endTime;
        private double? minValue;
        private double? maxValue;
        private double? secondMinValue;
        private double? secondMaxValue;
        /// <summary>
        /// Stored by reference, not copied, so later changes to the caller's dictionaries also
        /// change this snapshot.
        /// </summary>
        private Dictionary<int, Dictionary<uint, bool>> selectedSensors;

        public Snapshot(DateTime? startTime, DateTime? endTime, double? minValue, double? maxValue, double? secondMinValue, double? secondMaxValue, Dictionary<int, Dictionary<uint, bool>> selectedSensors)
        {
            this.startTime = startTime;
            this.endTime = endTime;
            this.minValue = minValue;
            this.maxValue = maxValue;
            this.secondMinValue = secondMinValue;
            this.secondMaxValue = secondMaxValue;
            this.selectedSensors = selectedSensors;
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

        public double? SecondMinValue
        {
            get
            {
                return this.secondMinValue;
            }
        }

        public double? SecondMaxValue
        {
            get
            {
                return this.secondMaxValue;
            }
        }

        public Dictionary<int, Dictionary<uint, bool>> SelectedSensors
        {
            get
            {
                return this.selectedSensors;
            }
            // The only writable member, allowing visibility to be replaced after capture while the
            // window and ranges stay fixed.
            set
            {
                this.selectedSensors = value;
            }
        }

    }
}
