namespace FENRETOR.Viewer.Model
{
	using System;
	using System.Xml;
	using System.Collections.Generic;
	using FENRETOR.Viewer.Common;

	/// <summary>
	/// Logging and transit times plus per-sensor statistics. LoggingResultSensorList is null until
	/// LoadFromXml runs, so GetSensorByID throws before loading.
	/// </summary>
	public class LoggingResults : ILoggingResults
	{
		#region Public members

		/// <summary>
		/// Initializes a new instance of the <see cref="LoggingResults"/> class.
		/// </summary>
		public LoggingResults() : base()
		{
			this.Reset();
		}

		#endregion

		#region ILoggingResults Members

		/// <summary>
		/// Did the logger log anything
		/// </summary>
		public bool IsLoggerStarted { get { return this.m_IsLoggerStarted; } }

		/// <summary>
		/// Start time if IsStarted is true.
		/// </summary>
		public DateTime? StartTime { get { return this.m_StartTime; } }

		/// <summary>
		/// Is Transit mode started
		/// </summary>
		public bool IsTransitStarted { get { return this.m_IsTransitStarted; } }

		/// <summary>
		/// Start time of transit.
		/// </summary>
		public DateTime? TransitStart { get { return this.m_TransitStart; } }

		/// <summary>
		/// Is the logger back online?
		/// </summary>
		public bool IsArrived { get { return this.m_IsArrived; } }

		/// <summary>
		/// Time, when status changed to online. 
		/// Only valid if IsArrived is true.
		/// </summary>
		public DateTime? ArrivedAt { get { return this.m_ArrivedAt; } }

		/// <summary>
		/// Time of the first alarm.
		/// </summary>
		public DateTime? TimeFirstAlarm { get { return this.m_TimeFirstAlarm; } }

		///<summary>
		///Timestamp of PDF creation
		///</summary>
		public DateTime TimeOfPdfCreation { get { return this.m_TimeOfPdfCreation; } }

		/// <summary>
		/// Is the statistic data valid?
		/// </summary>
		public bool IsStatisticAvailable { get { return this.m_IsStatisticAvailable; } }

		/// <summary>
		/// Logging results with results for each sensor.
		/// </summary>
		public List<ILoggingResultSensor> LoggingResultSensorList { get { return this.m_LoggingResultSensorList; } }

		/// <summary>
		/// Get one sensor by its id.
		/// </summary>
		/// <param name="sensorID">
		/// The ID of the sensor.
		/// </param>
		/// <returns>
		/// the sensor, or null if not exist.
		/// </returns>
		public ILoggingResultSensor GetSensorByID(uint sensorID)
		{
			// This is a linear scan that returns the first sensor with a matching ID, so a
			// duplicate ID hides any later sensor.
			foreach (ILoggingResultSensor sensor in this.m_LoggingResultSensorList)
			{
				if (sensor.ID == sensorID)
				{
					return sensor;
				}
			}
			return null;
		}

		#endregion

		#region Internal members

		internal void Reset()
		{
			this.m_IsLoggerStarted = false;
			this.m_StartTime = null;
			this.m_IsTransitStarted = false;
			this.m_TransitStart = null;
			this.m_IsArrived = false;
			this.m_ArrivedAt = null;
			this.m_TimeFirstAlarm = null;
			this.m_TimeOfPdfCreation = DateTime.MinValue;
			this.m_IsStatisticAvailable = false;
			this.m_LoggingResultSensorList = null;
		}


		/// <summary>
		/// Initialize out of viewer xml document
		/// </summary>
		/// <param name="viewerXmlDocument">
		/// The xml document with that data.
		/// </param>
		internal void LoadFromXml(XmlElement viewerXmlDocument)
		{
			XmlNode logging_results = viewerXmlDocument.SelectNodes(StringTable.GetString(33458))[0];
			XmlNode logger_started = logging_results.SelectNodes(StringTable.GetString(33601))[0];
			this.m_IsLoggerStarted = XmlConvert.ToBoolean(logger_started.InnerText);
			// Each time is read only when its flag is true. Otherwise it stays null, even if the
			// element is present.
			if (this.m_IsLoggerStarted)
			{
				XmlNode started_at = logging_results.SelectNodes(StringTable.GetString(33617))[0];
				this.m_StartTime = XmlConvert.ToDateTime(started_at.InnerText, XmlDateTimeSerializationMode.Unspecified);
			}

			XmlNode is_transit = logging_results.SelectNodes(StringTable.GetString(33643))[0];
			this.m_IsTransitStarted = XmlConvert.ToBoolean(is_transit.InnerText);
			if (this.m_IsTransitStarted)
			{
				XmlNode transit_started_at = logging_results.SelectNodes(StringTable.GetString(33652))[0];
				this.m_TransitStart = XmlConvert.ToDateTime(transit_started_at.InnerText, XmlDateTimeSerializationMode.Unspecified);
			}

			XmlNode is_arrived = logging_results.SelectNodes(StringTable.GetString(33545))[0];
			this.m_IsArrived = XmlConvert.ToBoolean(is_arrived.InnerText);
			if (this.m_IsArrived)
			{
				XmlNode arrived_time_with_timezone = logging_results.SelectNodes(StringTable.GetString(33539))[0];
				this.m_ArrivedAt = XmlConvert.ToDateTime(arrived_time_with_timezone.InnerText, XmlDateTimeSerializationMode.Unspecified);
			}

			XmlNode description = viewerXmlDocument.SelectNodes(StringTable.GetString(39715))[0];
			XmlNode formatVersion = description.SelectNodes(StringTable.GetString(39738))[0];
			int vFormatVersion = XmlConvert.ToInt32(formatVersion.InnerText);
			XmlNode firmware = description.SelectNodes(StringTable.GetString(40311))[0];
			string[] fwParts = firmware.InnerText.Split('.');
			int fwMain = 0;
			int fwSub = 0;
			// The firmware gate is recomputed from the description section, the same way
			// Description does it.
			if (vFormatVersion == 57000)
			{
				fwMain = XmlConvert.ToInt32(fwParts[0]);
				fwSub = XmlConvert.ToInt32(fwParts[1]);
			}

			if ((vFormatVersion == 57100) || ((fwMain == 1) && (fwSub > 21)) || (fwMain > 1))
			{
				// The first alarm time is only read when a separate element outside the logging
				// results holds the expected value. Otherwise TimeFirstAlarm stays null.
				XmlNode first_alarm_time_trial6 = viewerXmlDocument.SelectNodes(StringTable.GetString(39689))[0];
				XmlNode first_alarm_time_trial = first_alarm_time_trial6.SelectNodes(StringTable.GetString(39711))[0];
				if (first_alarm_time_trial.InnerText == StringTable.GetString(39725))
				{
					XmlNode first_alarm_time = logging_results.SelectNodes(StringTable.GetString(33557))[0];
					this.m_TimeFirstAlarm = XmlConvert.ToDateTime(first_alarm_time.InnerText, XmlDateTimeSerializationMode.Unspecified);
				}
			}

			XmlNode creationTimeOfPdf = logging_results.SelectNodes(StringTable.GetString(33572))[0];
			// The PDF creation time is required. A missing element throws NullReferenceException.
			this.m_TimeOfPdfCreation = XmlConvert.ToDateTime(creationTimeOfPdf.InnerText, XmlDateTimeSerializationMode.Unspecified);

			XmlNode is_statistic_available = logging_results.SelectNodes(StringTable.GetString(33590))[0];
			this.m_IsStatisticAvailable = XmlConvert.ToBoolean(is_statistic_available.InnerText);
			XmlNodeList logging_result_sensors = logging_results.SelectNodes(StringTable.GetString(39829));

			// A fresh list is built on each load. An empty sensor node set gives an empty list,
			// not null.
			this.m_LoggingResultSensorList = new List<ILoggingResultSensor>();
			foreach (XmlNode sensor in logging_result_sensors)
			{
				ILoggingResultSensor toAdd = new LoggingResultSensor(sensor);
				this.m_LoggingResultSensorList.Add(toAdd);
			}
		}
		#endregion

		#region Member variables

		private bool m_IsLoggerStarted;
		private DateTime? m_StartTime;
		private bool m_IsTransitStarted;
		private DateTime? m_TransitStart;
		private bool m_IsArrived;
		private DateTime? m_ArrivedAt;
		private DateTime? m_TimeFirstAlarm;
		private DateTime m_TimeOfPdfCreation;
		private bool m_IsStatisticAvailable;
		private List<ILoggingResultSensor> m_LoggingResultSensorList;

		#endregion


	}
}
