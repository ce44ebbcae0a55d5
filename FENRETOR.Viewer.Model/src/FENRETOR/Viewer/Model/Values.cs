namespace FENRETOR.Viewer.Model
{
	using System.Collections.Generic;
	using FENRETOR.Viewer.Common;

	/// <summary>
	/// Measured values per channel taken from the converter structure. The list stays null when
	/// there are no data points.
	/// </summary>
	public class Values : IValues
	{
		#region Public members

		/// <summary>
		/// Initializes a new instance of the <see cref="Values"/> class.
		/// </summary>
		public Values(): base()
		{
			this.Reset();
		}

		#endregion
		
		#region Internal methods

		internal void Reset()
		{
			this.m_NumberOfValues = 0;
			this.m_ValuesSensorList = null;
		}
		#endregion

		#region IValues Members

		public uint NumberOfValues { get { return this.m_NumberOfValues; } }
		public List<IValuesSensor> ValuesSensorList { get { return this.m_ValuesSensorList; } }

		/// <summary>
		/// Initialize out of dll.
		/// </summary>
		/// <param name="fromConvDll">
		/// The struct with data.
		/// </param>
		internal void LoadFromValuesList(FENRETOR.Libero.DataConverter.ValuesListStructArray fromConvDll, IConfiguration config)
		{
			this.m_NumberOfValues = fromConvDll.DatapointCount;

			// With zero data points no sensors are created, even if ChannelCount is above 0, and
			// GetSensorByID then returns null.
			if (this.m_NumberOfValues > 0)
			{
				this.m_ValuesSensorList = new List<IValuesSensor>();
				// A byte counter is used here. If ChannelCount were 256 or more, the index would
				// wrap at 255 and the loop would never end.
				for (byte index2 = 0; index2 < fromConvDll.ChannelCount; index2++)
				{
					IValuesSensor toAdd = new ValuesSensor(fromConvDll, index2, config);
					this.m_ValuesSensorList.Add(toAdd);
				}
			}
		}

		/// <summary>
		/// Get one sensor by its id.
		/// </summary>
		/// <param name="sensorID">
		/// The ID of the sensor.
		/// </param>
		/// <returns>
		/// the sensor, or null if not exist.
		/// </returns>
		public IValuesSensor GetSensorByID(uint sensorID)
		{
			if (this.m_ValuesSensorList != null)
			{
				foreach (IValuesSensor sensor in this.m_ValuesSensorList)
				{
					if (sensor.ID == sensorID)
					{
						return sensor;
					}
				}
			}
			return null;

		}
		#endregion

		#region Member vars

		private uint m_NumberOfValues;
		private List<IValuesSensor> m_ValuesSensorList;

		#endregion
	}
}
