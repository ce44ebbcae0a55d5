/*
 * Carries the identification record of one logger: its own firmware, hardware and type data, three
 * password hashes, and the details of its sensor and Bluetooth module. The constructor gives every
 * field a starting value, so a fresh instance can be compared or cloned straight away. Compare
 * checks every field in turn, with passwords up to Constants.PasswordLength bytes, and stops at
 * the first difference. Clone returns a copy whose password arrays are separate from the
 * original's.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    [Serializable]
    public class LiberoIdentification
    {
        // "standard" device start
        // variables
        private int numberOfMeasurements;
        /// <summary>
        /// Versions are doubles, and Compare tests them with exact equality, so two values only
        /// match when they are bit-for-bit the same number.
        /// </summary>
        private double firmwareVersion;
        private DateTime firmwareCompilation;
        private DateTime expiryDate;
        private double hardwareVersion;
        private int loggerFamily;
        private string loggerFamilyText;
        private Int64 loggerID;
        private int loggerType;
        private string loggerTypeText;
        /// <summary>
        /// Each password field holds the byte array produced by PasswordHandler.EncodePassword, not
        /// plain text. Compare reads the first Constants.PasswordLength bytes of each.
        /// </summary>
        private Byte[] configurationPassword;
        private Byte[] dataPassword;
        private Byte[] bluetoothPassword;

        // functions
        public LiberoIdentification()
        {
            firmwareVersion = 0;
            hardwareVersion = 0;
            loggerFamily = 0;
            loggerFamilyText = String.Empty;
            // Unlike the other numeric fields, LoggerID does not start at 0.
            loggerID = 10000000;
            loggerType = 0;
            loggerTypeText = String.Empty;
            // The three passwords start as the encoding of an empty string, which
            // PasswordHandler.IsPasswordSet reports as not set.
            configurationPassword = PasswordHandler.EncodePassword(String.Empty);	// password is not used - empty string
            dataPassword = PasswordHandler.EncodePassword(String.Empty);			// password is not used - empty string
            bluetoothPassword = PasswordHandler.EncodePassword(String.Empty);		// password is not used - empty string
            // Without a DateTimeKind these dates are Unspecified. DateTime equality in Compare
            // looks only at ticks, so a UTC date with the same ticks still matches.
            firmwareCompilation = new DateTime(2000, 1, 1);
            expiryDate = new DateTime(2000, 1, 1);
            numberOfMeasurements = 0;

            // The sensor and Bluetooth fields are declared in the Logger variables region further
            // down but are initialised here too, so no string property of a new instance starts as
            // null.
            sensorFamily = 0;
            sensorID = 0;
            sensorType = 0;
            sensorTypeText = String.Empty;
            sensorFirmwareVersion = String.Empty;
            sensorHardwareVersion = String.Empty;
            minimalT90 = 0;

            bluetoothHardwareVersion = String.Empty;
            bluetoothFirmwareVersion = String.Empty;
            bluetoothMacAddress = String.Empty;
            bluetoothFactoryDisabled = false;
            uniqueMcuID = String.Empty;
        }

        // properties
        public int NumberOfMeasurements
        {
            get { return numberOfMeasurements; }
            set { numberOfMeasurements = value; }
        }

        public double FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        public DateTime FirmwareCompilation
        {
            get { return firmwareCompilation; }
            set { firmwareCompilation = value; }
        }

        public DateTime ExpiryDate
        {
            get { return expiryDate; }
            set { expiryDate = value; }
        }

        public double HardwareVersion
        {
            get { return hardwareVersion; }
            set { hardwareVersion = value; }
        }

        public int LoggerFamily
        {
            get { return loggerFamily; }
            set { loggerFamily = value; }
        }

        public string LoggerFamilyText
        {
            get { return loggerFamilyText; }
            set { loggerFamilyText = value; }
        }

        public Int64 LoggerID
        {
            get { return loggerID; }
            set { loggerID = value; }
        }

        public int LoggerType
        {
            get { return loggerType; }
            set { loggerType = value; }
        }

        public string LoggerTypeText
        {
            get { return loggerTypeText; }
            set { loggerTypeText = value; }
        }

        public Byte[] ConfigurationPassword
        {
            get { return configurationPassword; }
            set { configurationPassword = value; }
        }

        public Byte[] DataPassword
        {
            get { return dataPassword; }
            set { dataPassword = value; }
        }

        public Byte[] BluetoothPassword
        {
            get { return bluetoothPassword; }
            set { bluetoothPassword = value; }
        }




		#region Class methods

		/// <summary>
		/// Compare current instance of this class with other instance
		/// </summary>
		/// <param name="DataToCompare">instance which must be compared</param>
		/// <returns><c>true</c> if instances are same, otherwise <c>false</c>.</returns>
		public bool Compare( LiberoIdentification DataToCompare )
		{
			// check if all variables in class are same
			if( FirmwareVersion != DataToCompare.FirmwareVersion ) { return( false ); }
			// A null DataToCompare throws NullReferenceException at the first check. String fields
			// use value equality, and two nulls count as equal.
			if( FirmwareCompilation != DataToCompare.FirmwareCompilation ) { return( false ); }
			if( ExpiryDate != DataToCompare.ExpiryDate ) { return( false ); }
			if( HardwareVersion != DataToCompare.HardwareVersion ) { return( false ); }
			if( LoggerFamily != DataToCompare.LoggerFamily ) { return( false ); }
			if( LoggerFamilyText != DataToCompare.LoggerFamilyText ) { return( false ); }
			if( LoggerID != DataToCompare.LoggerID ) { return( false ); }
			if( LoggerType != DataToCompare.LoggerType ) { return( false ); }
			if( LoggerTypeText != DataToCompare.LoggerTypeText ) { return( false ); }
			if( NumberOfMeasurements != DataToCompare.NumberOfMeasurements ) { return( false ); }

			// The loop walks index j over all three arrays together, so the first differing byte
			// in any password ends the comparison. Each array on both sides must hold at least
			// Constants.PasswordLength bytes, or the indexer throws. Bytes beyond that length are
			// ignored.
			for( int j = 0; j < (int)Constants.PasswordLength; j++ )
			{
				if( ConfigurationPassword[j] != DataToCompare.ConfigurationPassword[j] ) { return( false ); }
				if( DataPassword[j] != DataToCompare.DataPassword[j] ) { return ( false ); }
				if( BluetoothPassword[j] != DataToCompare.BluetoothPassword[j] ) { return ( false ); }
			}

			if( SensorFamily != DataToCompare.SensorFamily ) { return( false ); }
			if( SensorID != DataToCompare.SensorID ) { return( false ); }
			if( SensorType != DataToCompare.SensorType ) { return( false ); }
			if( SensorTypeText != DataToCompare.SensorTypeText ) { return( false ); }
			if( SensorFirmwareVersion != DataToCompare.SensorFirmwareVersion ) { return ( false ); }
			if( SensorHardwareVersion != DataToCompare.SensorHardwareVersion ) { return ( false ); }
			if( MinimalT90 != DataToCompare.MinimalT90 ) { return ( false ); }

			if( BluetoothHardwareVersion != DataToCompare.BluetoothHardwareVersion ) { return ( false ); }
			if( BluetoothFirmwareVersion != DataToCompare.BluetoothFirmwareVersion ) { return ( false ); }
			if( BluetoothMacAddress != DataToCompare.BluetoothMacAddress ) { return ( false ); }
			if( BluetoothFactoryDisabled != DataToCompare.BluetoothFactoryDisabled ) { return ( false ); }
			if( UniqueMcuID != DataToCompare.UniqueMcuID ) { return ( false ); }

			return( true );
		}


        /// <summary>
        /// MemberwiseClone copies every field and shares the string references, and strings cannot
        /// be changed in place. The byte arrays would otherwise be shared, so each is cloned to
        /// keep writes into the copy's password bytes away from the original.
        /// </summary>
        public LiberoIdentification Clone()
        {
            LiberoIdentification Copy = (LiberoIdentification)MemberwiseClone();

            // A null array is left null in the copy, since calling Clone on it would throw.
            if (configurationPassword != null) { Copy.configurationPassword = (Byte[])configurationPassword.Clone(); }
            if (dataPassword != null) { Copy.dataPassword = (Byte[])dataPassword.Clone(); }
            if (bluetoothPassword != null) { Copy.bluetoothPassword = (Byte[])bluetoothPassword.Clone(); }

            return Copy;
        }

		#endregion




        #region Logger variables

        /// <summary>
        /// These are declared after the methods but belong to the same instance. The constructor,
        /// Compare and Clone all cover them.
        /// </summary>
        private int sensorFamily;
        private Int64 sensorID;
        private int sensorType;
        private string sensorTypeText;
        private string sensorFirmwareVersion;
        private string sensorHardwareVersion;
        private int minimalT90;

        private string bluetoothHardwareVersion;
        private string bluetoothFirmwareVersion;
        private string bluetoothMacAddress;
        private bool bluetoothFactoryDisabled;

        private string uniqueMcuID;
        #endregion




        #region Logger properties

        public int SensorFamily
        {
            get { return sensorFamily; }
            set { sensorFamily = value; }
        }

        public Int64 SensorID
        {
            get { return sensorID; }
            set { sensorID = value; }
        }

        public int SensorType
        {
            get { return sensorType; }
            set { sensorType = value; }
        }

        public string SensorTypeText
        {
            get { return sensorTypeText; }
            set { sensorTypeText = value; }
        }

        public string SensorFirmwareVersion
        {
            get { return sensorFirmwareVersion; }
            set { sensorFirmwareVersion = value; }
        }

        public string SensorHardwareVersion
        {
            get { return sensorHardwareVersion; }
            set { sensorHardwareVersion = value; }
        }

        public int MinimalT90
        {
            get { return minimalT90; }
            set { minimalT90 = value; }
        }

        public string BluetoothHardwareVersion
        {
            get { return bluetoothHardwareVersion; }
            set { bluetoothHardwareVersion = value; }
        }

        public string BluetoothFirmwareVersion
        {
            get { return bluetoothFirmwareVersion; }
            set { bluetoothFirmwareVersion = value; }
        }

        public string BluetoothMacAddress
        {
            get { return bluetoothMacAddress; }
            set { bluetoothMacAddress = value; }
        }

        public bool BluetoothFactoryDisabled
        {
            get { return bluetoothFactoryDisabled; }
            set { bluetoothFactoryDisabled = value; }
        }

        public string UniqueMcuID
        {
            get { return uniqueMcuID; }
            set { uniqueMcuID = value; }
        }
        #endregion
    }
}
