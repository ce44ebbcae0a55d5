using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;

/// <summary>
/// The statistic data of a report over all selected sensors.
/// </summary>
internal class DataReportStatistics : IDataReportStatistics
{
	/// <summary>
	/// The parental model.
	/// </summary>
	private IModel model = null;
	/// <summary>
	/// The statistic sensors.
	/// </summary>
	private List<IDataReportStatisticSensor> statisticSensors = null;
	/// <summary>
	/// The display start time.
	/// </summary>
	private DateTime reportRangeBegin = DateTime.MinValue;
	/// <summary>
	/// The display end time.
	/// </summary>
	private DateTime reportRangeEnd = DateTime.MinValue;
	/// <summary>
	/// The IDataPDF IDs and the IDs of the configuration sensors in dictionary.
	/// </summary>
	private Dictionary<int, List<UInt32>> dataPDFsSensors = null;
	/// <summary>
	/// Determines if the maximum transit duration alarm has been activated.
	/// </summary>
	private bool durationThresholdActive = false;
	/// <summary>
	/// The configured maximum transit duration.
	/// </summary>
	private TimeSpan maximumAllowedDuration = new TimeSpan();
	/// <summary>
	/// Determines if the <see cref="DataReportStatistics.DurationCurrent"/> is not longer then the <see cref="DataReportStatistics.MaximumAllowedDuration"/> (True) or not.
	/// </summary>
	private bool durationStatus = true;
	/// <summary>
	/// The time between the earliest begin and the latest end of all sensors.
	/// </summary>
	private TimeSpan durationCurrent = new TimeSpan();
	/// <summary>
	/// The average of the average values of all temperature sensors.
	/// </summary>
	private double? overallAverageTemperature = null;
	/// <summary>
	/// The minimum temperature threshold.
	/// </summary>
	private double? minTemperatureThreshold = null;
	/// <summary>
	/// The maximum temperature threshold.
	/// </summary>
	private double? maxTemperatureThreshold = null;
	/// <summary>
	/// The minimum temperature value.
	/// </summary>
	private double? minTemperatureValue = null;
	/// <summary>
	/// The maximum temperature value.
	/// </summary>
	private double? maxTemperatureValue = null;
	/// <summary>
	/// The date and time of <see cref="minTemperatureValue"/>.
	/// </summary>
	private DateTime minTemperatureValueDateTime = DateTime.MinValue;
	/// <summary>
	/// The date and time of <see cref="maxTemperatureValue"/>.
	/// </summary>
	private DateTime maxTemperatureValueDateTime = DateTime.MinValue;
	/// <summary>
	/// The minimum humidity threshold.
	/// </summary>
	private double? minHumidityThreshold = null;
	/// <summary>
	/// The maximum humidity threshold.
	/// </summary>
	private double? maxHumidityThreshold = null;
	/// <summary>
	/// The average of the average values of all humidity sensors.
	/// </summary>
	private double? overallAverageRelHumidity = null;
	/// <summary>
	/// The minimum relative humidity value.
	/// </summary>
	private double? minRelHumidityValue = null;
	/// <summary>
	/// Date and time of the <see cref="minRelHumidityValue"/>.
	/// </summary>
	private DateTime minRelHumidityValueDateTime = DateTime.MinValue;
	/// <summary>
	/// The maximum relative humidity value.
	/// </summary>
	private double? maxRelHumidityValue = null;
	/// <summary>
	/// Date and time of the <see cref="maxRelHumidityValue"/>.
	/// </summary>
	private DateTime maxRelHumidityValueDateTime = DateTime.MinValue;
	/// <summary>
	/// The average temperature of all temperature sensors weighted by time.
	/// </summary>
	private double? joinOverallAverageTemp = null;
	/// <summary>
	/// The variance of temperature of all sensors.
	/// </summary>
	private double? joinOverallVarianceTemp = null;
	/// <summary>
	/// The standard deviation of temperature of all sensors.
	/// </summary>
	private double? joinOverallStdDeviationTemp = null;
	/// <summary>
	/// The mean kinetic temperature of all sensors.
	/// </summary>
	private double? joinOverallMKT = null;
	/// <summary>
	/// The exact MKT of all sensors weighted by time.
	/// </summary>
	private double? joinOverallAverageMKTExact = null;
	/// <summary>
	/// Determines if the <see cref="joinOverallMKT"/> is not available because of different activation energies.
	/// </summary>
	private bool joinOverallMKTNotAvailable = false;
	/// <summary>
	/// The activation energy used for the MKT calculation.
	/// </summary>
	private UInt32 joinOverallMKTActivationEnergy = 0;
	/// <summary>
	/// Indicator about user decided that he doesn't want to export.
	/// </summary>
	private bool joinExitReport = false;
	/// <summary>
	/// Are there invalid points in temperature values.
	/// </summary>
	private bool joinInvalidPointsTemp = false;
	/// <summary>
	/// Result of the MKT compared with the upper MKT threshold and if all is ok the resulting value is true.
	/// </summary>
	private bool mktMaxStatus = false;
	/// <summary>
	/// Result of the MKT compared with the lower MKT threshold and if all is ok the resulting value is true.
	/// </summary>
	private bool mktMinStatus = false;
	/// <summary>
	/// Result of all checks and if all is ok the resulting value is true.
	/// </summary>
	private bool overallStatus = false;
	/// <summary>
	/// Time smaller then the minimum temperature threshold in cumulative report.
	/// </summary>
	private string joinTimeSmallerMinTemperatureValue = null;
	/// <summary>
	/// Time greater then the maximum temperature threshold in cumulative report.
	/// </summary>
	private string joinTimeGreaterMaxTemperatureValue = null;
	/// <summary>
	/// The status of the time smaller then the minimum temperature threshold.
	/// </summary>
	private bool joinTimeSmallerMinTemperatureStatus = false;
	/// <summary>
	/// The status of the time greater then the maximum temperature threshold.
	/// </summary>
	private bool joinTimeGreaterMaxTemperatureStatus = false;
	/// <summary>
	/// Time outside of the temperature thresholds in cumulative report.
	/// </summary>
	private string joinTimeOutMinMaxTemperatureValue = null;
	/// <summary>
	/// Time inside of the temperature thresholds in cumulative report.
	/// </summary>
	private string joinTimeInMinMaxTemperatureValue = null;
	/// <summary>
	/// Determines if the number of temperature sensors equals the number of humidity sensors.
	/// </summary>
	private bool joinAllSensorsAreHumidity = false;
	/// <summary>
	/// The average relative humidity of all humidity sensors weighted by time.
	/// </summary>
	private double? joinOverallAverageRelHumidity = null;
	/// <summary>
	/// The variance of relative humidity of all sensors.
	/// </summary>
	private double? joinOverallVarianceRelHumidity = null;
	/// <summary>
	/// The standard deviation of relative humidity of all sensors.
	/// </summary>
	private double? joinOverallStdDeviationRelHumidity = null;
	/// <summary>
	/// Are there any invalid points in relative humidity values.
	/// </summary>
	private bool joinInvalidPointsRelHumidity = false;
	/// <summary>
	/// Time smaller then the minimum humidity threshold in cumulative report.
	/// </summary>
	private string joinTimeSmallerMinRelHumidityValue = null;
	/// <summary>
	/// Time greater then the maximum humidity threshold in cumulative report.
	/// </summary>
	private string joinTimeGreaterMaxRelHumidityValue = null;
	/// <summary>
	/// The status of the time smaller then the minimum humidity threshold.
	/// </summary>
	private bool joinTimeSmallerMinRelHumidityStatus = false;
	/// <summary>
	/// The status of the time greater then the maximum humidity threshold.
	/// </summary>
	private bool joinTimeGreaterMaxRelHumidityStatus = false;
	/// <summary>
	/// Time outside of the humidity thresholds in cumulative report.
	/// </summary>
	private string joinTimeOutMinMaxRelHumidityValue = null;
	/// <summary>
	/// Time inside of the humidity thresholds in cumulative report.
	/// </summary>
	private string joinTimeInMinMaxRelHumidityValue = null;
	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneZero"/>.
	/// </summary>
	private float? z0Threshold = null;
	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneOne"/>.
	/// </summary>
	private float? z1Threshold = null;
	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneTwo"/>.
	/// </summary>
	private float? z2Threshold = null;
	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneThree"/>.
	/// </summary>
	private double? z3Threshold = null;
	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneFive"/>.
	/// </summary>
	private float? z5Threshold = null;
	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneSix"/>.
	/// </summary>
	private float? z6Threshold = null;
	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneSeven"/>.
	/// </summary>
	private float? z7Threshold = null;
	/// <summary>
	/// The current alarm handling of the temperature.
	/// </summary>
	private IAlarmHandlingSensor temperatureAlarmHandlingSensor = null;
	/// <summary>
	/// The current alarm handling of the humidity.
	/// </summary>
	private IAlarmHandlingSensor humidityAlarmHandlingSensor = null;
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneZero"/>.
	/// </summary>
	private int z0NoViolations = 0;
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneOne"/>.
	/// </summary>
	private int z1NoViolations = 0;
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneTwo"/>.
	/// </summary>
	private int z2NoViolations = 0;
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneThree"/>.
	/// </summary>
	private int z3NoViolations = 0;
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneFive"/>.
	/// </summary>
	private int z5NoViolations = 0;
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneSix"/>.
	/// </summary>
	private int z6NoViolations = 0;
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneSeven"/>.
	/// </summary>
	private int z7NoViolations = 0;
	/// <summary>
	/// The humidity zone <see cref="ZoneNumber.ZoneThree"/>.
	/// </summary>
	private IAlarmHandlingSensorZone humidityZone3 = null;
	/// <summary>
	/// The humidity zone <see cref="ZoneNumber.ZoneFive"/>.
	/// </summary>
	private IAlarmHandlingSensorZone humidityZone5 = null;
	/// <summary>
	/// The temperature zone <see cref="ZoneNumber.ZoneZero"/>.
	/// </summary>
	private IAlarmHandlingSensorZone zone0 = null;
	/// <summary>
	/// The temperature zone <see cref="ZoneNumber.ZoneOne"/>.
	/// </summary>
	private IAlarmHandlingSensorZone zone1 = null;
	/// <summary>
	/// The temperature zone <see cref="ZoneNumber.ZoneTwo"/>.
	/// </summary>
	private IAlarmHandlingSensorZone zone2 = null;
	/// <summary>
	/// The temperature zone <see cref="ZoneNumber.ZoneThree"/>.
	/// </summary>
	private IAlarmHandlingSensorZone zone3 = null;
	/// <summary>
	/// The temperature zone <see cref="ZoneNumber.ZoneFive"/>.
	/// </summary>
	private IAlarmHandlingSensorZone zone5 = null;
	/// <summary>
	/// The temperature zone <see cref="ZoneNumber.ZoneSix"/>.
	/// </summary>
	private IAlarmHandlingSensorZone zone6 = null;
	/// <summary>
	/// The temperature zone <see cref="ZoneNumber.ZoneSeven"/>.
	/// </summary>
	private IAlarmHandlingSensorZone zone7 = null;
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneZero"/>.
	/// </summary>
	private TimeSpan z0Time = TimeSpan.Zero;
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneOne"/>.
	/// </summary>
	private TimeSpan z1Time = TimeSpan.Zero;
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneTwo"/>.
	/// </summary>
	private TimeSpan z2Time = TimeSpan.Zero;
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneThree"/>.
	/// </summary>
	private TimeSpan z3Time = TimeSpan.Zero;
	/// <summary>
	/// Time between the thresholds of <see cref="ZoneNumber.ZoneThree"/> and <see cref="ZoneNumber.ZoneFive"/>.
	/// </summary>
	private TimeSpan z4Time = TimeSpan.Zero;
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneFive"/>.
	/// </summary>
	private TimeSpan z5Time = TimeSpan.Zero;
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneSix"/>.
	/// </summary>
	private TimeSpan z6Time = TimeSpan.Zero;
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneSeven"/>.
	/// </summary>
	private TimeSpan z7Time = TimeSpan.Zero;
	/// <summary>
	/// The in range time of the last joined temperature sensor, used to decide if an excursion continues into the next sensor.
	/// </summary>
	private TimeSpan sensorRangeTime = TimeSpan.Zero;
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneZero"/> and if all is ok the resulting value is true.
	/// </summary>
	private bool z0Status = true;
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneOne"/> and if all is ok the resulting value is true.
	/// </summary>
	private bool z1Status = true;
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneTwo"/> and if all is ok the resulting value is true.
	/// </summary>
	private bool z2Status = true;
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneThree"/> and if all is ok the resulting value is true.
	/// </summary>
	private bool z3Status = true;
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneFive"/> and if all is ok the resulting value is true.
	/// </summary>
	private bool z5Status = true;
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneSix"/> and if all is ok the resulting value is true.
	/// </summary>
	private bool z6Status = true;
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneSeven"/> and if all is ok the resulting value is true.
	/// </summary>
	private bool z7Status = true;
	/// <summary>
	/// Longest single excursion in Z0.
	/// </summary>
	private TimeSpan z0TimeLongestExcursion = TimeSpan.Zero;
	/// <summary>
	/// Longest single excursion in Z1.
	/// </summary>
	private TimeSpan z1TimeLongestExcursion = TimeSpan.Zero;
	/// <summary>
	/// Longest single excursion in Z2.
	/// </summary>
	private TimeSpan z2TimeLongestExcursion = TimeSpan.Zero;
	/// <summary>
	/// Longest single excursion in Z3.
	/// </summary>
	private TimeSpan z3TimeLongestExcursion = TimeSpan.Zero;
	/// <summary>
	/// Longest single excursion in Z5.
	/// </summary>
	private TimeSpan z5TimeLongestExcursion = TimeSpan.Zero;
	/// <summary>
	/// Longest single excursion in Z6.
	/// </summary>
	private TimeSpan z6TimeLongestExcursion = TimeSpan.Zero;
	/// <summary>
	/// Longest single excursion in Z7.
	/// </summary>
	private TimeSpan z7TimeLongestExcursion = TimeSpan.Zero;
	/// <summary>
	/// The excursion in Z0 that is still running at the end of the last joined sensor.
	/// </summary>
	private TimeSpan z0LastExcursion = TimeSpan.Zero;
	/// <summary>
	/// The excursion in Z1 that is still running at the end of the last joined sensor.
	/// </summary>
	private TimeSpan z1LastExcursion = TimeSpan.Zero;
	/// <summary>
	/// The excursion in Z2 that is still running at the end of the last joined sensor.
	/// </summary>
	private TimeSpan z2LastExcursion = TimeSpan.Zero;
	/// <summary>
	/// The excursion in Z3 that is still running at the end of the last joined sensor.
	/// </summary>
	private TimeSpan z3LastExcursion = TimeSpan.Zero;
	/// <summary>
	/// The excursion in Z5 that is still running at the end of the last joined sensor.
	/// </summary>
	private TimeSpan z5LastExcursion = TimeSpan.Zero;
	/// <summary>
	/// The excursion in Z6 that is still running at the end of the last joined sensor.
	/// </summary>
	private TimeSpan z6LastExcursion = TimeSpan.Zero;
	/// <summary>
	/// The excursion in Z7 that is still running at the end of the last joined sensor.
	/// </summary>
	private TimeSpan z7LastExcursion = TimeSpan.Zero;
	/// <summary>
	/// Longest single excursion in Z3 for humidity.
	/// </summary>
	private TimeSpan humidityZ3LongestExcursion = TimeSpan.Zero;
	/// <summary>
	/// Longest single excursion in Z5 for humidity.
	/// </summary>
	private TimeSpan humidityZ5LongestExcursion = TimeSpan.Zero;
	/// <summary>
	/// Time in Z3 for humidity.
	/// </summary>
	private TimeSpan humidityZ3Time = TimeSpan.Zero;
	/// <summary>
	/// Time between Z3 and Z5 for humidity.
	/// </summary>
	private TimeSpan humidityZ4Time = TimeSpan.Zero;
	/// <summary>
	/// Time in Z5 for humidity.
	/// </summary>
	private TimeSpan humidityZ5Time = TimeSpan.Zero;
	/// <summary>
	/// The humidity excursion in Z3 that is still running at the end of the last joined sensor.
	/// </summary>
	private TimeSpan humidityZ3LastExcursion = TimeSpan.Zero;
	/// <summary>
	/// The humidity excursion in Z5 that is still running at the end of the last joined sensor.
	/// </summary>
	private TimeSpan humidityZ5LastExcursion = TimeSpan.Zero;
	/// <summary>
	/// Result of checking Z3 for humidity and if all is ok the resulting value is true.
	/// </summary>
	private bool humidityZ3Status = true;
	/// <summary>
	/// Result of checking Z5 for humidity and if all is ok the resulting value is true.
	/// </summary>
	private bool humidityZ5Status = true;

	/// <summary>
	/// Constructor.
	/// </summary>
	public DataReportStatistics(IModel model, DateTime rangeBegin, DateTime rangeEnd, Dictionary<int, List<UInt32>> dataPDFsSensors)
	{
		this.model = model;
		this.statisticSensors = new List<IDataReportStatisticSensor>();
		this.reportRangeBegin = rangeBegin;
		this.reportRangeEnd = rangeEnd;
		this.dataPDFsSensors = dataPDFsSensors;
		this.durationStatus = true;
		this.durationCurrent = TimeSpan.Zero;

		this.calculation();
	}

	/// <summary>
	/// Returns the statistic values of a data pdf.
	/// </summary>
	public ReadOnlyCollection<IDataReportStatisticSensor> GetStatisticSensors(int pdfID)
	{
		List<IDataReportStatisticSensor> statisticSensors = new List<IDataReportStatisticSensor>();
		foreach (IDataReportStatisticSensor statisticSensor in this.statisticSensors)
		{
			if (statisticSensor.DataPDFID != pdfID)
				continue;
			statisticSensors.Add(statisticSensor);
		}
		return statisticSensors.AsReadOnly();
	}
	/// <summary>
	/// Returns all statistic values.
	/// </summary>
	public ReadOnlyCollection<IDataReportStatisticSensor> StatisticSensors
	{
		get { return this.statisticSensors.AsReadOnly(); }
	}
	/// <summary>
	/// The display start time.
	/// </summary>
	public DateTime ReportRangeBegin
	{
		get
		{
			return this.reportRangeBegin;
		}
	}
	/// <summary>
	/// the display end time.
	/// </summary>
	public DateTime ReportRangeEnd
	{
		get
		{
			return this.reportRangeEnd;
		}
	}

	/// <summary>
	/// Determines if the maximum transit duration alarm has been activated.
	/// </summary>
	public bool DurationThresholdActive
	{
		get { return this.durationThresholdActive; }
	}
	/// <summary>
	/// The configured maximum transit duration.
	/// </summary>
	public TimeSpan MaximumAllowedDuration
	{
		get { return this.maximumAllowedDuration; }
	}
	/// <summary>
	/// Determines if the <see cref="DataReportStatistics.DurationCurrent"/> is not longer then the <see cref="DataReportStatistics.MaximumAllowedDuration"/> (True) or not.
	/// </summary>
	public bool DurationStatus
	{
		get { return this.durationStatus; }
	}
	/// <summary>
	/// The time between the earliest begin and the latest end of all sensors.
	/// </summary>
	public TimeSpan DurationCurrent
	{
		get { return this.durationCurrent; }
	}
	/// <summary>
	/// The average of the average values of all temperature sensors.
	/// </summary>
	public double? OverallAverageTemperature
	{
		get { return this.overallAverageTemperature; }
	}
	/// <summary>
	/// The minimum temperature threshold.
	/// </summary>
	public double? MinTemperatureThreshold
	{
		get { return this.minTemperatureThreshold; }
	}
	/// <summary>
	/// The maximum temperature threshold.
	/// </summary>
	public double? MaxTemperatureThreshold
	{
		get { return this.maxTemperatureThreshold; }
	}
	/// <summary>
	/// Minimum temperature value from all sensors.
	/// </summary>
	public double? MinTemperatureValue
	{
		get { return this.minTemperatureValue; }
	}
	/// <summary>
	/// Maximum temperature value from all sensors.
	/// </summary>
	public double? MaxTemperatureValue
	{
		get { return this.maxTemperatureValue; }
	}

	/// <summary>
	/// The average of the average values of all humidity sensors.
	/// </summary>
	public double? OverallAverageRelHumidity
	{
		get { return this.overallAverageRelHumidity; }
	}
	/// <summary>
	/// Minimum humidity value from all sensors.
	/// </summary>
	public double? MinRelHumidityValue
	{
		get { return this.minRelHumidityValue; }
	}
	/// <summary>
	/// Maximum humidity value from all sensors.
	/// </summary>
	public double? MaxRelHumidityValue
	{
		get { return this.maxRelHumidityValue; }
	}
	/// <summary>
	/// The minimum humidity threshold.
	/// </summary>
	public double? MinHumidityThreshold
	{
		get { return this.minHumidityThreshold; }
	}
	/// <summary>
	/// The maximum humidity threshold.
	/// </summary>
	public double? MaxHumidityThreshold
	{
		get { return this.maxHumidityThreshold; }
	}

	/// <summary>
	/// The mean kinetic temperature of all sensors.
	/// </summary>
	public double? JoinOverallMKT
	{
		get { return this.joinOverallMKT; }
	}
	/// <summary>
	/// Determines if the <see cref="joinOverallMKT"/> is not available because of different activation energies.
	/// </summary>
	public bool JoinOverallMKTNotAvailable
	{
		get { return this.joinOverallMKTNotAvailable; }
	}
	/// <summary>
	/// Indicator about user decided that he doesn't want to export.
	/// </summary>
	public bool JoinExitReport
	{
		get { return this.joinExitReport; }
	}
	/// <summary>
	/// The activation energy used for the MKT calculation.
	/// </summary>
	public UInt32 JoinOverallMKTActivationEnergy
	{
		get { return this.joinOverallMKTActivationEnergy; }
	}
	/// <summary>
	/// The average temperature of all temperature sensors.
	/// </summary>
	public double? JoinOverallAverageTemp
	{
		get { return this.joinOverallAverageTemp; }
	}
	/// <summary>
	/// Are there invalid points in temperature values.
	/// </summary>
	public bool JoinInvalidPointsTemp
	{
		get { return this.joinInvalidPointsTemp; }
	}
	/// <summary>
	/// The variance of temperature of all sensors.
	/// </summary>
	public double? JoinOverallVarianceTemp
	{
		get { return this.joinOverallVarianceTemp; }
	}
	/// <summary>
	/// The standard deviation of temperature of all sensors.
	/// </summary>
	public double? JoinOverallStdDeviationTemp
	{
		get { return this.joinOverallStdDeviationTemp; }
	}
	/// <summary>
	/// Minimum temperature value from all sensors.
	/// </summary>
	public double? JoinMinTemperatureValue
	{
		get { return this.minTemperatureValue; }
	}
	/// <summary>
	/// The date and time of <see cref="JoinMinTemperatureValue"/>.
	/// </summary>
	public DateTime JoinMinTempValueDateTime
	{
		get { return this.minTemperatureValueDateTime; }
	}
	/// <summary>
	/// Maximum temperature value from all sensors.
	/// </summary>
	public double? JoinMaxTemperatureValue
	{
		get { return this.maxTemperatureValue; }
	}
	/// <summary>
	/// The date and time of <see cref="JoinMaxTemperatureValue"/>.
	/// </summary>
	public DateTime JoinMaxTempValueDateTime
	{
		get { return this.maxTemperatureValueDateTime; }
	}
	/// <summary>
	/// Time smaller then threshold in cumulative report.
	/// </summary>
	public string JoinTimeSmallerMinTemperatureValue
	{
		get { return this.joinTimeSmallerMinTemperatureValue; }
	}
	/// <summary>
	/// The status of the time smaller then the minimum temperature threshold.
	/// </summary>
	public bool JoinTimeSmallerMinTemperatureStatus
	{
		get { return this.joinTimeSmallerMinTemperatureStatus; }
	}
	/// <summary>
	/// Time greater then threshold in cumulative report.
	/// </summary>
	public string JoinTimeGreaterMaxTemperatureValue
	{
		get { return this.joinTimeGreaterMaxTemperatureValue; }
	}
	/// <summary>
	/// The status of the time greater then the maximum temperature threshold.
	/// </summary>
	public bool JoinTimeGreaterMaxTemperatureStatus
	{
		get { return this.joinTimeGreaterMaxTemperatureStatus; }
	}
	/// <summary>
	/// Time outside of threshold in cumulative report.
	/// </summary>
	public string JoinTimeOutMinMaxTemperatureValue
	{
		get { return this.joinTimeOutMinMaxTemperatureValue; }
	}
	/// <summary>
	/// Time in between threshold in cumulative report.
	/// </summary>
	public string JoinTimeInMinMaxTemperatureValue
	{
		get { return this.joinTimeInMinMaxTemperatureValue; }
	}
	/// <summary>
	/// Temperature unit.
	/// </summary>
	public string JoinTempUnit
	{
		get { return ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString; }
	}
	/// <summary>
	/// Determines if the number of temperature sensors equals the number of humidity sensors.
	/// </summary>
	public bool JoinAllSensorsAreHumidity
	{
		get { return this.joinAllSensorsAreHumidity; }
	}

	/// <summary>
	/// The average relative humidity of all humidity sensors.
	/// </summary>
	public double? JoinOverallAverageRelHumidity
	{
		get { return this.joinOverallAverageRelHumidity; }
	}
	/// <summary>
	/// Are there any invalid points in relative humidity values.
	/// </summary>
	public bool JoinInvalidPointsRelHumidity
	{
		get { return this.joinInvalidPointsRelHumidity; }
	}
	/// <summary>
	/// The variance of relative humidity of all sensors.
	/// </summary>
	public double? JoinOverallVarianceRelHumidity
	{
		get { return this.joinOverallVarianceRelHumidity; }
	}
	/// <summary>
	/// The standard deviation of relative humidity of all sensors.
	/// </summary>
	public double? JoinOverallStdDeviationRelHumidity
	{
		get { return this.joinOverallStdDeviationRelHumidity; }
	}
	/// <summary>
	/// Minimum relative humidity value from all sensors.
	/// </summary>
	public double? JoinMinRelHumidityValue
	{
		get { return this.minRelHumidityValue; }
	}
	/// <summary>
	/// The date and time of <see cref="JoinMinRelHumidityValue"/>.
	/// </summary>
	public DateTime JoinMinRelHumidityValueDateTime
	{
		get { return this.minRelHumidityValueDateTime; }
	}
	/// <summary>
	/// Maximum relative humidity value from all sensors.
	/// </summary>
	public double? JoinMaxRelHumidityValue
	{
		get { return this.maxRelHumidityValue; }
	}
	/// <summary>
	/// The date and time of <see cref="JoinMaxRelHumidityValue"/>.
	/// </summary>
	public DateTime JoinMaxRelHumidityValueDateTime
	{
		get { return this.maxRelHumidityValueDateTime; }
	}
	/// <summary>
	/// Time smaller then humidity threshold in cumulative report.
	/// </summary>
	public string JoinTimeSmallerMinRelHumidityValue
	{
		get { return this.joinTimeSmallerMinRelHumidityValue; }
	}
	/// <summary>
	/// The status of the time smaller then the minimum humidity threshold.
	/// </summary>
	public bool JoinTimeSmallerMinRelHumidityStatus
	{
		get { return this.joinTimeSmallerMinRelHumidityStatus; }
	}
	/// <summary>
	/// Time greater then humidity threshold in cumulative report.
	/// </summary>
	public string JoinTimeGreaterMaxRelHumidityValue
	{
		get { return this.joinTimeGreaterMaxRelHumidityValue; }
	}
	/// <summary>
	/// The status of the time greater then the maximum humidity threshold.
	/// </summary>
	public bool JoinTimeGreaterMaxRelHumidityStatus
	{
		get { return this.joinTimeGreaterMaxRelHumidityStatus; }
	}
	/// <summary>
	/// Time outside of threshold in cumulative report.
	/// </summary>
	public string JoinTimeOutMinMaxRelHumidityValue
	{
		get { return this.joinTimeOutMinMaxRelHumidityValue; }
	}
	/// <summary>
	/// Time in between threshold in cumulative report.
	/// </summary>
	public string JoinTimeInMinMaxRelHumidityValue
	{
		get { return this.joinTimeInMinMaxRelHumidityValue; }
	}
	/// <summary>
	/// Relative humidity unit.
	/// </summary>
	public string JoinRelHumidityUnit
	{
		get { return ResourceApplication.UnitRelativeHumidity; }
	}

	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneZero"/>.
	/// </summary>
	public double? Z0Threshold
	{
		get { return this.z0Threshold; }
	}
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneZero"/>.
	/// </summary>
	public TimeSpan Z0Time
	{
		get { return this.z0Time; }
	}
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneZero"/>.
	/// </summary>
	public int Z0ViolationCount
	{
		get { return this.z0NoViolations; }
	}
	/// <summary>
	/// Number and allowed violations of <see cref="ZoneNumber.ZoneZero"/> as string.
	/// </summary>
	public string NumberAndAllowedViolations0
	{
		get
		{
			return this.numberAndAllowedViolationsString(this.zone0, this.z0NoViolations);
		}
	}
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneZero"/> and if all is ok the resulting value is true.
	/// </summary>
	public bool Z0Status
	{
		get { return this.z0Status; }
	}
	/// <summary>
	/// Longest single excursion in Z0.
	/// </summary>
	public TimeSpan Z0TimeLongestExcursion
	{
		get { return this.z0TimeLongestExcursion; }
	}

	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneOne"/>.
	/// </summary>
	public double? Z1Threshold
	{
		get { return this.z1Threshold; }
	}
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneOne"/>.
	/// </summary>
	public TimeSpan Z1Time
	{
		get { return this.z1Time; }
	}
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneOne"/>.
	/// </summary>
	public int Z1ViolationCount
	{
		get { return this.z1NoViolations; }
	}
	/// <summary>
	/// Number and allowed violations of <see cref="ZoneNumber.ZoneOne"/> as string.
	/// </summary>
	public string NumberAndAllowedViolations1
	{
		get
		{
			return this.numberAndAllowedViolationsString(this.zone1, this.z1NoViolations);
		}
	}
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneOne"/> and if all is ok the resulting value is true.
	/// </summary>
	public bool Z1Status
	{
		get { return this.z1Status; }
	}
	/// <summary>
	/// Longest single excursion in Z1.
	/// </summary>
	public TimeSpan Z1TimeLongestExcursion
	{
		get { return this.z1TimeLongestExcursion; }
	}

	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneTwo"/>.
	/// </summary>
	public double? Z2Threshold
	{
		get { return this.z2Threshold; }
	}
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneTwo"/>.
	/// </summary>
	public TimeSpan Z2Time
	{
		get { return this.z2Time; }
	}
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneTwo"/>.
	/// </summary>
	public int Z2ViolationCount
	{
		get { return this.z2NoViolations; }
	}
	/// <summary>
	/// Number and allowed violations of <see cref="ZoneNumber.ZoneTwo"/> as string.
	/// </summary>
	public string NumberAndAllowedViolations2
	{
		get
		{
			return this.numberAndAllowedViolationsString(this.zone2, this.z2NoViolations);
		}
	}
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneTwo"/> and if all is ok the resulting value is true.
	/// </summary>
	public bool Z2Status
	{
		get { return this.z2Status; }
	}
	/// <summary>
	/// Longest single excursion in Z2.
	/// </summary>
	public TimeSpan Z2TimeLongestExcursion
	{
		get { return this.z2TimeLongestExcursion; }
	}

	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneThree"/>.
	/// </summary>
	public double? Z3Threshold
	{
		get { return this.z3Threshold; }
	}
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneThree"/>.
	/// </summary>
	public TimeSpan Z3Time
	{
		get { return this.z3Time; }
	}
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneThree"/>.
	/// </summary>
	public int Z3ViolationCount
	{
		get { return this.z3NoViolations; }
	}
	/// <summary>
	/// Number and allowed violations of <see cref="ZoneNumber.ZoneThree"/> as string.
	/// </summary>
	public string NumberAndAllowedViolations3
	{
		get
		{
			return this.numberAndAllowedViolationsString(this.zone3, this.z3NoViolations);
		}
	}
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneThree"/> and if all is ok the resulting value is true.
	/// </summary>
	public bool Z3Status
	{
		get { return this.z3Status; }
	}
	/// <summary>
	/// Longest single excursion in Z3.
	/// </summary>
	public TimeSpan Z3TimeLongestExcursion
	{
		get { return this.z3TimeLongestExcursion; }
	}

	/// <summary>
	/// Time between the thresholds of <see cref="ZoneNumber.ZoneThree"/> and <see cref="ZoneNumber.ZoneFive"/>.
	/// </summary>
	public TimeSpan Z4Time
	{
		get { return this.z4Time; }
	}

	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneFive"/>.
	/// </summary>
	public double? Z5Threshold
	{
		get { return this.z5Threshold; }
	}
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneFive"/>.
	/// </summary>
	public TimeSpan Z5Time
	{
		get { return this.z5Time; }
	}
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneFive"/>.
	/// </summary>
	public int Z5ViolationCount
	{
		get { return this.z5NoViolations; }
	}
	/// <summary>
	/// Number and allowed violations of <see cref="ZoneNumber.ZoneFive"/> as string.
	/// </summary>
	public string NumberAndAllowedViolations5
	{
		get
		{
			return this.numberAndAllowedViolationsString(this.zone5, this.z5NoViolations);
		}
	}
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneFive"/> and if all is ok the resulting value is true.
	/// </summary>
	public bool Z5Status
	{
		get { return this.z5Status; }
	}
	/// <summary>
	/// Longest single excursion in Z5.
	/// </summary>
	public TimeSpan Z5TimeLongestExcursion
	{
		get { return this.z5TimeLongestExcursion; }
	}

	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneSix"/>.
	/// </summary>
	public double? Z6Threshold
	{
		get { return this.z6Threshold; }
	}
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneSix"/>.
	/// </summary>
	public TimeSpan Z6Time
	{
		get { return this.z6Time; }
	}
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneSix"/>.
	/// </summary>
	public int Z6ViolationCount
	{
		get { return this.z6NoViolations; }
	}
	/// <summary>
	/// Number and allowed violations of <see cref="ZoneNumber.ZoneSix"/> as string.
	/// </summary>
	public string NumberAndAllowedViolations6
	{
		get
		{
			return this.numberAndAllowedViolationsString(this.zone6, this.z6NoViolations);
		}
	}
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneSix"/> and if all is ok the resulting value is true.
	/// </summary>
	public bool Z6Status
	{
		get { return this.z6Status; }
	}
	/// <summary>
	/// Longest single excursion in Z6.
	/// </summary>
	public TimeSpan Z6TimeLongestExcursion
	{
		get { return this.z6TimeLongestExcursion; }
	}

	/// <summary>
	/// The threshold of <see cref="ZoneNumber.ZoneSeven"/>.
	/// </summary>
	public double? Z7Threshold
	{
		get { return this.z7Threshold; }
	}
	/// <summary>
	/// Time in <see cref="ZoneNumber.ZoneSeven"/>.
	/// </summary>
	public TimeSpan Z7Time
	{
		get { return this.z7Time; }
	}
	/// <summary>
	/// Number of violations of <see cref="ZoneNumber.ZoneSeven"/>.
	/// </summary>
	public int Z7ViolationCount
	{
		get { return this.z7NoViolations; }
	}
	/// <summary>
	/// Number and allowed violations of <see cref="ZoneNumber.ZoneSeven"/> as string.
	/// </summary>
	public string NumberAndAllowedViolations7
	{
		get
		{
			return this.numberAndAllowedViolationsString(this.zone7, this.z7NoViolations);
		}
	}
	/// <summary>
	/// Result of checking <see cref="ZoneNumber.ZoneSeven"/> and if all is ok the resulting value is true.
	/// </summary>
	public bool Z7Status
	{
		get { return this.z7Status; }
	}
	/// <summary>
	/// Longest single excursion in Z7.
	/// </summary>
	public TimeSpan Z7TimeLongestExcursion
	{
		get { return this.z7TimeLongestExcursion; }
	}

	/// <summary>
	/// Result of the MKT compared with the upper MKT threshold and if all is ok the resulting value is true.
	/// </summary>
	public bool MktMaxStatus
	{
		get { return this.mktMaxStatus; }
	}

	/// <summary>
	/// Result of the MKT compared with the lower MKT threshold and if all is ok the resulting value is true.
	/// </summary>
	public bool MktMinStatus
	{
		get { return this.mktMinStatus; }
	}

	/// <summary>
	/// Result of all checks and if all is ok the resulting value is true.
	/// </summary>
	public bool OverallStatus
	{
		get { return this.overallStatus; }
	}

	/// <summary>
	/// Gets and sets all data to display.
	/// </summary>
	private void calculation()
	{
		this.temperatureAlarmHandlingSensor = this.model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature);
		if (this.temperatureAlarmHandlingSensor != null)
		{
			// In this alarm handling zone 5 holds the lower and zone 3 the upper threshold.
			this.minTemperatureThreshold = this.temperatureAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive).Threshold;
			this.maxTemperatureThreshold = this.temperatureAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).Threshold;
		}
		this.humidityAlarmHandlingSensor = this.model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Humidity);
		// Humidity thresholds are only taken in simple mode.
		if (this.humidityAlarmHandlingSensor != null && this.humidityAlarmHandlingSensor.AlarmMode == AlarmModeEnum.MinMax)
		{
			this.minHumidityThreshold = this.humidityAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive).Threshold;
			this.maxHumidityThreshold = this.humidityAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).Threshold;
		}

		// Calculate all statistic values.
		foreach (int dataPDFID in this.dataPDFsSensors.Keys)
			if (this.model.DataPDFDictionary.ContainsKey(dataPDFID))
			{
				IDataPDF dataPDF = this.model.DataPDFDictionary[dataPDFID];
				foreach (uint configurationSensorID in this.dataPDFsSensors[dataPDFID])
				{
					foreach (IConfigurationSensor configurationSensor in dataPDF.Configuration.ConfigurationSensorList)
					{
						if (configurationSensor.ID == configurationSensorID)
						{
							// The doubled assignment copies the report range into a local that may
							// be widened below.
							DateTime reportRangeBegin = reportRangeBegin = this.reportRangeBegin;
							DateTime reportRangeEnd = reportRangeEnd = this.reportRangeEnd;

							if (this.model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
							// Use the complete period, not only the displayed range
							{
								reportRangeBegin = dataPDF.JoinStartTime;
								reportRangeEnd = dataPDF.JoinEndTime;
							}
							SensorStatistics statisticSensor = new SensorStatistics(this.model, dataPDF.UniqueID, configurationSensor.ID, reportRangeBegin, reportRangeEnd);
							// A sensor without statistic values is skipped; break leaves the
							// search because the ID has been found.
							if (!statisticSensor.HasStatisticValues)
								break;

							this.statisticSensors.Add(statisticSensor);
							break;
						}
					}
				}
			}

		// The duration needs the collected sensors, so it must come after the loop above.
		this.durationCurrent = this.getTimeDuration();
		IAlarmHandling alarmHandling = this.model.GetCurrentAlarmHandling();
		if (alarmHandling != null)
			if (alarmHandling.AlarmOnTransitDuration.HasValue)
			{
				this.durationThresholdActive = (bool)alarmHandling.AlarmOnTransitDuration;
				if (this.durationThresholdActive)
				{
					// The cast assumes a maximum duration is set whenever the duration alarm is
					// on.
					this.maximumAllowedDuration = (TimeSpan)alarmHandling.MaximumTransitDuration;

					// Equal durations still pass; only a longer span fails.
					if (this.maximumAllowedDuration < this.durationCurrent)
						this.durationStatus = false;
				}
			}
		this.calculateAverages();
		this.calculateMinMaxValues();

		// calculation of the joined sensors.
		if (this.model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
		{
			this.joinTemperatureMKT();
			this.joinAverageAndVariance();
			this.joinRangeDurations();

			if (this.model.CurrentReportType == ReportType.Assessment)
			{
				// The zone join and the overall status are only computed for more than one sensor;
				// otherwise the status fields keep their defaults.
				if (this.statisticSensors.Count > 1)
					this.joinAllSensors();
			}
		}
	}

	/// <summary>
	/// Time difference between first <see cref="SensorStatistics.PeriodStart"/> and last <see cref="SensorStatistics.PeriodEnd"/>.
	/// </summary>
	/// <returns>The sum of durations.</returns>
	private TimeSpan getTimeDuration()
	{
		DateTime minBeginTime = DateTime.MinValue;
		DateTime maxEndTime = DateTime.MinValue;
		bool isFirst = true;
		foreach (SensorStatistics statisticSensor in this.statisticSensors)
		{
			if (isFirst)
			{
				isFirst = false;
				minBeginTime = statisticSensor.PeriodStart;
				maxEndTime = statisticSensor.PeriodEnd;
				continue;
			}

			if (statisticSensor.PeriodStart < minBeginTime)
				minBeginTime = statisticSensor.PeriodStart;
			if (statisticSensor.PeriodEnd > maxEndTime)
				maxEndTime = statisticSensor.PeriodEnd;
		}

		// With no sensors both ends stay at DateTime.MinValue and the duration is zero.
		return maxEndTime - minBeginTime;
	}

	/// <summary>
	/// Determines the average of the average values of all temperature and of all humidity sensors.
	/// </summary>
	private void calculateAverages()
	{
		int temperatureCount = 0;
		int humidityCount = 0;
		double temperatureSum = 0;
		double humiditySum = 0;

		foreach (IDataReportStatisticSensor statisticSensor in this.statisticSensors)
		{
			if (statisticSensor.SensorType == PropertyEnum.Humidity)
			{
				humidityCount++;
				humiditySum += statisticSensor.AverageValue;
			}
			else
			{
				temperatureCount++;
				temperatureSum += statisticSensor.AverageValue;
			}
		}

		if (temperatureCount > 0)
			this.overallAverageTemperature = temperatureSum / temperatureCount;
		if (humidityCount > 0)
			this.overallAverageRelHumidity = humiditySum / humidityCount;
	}

	/// <summary>
	/// Determines the minimum and maximum values and if there are invalid points of all temperature and humidity sensors.
	/// </summary>
	private void calculateMinMaxValues()
	{
		// Without sensors all min and max values stay null.
		if (this.statisticSensors.Count <= 0)
			return;

		bool isFirstTemperature = true;
		bool isFirstHumidity = true;
		foreach (SensorStatistics statisticSensor in this.statisticSensors)
		{
			if (statisticSensor.SensorType == PropertyEnum.Humidity)
			{
				if (isFirstHumidity)
				{
					isFirstHumidity = false;
					this.minRelHumidityValue = statisticSensor.MinValue;
					this.minRelHumidityValueDateTime = statisticSensor.MinValueDateTime;
					this.maxRelHumidityValue = statisticSensor.MaxValue;
					this.maxRelHumidityValueDateTime = statisticSensor.MaxValueDateTime;
				}
				else
				{
					// The first sensor of each type sets the values, so the comparisons against
					// null never run.
					if (this.minRelHumidityValue > statisticSensor.MinValue)
					{
						this.minRelHumidityValue = statisticSensor.MinValue;
						this.minRelHumidityValueDateTime = statisticSensor.MinValueDateTime;
					}
					if (this.maxRelHumidityValue < statisticSensor.MaxValue)
					{
						this.maxRelHumidityValue = statisticSensor.MaxValue;
						this.maxRelHumidityValueDateTime = statisticSensor.MaxValueDateTime;
					}
				}
				if (statisticSensor.HasInvalidMeasurePoints)
					this.joinInvalidPointsRelHumidity = true;
			}
			else if (statisticSensor.SensorType == PropertyEnum.Temperature)
			{
				if (isFirstTemperature)
				{
					isFirstTemperature = false;
					this.minTemperatureValue = statisticSensor.MinValue;
					this.minTemperatureValueDateTime = statisticSensor.MinValueDateTime;
					this.maxTemperatureValue = statisticSensor.MaxValue;
					this.maxTemperatureValueDateTime = statisticSensor.MaxValueDateTime;
				}
				else
				{
					if (this.minTemperatureValue > statisticSensor.MinValue)
					{
						this.minTemperatureValue = statisticSensor.MinValue;
						this.minTemperatureValueDateTime = statisticSensor.MinValueDateTime;
					}
					if (this.maxTemperatureValue < statisticSensor.MaxValue)
					{
						this.maxTemperatureValue = statisticSensor.MaxValue;
						this.maxTemperatureValueDateTime = statisticSensor.MaxValueDateTime;
					}
				}
				if (statisticSensor.HasInvalidMeasurePoints)
					this.joinInvalidPointsTemp = true;
			}
		}
	}

	/// <summary>
	/// Determines the mean kinetic temperature and the activation energy of all temperature sensors and manual entries.
	/// </summary>
	private void joinTemperatureMKT()
	{
		double kelvin = 273.15; // 0°C = 273.15 K
		int count = 0;
		double exponentialSum = 0;
		double mktExactSum = 0;
		int durationSum = 0;
		UInt32 activationEnergy = 0;
		bool isFirst = true;

		foreach (IDataReportStatisticSensor statisticSensor in this.statisticSensors)
		{
			if (statisticSensor.SensorType == PropertyEnum.Humidity)
				continue;

			if (isFirst)
			{
				if (ApplicationSettingsProfile.Instance.EnableGlobalActivationEnergy)
					activationEnergy = ApplicationSettingsProfile.Instance.MKTActivationEnergy;
				else
					activationEnergy = statisticSensor.ActivationEnergy;
				isFirst = false;
				this.joinOverallMKTActivationEnergy = activationEnergy;
			}

			// With the global activation energy enabled every temperature sensor is accepted;
			// otherwise all sensors must share the first sensor's energy, or the joined MKT is
			// given up.
			if (activationEnergy == statisticSensor.ActivationEnergy || ApplicationSettingsProfile.Instance.EnableGlobalActivationEnergy)
			{
				count++;
				int duration = statisticSensor.CountValidPoints * statisticSensor.DeltaT;
				// MktExact is used as the absolute temperature in the exponent, and each sensor is
				// weighted by its valid time (valid points × DeltaT), so a sensor with many gaps
				// counts less.
				exponentialSum += Math.Pow(Math.E, -(activationEnergy / ApplicationSettingsProfile.Instance.MKTUniversalGasConstant) / statisticSensor.MktExact) * duration;
				durationSum += duration;
				mktExactSum += statisticSensor.MktExact * duration;
			}
			else
			{
				this.joinOverallMKTNotAvailable = true;
				if (MessageBox.Show(ResourceApplication.WarningDifferentActivationEngery, ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					this.joinExitReport = true;
				// The joined MKT is then not given, even when manual entries below raise the
				// count again.
				count = 0;
				break;
			}
		}

		foreach (int manualEntryID in this.model.MultiGraphManualEntryList)
		{
			IDataManualEntryJoin manualEntry = this.model.DataManualEntryListJoin[manualEntryID];
			double value;
			if (this.tryGetManualEntryValue(manualEntry, 1, out value))
			{
				count++;
				int duration = (int)(manualEntry.JoinEndTime - manualEntry.JoinStartTime).TotalSeconds;
				// A manual entry has no MktExact, so its Celsius value is shifted to kelvin here,
				// and its whole span counts as the weight.
				exponentialSum += Math.Pow(Math.E, -(activationEnergy / ApplicationSettingsProfile.Instance.MKTUniversalGasConstant) / (value + kelvin)) * duration;
				durationSum += duration;
			}
		}

		if (count <= 0 || this.joinOverallMKTNotAvailable)
			return;

		// Inverse of the Arrhenius mean: MKT = (Ea/R) / -ln(Σ e^(-Ea/(R·T))·d / Σd), with T in
		// kelvin and d the duration in seconds. Example: Ea/R = 10000 K and a single sensor at
		// 298.15 K gives exponentialSum/durationSum = e^(-10000/298.15), so the result is 298.15
		// K, i.e. 25.0 °C after the kelvin shift below.
		double mkt = (activationEnergy / ApplicationSettingsProfile.Instance.MKTUniversalGasConstant) / -Math.Log(exponentialSum / durationSum);
		mkt -= kelvin;
		switch (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit)
		{
			case TemperatureUnitEnum.Fahrenheit:
				// Conversion from Celsius to Fahrenheit (°F = °C × 1.8 + 32); the case then falls
				// through so rounding and the exact average are shared. Example: 25.0 °C becomes
				// 77.0 °F.
				mkt = mkt * 1.8f + 32;
				goto case TemperatureUnitEnum.Celsius;
			case TemperatureUnitEnum.Celsius:
				this.joinOverallMKT = Math.Round(mkt, 1, MidpointRounding.AwayFromZero);
				// The exact average is the time-weighted MktExact of the sensors only; manual
				// entries add to durationSum but not to mktExactSum.
				this.joinOverallAverageMKTExact = mktExactSum / durationSum;
				break;
			default:
				// Only Celsius and Fahrenheit are supported; any other unit aborts the report.
				throw new InvalidOperationException(StringTable.aal(37947));
		}
	}

	/// <summary>
	/// Determines the average, the variance and the standard deviation of all temperature and of all humidity sensors and manual entries.
	/// </summary>
	private void joinAverageAndVariance()
	{
		int temperatureCount = 0;
		int humidityCount = 0;
		double temperatureSum = 0;
		double humiditySum = 0;
		int humidityDuration = 0;
		int temperatureDuration = 0;
		bool isFirstHumidity = true;
		double humidityVariance = 0;
		int humidityPoints = 0;
		double humidityAverage = 0;
		bool isFirstTemperature = true;
		double temperatureVariance = 0;
		int temperaturePoints = 0;
		double temperatureAverage = 0;
		int shortestDeltaT = 0;

		foreach (IDataReportStatisticSensor statisticSensor in this.statisticSensors)
		{
			// The shortest DeltaT of all sensors is used to turn a manual entry's span into a
			// number of virtual points below.
			if (shortestDeltaT == 0)
				shortestDeltaT = statisticSensor.DeltaT;
			else
				shortestDeltaT = shortestDeltaT < statisticSensor.DeltaT ? shortestDeltaT : statisticSensor.DeltaT;

			if (statisticSensor.SensorType == PropertyEnum.Humidity)
			{
				humidityCount++;
				int duration = statisticSensor.CountValidPoints * statisticSensor.DeltaT;
				humiditySum += statisticSensor.AverageValue * duration;
				humidityDuration += duration;
				if (isFirstHumidity)
				{
					humidityVariance = statisticSensor.Variance;
					humidityPoints = statisticSensor.CountValidPoints;
					humidityAverage = statisticSensor.AverageValue;
					isFirstHumidity = false;
				}
				else
				{
					int points = statisticSensor.CountValidPoints;
					// If either side has no valid points the variance is kept as it is, which also
					// keeps the denominator away from zero or a negative count.
					if (points != 0 && humidityPoints != 0)
						humidityVariance = 1d / (humidityPoints + points - 1) * ((humidityPoints - 1) * humidityVariance + (points - 1) * statisticSensor.Variance + (double)humidityPoints * points / (humidityPoints + points) * Math.Pow(humidityAverage - statisticSensor.AverageValue, 2d));
					humidityPoints += points;
					// The running mean used for the next pooling step is time weighted, not point
					// weighted, so it can differ from the plain point mean when DeltaT differs
					// between sensors.
					humidityAverage = humiditySum / humidityDuration;
				}
			}
			else
			{
				temperatureCount++;
				int duration = statisticSensor.CountValidPoints * statisticSensor.DeltaT;
				temperatureSum += statisticSensor.AverageValue * duration;
				temperatureDuration += duration;
				if (isFirstTemperature)
				{
					temperatureVariance = statisticSensor.Variance;
					temperaturePoints = statisticSensor.CountValidPoints;
					temperatureAverage = statisticSensor.AverageValue;
					isFirstTemperature = false;
				}
				else
				{
					int points = statisticSensor.CountValidPoints;
					if (points != 0 && temperaturePoints != 0)
						temperatureVariance = 1d / (temperaturePoints + points - 1) * ((temperaturePoints - 1) * temperatureVariance + (points - 1) * statisticSensor.Variance + (double)temperaturePoints * points / (temperaturePoints + points) * Math.Pow(temperatureAverage - statisticSensor.AverageValue, 2d));
					temperaturePoints += points;
					temperatureAverage = temperatureSum / temperatureDuration;
				}
			}
		}
		// True when the temperature and humidity counts are equal, which is how sensors are paired
		// before manual entries are added.
		this.joinAllSensorsAreHumidity = temperatureCount == humidityCount;

		foreach (int manualEntryID in this.model.MultiGraphManualEntryList)
		{
			IDataManualEntryJoin manualEntry = this.model.DataManualEntryListJoin[manualEntryID];
			TimeSpan entryDuration = manualEntry.JoinEndTime - manualEntry.JoinStartTime;
			int duration = (int)entryDuration.TotalSeconds;
			// A manual entry counts as span / shortest DeltaT points. Example: a 3600 s entry with
			// a 300 s interval counts as 12 points. If there were no sensors shortestDeltaT is
			// zero and this divides by zero.
			int points = (int)Math.Round(entryDuration.TotalSeconds / shortestDeltaT);
			uint sensorID = 1;
			double value;
			if (this.tryGetManualEntryValue(manualEntry, sensorID, out value))
			{
				temperatureCount++;
				temperatureSum += value * duration;
				temperatureDuration += duration;
				if (points != 0 && temperaturePoints != 0)
					temperatureVariance = 1d / (temperaturePoints + points - 1) * ((temperaturePoints - 1) * temperatureVariance + (double)temperaturePoints * points / (temperaturePoints + points) * Math.Pow(temperatureAverage - manualEntry.GetEntryValue(sensorID), 2d));
				temperaturePoints += points;
				temperatureAverage = temperatureSum / temperatureDuration;
			}
			sensorID = 2;
			if (this.tryGetManualEntryValue(manualEntry, sensorID, out value))
			{
				humidityCount++;
				humiditySum += value * duration;
				humidityDuration += duration;
				if (points != 0 && humidityPoints != 0)
					humidityVariance = 1d / (humidityPoints + points - 1) * ((humidityPoints - 1) * humidityVariance + (double)humidityPoints * points / (humidityPoints + points) * Math.Pow(humidityAverage - manualEntry.GetEntryValue(sensorID), 2d));
				humidityPoints += points;
				humidityAverage = humiditySum / humidityDuration;
			}
		}

		if (temperatureCount > 0)
		{
			// The overall average is time weighted, in contrast to the plain average of averages
			// in calculateAverages.
			double average = temperatureSum / temperatureDuration;
			this.joinOverallAverageTemp = Math.Round(average, 1, MidpointRounding.AwayFromZero);
			this.joinOverallVarianceTemp = Math.Round(temperatureVariance, 2, MidpointRounding.AwayFromZero);
			this.joinOverallStdDeviationTemp = Math.Round(Math.Sqrt(temperatureVariance), 3, MidpointRounding.AwayFromZero);
		}
		if (humidityCount > 0)
		{
			double average = humiditySum / humidityDuration;
			this.joinOverallAverageRelHumidity = Math.Round(average, 1, MidpointRounding.AwayFromZero);
			this.joinOverallVarianceRelHumidity = Math.Round(humidityVariance, 2, MidpointRounding.AwayFromZero);
			this.joinOverallStdDeviationRelHumidity = Math.Round(Math.Sqrt(humidityVariance), 3, MidpointRounding.AwayFromZero);
		}
	}

	/// <summary>
	/// Determines the times below, above, outside and inside the thresholds of all sensors and manual entries.
	/// </summary>
	private void joinRangeDurations()
	{
		this.joinTimeSmallerMinTemperatureValue = string.Empty;
		this.joinTimeGreaterMaxTemperatureValue = string.Empty;
		this.joinTimeOutMinMaxTemperatureValue = string.Empty;
		this.joinTimeInMinMaxTemperatureValue = string.Empty;
		TimeSpan temperatureBelow = TimeSpan.Zero;
		TimeSpan temperatureAbove = TimeSpan.Zero;
		TimeSpan temperatureOutside = TimeSpan.Zero;
		TimeSpan temperatureInside = TimeSpan.Zero;
		this.joinTimeSmallerMinRelHumidityValue = string.Empty;
		this.joinTimeGreaterMaxRelHumidityValue = string.Empty;
		this.joinTimeOutMinMaxRelHumidityValue = string.Empty;
		this.joinTimeInMinMaxRelHumidityValue = string.Empty;
		TimeSpan humidityBelow = TimeSpan.Zero;
		TimeSpan humidityAbove = TimeSpan.Zero;
		TimeSpan humidityOutside = TimeSpan.Zero;
		TimeSpan humidityInside = TimeSpan.Zero;

		foreach (IDataReportStatisticSensor statisticSensor in this.statisticSensors)
		{
			if (statisticSensor.SensorType == PropertyEnum.Humidity)
			{
				if (statisticSensor.HasThresholdValues)
				{
					humidityAbove += statisticSensor.Z3Time;
					humidityBelow += statisticSensor.Z5Time;
					humidityOutside = humidityOutside + statisticSensor.Z3Time + statisticSensor.Z5Time;
					humidityInside += statisticSensor.Z4Time;
				}
			}
			else if (statisticSensor.HasThresholdValues)
			{
				temperatureAbove += statisticSensor.Z3Time;
				temperatureBelow += statisticSensor.Z5Time;
				temperatureOutside = temperatureOutside + statisticSensor.Z3Time + statisticSensor.Z5Time;
				temperatureInside += statisticSensor.Z4Time;
			}

			// A manual entry belongs to the data pdf whose ID plus ManualIDOffset equals its ID.
			int manualEntryID = statisticSensor.DataPDFID + ApplicationGlobals.ManualIDOffset;
			if (ApplicationSettingsProfile.Instance.CaseMissingPeriods == CaseMissingPeriods.ManualEntry && this.model.MultiGraphManualEntryList.Contains(manualEntryID))
			{
				IDataManualEntryJoin manualEntry = this.model.DataManualEntryListJoin[manualEntryID];
				double value;
				if (statisticSensor.SensorType == PropertyEnum.Humidity)
				{
					if (this.tryGetManualEntryValue(manualEntry, 2, out value))
					{
						// Thresholds are only compared when the sensor has them; otherwise the
						// whole entry counts as inside.
						if (statisticSensor.HasThresholdValues && value < statisticSensor.Z5Threshold)
						{
							humidityBelow += manualEntry.GetTime;
							humidityOutside += manualEntry.GetTime;
						}
						else if (statisticSensor.HasThresholdValues && value > statisticSensor.Z3Threshold)
						{
							humidityAbove += manualEntry.GetTime;
							humidityOutside += manualEntry.GetTime;
						}
						else
							humidityInside += manualEntry.GetTime;

						// Manual values can become the overall minimum or maximum; the time
						// reported is the start of the entry.
						if (this.minRelHumidityValue > value)
						{
							this.minRelHumidityValue = value;
							this.minRelHumidityValueDateTime = manualEntry.JoinStartTime;
						}
						if (this.maxRelHumidityValue < value)
						{
							this.maxRelHumidityValue = value;
							this.maxRelHumidityValueDateTime = manualEntry.JoinStartTime;
						}
					}
				}
				else
				{
					if (this.tryGetManualEntryValue(manualEntry, 1, out value))
					{
						if (statisticSensor.HasThresholdValues && value < statisticSensor.Z5Threshold)
						{
							temperatureBelow += manualEntry.GetTime;
							temperatureOutside += manualEntry.GetTime;
						}
						else if (statisticSensor.HasThresholdValues && value > statisticSensor.Z3Threshold)
						{
							temperatureAbove += manualEntry.GetTime;
							temperatureOutside += manualEntry.GetTime;
						}
						else
							temperatureInside += manualEntry.GetTime;

						if (this.minTemperatureValue > value)
						{
							this.minTemperatureValue = value;
							this.minTemperatureValueDateTime = manualEntry.JoinStartTime;
						}
						if (this.maxTemperatureValue < value)
						{
							this.maxTemperatureValue = value;
							this.maxTemperatureValueDateTime = manualEntry.JoinStartTime;
						}
					}
				}
			}
		}

		this.joinTimeSmallerMinRelHumidityValue = StaticHelperMethods.FormatTimeSpan(humidityBelow);
		this.joinTimeGreaterMaxRelHumidityValue = StaticHelperMethods.FormatTimeSpan(humidityAbove);
		this.joinTimeOutMinMaxRelHumidityValue = StaticHelperMethods.FormatTimeSpan(humidityOutside);
		this.joinTimeInMinMaxRelHumidityValue = StaticHelperMethods.FormatTimeSpan(humidityInside);
		this.joinTimeSmallerMinTemperatureValue = StaticHelperMethods.FormatTimeSpan(temperatureBelow);
		this.joinTimeGreaterMaxTemperatureValue = StaticHelperMethods.FormatTimeSpan(temperatureAbove);
		this.joinTimeOutMinMaxTemperatureValue = StaticHelperMethods.FormatTimeSpan(temperatureOutside);
		this.joinTimeInMinMaxTemperatureValue = StaticHelperMethods.FormatTimeSpan(temperatureInside);
	}

	/// <summary>
	/// Returns the allowed violations of a zone as string.
	/// </summary>
	private string allowedViolationsString(IAlarmHandlingSensorZone zone)
	{
		string result = string.Empty;
		if (zone != null)
		{
			// Unlimited wins over a count; with neither set the allowed part stays empty.
			if (zone.UnlimitedViolationsAllowed.HasValue && zone.UnlimitedViolationsAllowed.Value)
				result = ResourceReportAssessment.AllowedViolationUnlimited;
			else if (zone.AllowedViolations.HasValue)
				result = zone.AllowedViolations.Value.ToString(CultureInfo.CurrentCulture);
		}
		return result;
	}

	/// <summary>
	/// Returns the number and the allowed violations of a zone as string.
	/// </summary>
	private string numberAndAllowedViolationsString(IAlarmHandlingSensorZone zone, int violations)
	{
		// The violation count and the allowed violations are joined by a separator from the string
		// table.
		return violations.ToString(CultureInfo.CurrentCulture) + StringTable.aal(38350) + this.allowedViolationsString(zone);
	}

	/// <summary>
	/// Checks the allowed duration and the allowed violations of a zone.
	/// </summary>
	/// <returns>True if all is ok.</returns>
	private bool checkZone(IAlarmHandlingSensorZone zone, int violations, TimeSpan time, TimeSpan longestExcursion)
	{
		bool status = true;
		// A missing or disabled zone always passes.
		if (zone == null || zone.ZoneEnabled != ZoneEnabledEnum.Enabled)
			return status;

		if (zone.ZoneMode == ZoneModeEnum.Single)
		{
			// Single excursion mode checks only the longest continuous stay; reaching the allowed
			// duration already fails.
			if (zone.AllowedDuration.HasValue && longestExcursion != TimeSpan.Zero && longestExcursion >= zone.AllowedDuration.Value)
				status = false;
		}
		else if (zone.ZoneMode == ZoneModeEnum.Cumulative)
		{
			// Cumulative mode checks the total time in the zone.
			if (zone.AllowedDuration.HasValue && time != TimeSpan.Zero && time >= zone.AllowedDuration.Value)
				status = false;
		}
		else
			ErrorHandler.LogInternalError(string.Format(StringTable.aal(38346), zone.ZoneMode.ToString()));

		// The violation limit is checked only when the duration check passed and unlimited
		// violations are explicitly switched off.
		if (status && zone.UnlimitedViolationsAllowed.HasValue && !zone.UnlimitedViolationsAllowed.Value && zone.AllowedViolations.HasValue && violations > zone.AllowedViolations.Value)
			status = false;

		return status;
	}

	/// <summary>
	/// Checks all zones, the MKT and the missing values and determines the overall status.
	/// </summary>
	private void checkStatus()
	{
		this.z0Status = this.checkZone(this.zone0, this.z0NoViolations, this.z0Time, this.z0TimeLongestExcursion);
		this.z1Status = this.checkZone(this.zone1, this.z1NoViolations, this.z1Time, this.z1TimeLongestExcursion);
		this.z2Status = this.checkZone(this.zone2, this.z2NoViolations, this.z2Time, this.z2TimeLongestExcursion);
		this.z3Status = this.checkZone(this.zone3, this.z3NoViolations, this.z3Time, this.z3TimeLongestExcursion);
		// The temperature above/below statuses are taken before the coupling below, so they
		// reflect each zone alone.
		this.joinTimeGreaterMaxTemperatureStatus = this.Z3Status;
		this.z5Status = this.checkZone(this.zone5, this.z5NoViolations, this.z5Time, this.z5TimeLongestExcursion);
		this.joinTimeSmallerMinTemperatureStatus = this.z5Status;
		this.z6Status = this.checkZone(this.zone6, this.z6NoViolations, this.z6Time, this.z6TimeLongestExcursion);
		this.z7Status = this.checkZone(this.zone7, this.z7NoViolations, this.z7Time, this.z7TimeLongestExcursion);
		// With zones 3 and 5 coupled, a failure in either fails both.
		if (this.temperatureAlarmHandlingSensor != null && this.temperatureAlarmHandlingSensor.CoupledZone3And5 == CoupledZone3And5Enum.Yes)
		{
			if (!this.z3Status || !this.z5Status)
			{
				this.z3Status = false;
				this.z5Status = false;
			}
		}

		// Humidity violations are not counted, so zero is passed and only durations are checked.
		this.humidityZ3Status = this.checkZone(this.humidityZone3, 0, this.humidityZ3Time, this.humidityZ3LongestExcursion);
		this.humidityZ5Status = this.checkZone(this.humidityZone5, 0, this.humidityZ5Time, this.humidityZ5LongestExcursion);
		// These overwrite the humidity above/below times set by joinRangeDurations with the zone
		// times of the join.
		this.joinTimeGreaterMaxRelHumidityValue = StaticHelperMethods.FormatTimeSpan(this.humidityZ3Time);
		this.joinTimeGreaterMaxRelHumidityStatus = this.humidityZ3Status;
		this.joinTimeSmallerMinRelHumidityValue = StaticHelperMethods.FormatTimeSpan(this.humidityZ5Time);
		this.joinTimeSmallerMinRelHumidityStatus = this.humidityZ5Status;

		if (this.temperatureAlarmHandlingSensor != null && this.temperatureAlarmHandlingSensor.AlarmOnMKT.HasValue && this.temperatureAlarmHandlingSensor.AlarmOnMKT.Value)
		{
			// The thresholds are read as values without a check, so both must be set whenever the
			// MKT alarm is on.
			double upperThreshold = this.temperatureAlarmHandlingSensor.MKTUpperThreshold.Value;
			double lowerThreshold = this.temperatureAlarmHandlingSensor.MKTLowerThreshold.Value;
			// A null MKT compares false, so the MKT check fails when no MKT could be computed.
			this.mktMinStatus = lowerThreshold <= this.joinOverallMKT;
			this.mktMaxStatus = this.joinOverallMKT <= upperThreshold;
		}
		else
		{
			this.mktMinStatus = true;
			this.mktMaxStatus = true;
		}

		bool valuesStatus = true;
		// Invalid points only fail the report when missing values are configured to be rejected.
		if ((this.joinInvalidPointsTemp || this.joinInvalidPointsRelHumidity) && ApplicationSettingsProfile.Instance.CaseMissingValues == CaseMissingValues.DoNotCalculate)
			valuesStatus = false;

		this.overallStatus = valuesStatus && this.z0Status && this.z1Status && this.z2Status && this.z3Status && this.z5Status && this.z6Status && this.z7Status && this.humidityZ3Status && this.humidityZ5Status && this.mktMaxStatus && this.mktMinStatus && this.durationStatus;
	}

	/// <summary>
	/// Adds the temperature value of a manual entry to the zone times, violations and excursions.
	/// </summary>
	private void addManualTemperatureValue(double value, TimeSpan duration)
	{
		TimeSpan z0 = TimeSpan.Zero;
		TimeSpan z1 = TimeSpan.Zero;
		TimeSpan z2 = TimeSpan.Zero;
		TimeSpan z3 = TimeSpan.Zero;
		TimeSpan z4 = TimeSpan.Zero;
		TimeSpan z5 = TimeSpan.Zero;
		TimeSpan z6 = TimeSpan.Zero;
		TimeSpan z7 = TimeSpan.Zero;
		int z0Count = 0;
		int z1Count = 0;
		int z2Count = 0;
		int z3Count = 0;
		int z5Count = 0;
		int z6Count = 0;
		int z7Count = 0;

		// In simple mode only zones 3 and 5 exist; a value exactly on a threshold counts as
		// inside.
		if (this.temperatureAlarmHandlingSensor.AlarmMode == AlarmModeEnum.MinMax)
		{
			if (this.zone3 != null && this.zone3.Threshold.HasValue && this.zone5 != null && this.zone5.Threshold.HasValue)
			{
				this.z3Threshold = this.zone3.Threshold.Value;
				this.z5Threshold = (float)this.zone5.Threshold.Value;
				if (value > this.z3Threshold)
				{
					z3 = duration;
					z3Count++;
				}
				else if (value < this.z5Threshold)
				{
					z5 = duration;
					z5Count++;
				}
				else
				{
					z4 = duration;
					// A value inside the range ends any excursion carried over from the previous
					// sensor.
					this.z3LastExcursion = TimeSpan.Zero;
					this.z5LastExcursion = TimeSpan.Zero;
				}
			}
		}
		else if (this.temperatureAlarmHandlingSensor.AlarmMode == AlarmModeEnum.Zones)
		{
			// Extended mode checks the upper zones first; each higher zone exceeded is counted as
			// well, so one high value can count in zones 3, 2, 1 and 0 at once.
			bool isAssigned = false;
			if (this.zone3.Threshold.HasValue)
			{
				this.z3Threshold = (float)this.zone3.Threshold.Value;
				if (value > this.z3Threshold)
				{
					z3 = duration;
					z3Count++;
					isAssigned = true;
				}
			}
			if (this.zone2.ZoneEnabled == ZoneEnabledEnum.Enabled && this.zone2.Threshold.HasValue)
			{
				this.z2Threshold = (float)this.zone2.Threshold.Value;
				if (value > this.z2Threshold)
				{
					z2 = duration;
					z2Count++;
					isAssigned = true;
				}
			}
			if (this.zone1.ZoneEnabled == ZoneEnabledEnum.Enabled && this.zone1.Threshold.HasValue)
			{
				this.z1Threshold = (float)this.zone1.Threshold.Value;
				if (value > this.z1Threshold)
				{
					z1 = duration;
					z1Count++;
					isAssigned = true;
				}
			}
			if (this.zone0.ZoneEnabled == ZoneEnabledEnum.Enabled && this.zone0.Threshold.HasValue)
			{
				this.z0Threshold = (float)this.zone0.Threshold.Value;
				if (value > this.z0Threshold)
				{
					z0 = duration;
					z0Count++;
					isAssigned = true;
				}
			}
			// Lower zones are only checked when no upper zone was hit.
			if (!isAssigned)
			{
				if (this.zone5.Threshold.HasValue)
				{
					this.z5Threshold = (float)this.zone5.Threshold.Value;
					if (value < this.z5Threshold)
					{
						z5 = duration;
						z5Count++;
						isAssigned = true;
					}
				}
				if (this.zone6.ZoneEnabled == ZoneEnabledEnum.Enabled && this.zone6.Threshold.HasValue)
				{
					this.z6Threshold = (float)this.zone6.Threshold.Value;
					if (value < this.z6Threshold)
					{
						z6 = duration;
						z6Count++;
						isAssigned = true;
					}
				}
				if (this.zone7.ZoneEnabled == ZoneEnabledEnum.Enabled && this.zone7.Threshold.HasValue)
				{
					this.z7Threshold = (float)this.zone7.Threshold.Value;
					if (value < this.z7Threshold)
					{
						z7 = duration;
						z7Count++;
						isAssigned = true;
					}
				}
				if (!isAssigned)
				{
					z4 = duration;
					isAssigned = true;
				}
			}
		}

		this.z0Time += z0;
		this.z1Time += z1;
		this.z2Time += z2;
		this.z3Time += z3;
		this.z4Time += z4;
		this.z5Time += z5;
		this.z6Time += z6;
		this.z7Time += z7;

		if (z0 > this.z0TimeLongestExcursion)
			this.z0TimeLongestExcursion = z0;
		if (z1 > this.z1TimeLongestExcursion)
			this.z1TimeLongestExcursion = z1;
		if (z2 > this.z2TimeLongestExcursion)
			this.z2TimeLongestExcursion = z2;
		if (z3 > this.z3TimeLongestExcursion)
			this.z3TimeLongestExcursion = z3;
		if (z5 > this.z5TimeLongestExcursion)
			this.z5TimeLongestExcursion = z5;
		if (z6 > this.z6TimeLongestExcursion)
			this.z6TimeLongestExcursion = z6;
		if (z7 > this.z7TimeLongestExcursion)
			this.z7TimeLongestExcursion = z7;

		this.z0NoViolations += z0Count;
		this.z1NoViolations += z1Count;
		this.z2NoViolations += z2Count;
		this.z3NoViolations += z3Count;
		this.z5NoViolations += z5Count;
		this.z6NoViolations += z6Count;
		this.z7NoViolations += z7Count;

		// An excursion continued from the previous sensor is no new violation.
		if (this.z0LastExcursion > TimeSpan.Zero && z0 > TimeSpan.Zero)
		{
			this.z0NoViolations--;
			this.z0LastExcursion += z0;
		}
		else
			this.z0LastExcursion = TimeSpan.Zero;
		if (this.z1LastExcursion > TimeSpan.Zero && z1 > TimeSpan.Zero)
		{
			this.z1NoViolations--;
			this.z1LastExcursion += z1;
		}
		else
			this.z1LastExcursion = TimeSpan.Zero;
		if (this.z2LastExcursion > TimeSpan.Zero && z2 > TimeSpan.Zero)
		{
			this.z2NoViolations--;
			this.z2LastExcursion += z2;
		}
		else
			this.z2LastExcursion = TimeSpan.Zero;
		if (this.z3LastExcursion > TimeSpan.Zero && z3 > TimeSpan.Zero)
		{
			this.z3NoViolations--;
			this.z3LastExcursion += z3;
		}
		else
			this.z3LastExcursion = TimeSpan.Zero;
		if (this.z5LastExcursion > TimeSpan.Zero && z5 > TimeSpan.Zero)
		{
			this.z5NoViolations--;
			this.z5LastExcursion += z5;
		}
		else
			this.z5LastExcursion = TimeSpan.Zero;
		if (this.z6LastExcursion > TimeSpan.Zero && z6 > TimeSpan.Zero)
		{
			this.z6NoViolations--;
			this.z6LastExcursion += z6;
		}
		else
			this.z6LastExcursion = TimeSpan.Zero;
		if (this.z7LastExcursion > TimeSpan.Zero && z7 > TimeSpan.Zero)
		{
			this.z7NoViolations--;
			this.z7LastExcursion += z7;
		}
		else
			this.z7LastExcursion = TimeSpan.Zero;

		// A continued excursion may now be longer than any single one seen so far.
		if (this.z0LastExcursion > this.z0TimeLongestExcursion)
			this.z0TimeLongestExcursion = this.z0LastExcursion;
		if (this.z1LastExcursion > this.z1TimeLongestExcursion)
			this.z1TimeLongestExcursion = this.z1LastExcursion;
		if (this.z2LastExcursion > this.z2TimeLongestExcursion)
			this.z2TimeLongestExcursion = this.z2LastExcursion;
		if (this.z3LastExcursion > this.z3TimeLongestExcursion)
			this.z3TimeLongestExcursion = this.z3LastExcursion;
		if (this.z5LastExcursion > this.z5TimeLongestExcursion)
			this.z5TimeLongestExcursion = this.z5LastExcursion;
		if (this.z6LastExcursion > this.z6TimeLongestExcursion)
			this.z6TimeLongestExcursion = this.z6LastExcursion;
		if (this.z7LastExcursion > this.z7TimeLongestExcursion)
			this.z7TimeLongestExcursion = this.z7LastExcursion;
	}

	/// <summary>
	/// Takes the temperature zone values of the first joined sensor.
	/// </summary>
	private void initializeTemperatureZones(IDataReportStatisticSensor statisticSensor)
	{
		// The first sensor with thresholds sets the joined values instead of adding them, so
		// earlier defaults are not counted.
		this.z0LastExcursion = statisticSensor.LastSegmentZ0TimeExcursion;
		this.z1LastExcursion = statisticSensor.LastSegmentZ1TimeExcursion;
		this.z2LastExcursion = statisticSensor.LastSegmentZ2TimeExcursion;
		this.z3LastExcursion = statisticSensor.LastSegmentZ3TimeExcursion;
		this.z5LastExcursion = statisticSensor.LastSegmentZ5TimeExcursion;
		this.z6LastExcursion = statisticSensor.LastSegmentZ6TimeExcursion;
		this.z7LastExcursion = statisticSensor.LastSegmentZ7TimeExcursion;
		this.z0TimeLongestExcursion = statisticSensor.Z0TimeLongestExcursion;
		this.z1TimeLongestExcursion = statisticSensor.Z1TimeLongestExcursion;
		this.z2TimeLongestExcursion = statisticSensor.Z2TimeLongestExcursion;
		this.z3TimeLongestExcursion = statisticSensor.Z3TimeLongestExcursion;
		this.z5TimeLongestExcursion = statisticSensor.Z5TimeLongestExcursion;
		this.z6TimeLongestExcursion = statisticSensor.Z6TimeLongestExcursion;
		this.z7TimeLongestExcursion = statisticSensor.Z7TimeLongestExcursion;
		this.z0NoViolations = statisticSensor.Z0NoViolations;
		this.z1NoViolations = statisticSensor.Z1NoViolations;
		this.z2NoViolations = statisticSensor.Z2NoViolations;
		this.z3NoViolations = statisticSensor.Z3NoViolations;
		this.z5NoViolations = statisticSensor.Z5NoViolations;
		this.z6NoViolations = statisticSensor.Z6NoViolations;
		this.z7NoViolations = statisticSensor.Z7NoViolations;
		this.z0Time = statisticSensor.Z0Time;
		this.z1Time = statisticSensor.Z1Time;
		this.z2Time = statisticSensor.Z2Time;
		this.z3Time = statisticSensor.Z3Time;
		this.z4Time = statisticSensor.Z4Time;
		this.z5Time = statisticSensor.Z5Time;
		this.z6Time = statisticSensor.Z6Time;
		this.z7Time = statisticSensor.Z7Time;
	}

	/// <summary>
	/// Takes the humidity zone values of the first joined sensor.
	/// </summary>
	private void initializeHumidityZones(IDataReportStatisticSensor statisticSensor)
	{
		this.humidityZ3LastExcursion = statisticSensor.LastSegmentZ3TimeExcursion;
		this.humidityZ5LastExcursion = statisticSensor.LastSegmentZ5TimeExcursion;
		this.humidityZ3LongestExcursion = statisticSensor.Z3TimeLongestExcursion;
		this.humidityZ5LongestExcursion = statisticSensor.Z5TimeLongestExcursion;
		this.humidityZ3Time = statisticSensor.Z3Time;
		this.humidityZ4Time = statisticSensor.Z4Time;
		this.humidityZ5Time = statisticSensor.Z5Time;
	}

	/// <summary>
	/// Joins the zone values of all sensors and checks them.
	/// </summary>
	private void joinAllSensors()
	{
		this.organizeZones();
		this.joinSensorsInOrder();
		this.checkStatus();
	}

	/// <summary>
	/// Joins the sensors in the order of the joined data pdfs.
	/// </summary>
	private void joinSensorsInOrder()
	{
		bool isFirstTemperature = true;
		bool isFirstHumidity = true;
		foreach (int dataPDFID in this.model.MultiGraphJoinOrderList)
		{
			// Sensors are joined in the join order of their data pdfs so that excursions can run
			// from one file into the next.
			List<IDataReportStatisticSensor> pdfSensors = this.statisticSensors.FindAll(sensor => sensor.DataPDFID == dataPDFID);
			foreach (IDataReportStatisticSensor statisticSensor in pdfSensors)
			{
				if (statisticSensor != null)
				{
					if (statisticSensor.SensorType == PropertyEnum.Humidity)
						isFirstHumidity = this.joinHumiditySensor(isFirstHumidity, statisticSensor);
					else
						isFirstTemperature = this.joinTemperatureSensor(isFirstTemperature, statisticSensor);

					// A file's manual entry is added right after its sensors, filling the gap
					// before the next file.
					if (ApplicationSettingsProfile.Instance.CaseMissingPeriods == CaseMissingPeriods.ManualEntry && statisticSensor == pdfSensors[pdfSensors.Count - 1])
						this.addManualEntry(statisticSensor);
				}
				else
					ErrorHandler.LogInternalError(string.Format(StringTable.aal(38381), dataPDFID));
			}
		}
	}

	/// <summary>
	/// Adds the manual entry of the data pdf of a sensor.
	/// </summary>
	private void addManualEntry(IDataReportStatisticSensor statisticSensor)
	{
		int manualEntryID = statisticSensor.DataPDFID + ApplicationGlobals.ManualIDOffset;
		if (!this.model.MultiGraphManualEntryList.Contains(manualEntryID))
			return;

		IDataManualEntryJoin manualEntry = this.model.DataManualEntryListJoin[manualEntryID];
		TimeSpan duration = manualEntry.JoinEndTime - manualEntry.JoinStartTime;
		uint sensorID = 1;
		double value;
		if (this.temperatureAlarmHandlingSensor != null && this.tryGetManualEntryValue(manualEntry, sensorID, out value))
			this.addManualTemperatureValue(value, duration);

		sensorID = 2;
		// Humidity manual entries are only counted in simple humidity mode with both humidity
		// thresholds set.
		if (!this.tryGetManualEntryValue(manualEntry, sensorID, out value) || this.humidityAlarmHandlingSensor == null || this.humidityAlarmHandlingSensor.AlarmMode != AlarmModeEnum.MinMax || this.humidityZone3 == null || !this.humidityZone3.Threshold.HasValue || this.humidityZone5 == null || !this.humidityZone5.Threshold.HasValue)
			return;

		if (value > this.humidityZone3.Threshold.Value)
		{
			this.humidityZ3Time += manualEntry.GetTime;
			// A humidity manual entry outside the range extends the running excursion; one inside
			// resets both.
			this.humidityZ3LastExcursion += manualEntry.GetTime;
		}
		else if (value < this.humidityZone5.Threshold.Value)
		{
			this.humidityZ5Time += manualEntry.GetTime;
			this.humidityZ5LastExcursion += manualEntry.GetTime;
		}
		else
		{
			this.humidityZ4Time += manualEntry.GetTime;
			this.humidityZ3LastExcursion = TimeSpan.Zero;
			this.humidityZ5LastExcursion = TimeSpan.Zero;
		}

		if (this.humidityZ3LastExcursion > this.humidityZ3LongestExcursion)
			this.humidityZ3LongestExcursion = this.humidityZ3LastExcursion;
		if (this.humidityZ5LastExcursion > this.humidityZ5LongestExcursion)
			this.humidityZ5LongestExcursion = this.humidityZ5LastExcursion;
	}

	/// <summary>
	/// Adds the zone values of a temperature sensor to the joined values.
	/// </summary>
	/// <returns>False once the first sensor with thresholds has been taken.</returns>
	private bool joinTemperatureSensor(bool isFirst, IDataReportStatisticSensor statisticSensor)
	{
		// Sensors without thresholds are skipped and do not count as the first sensor.
		if (!statisticSensor.HasThresholdValues)
			return isFirst;

		if (isFirst)
		{
			this.initializeTemperatureZones(statisticSensor);
			return false;
		}

		this.z0Time += statisticSensor.Z0Time;
		this.z1Time += statisticSensor.Z1Time;
		this.z2Time += statisticSensor.Z2Time;
		this.z3Time += statisticSensor.Z3Time;
		this.z4Time += statisticSensor.Z4Time;
		this.z5Time += statisticSensor.Z5Time;
		this.z6Time += statisticSensor.Z6Time;
		this.z7Time += statisticSensor.Z7Time;

		if (statisticSensor.Z0TimeLongestExcursion > this.z0TimeLongestExcursion)
			this.z0TimeLongestExcursion = statisticSensor.Z0TimeLongestExcursion;
		if (statisticSensor.Z1TimeLongestExcursion > this.z1TimeLongestExcursion)
			this.z1TimeLongestExcursion = statisticSensor.Z1TimeLongestExcursion;
		if (statisticSensor.Z2TimeLongestExcursion > this.z2TimeLongestExcursion)
			this.z2TimeLongestExcursion = statisticSensor.Z2TimeLongestExcursion;
		if (statisticSensor.Z3TimeLongestExcursion > this.z3TimeLongestExcursion)
			this.z3TimeLongestExcursion = statisticSensor.Z3TimeLongestExcursion;
		if (statisticSensor.Z5TimeLongestExcursion > this.z5TimeLongestExcursion)
			this.z5TimeLongestExcursion = statisticSensor.Z5TimeLongestExcursion;
		if (statisticSensor.Z6TimeLongestExcursion > this.z6TimeLongestExcursion)
			this.z6TimeLongestExcursion = statisticSensor.Z6TimeLongestExcursion;
		if (statisticSensor.Z7TimeLongestExcursion > this.z7TimeLongestExcursion)
			this.z7TimeLongestExcursion = statisticSensor.Z7TimeLongestExcursion;

		this.z0NoViolations += statisticSensor.Z0NoViolations;
		this.z1NoViolations += statisticSensor.Z1NoViolations;
		this.z2NoViolations += statisticSensor.Z2NoViolations;
		this.z3NoViolations += statisticSensor.Z3NoViolations;
		this.z5NoViolations += statisticSensor.Z5NoViolations;
		this.z6NoViolations += statisticSensor.Z6NoViolations;
		this.z7NoViolations += statisticSensor.Z7NoViolations;

		// An excursion continued from the previous sensor is no new violation.
		if (this.z0LastExcursion > TimeSpan.Zero && statisticSensor.FirstSegmentZ0TimeExcursion > TimeSpan.Zero)
		{
			this.z0NoViolations--;
			if (this.z0LastExcursion + statisticSensor.FirstSegmentZ0TimeExcursion > this.z0TimeLongestExcursion)
				this.z0TimeLongestExcursion = this.z0LastExcursion + statisticSensor.FirstSegmentZ0TimeExcursion;
		}
		if (this.z1LastExcursion > TimeSpan.Zero && statisticSensor.FirstSegmentZ1TimeExcursion > TimeSpan.Zero)
		{
			this.z1NoViolations--;
			if (this.z1LastExcursion + statisticSensor.FirstSegmentZ1TimeExcursion > this.z1TimeLongestExcursion)
				this.z1TimeLongestExcursion = this.z1LastExcursion + statisticSensor.FirstSegmentZ1TimeExcursion;
		}
		if (this.z2LastExcursion > TimeSpan.Zero && statisticSensor.FirstSegmentZ2TimeExcursion > TimeSpan.Zero)
		{
			this.z2NoViolations--;
			if (this.z2LastExcursion + statisticSensor.FirstSegmentZ2TimeExcursion > this.z2TimeLongestExcursion)
				this.z2TimeLongestExcursion = this.z2LastExcursion + statisticSensor.FirstSegmentZ2TimeExcursion;
		}
		if (this.z3LastExcursion > TimeSpan.Zero && statisticSensor.FirstSegmentZ3TimeExcursion > TimeSpan.Zero)
		{
			this.z3NoViolations--;
			// With zones 3 and 5 coupled their violations are counted together, so the merged
			// violation is taken back from both counts.
			if (this.temperatureAlarmHandlingSensor.CoupledZone3And5 == CoupledZone3And5Enum.Yes)
				this.z5NoViolations--;
			if (this.z3LastExcursion + statisticSensor.FirstSegmentZ3TimeExcursion > this.z3TimeLongestExcursion)
				this.z3TimeLongestExcursion = this.z3LastExcursion + statisticSensor.FirstSegmentZ3TimeExcursion;
		}
		if (this.z5LastExcursion > TimeSpan.Zero && statisticSensor.FirstSegmentZ5TimeExcursion > TimeSpan.Zero)
		{
			this.z5NoViolations--;
			if (this.temperatureAlarmHandlingSensor.CoupledZone3And5 == CoupledZone3And5Enum.Yes)
				this.z3NoViolations--;
			if (this.z5LastExcursion + statisticSensor.FirstSegmentZ5TimeExcursion > this.z5TimeLongestExcursion)
				this.z5TimeLongestExcursion = this.z5LastExcursion + statisticSensor.FirstSegmentZ5TimeExcursion;
		}
		if (this.z6LastExcursion > TimeSpan.Zero && statisticSensor.FirstSegmentZ6TimeExcursion > TimeSpan.Zero)
		{
			this.z6NoViolations--;
			if (this.z6LastExcursion + statisticSensor.FirstSegmentZ6TimeExcursion > this.z6TimeLongestExcursion)
				this.z6TimeLongestExcursion = this.z6LastExcursion + statisticSensor.FirstSegmentZ6TimeExcursion;
		}
		if (this.z7LastExcursion > TimeSpan.Zero && statisticSensor.FirstSegmentZ7TimeExcursion > TimeSpan.Zero)
		{
			this.z7NoViolations--;
			if (this.z7LastExcursion + statisticSensor.FirstSegmentZ7TimeExcursion > this.z7TimeLongestExcursion)
				this.z7TimeLongestExcursion = this.z7LastExcursion + statisticSensor.FirstSegmentZ7TimeExcursion;
		}

		// The in range time decides whether the last excursion filled the whole sensor; with
		// coupling zone 5 time is left out of it.
		if (this.temperatureAlarmHandlingSensor.CoupledZone3And5 == CoupledZone3And5Enum.Yes)
			this.sensorRangeTime = statisticSensor.Z3Time + statisticSensor.Z4Time;
		else
			this.sensorRangeTime = statisticSensor.Z3Time + statisticSensor.Z4Time + statisticSensor.Z5Time;

		// If the excursion at the end is at least as long as the in range time it covered the
		// whole sensor and continues the carried excursion; otherwise a new excursion starts.
		if (statisticSensor.LastSegmentZ0TimeExcursion >= this.sensorRangeTime)
			this.z0LastExcursion += statisticSensor.LastSegmentZ0TimeExcursion;
		else
			this.z0LastExcursion = statisticSensor.LastSegmentZ0TimeExcursion;
		if (statisticSensor.LastSegmentZ1TimeExcursion >= this.sensorRangeTime)
			this.z1LastExcursion += statisticSensor.LastSegmentZ1TimeExcursion;
		else
			this.z1LastExcursion = statisticSensor.LastSegmentZ1TimeExcursion;
		if (statisticSensor.LastSegmentZ2TimeExcursion >= this.sensorRangeTime)
			this.z2LastExcursion += statisticSensor.LastSegmentZ2TimeExcursion;
		else
			this.z2LastExcursion = statisticSensor.LastSegmentZ2TimeExcursion;
		if (statisticSensor.LastSegmentZ3TimeExcursion >= this.sensorRangeTime)
			this.z3LastExcursion += statisticSensor.LastSegmentZ3TimeExcursion;
		else
			this.z3LastExcursion = statisticSensor.LastSegmentZ3TimeExcursion;
		if (statisticSensor.LastSegmentZ5TimeExcursion >= this.sensorRangeTime)
			this.z5LastExcursion += statisticSensor.LastSegmentZ5TimeExcursion;
		else
			this.z5LastExcursion = statisticSensor.LastSegmentZ5TimeExcursion;
		if (statisticSensor.LastSegmentZ6TimeExcursion >= this.sensorRangeTime)
			this.z6LastExcursion += statisticSensor.LastSegmentZ6TimeExcursion;
		else
			this.z6LastExcursion = statisticSensor.LastSegmentZ6TimeExcursion;
		if (statisticSensor.LastSegmentZ7TimeExcursion >= this.sensorRangeTime)
			this.z7LastExcursion += statisticSensor.LastSegmentZ7TimeExcursion;
		else
			this.z7LastExcursion = statisticSensor.LastSegmentZ7TimeExcursion;

		if (this.z0LastExcursion > this.z0TimeLongestExcursion)
			this.z0TimeLongestExcursion = this.z0LastExcursion;
		if (this.z1LastExcursion > this.z1TimeLongestExcursion)
			this.z1TimeLongestExcursion = this.z1LastExcursion;
		if (this.z2LastExcursion > this.z2TimeLongestExcursion)
			this.z2TimeLongestExcursion = this.z2LastExcursion;
		if (this.z3LastExcursion > this.z3TimeLongestExcursion)
			this.z3TimeLongestExcursion = this.z3LastExcursion;
		if (this.z5LastExcursion > this.z5TimeLongestExcursion)
			this.z5TimeLongestExcursion = this.z5LastExcursion;
		if (this.z6LastExcursion > this.z6TimeLongestExcursion)
			this.z6TimeLongestExcursion = this.z6LastExcursion;
		if (this.z7LastExcursion > this.z7TimeLongestExcursion)
			this.z7TimeLongestExcursion = this.z7LastExcursion;

		return isFirst;
	}

	/// <summary>
	/// Adds the zone values of a humidity sensor to the joined values.
	/// </summary>
	/// <returns>False once the first sensor with thresholds has been taken.</returns>
	private bool joinHumiditySensor(bool isFirst, IDataReportStatisticSensor statisticSensor)
	{
		if (!statisticSensor.HasThresholdValues || this.humidityAlarmHandlingSensor == null || this.humidityAlarmHandlingSensor.AlarmMode != AlarmModeEnum.MinMax)
			return isFirst;

		if (isFirst)
		{
			this.initializeHumidityZones(statisticSensor);
			return false;
		}

		this.humidityZ3Time += statisticSensor.Z3Time;
		this.humidityZ4Time += statisticSensor.Z4Time;
		this.humidityZ5Time += statisticSensor.Z5Time;
		if (statisticSensor.Z3TimeLongestExcursion > this.humidityZ3LongestExcursion)
			this.humidityZ3LongestExcursion = statisticSensor.Z3TimeLongestExcursion;
		if (statisticSensor.Z5TimeLongestExcursion > this.humidityZ5LongestExcursion)
			this.humidityZ5LongestExcursion = statisticSensor.Z5TimeLongestExcursion;
		if (this.humidityZ3LastExcursion > TimeSpan.Zero && statisticSensor.FirstSegmentZ3TimeExcursion > TimeSpan.Zero && this.humidityZ3LastExcursion + statisticSensor.FirstSegmentZ3TimeExcursion > this.humidityZ3LongestExcursion)
			this.humidityZ3LongestExcursion = this.humidityZ3LastExcursion + statisticSensor.FirstSegmentZ3TimeExcursion;
		if (this.humidityZ5LastExcursion > TimeSpan.Zero && statisticSensor.FirstSegmentZ5TimeExcursion > TimeSpan.Zero && this.humidityZ5LastExcursion + statisticSensor.FirstSegmentZ5TimeExcursion > this.humidityZ5LongestExcursion)
			this.humidityZ5LongestExcursion = this.humidityZ5LastExcursion + statisticSensor.FirstSegmentZ5TimeExcursion;

		// If the excursion at the end is at least as long as this humidity sensor's time it covered
		// the whole sensor and continues the carried excursion.
		TimeSpan humidityRangeTime = statisticSensor.Z3Time + statisticSensor.Z4Time + statisticSensor.Z5Time;
		if (statisticSensor.LastSegmentZ3TimeExcursion >= humidityRangeTime)
			this.humidityZ3LastExcursion += statisticSensor.LastSegmentZ3TimeExcursion;
		else
			this.humidityZ3LastExcursion = statisticSensor.LastSegmentZ3TimeExcursion;
		if (statisticSensor.LastSegmentZ5TimeExcursion >= humidityRangeTime)
			this.humidityZ5LastExcursion += statisticSensor.LastSegmentZ5TimeExcursion;
		else
			this.humidityZ5LastExcursion = statisticSensor.LastSegmentZ5TimeExcursion;

		return isFirst;
	}

	/// <summary>
	/// Takes the temperature and humidity zones of the current alarm handling.
	/// </summary>
	private void organizeZones()
	{
		// Zones are only taken for simple or extended temperature mode; otherwise they stay null
		// and checkZone passes them.
		if (this.temperatureAlarmHandlingSensor != null && (this.temperatureAlarmHandlingSensor.AlarmMode == AlarmModeEnum.MinMax || this.temperatureAlarmHandlingSensor.AlarmMode == AlarmModeEnum.Zones))
		{
			this.zone0 = this.temperatureAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneZero);
			this.zone1 = this.temperatureAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneOne);
			this.zone2 = this.temperatureAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneTwo);
			this.zone3 = this.temperatureAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
			this.zone5 = this.temperatureAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive);
			this.zone6 = this.temperatureAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSix);
			this.zone7 = this.temperatureAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSeven);
		}
		if (this.humidityAlarmHandlingSensor != null && this.humidityAlarmHandlingSensor.AlarmMode == AlarmModeEnum.MinMax)
		{
			this.humidityZone3 = this.humidityAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
			this.humidityZone5 = this.humidityAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive);
		}
	}

	/// <summary>
	/// Gets the value of a sensor of a manual entry.
	/// </summary>
	/// <returns>True if the sensor has been found and its value is sound.</returns>
	private bool tryGetManualEntryValue(IDataManualEntryJoin manualEntry, uint sensorID, out double value)
	{
		// The out value is double.MinValue when no sound value exists; callers must use the return
		// value.
		value = double.MinValue;
		IManualDataSensor manualDataSensor = manualEntry.SensorData.Find(sensor => sensor.SensorID == sensorID);
		// A manual sensor that is missing or not in an Ok state is ignored.
		if (manualDataSensor == null || manualDataSensor.State != HealtyEnum.Ok)
			return false;

		value = manualDataSensor.Value;
		return true;
	}
}
