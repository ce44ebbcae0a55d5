/*
 * Holds the status of a logger: battery reserve; initialisation, start, reprogramming and
 * calibration times; battery states of base and sensor; a shelf-life flag; and a profile checksum.
 * The constructor sets every date to 1 January 2000 in UTC, and the properties read and write
 * their fields directly. The one exception is BatteryInDays, which is derived on each read. Clone
 * makes a memberwise copy.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
	#region LiberoStatus class

	[Serializable]
	public class LiberoStatus
	{
		#region Class enums

        // Battery state type
        public enum BatteryStateType
        {
            Ok = 0, // battery is OK
            Low     // battery is low
        }

        // Calibration state type
        public enum CalibrationStateType
        {
            Pending = 0, // calibration masurement is still pending
            Executed = 1 // calibration has been performed
        }

		#endregion




		#region Constructors

		public LiberoStatus()
		{
			// Battery starts at a negative value, while ReprogramCounter and ProfileChecksum start
			// at 0. BatteryInDays is derived from this field on every read.
			battery = -1296000;
			reprogramBy = String.Empty;
            reprogramCounter = 0;
			// These dates carry DateTimeKind.Utc, so ToLocalTime on them shifts the value by the
			// local offset instead of leaving it unchanged.
			reprogramDate = new DateTime( 2000, 1, 1, 0, 0, 0, DateTimeKind.Utc );
            initDate = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			startTime = new DateTime( 2000, 1, 1, 0, 0, 0, DateTimeKind.Utc );
			// A new status starts with calibration Executed rather than Pending, and with both
			// battery states Ok.
			calibrationState = CalibrationStateType.Executed;
			calibrationDate = new DateTime( 2000, 1, 1, 0, 0, 0, DateTimeKind.Utc );
			baseBatteryState = BatteryStateType.Ok;
			sensorBatteryState = BatteryStateType.Ok;
			setShelfLife = false;
			profileChecksum = 0;
		}

		#endregion




		#region Class methods

		/// <summary>
		/// A shallow copy is enough here. Every field is a value type or a string, so changing the
		/// copy never changes the original.
		/// </summary>
		public LiberoStatus Clone()
		{
			return (LiberoStatus)MemberwiseClone();
		}

		#endregion




		#region Class variables

        private Int32 battery;
        private DateTime initDate;
        private DateTime startTime;
        private string reprogramBy;
        private Int32 reprogramCounter;
        private DateTime reprogramDate;
        private CalibrationStateType calibrationState;
        private DateTime calibrationDate;
        private BatteryStateType baseBatteryState;
        private BatteryStateType sensorBatteryState;
        private bool setShelfLife;
        private UInt32 profileChecksum;

		#endregion




		#region Class properties

        public int Battery
        {
            get { return battery; }
            set { battery = value; }
        }

        /// <summary>
        /// This property is read-only and is computed on each read from battery through
        /// LiberoConvert.BatterySecondsToDays. Set Battery to change it.
        /// </summary>
        public int BatteryInDays
        {
            get { return LiberoConvert.BatterySecondsToDays(battery); }
        }

        public DateTime InitDate
        {
            get { return initDate; }	// if value is not set, default UTC value is returned
            set { initDate = value; }
        }

        public DateTime StartTime
        {
            get { return startTime; }	// if value is not set, default UTC value is returned
            set { startTime = value; }
        }

        public string ReprogramBy
        {
            get { return reprogramBy; }
            set { reprogramBy = value; }
        }

        public Int32 ReprogramCounter
        {
            get { return reprogramCounter; }
            set { reprogramCounter = value; }
        }

        public DateTime ReprogramDate
        {
            get { return reprogramDate; }	// if value is not set, default UTC value is returned
            set { reprogramDate = value; }
        }

        public CalibrationStateType CalibrationState
        {
            get { return calibrationState; }
            set { calibrationState = value; }
        }

        public DateTime CalibrationDate
        {
            get { return calibrationDate; }	// if value is not set, default UTC value is returned
            set { calibrationDate = value; }
        }

        public BatteryStateType BaseBatteryState
        {
            get { return baseBatteryState; }
            set { baseBatteryState = value; }
        }

        public BatteryStateType SensorBatteryState
        {
            get { return sensorBatteryState; }
            set { sensorBatteryState = value; }
        }

        public bool SetShelfLife
        {
            get { return setShelfLife; }
            set { setShelfLife = value; }
        }

        public UInt32 ProfileChecksum
        {
            get { return profileChecksum; }
            set { profileChecksum = value; }
        }

		#endregion
	}
	#endregion
}
