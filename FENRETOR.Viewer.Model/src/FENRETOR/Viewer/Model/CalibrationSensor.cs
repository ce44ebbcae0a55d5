using System;
using System.Collections.Generic;

using FENRETOR.Viewer.Common;
using System.Xml;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// represents a calibration sensor
    /// </summary>
    public class CalibrationSensor : ICalibrationSensor
    {
        #region private data
        private UInt32 id;

        private UInt32 numberOfCalibrationPoints;
        private TimeSpan startDelay;
        private TimeSpan measuringTime;

        private List<ICalibrationPoint> calibrationPointList;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationSensor"/> class.
        /// </summary>
        /// <param name="nodeSensor">The node sensor.</param>
        public CalibrationSensor(XmlNode nodeSensor)
        {
            InflateByXmlNode(nodeSensor);
        }


        #region properties
        /// <summary>
        /// Gets the node sensor ID.
        /// </summary>
        public UInt32 ID
        {
            get { return id; }
        }
        
        
        /// <summary>
        /// Gets the node number of calibration points.
        /// </summary>
        public UInt32 NumberOfCalibrationPoints
        {
            get { return numberOfCalibrationPoints; }

        }


        /// <summary>
        /// Gets the node start delay.
        /// </summary>
        public TimeSpan StartDelay
        {
            get { return startDelay; }
        }


        /// <summary>
        /// Gets the node measuring time.
        /// </summary>
        public TimeSpan MeasuringTime
        {
            get { return measuringTime; }
            
        }


        /// <summary>
        /// Gets the calibration point list.
        /// </summary>
        public List<ICalibrationPoint> CalibrationPointList
        {
            get { return calibrationPointList; }

        }
        #endregion

        #region inflater engine
        /// <summary>
        /// Scalars are parsed into locals before any field is set. The point list is created
        /// afterwards, so a failure while parsing a point still leaves the id and times assigned.
        /// </summary>
        private void InflateByXmlNode(XmlNode nodeSensor)
        {
            XmlNode nodeNumberOfValidationPoints;
            XmlNode nodeStartDelay;
            XmlNode nodeMeasuringTime;

            XmlNodeList nodeCalibrationPointList;


            UInt32 tmpId = XmlConvert.ToUInt32(nodeSensor.Attributes[StringTable.aal(39852)].Value);


            nodeNumberOfValidationPoints = nodeSensor.SelectNodes(StringTable.aal(39298))[0];
            // The stated count is stored separately and is not checked against the number of point
            // nodes actually parsed, so the two can differ.
            UInt32 tmpNumberOfCalibrationPoints = XmlConvert.ToUInt32(nodeNumberOfValidationPoints.InnerText);

            nodeStartDelay = nodeSensor.SelectNodes(StringTable.aal(39332))[0];
            TimeSpan tmpStartDelay = XmlConvert.ToTimeSpan(nodeStartDelay.InnerText);

            nodeMeasuringTime = nodeSensor.SelectNodes(StringTable.aal(39359))[0];
            // Both times use XML Schema durations, for example "PT2M" for two minutes and "PT30S"
            // for thirty seconds.
            TimeSpan tmpMeasuringTime = XmlConvert.ToTimeSpan(nodeMeasuringTime.InnerText);

            // take out the calibration point list
            nodeCalibrationPointList = nodeSensor.SelectNodes(StringTable.aal(40525));

            // instantiate
            this.calibrationPointList = new List<ICalibrationPoint>();
            // finally assign them after parsing everything
            this.id = tmpId;
            this.numberOfCalibrationPoints = tmpNumberOfCalibrationPoints;
            this.startDelay = tmpStartDelay;
            this.measuringTime = tmpMeasuringTime;


            ICalibrationPoint newCalibrationPoint;

            // Points keep their document order. With no matching nodes the list is empty, not
            // null.
            foreach (XmlNode nodeCalibrationPoint in nodeCalibrationPointList)
            {
                newCalibrationPoint = new CalibrationPoint(nodeCalibrationPoint);

                this.calibrationPointList.Add(newCalibrationPoint);
            }
        }
        #endregion
    }
}
