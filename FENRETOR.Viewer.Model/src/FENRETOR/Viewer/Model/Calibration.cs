/*
 * Holds a calibration record: its state and, for a completed calibration, who did it, when, a
 * comment and one CalibrationSensor per sensor node. The constructor and Reset leave the object in
 * the same empty state, with state None and every other field null. LoadFromXml reads the first
 * calibration child of the given element. It reads the details and builds the sensor list only
 * when the state text maps to Done.
 */
using System;
using System.Collections.Generic;

using FENRETOR.Viewer.Common;
using System.Xml;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// represents a calibration
    /// </summary>
    public class Calibration : ICalibration
    {
        #region private data
        private CalibrationStateEnum calibrationState;
        private String lastCalibrationBy;
        private DateTime? lastCalibrationTime;
        private String calibrationComment;

        /// <summary>
        /// Null until a load finds state Done; after that, a new list, possibly empty, with one
        /// entry per sensor node in document order.
        /// </summary>
        private List<ICalibrationSensor> calibrationSensorList;
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Calibration"/> class.
        /// </summary>
        public Calibration()
        {
            this.calibrationState = CalibrationStateEnum.None;
            this.lastCalibrationBy = null;
            this.lastCalibrationTime = null;
            this.calibrationComment = null;
            this.calibrationSensorList = null;
        }


        #endregion

        #region properties
        #region parameters
        /// <summary>
        /// Gets the calibration state.
        /// </summary>
        public CalibrationStateEnum CalibrationState
        {
            get { return calibrationState; }
        }
 

        /// <summary>
        /// Gets the last calibration by.
        /// </summary>
        public String LastCalibrationBy
        {
            get { return lastCalibrationBy; }
        }

        /// <summary>
        /// Gets the last calibration time.
        /// </summary>
        public DateTime? LastCalibrationTime
        {
            get { return lastCalibrationTime; }
        }


        /// <summary>
        /// Gets the calibration comment.
        /// </summary>
        public String CalibrationComment
        {
            get { return calibrationComment; }
        }
        #endregion


        /// <summary>
        /// Gets the calibration sensor list.
        /// </summary>
        public List<ICalibrationSensor> CalibrationSensorList
        {
            get { return calibrationSensorList; }
        }

        #endregion

        #region membders
        /// <summary>
        /// Resets the calibration.
        /// </summary>
        internal void Reset()
        {
            // Matches the constructor exactly, so a reset object cannot be told apart from a new
            // one.
            this.calibrationState = CalibrationStateEnum.None;
            this.lastCalibrationBy = null;
            this.lastCalibrationTime = null;
            this.calibrationComment = null;
            this.calibrationSensorList = null;
        }


        /// <summary>
        /// Loads the calibration from xml.
        /// </summary>
        /// <param name="nodeCalibrationList">The node calibration list.</param>
        internal void LoadFromXml(XmlElement nodeCalibrationList)
        {
            XmlNode nodeCalibration;
            XmlNode nodeCalibrationState;
            XmlNode nodeLastCalibrationBy;
            XmlNode nodeLastCalibrationTime;
            XmlNode nodeCalibrationComment;
            XmlNodeList nodeCalibrationSensorList;

            // Only the first matching calibration child is used; a missing one gives null here and
            // a NullReferenceException on the next line.
            nodeCalibration = nodeCalibrationList.SelectNodes(StringTable.aal(39176))[0];

            
            
            nodeCalibrationState = nodeCalibration.SelectNodes(StringTable.aal(39196))[0];

            // State text outside the three accepted values throws InvalidOperationException before
            // any field is changed, so the object keeps its earlier values.
            if (nodeCalibrationState.InnerText == StringTable.aal(39213))
            {
                this.calibrationState = CalibrationStateEnum.Unknown;
            }
            else if (nodeCalibrationState.InnerText == StringTable.aal(39210))
            {
                this.calibrationState = CalibrationStateEnum.Done;
            }
            else if (nodeCalibrationState.InnerText == StringTable.aal(39723))
            {
                this.calibrationState = CalibrationStateEnum.None;
            }
            else
            {
                throw new InvalidOperationException(StringTable.aal(37947));
            }

            // For Unknown or None nothing else is read. The other fields and the sensor list keep
            // whatever they held before the call, which is null after the constructor or Reset.
            if (this.calibrationState == CalibrationStateEnum.Done)
            {
                nodeLastCalibrationBy = nodeCalibration.SelectNodes(StringTable.aal(39207))[0];
                this.lastCalibrationBy = nodeLastCalibrationBy.InnerText;
                nodeLastCalibrationTime = nodeCalibration.SelectNodes(StringTable.aal(39217))[0];
                // The time is kept as DateTimeKind.Unspecified, so it is stored as written with no
                // time zone conversion.
                this.lastCalibrationTime = XmlConvert.ToDateTime(nodeLastCalibrationTime.InnerText, XmlDateTimeSerializationMode.Unspecified);
                nodeCalibrationComment = nodeCalibration.SelectNodes(StringTable.aal(39389))[0];
                this.calibrationComment = nodeCalibrationComment.InnerText;

                nodeCalibrationSensorList = nodeCalibration.SelectNodes(StringTable.aal(39829));
                // A new list replaces any earlier one, so loading twice does not append sensors to
                // an old list.
                this.calibrationSensorList = new List<ICalibrationSensor>();

                foreach (XmlNode nodeCalibrationSensor in nodeCalibrationSensorList)
                {
                    ICalibrationSensor newCalibrationSensor = new CalibrationSensor(nodeCalibrationSensor);
                    this.calibrationSensorList.Add(newCalibrationSensor);
                }
            }
        }
        #endregion
    }
}
