/*
 * Builds, once in the constructor, a fixed snapshot of statistics for one temperature or humidity
 * sensor of a data PDF over a time window, and the read-only properties only return the stored
 * fields. FillRestOfMembers first resolves the alarm mode and lets FillThresholds copy the zone
 * thresholds. It then walks the sensor's points twice: the first pass finds the period bounds, the
 * valid count, min/max, the sum and the MKT sum, and the second pass finds the variance. In Zones
 * mode each valid point goes through SetStatisticSensorZone, which classifies it with
 * GetZoneForHalfOpenValueLimit and then updates, in this order, zone times, violation counts,
 * excursion accumulators, duration statuses and segment lengths; MinMax mode uses its own
 * three-band branch. The zone of the previous valid point is carried by ref from call to call, so
 * every result depends on the order in which the point list yields its points.
 */
using System;
using FENRETOR.Viewer.Common;
using FENRETOR.ViewerHelper.VLMPDataChecker;
using FENRETOR.Libero.DataConverter;

/// <summary>
/// Represents a snapshot of the statistic values for a sensor for a data PDF
/// </summary>
internal class SensorStatistics : IDataReportStatisticSensor
{
	/// <summary>
	/// Zone fields use two numberings. Threshold, time, violation and excursion fields Z0..Z7 are
	/// indexed by configured zone threshold. IntervalZone.Zone0..Zone8 names the band a value falls
	/// in: Zone1 lies above Z0 and Zone8 lies below Z7. Configured zone Zone4 feeds the Z5 fields,
	/// Zone5 feeds Z6 and Zone6 feeds Z7. Z4Time is the time spent inside the range
	/// (IntervalZone.Zone4), which has no threshold of its own.
	/// </summary>
	private readonly int mintArgDataPDFID;
	/// <summary>
	/// Both IDs are stored for every sensor, even when the constructor skips the statistics because
	/// the sensor is neither temperature nor humidity.
	/// </summary>
	private readonly UInt32 muintArgSensorID;
	/// <summary>
	/// May be null; FillRestOfMembers then treats the alarm mode as Off, so no threshold, zone or
	/// MKT alarm logic runs.
	/// </summary>
	private IAlarmHandlingSensor mobjAlarmHandlingSensor;
	/// <summary>
	/// Set true only when the point list for the window yields at least one point, valid or not.
	/// </summary>
	private bool mbHasStatisticValues;
	/// <summary>
	/// Set true in MinMax and Zones mode even if no threshold value ends up being set.
	/// </summary>
	private bool mbHasThresholdValues;
	private PropertyEnum menmSensorType;
	private AlarmModeEnum menmAlarmMode;
	private DateTime mdteDateTimeMin;
	/// <summary>
	/// Holds the end of the last point's log interval, not the last point's own time.
	/// </summary>
	private DateTime mdteDateTimeMax;
	/// <summary>
	/// Stays NaN for sensors that skip FillRestOfMembers and for data PDFs with no values.
	/// </summary>
	private double mdbl_M_arithmetValue = double.NaN;
	private double mdblMkt = double.NaN;
	/// <summary>
	/// Unrounded MKT in kelvin, taken before the Celsius and display-unit conversion.
	/// </summary>
	private double mdblMktExact = double.NaN;
	private int mint_M_countValidPoints;
	private bool mb_M_hasInvalidMeasurePoints;
	/// <summary>
	/// Log interval in whole seconds, set from the first point read.
	/// </summary>
	private int mintDeltaT;
	private UInt32 muintActivationEnergy;
	private bool mbAlarmOnMKT;
	private double mdblMktUppThreshold = double.NaN;
	private double mdblMktLowerThreshold = double.NaN;
	/// <summary>
	/// MKT statuses start true and are set false only when an MKT alarm is on and the rounded MKT
	/// lies outside its limits.
	/// </summary>
	private bool mb_M_mktMinStatus = true;
	private bool mb_M_mktMaxStatus = true;
	/// <summary>
	/// Sample variance: the sum of squared deviations divided by n - 1.
	/// </summary>
	private double mdbl_M_variance;
	private double mdblStandardDeviation;
	private double mdblMinValue = double.NaN;
	private DateTime mdteMinValueDateTime;
	private double mdblMaxValue = double.NaN;
	private DateTime mdteMaxValueDateTime;
	/// <summary>
	/// Thresholds stay null when the zone is not configured or not enabled;
	/// GetZoneForHalfOpenValueLimit skips null thresholds.
	/// </summary>
	private float? mfltZ0Threshold;
	/// <summary>
	/// Total time spent beyond this threshold; AddZoneTimes also credits it when the value is
	/// beyond a more extreme threshold on the same side.
	/// </summary>
	private TimeSpan mtimsZ0Time = TimeSpan.Zero;
	private int mintZ0NoViolations = 0;
	/// <summary>
	/// Statuses start true and are only ever set false, by the violation-count and duration checks;
	/// nothing sets them back to true.
	/// </summary>
	private bool mb_M_z0Status = true;
	/// <summary>
	/// Longest single run beyond the threshold, kept as the maximum of the running segment length
	/// after every point.
	/// </summary>
	private TimeSpan mtimsZ0TimeLongestExcursion = TimeSpan.Zero;
	private float? mfltZ1Threshold;
	private TimeSpan mtimsZ1Time = TimeSpan.Zero;
	private int mintZ1NoViolations = 0;
	private bool mb_M_z1Status = true;
	private TimeSpan mtimsZ1TimeLongestExcursion = TimeSpan.Zero;
	private float? mfltZ2Threshold;
	private TimeSpan mtimsZ2Time = TimeSpan.Zero;
	private int mintZ2NoViolations = 0;
	private bool mb_M_z2Status = true;
	private TimeSpan mtimsZ2TimeLongestExcursion = TimeSpan.Zero;
	private float? mfltZ3Threshold;
	private TimeSpan mtimsZ3Time = TimeSpan.Zero;
	private int mintZ3NoViolations = 0;
	private bool mb_M_z3Status = true;
	private TimeSpan mtimsZ3TimeLongestExcursion = TimeSpan.Zero;
	/// <summary>
	/// Time inside the range; no Z4 threshold, violation or status field exists.
	/// </summary>
	private TimeSpan mtimsZ4Time = TimeSpan.Zero;
	private float? mfltZ5Threshold;
	private TimeSpan mtimsZ5Time = TimeSpan.Zero;
	private int mintZ5NoViolations = 0;
	private bool mb_M_z5Status = true;
	private TimeSpan mtimsZ5TimeLongestExcursion = TimeSpan.Zero;
	private float? mfltZ6Threshold;
	private TimeSpan mtimsZ6Time = TimeSpan.Zero;
	private int mintZ6NoViolations = 0;
	private bool mb_M_z6Status = true;
	private TimeSpan mtimsZ6TimeLongestExcursion = TimeSpan.Zero;
	private float? mfltZ7Threshold;
	private TimeSpan mtimsZ7Time = TimeSpan.Zero;
	private int mintZ7NoViolations = 0;
	private bool mb_M_z7Status = true;
	private TimeSpan mtimsZ7TimeLongestExcursion = TimeSpan.Zero;
	/// <summary>
	/// Used only in MinMax mode: length of the current run above the upper limit (Z3) or below the
	/// lower limit (Z5), restarted whenever a new run begins.
	/// </summary>
	private TimeSpan mtimsRangeZ3TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsRangeZ5TimeExcursion = TimeSpan.Zero;
	/// <summary>
	/// Excursion accumulators that CheckAllowedDurations compares against allowed durations;
	/// AddZoneTimeExcursions restarts one only for zones in Single mode, so in Cumulative mode each
	/// one totals all time beyond its threshold.
	/// </summary>
	private TimeSpan mtimsZ0TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsZ1TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsZ2TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsZ3TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsZ5TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsZ6TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsZ7TimeExcursion = TimeSpan.Zero;
	/// <summary>
	/// Length of the contiguous run beyond each threshold that includes the latest point, zero once
	/// a point falls inside it; the longest-excursion and first-segment fields are taken from
	/// these.
	/// </summary>
	private TimeSpan mtimsZ0SegmentTimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsZ1SegmentTimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsZ2SegmentTimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsZ3SegmentTimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsZ5SegmentTimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsZ6SegmentTimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsZ7SegmentTimeExcursion = TimeSpan.Zero;
	/// <summary>
	/// Length of the run beyond each threshold that starts at the first point;
	/// SetSegmentTimeExcursions updates each one only while no point has yet fallen inside its
	/// threshold, so it stays zero if the first point is not beyond it.
	/// </summary>
	private TimeSpan mtimsFirstSegmentZ0TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsFirstSegmentZ1TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsFirstSegmentZ2TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsFirstSegmentZ3TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsFirstSegmentZ5TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsFirstSegmentZ6TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsFirstSegmentZ7TimeExcursion = TimeSpan.Zero;
	/// <summary>
	/// Zone of the first valid point; like the last-segment zone below, it stays IntervalZone.None
	/// in alarm modes other than Zones and MinMax, because SetStatisticSensorZone then leaves the
	/// zone unchanged.
	/// </summary>
	private IntervalZone menmFirstSegmentIntervalZone;
	/// <summary>
	/// Length of the run beyond each threshold that ends at the latest point; it is zeroed whenever
	/// a point falls inside the threshold, so after the loop only thresholds that the last point
	/// exceeds are nonzero.
	/// </summary>
	private TimeSpan mtimsLastSegmentZ0TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsLastSegmentZ1TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsLastSegmentZ2TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsLastSegmentZ3TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsLastSegmentZ5TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsLastSegmentZ6TimeExcursion = TimeSpan.Zero;
	private TimeSpan mtimsLastSegmentZ7TimeExcursion = TimeSpan.Zero;
	private IntervalZone menmLastSegmentIntervalZone;
	/// <summary>
	/// Gate flags for the first-segment fields, numbered one above the IntervalZone they track:
	/// SetSegmentTimeExcursions clears mbZone1NotReached for IntervalZone.Zone0 and so on up to
	/// mbZone8NotReached for IntervalZone.Zone7.
	/// </summary>
	private bool mbZone1NotReached = true;
	private bool mbZone2NotReached = true;
	private bool mbZone3NotReached = true;
	private bool mbZone4NotReached = true;
	private bool mbZone5NotReached = true;
	private bool mbZone6NotReached = true;
	private bool mbZone7NotReached = true;
	private bool mbZone8NotReached = true;

	/// <summary>
	/// Sensors whose property is neither temperature nor humidity get only their IDs; every
	/// statistic keeps its initial value (NaN, zero, null or true), and HasStatisticValues stays
	/// false.
	/// </summary>
	public SensorStatistics(IModel argModel, Int32 argDataPDFID, UInt32 argSensorID, DateTime argStartDateTime, DateTime argEndDateTime)
	{
		mintArgDataPDFID = argDataPDFID;
		muintArgSensorID = argSensorID;
		// The property decides which type of alarm handling sensor the model is asked for; if the
		// model returns null, FillRestOfMembers handles that as alarm mode Off.
		if (argModel.DataPDFDictionary[argDataPDFID].Configuration.GetSensorByID(argSensorID).Property == PropertyEnum.Temperature)
		{
			this.mobjAlarmHandlingSensor = argModel.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature);
			this.FillRestOfMembers(argModel, argDataPDFID, argSensorID, argStartDateTime, argEndDateTime);
		}
		else if (argModel.DataPDFDictionary[argDataPDFID].Configuration.GetSensorByID(argSensorID).Property == PropertyEnum.Humidity)
		{
			this.mobjAlarmHandlingSensor = argModel.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Humidity);
			this.FillRestOfMembers(argModel, argDataPDFID, argSensorID, argStartDateTime, argEndDateTime);
		}
	}

	#region IDataReportStatisticSensor Members
	public int DataPDFID
	{
		get
		{
			return this.mintArgDataPDFID;
		}
	}

	public UInt32 SensorID
	{
		get
		{
			return this.muintArgSensorID;
		}
	}

	public FENRETOR.Viewer.Common.IAlarmHandlingSensor CurrentAlarmHandlingSensor
	{
		get
		{
			return this.mobjAlarmHandlingSensor;
		}
	}

	public bool HasStatisticValues
	{
		get
		{
			return this.mbHasStatisticValues;
		}
	}

	public bool HasThresholdValues
	{
		get
		{
			return this.mbHasThresholdValues;
		}
	}

	public PropertyEnum SensorType
	{
		get
		{
			return this.menmSensorType;
		}
	}

	/// <summary>
	/// Time of the first point in the window, valid or not; default(DateTime) when no point was
	/// read.
	/// </summary>
	public DateTime PeriodStart
	{
		get
		{
			return this.mdteDateTimeMin;
		}
	}

	/// <summary>
	/// Example: points at t0 and t0 + 5 min with a 5-minute log interval give PeriodStart t0 and
	/// PeriodEnd t0 + 10 min.
	/// </summary>
	public DateTime PeriodEnd
	{
		get
		{
			return this.mdteDateTimeMax;
		}
	}

	/// <summary>
	/// Mean of the valid values in the current display unit; with no valid point it is 0.0 / 0,
	/// which gives NaN.
	/// </summary>
	public double AverageValue
	{
		get
		{
			return this.mdbl_M_arithmetValue;
		}
	}

	/// <summary>
	/// Rounded to one decimal, away from zero, and given in the current temperature unit; it stays
	/// NaN for humidity sensors.
	/// </summary>
	public double Mkt
	{
		get
		{
			return this.mdblMkt;
		}
	}

	/// <summary>
	/// In kelvin and unrounded, so it can differ slightly from Mkt after conversion.
	/// </summary>
	public double MktExact
	{
		get
		{
			return this.mdblMktExact;
		}
	}

	/// <summary>
	/// Log interval truncated to whole seconds; zero when no point was read.
	/// </summary>
	public Int32 DeltaT
	{
		get
		{
			return this.mintDeltaT;
		}
	}

	public Int32 CountValidPoints
	{
		get
		{
			return this.mint_M_countValidPoints;
		}
	}

	public Boolean HasInvalidMeasurePoints
	{
		get
		{
			return this.mb_M_hasInvalidMeasurePoints;
		}
	}

	public UInt32 ActivationEnergy
	{
		get
		{
			return this.muintActivationEnergy;
		}
	}

	public Boolean AlarmOnMKT
	{
		get
		{
			return this.mbAlarmOnMKT;
		}
	}

	/// <summary>
	/// These limits stay NaN unless AlarmOnMKT is true.
	/// </summary>
	public double MKTUpperThreshold
	{
		get
		{
			return this.mdblMktUppThreshold;
		}
	}

	public double MKTLowerThreshold
	{
		get
		{
			return this.mdblMktLowerThreshold;
		}
	}

	public Boolean MKTMinStatus
	{
		get
		{
			return this.mb_M_mktMinStatus;
		}
	}

	public Boolean MKTMaxStatus
	{
		get
		{
			return this.mb_M_mktMaxStatus;
		}
	}

	/// <summary>
	/// With exactly one valid point the division is 0 / 0, so both variance and standard deviation
	/// are NaN.
	/// </summary>
	public double Variance
	{
		get
		{
			return this.mdbl_M_variance;
		}
	}

	public double StandardDeviation
	{
		get
		{
			return this.mdblStandardDeviation;
		}
	}

	/// <summary>
	/// Ties keep the earliest time because the min and max comparisons are strict.
	/// </summary>
	public double MinValue
	{
		get
		{
			return this.mdblMinValue;
		}
	}

	public DateTime MinValueDateTime
	{
		get
		{
			return this.mdteMinValueDateTime;
		}
	}

	public double MaxValue
	{
		get
		{
			return this.mdblMaxValue;
		}
	}

	public DateTime MaxValueDateTime
	{
		get
		{
			return this.mdteMaxValueDateTime;
		}
	}

	/// <summary>
	/// The stored float threshold widened to double; null when the zone supplied none.
	/// </summary>
	public double? Z0Threshold
	{
		get { return mfltZ0Threshold; }
	}

	public TimeSpan Z0Time
	{
		get
		{
			return this.mtimsZ0Time;
		}
	}

	public Int32 Z0NoViolations
	{
		get
		{
			return this.mintZ0NoViolations;
		}
	}

	public Boolean Z0Status
	{
		get
		{
			return this.mb_M_z0Status;
		}
	}

	public TimeSpan Z0TimeLongestExcursion
	{
		get
		{
			return this.mtimsZ0TimeLongestExcursion;
		}
	}

	public double? Z1Threshold
	{
		get
		{
			return this.mfltZ1Threshold;
		}
	}

	public TimeSpan Z1Time
	{
		get
		{
			return this.mtimsZ1Time;
		}
	}

	public Int32 Z1NoViolations
	{
		get
		{
			return this.mintZ1NoViolations;
		}
	}

	public Boolean Z1Status
	{
		get
		{
			return this.mb_M_z1Status;
		}
	}

	public TimeSpan Z1TimeLongestExcursion
	{
		get
		{
			return this.mtimsZ1TimeLongestExcursion;
		}
	}

	public double? Z2Threshold
	{
		get
		{
			return this.mfltZ2Threshold;
		}
	}

	public TimeSpan Z2Time
	{
		get
		{
			return this.mtimsZ2Time;
		}
	}

	public Int32 Z2NoViolations
	{
		get
		{
			return this.mintZ2NoViolations;
		}
	}

	public Boolean Z2Status
	{
		get
		{
			return this.mb_M_z2Status;
		}
	}

	public TimeSpan Z2TimeLongestExcursion
	{
		get
		{
			return this.mtimsZ2TimeLongestExcursion;
		}
	}

	public double? Z3Threshold
	{
		get
		{
			return this.mfltZ3Threshold;
		}
	}

	/// <summary>
	/// In Zones mode with coupled zones 3 and 5, the Z3 and Z5 time, status and violation values
	/// are merged after the loop, so both sides report the same numbers.
	/// </summary>
	public TimeSpan Z3Time
	{
		get
		{
			return this.mtimsZ3Time;
		}
	}

	public Int32 Z3NoViolations
	{
		get
		{
			return this.mintZ3NoViolations;
		}
	}

	public Boolean Z3Status
	{
		get
		{
			return this.mb_M_z3Status;
		}
	}

	public TimeSpan Z3TimeLongestExcursion
	{
		get
		{
			return this.mtimsZ3TimeLongestExcursion;
		}
	}

	/// <summary>
	/// In Zones mode this is the time in IntervalZone.Zone4; in MinMax mode it is the time with
	/// lower limit &lt;= value &lt;= upper limit.
	/// </summary>
	public TimeSpan Z4Time
	{
		get
		{
			return this.mtimsZ4Time;
		}
	}

	public double? Z5Threshold
	{
		get
		{
			return this.mfltZ5Threshold;
		}
	}

	public TimeSpan Z5Time
	{
		get
		{
			return this.mtimsZ5Time;
		}
	}

	public Int32 Z5NoViolations
	{
		get
		{
			return this.mintZ5NoViolations;
		}
	}

	public Boolean Z5Status
	{
		get
		{
			return this.mb_M_z5Status;
		}
	}

	public TimeSpan Z5TimeLongestExcursion
	{
		get
		{
			return this.mtimsZ5TimeLongestExcursion;
		}
	}

	public double? Z6Threshold
	{
		get
		{
			return this.mfltZ6Threshold;
		}
	}

	public TimeSpan Z6Time
	{
		get
		{
			return this.mtimsZ6Time;
		}
	}

	public Int32 Z6NoViolations
	{
		get
		{
			return this.mintZ6NoViolations;
		}
	}

	public Boolean Z6Status
	{
		get
		{
			return this.mb_M_z6Status;
		}
	}

	public TimeSpan Z6TimeLongestExcursion
	{
		get
		{
			return this.mtimsZ6TimeLongestExcursion;
		}
	}

	public double? Z7Threshold
	{
		get
		{
			return this.mfltZ7Threshold;
		}
	}

	public TimeSpan Z7Time
	{
		get
		{
			return this.mtimsZ7Time;
		}
	}

	public Int32 Z7NoViolations
	{
		get
		{
			return this.mintZ7NoViolations;
		}
	}

	public Boolean Z7Status
	{
		get
		{
			return this.mb_M_z7Status;
		}
	}

	public TimeSpan Z7TimeLongestExcursion
	{
		get
		{
			return this.mtimsZ7TimeLongestExcursion;
		}
	}

	/// <summary>
	/// Nonzero only when the series starts beyond the threshold; MinMax mode instead sets the Z3
	/// and Z5 values from the running totals at the first in-range point.
	/// </summary>
	public TimeSpan FirstSegmentZ0TimeExcursion
	{
		get
		{
			return this.mtimsFirstSegmentZ0TimeExcursion;
		}
	}

	public TimeSpan FirstSegmentZ1TimeExcursion
	{
		get
		{
			return this.mtimsFirstSegmentZ1TimeExcursion;
		}
	}

	public TimeSpan FirstSegmentZ2TimeExcursion
	{
		get
		{
			return this.mtimsFirstSegmentZ2TimeExcursion;
		}
	}

	public TimeSpan FirstSegmentZ3TimeExcursion
	{
		get
		{
			return this.mtimsFirstSegmentZ3TimeExcursion;
		}
	}

	public TimeSpan FirstSegmentZ5TimeExcursion
	{
		get
		{
			return this.mtimsFirstSegmentZ5TimeExcursion;
		}
	}

	public TimeSpan FirstSegmentZ6TimeExcursion
	{
		get
		{
			return this.mtimsFirstSegmentZ6TimeExcursion;
		}
	}

	public TimeSpan FirstSegmentZ7TimeExcursion
	{
		get
		{
			return this.mtimsFirstSegmentZ7TimeExcursion;
		}
	}

	public IntervalZone FirstSegmentIntervalZone
	{
		get
		{
			return menmFirstSegmentIntervalZone;
		}
	}

	/// <summary>
	/// Nonzero only when the last valid point is still beyond the threshold; the value is the
	/// length of that final run.
	/// </summary>
	public TimeSpan LastSegmentZ0TimeExcursion
	{
		get
		{
			return this.mtimsLastSegmentZ0TimeExcursion;
		}
	}

	public TimeSpan LastSegmentZ1TimeExcursion
	{
		get
		{
			return this.mtimsLastSegmentZ1TimeExcursion;
		}
	}

	public TimeSpan LastSegmentZ2TimeExcursion
	{
		get
		{
			return this.mtimsLastSegmentZ2TimeExcursion;
		}
	}

	public TimeSpan LastSegmentZ3TimeExcursion
	{
		get
		{
			return this.mtimsLastSegmentZ3TimeExcursion;
		}
	}

	public TimeSpan LastSegmentZ5TimeExcursion
	{
		get
		{
			return this.mtimsLastSegmentZ5TimeExcursion;
		}
	}

	public TimeSpan LastSegmentZ6TimeExcursion
	{
		get
		{
			return this.mtimsLastSegmentZ6TimeExcursion;
		}
	}

	public TimeSpan LastSegmentZ7TimeExcursion
	{
		get
		{
			return this.mtimsLastSegmentZ7TimeExcursion;
		}
	}

	public IntervalZone LastSegmentIntervalZone
	{
		get
		{
			return menmLastSegmentIntervalZone;
		}
	}
	#endregion

	#region Private Methods
	/// <summary>
	/// When the data PDF holds any values, computes every statistic from the sensor's points
	/// between the start and end times; otherwise only the sensor type, alarm mode and thresholds
	/// are set.
	/// </summary>
	private void FillRestOfMembers(IModel argModel, Int32 argDataPDFID, UInt32 argSensorID, DateTime argStartDateTime, DateTime argEndDateTime)
	{
		this.mbHasStatisticValues = false;
		this.mbHasThresholdValues = false;
		IDataPDF objDataPDF = argModel.DataPDFDictionary[argDataPDFID];
		IConfigurationSensor objArgSensor = objDataPDF.Configuration.GetSensorByID(argSensorID);
		this.menmSensorType = objArgSensor.Property;
		// A null alarm handling sensor counts as alarm mode Off, so later code in MinMax or Zones
		// mode can rely on it being non-null.
		if (this.mobjAlarmHandlingSensor == null)
		{
			this.menmAlarmMode = AlarmModeEnum.Off;
		}
		else
		{
			this.menmAlarmMode = this.mobjAlarmHandlingSensor.AlarmMode;
		}
		// Thresholds must be copied before the loop, because SetStatisticSensorZone classifies
		// each point against them.
		this.FillThresholds();

		// in data checking we will see if there are any data values at all, cause if not it has no sense to check anything
		if (objDataPDF.Values.NumberOfValues > 0)
		{
			// The MKT values stay unused for humidity sensors.
			Boolean boolMKTIsUsed = false;
			double dblMKTGasConstant = 0.0;
			double dblMKTFactor = 0.0;
			if (objArgSensor.Property == PropertyEnum.Temperature)
			{
				// decide which activation energy is used
				// if a global activation energy is active, this one is used ...
				if (ApplicationSettingsProfile.Instance.EnableGlobalActivationEnergy)
				{
					this.muintActivationEnergy = ApplicationSettingsProfile.Instance.MKTActivationEnergy;
				}
				else // ... otherwise the recording specific activation energy is used
				{
					if (objDataPDF.Configuration.MKTActivationEnergy.HasValue)
					{
						this.muintActivationEnergy = objDataPDF.Configuration.MKTActivationEnergy.Value;
					}
					else
					{
						this.muintActivationEnergy = ApplicationSettingsProfile.Instance.MKTActivationEnergy;
					}
				}

				boolMKTIsUsed = true;
				// The factor is minus the activation energy divided by the gas constant, so it is
				// negative and each exp(factor / T) term lies between 0 and 1. Example: an energy
				// of 83144 with a constant of 8.3144 gives a factor of -10000.
				dblMKTFactor = -(long)this.muintActivationEnergy / ApplicationSettingsProfile.Instance.MKTUniversalGasConstant;
				// 273.15 is added to Celsius values to give kelvin, and it is subtracted again
				// from the MKT result.
				dblMKTGasConstant = 273.15;
			}

			double dblSum = 0.0;
			double dblMktSum = 0.0;
			bool boolIsFirstValidValue = true;
			bool boolIsFirstZone = true;
			bool boolIsFirstMinMax = true;
			IntervalZone menmCurrentIntervalZone = IntervalZone.None, menmPreviousIntervalZone = IntervalZone.None;
			Single sglMeasuredValue;

			// Every point, valid or not, extends the period, but only points with state OK feed
			// the statistics and the zone logic.
			foreach (MeasurementValue mdrRow in objDataPDF.Values.GetSensorByID(objArgSensor.ID).GetDataPointListCurrentTimeZone(argModel, argStartDateTime, argEndDateTime))
			{
				if (boolIsFirstValidValue)
				{
					boolIsFirstValidValue = false;
					this.mbHasStatisticValues = true;
					this.mdteDateTimeMin = mdrRow.Time;
					// The period end is moved past each point by one log interval, so the last
					// point's interval is included.
					this.mdteDateTimeMax = mdrRow.Time + objDataPDF.Configuration.LogInterval;
					this.mintDeltaT = (Int32)objDataPDF.Configuration.LogInterval.TotalSeconds;
				}
				else
				{
					this.mdteDateTimeMax = mdrRow.Time + objDataPDF.Configuration.LogInterval;
				}

				// Invalid points only set the flag below; they add no time to any zone, and a run
				// beyond a threshold continues across them.
				if (mdrRow.State == ValueStatus.OK)
				{
					this.mint_M_countValidPoints++;

					// min und max
					if (boolIsFirstMinMax)
					{
						boolIsFirstMinMax = false;
						this.mdblMinValue = mdrRow.Value;
						this.mdblMaxValue = mdrRow.Value;
						this.mdteMinValueDateTime = mdrRow.Time;
						this.mdteMaxValueDateTime = mdrRow.Time;
					}
					else
					{
						// A new minimum skips the max test; after the first point it cannot also
						// exceed the current maximum.
						if (mdrRow.Value < this.mdblMinValue)
						{
							this.mdblMinValue = mdrRow.Value;
							this.mdteMinValueDateTime = mdrRow.Time;
						}
						else
						{
							if (mdrRow.Value > this.mdblMaxValue)
							{
								this.mdblMaxValue = mdrRow.Value;
								this.mdteMaxValueDateTime = mdrRow.Time;
							}
						}
					}
					// Zone bookkeeping for this value; the ref pair carries the zone of the
					// previous valid point into the next call.
					this.SetStatisticSensorZone(objDataPDF.Configuration.LogInterval, mdrRow.Value, ref menmCurrentIntervalZone, ref menmPreviousIntervalZone);
					if (boolIsFirstZone)
					{
						// The first-zone field is set only once, while the last-zone field is
						// overwritten on every valid point.
						this.menmFirstSegmentIntervalZone = menmCurrentIntervalZone;
						boolIsFirstZone = false;
					}
					this.menmLastSegmentIntervalZone = menmCurrentIntervalZone;

					// The sum stays in the display unit; only the MKT term below uses a Celsius
					// copy of the value.
					dblSum += mdrRow.Value;
					if (boolMKTIsUsed)
					{
						// The MKT term needs Celsius: a Fahrenheit value such as 77 becomes (77 -
						// 32) * 5 / 9 = 25, and any other unit throws.
						switch (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit)
						{
							case TemperatureUnitEnum.Celsius:
								{
									sglMeasuredValue = mdrRow.Value;
									break;
								}

							case TemperatureUnitEnum.Fahrenheit:
								{
									sglMeasuredValue = (mdrRow.Value - 32F) * 5F / 9F;
									break;
								}

							default:
								throw new System.InvalidOperationException(StringTable.aal(37947));
						}

						// Adds exp(factor / T) with T in kelvin; for a constant 25 °C every term
						// is exp(factor / 298.15).
						dblMktSum += Math.Pow(Math.E, (dblMKTFactor / (sglMeasuredValue + dblMKTGasConstant)));
					}
				}
				else
				{
					this.mb_M_hasInvalidMeasurePoints = true;
				}
			}
			// With coupled zones both range sides are reported as one. Example: 20 min above and
			// 10 min below give 30 min for Z3Time and Z5Time, both statuses are false if either
			// one is, and both violation counts hold the sum.
			if (this.menmAlarmMode == AlarmModeEnum.Zones
				&& this.mobjAlarmHandlingSensor.CoupledZone3And5 == CoupledZone3And5Enum.Yes)
			{
				// In dieser Darstellung werden die Zonen 3 und 5 addiert
				this.mtimsZ3Time = this.mtimsZ5Time = this.mtimsZ3Time.Add(this.mtimsZ5Time);

				this.mb_M_z3Status = this.mb_M_z5Status = this.mb_M_z3Status && this.mb_M_z5Status;

				this.mintZ3NoViolations =
					this.mintZ5NoViolations = this.mintZ3NoViolations + this.mintZ5NoViolations;
			}

			// This only logs when the sum reaches Double.MaxValue, which also holds after
			// overflowing to infinity; the average is still computed.
			if (dblSum >= Double.MaxValue)
			{
				ErrorHandler.LogInternalError(StringTable.aal(38335));
			}
			// With no valid point this is 0.0 / 0, so the average becomes NaN.
			this.mdbl_M_arithmetValue = dblSum / this.mint_M_countValidPoints;

			// A second pass over the same point list is needed because the mean must be known
			// before the squared deviations can be summed; intCount counts the valid points again.
			double dblVarianceSum = 0.0;
			int intCount = 0;
			foreach (MeasurementValue mdrRow in objDataPDF.Values.GetSensorByID(objArgSensor.ID).GetDataPointListCurrentTimeZone(argModel, argStartDateTime, argEndDateTime))
			{
				if (mdrRow.State == ValueStatus.OK)
				{
					intCount++;
					dblVarianceSum += Math.Pow(mdrRow.Value - this.mdbl_M_arithmetValue, 2);
				}
			}
			// Dividing by n - 1 gives the sample variance; the standard deviation is its square
			// root.
			this.mdbl_M_variance = dblVarianceSum / (intCount - 1);
			this.mdblStandardDeviation = Math.Sqrt(this.mdbl_M_variance);

			if (boolMKTIsUsed)
			{
				// This reverses the loop: MKT in kelvin = factor / ln(mean of the terms). For a
				// constant 25 °C, ln(mean) = factor / 298.15, so MktExact is 298.15 and dblMKT is
				// 25.
				double dblMktSumResult = Math.Log(dblMktSum / this.mint_M_countValidPoints);
				this.mdblMktExact = dblMKTFactor / dblMktSumResult;
				double dblMKT = dblMKTFactor / dblMktSumResult - dblMKTGasConstant;

				switch (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit)
				{
					case TemperatureUnitEnum.Celsius:
						{
							this.mdblMkt = dblMKT;
							break;
						}

					case TemperatureUnitEnum.Fahrenheit:
						{
							// Converts the Celsius result back, for example 25 to 25 * 1.8 + 32 =
							// 77.
							this.mdblMkt = dblMKT * 1.8F + 32;
							break;
						}

					default:
						throw new System.InvalidOperationException(StringTable.aal(37947));
				}

				// Rounding happens before the limit checks, so they compare the displayed value;
				// for example, 25.25 rounds away from zero to 25.3.
				this.mdblMkt = Math.Round(this.mdblMkt, 1, MidpointRounding.AwayFromZero);

				// When AlarmOnMKT is true, both thresholds are read with .Value, so both must have
				// values or Nullable throws InvalidOperationException.
				if ((mobjAlarmHandlingSensor != null) && (mobjAlarmHandlingSensor.AlarmOnMKT.HasValue) && (mobjAlarmHandlingSensor.AlarmOnMKT.Value))
				{
					this.mbAlarmOnMKT = true;
					this.mdblMktUppThreshold = mobjAlarmHandlingSensor.MKTUpperThreshold.Value;
					this.mdblMktLowerThreshold = mobjAlarmHandlingSensor.MKTLowerThreshold.Value;
					// A value equal to a limit passes. Example: with limits 2 and 8, an MKT of 8.0
					// keeps the max status true, while 8.1 sets it false.
					if (this.mdblMktLowerThreshold > this.mdblMkt)
						this.mb_M_mktMinStatus = false;
					else this.mb_M_mktMinStatus = true;
					if (this.mdblMkt > this.mdblMktUppThreshold)
						this.mb_M_mktMaxStatus = false;
					else this.mb_M_mktMaxStatus = true;
				}
				else
					this.mbAlarmOnMKT = false;

			}
		}
	}

	/// <summary>
	/// Copies thresholds as float, and only in MinMax or Zones mode, where mobjAlarmHandlingSensor
	/// is non-null because a null sensor forces mode Off.
	/// </summary>
	private void FillThresholds()
	{
		if (menmAlarmMode == AlarmModeEnum.MinMax || menmAlarmMode == AlarmModeEnum.Zones)
		{
			this.mbHasThresholdValues = true;
			// No ZoneFour is fetched: objAhsz4, objAhsz5 and objAhsz6 hold ZoneFive, ZoneSix and
			// ZoneSeven and feed the Z5, Z6 and Z7 thresholds.
			IAlarmHandlingSensorZone objAhsz0 = mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneZero);
			IAlarmHandlingSensorZone objAhsz1 = mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneOne);
			IAlarmHandlingSensorZone objAhsz2 = mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneTwo);
			IAlarmHandlingSensorZone objAhsz3 = mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
			IAlarmHandlingSensorZone objAhsz4 = mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive);
			IAlarmHandlingSensorZone objAhsz5 = mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSix);
			IAlarmHandlingSensorZone objAhsz6 = mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSeven);
			if (mobjAlarmHandlingSensor.AlarmMode == AlarmModeEnum.MinMax)
			{
				// MinMax needs both limits: if either zone or its threshold is null, neither is
				// set, and every point then takes the lower branch of SetStatisticSensorZone.
				if (objAhsz3 != null && objAhsz3.Threshold != null && objAhsz4 != null && objAhsz4.Threshold != null)
				{
					this.mfltZ3Threshold = (Single)objAhsz3.Threshold.Value;
					this.mfltZ5Threshold = (Single)objAhsz4.Threshold.Value;
				}
			}
			else if (mobjAlarmHandlingSensor.AlarmMode == AlarmModeEnum.Zones)
			{
				// In Zones mode all seven zone objects must exist; the outer zones must also be
				// enabled, while ZoneThree and ZoneFive only need a threshold.
				if (objAhsz0.ZoneEnabled == ZoneEnabledEnum.Enabled && objAhsz0.Threshold != null)
					this.mfltZ0Threshold = (float)objAhsz0.Threshold.Value;
				if (objAhsz1.ZoneEnabled == ZoneEnabledEnum.Enabled && objAhsz1.Threshold != null)
					this.mfltZ1Threshold = (float)objAhsz1.Threshold.Value;
				if (objAhsz2.ZoneEnabled == ZoneEnabledEnum.Enabled && objAhsz2.Threshold != null)
					this.mfltZ2Threshold = (float)objAhsz2.Threshold.Value;
				if (objAhsz3.Threshold != null)
					this.mfltZ3Threshold = (float)objAhsz3.Threshold.Value;
				if (objAhsz4.Threshold != null)
					this.mfltZ5Threshold = (float)objAhsz4.Threshold.Value;
				if (objAhsz5.ZoneEnabled == ZoneEnabledEnum.Enabled && objAhsz5.Threshold != null)
					this.mfltZ6Threshold = (float)objAhsz5.Threshold.Value;
				if (objAhsz6.ZoneEnabled == ZoneEnabledEnum.Enabled && objAhsz6.Threshold != null)
					this.mfltZ7Threshold = (float)objAhsz6.Threshold.Value;
			}
		}
	}

	/// <summary>
	/// Processes one valid value. On entry argCurrentIntervalZone holds the previous valid point's
	/// zone; on exit it holds this point's zone, and argPreviousIntervalZone the one before.
	/// Nothing changes in other alarm modes.
	/// </summary>
	private void SetStatisticSensorZone(TimeSpan argLogIntervalInSeconds, float argcurrentValue, ref IntervalZone argCurrentIntervalZone, ref IntervalZone argPreviousIntervalZone)
	{
		switch (menmAlarmMode)
		{
			default:
				{
					break;
				}

			case AlarmModeEnum.Zones:
				{
					// Order matters: violation counting and excursions compare the new zone with
					// argCurrentIntervalZone before it is overwritten, CheckAllowedDurations must
					// see the excursion just added, and the zones shift only afterwards for
					// SetSegmentTimeExcursions.
					IntervalZone menmNewIntervalZone = this.GetZoneForHalfOpenValueLimit((double)argcurrentValue);
					AddZoneTimes(menmNewIntervalZone, argLogIntervalInSeconds);
					CountZoneViolations(menmNewIntervalZone, argCurrentIntervalZone);
					AddZoneTimeExcursions(menmNewIntervalZone, argCurrentIntervalZone, argLogIntervalInSeconds);
					CheckAllowedDurations();
					argPreviousIntervalZone = argCurrentIntervalZone;
					argCurrentIntervalZone = menmNewIntervalZone;
					SetSegmentTimeExcursions(argPreviousIntervalZone, argCurrentIntervalZone, argLogIntervalInSeconds);
					break;
				}

			case AlarmModeEnum.MinMax:
				{
					argPreviousIntervalZone = argCurrentIntervalZone;
					// MinMax counts no violations; the upper limit is exclusive and the lower one
					// inclusive. Example: with limits 2 and 8, a value of 8 or 2 is in range, 8.1
					// is above and 1.9 is below.
					if (mfltZ3Threshold.HasValue && mfltZ3Threshold.Value < argcurrentValue)
					{
						#region Zone 4 (above the upper threshold)
						this.mtimsZ3Time = this.mtimsZ3Time.Add(argLogIntervalInSeconds);
						if (mb_M_z3Status)
						{
							// A run restarts when the previous point was not already above the
							// limit, and the status fails once one run reaches the ZoneThree
							// allowed duration, which must have a value. Example: a 5-minute
							// interval with a 15-minute allowance fails on the third point in a
							// row.
							if (argCurrentIntervalZone != IntervalZone.Zone3)
							{
								this.mtimsRangeZ3TimeExcursion = TimeSpan.Zero;
							}
							mtimsRangeZ3TimeExcursion = mtimsRangeZ3TimeExcursion.Add(argLogIntervalInSeconds);

							if (mtimsRangeZ3TimeExcursion >= this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).AllowedDuration.Value)
							{
								this.mb_M_z3Status = false;
							}
						}
						argCurrentIntervalZone = IntervalZone.Zone3;
						#endregion
					}
					else if (mfltZ5Threshold.HasValue && mfltZ5Threshold.Value <= argcurrentValue)
					{
						#region Zone 5 (within the range)
						this.mtimsZ4Time = this.mtimsZ4Time.Add(argLogIntervalInSeconds);
						argCurrentIntervalZone = IntervalZone.Zone4;
						// At the first in-range point the running totals become the first-segment
						// Z3 and Z5 values; SetSegmentTimeExcursions clears the same flag later.
						if (this.mbZone5NotReached)
						{
							this.mtimsFirstSegmentZ3TimeExcursion = this.mtimsZ3Time;
							this.mtimsFirstSegmentZ5TimeExcursion = this.mtimsZ5Time;
							this.mbZone5NotReached = false;
						}
						#endregion
					}
					else
					{
						#region Zone 6 (below the lower threshold)
						this.mtimsZ5Time = this.mtimsZ5Time.Add(argLogIntervalInSeconds);
						if (this.mb_M_z5Status)
						{
							// Mirrors the upper branch, with the run measured against the ZoneFive
							// allowed duration.
							if (argCurrentIntervalZone != IntervalZone.Zone5)
							{
								this.mtimsRangeZ5TimeExcursion = TimeSpan.Zero;
							}
							mtimsRangeZ5TimeExcursion = mtimsRangeZ5TimeExcursion.Add(argLogIntervalInSeconds);

							if (mtimsRangeZ5TimeExcursion >= this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive).AllowedDuration.Value)
							{
								this.mb_M_z5Status = false;
							}
						}
						argCurrentIntervalZone = IntervalZone.Zone5;
						#endregion
					}
					// Only IntervalZone.Zone3, Zone4 and Zone5 reach this call in MinMax mode, so
					// only the Z3 and Z5 segment fields can grow.
					SetSegmentTimeExcursions(argPreviousIntervalZone, argCurrentIntervalZone, argLogIntervalInSeconds);
					break;
				}
		}
	}

	/// <summary>
	/// Tests thresholds from the top down, skips null ones and returns the first band that fits.
	/// Upper thresholds need the value strictly above them, while the Z5 threshold and the ones
	/// below it are inclusive.
	/// </summary>
	private IntervalZone GetZoneForHalfOpenValueLimit(double argCurrentValue)
	{
		IntervalZone enmReturnValue;

		if (mfltZ0Threshold.HasValue && mfltZ0Threshold.Value < argCurrentValue)
		{
			enmReturnValue = IntervalZone.Zone0;
		}
		else if (mfltZ1Threshold.HasValue && mfltZ1Threshold.Value < argCurrentValue)
		{
			enmReturnValue = IntervalZone.Zone1;
		}
		else if (mfltZ2Threshold.HasValue && mfltZ2Threshold.Value < argCurrentValue)
		{
			enmReturnValue = IntervalZone.Zone2;
		}
		else if (mfltZ3Threshold.HasValue && mfltZ3Threshold.Value < argCurrentValue)
		{
			enmReturnValue = IntervalZone.Zone3;
		}
		else if (mfltZ5Threshold.HasValue && mfltZ5Threshold.Value <= argCurrentValue)
		{
			enmReturnValue = IntervalZone.Zone4;
		}
		else if ((mfltZ5Threshold.HasValue && !mfltZ6Threshold.HasValue)
			|| (mfltZ6Threshold.HasValue && mfltZ6Threshold.Value <= argCurrentValue))
		{
			// Ordering makes these tests work: below Z5, a value is in Zone5 when no Z6 exists or
			// it is at least Z6, and likewise for Zone6 with Z7. Example with Z3 8, Z5 2, Z6 0 and
			// no Z7: 9 gives Zone3, 5 gives Zone4, 1 gives Zone5 and -1 gives Zone6.
			enmReturnValue = IntervalZone.Zone5;
		}
		else if ((mfltZ6Threshold.HasValue && !mfltZ7Threshold.HasValue)
			|| (mfltZ7Threshold.HasValue && mfltZ7Threshold.Value <= argCurrentValue))
		{
			enmReturnValue = IntervalZone.Zone6;
		}
		else if (mfltZ7Threshold.HasValue && mfltZ7Threshold.Value > argCurrentValue)
		{
			// If even this test fails, for example with no Z5, Z6 or Z7 threshold and a value not
			// above any upper one, the else branch throws.
			enmReturnValue = IntervalZone.Zone7;
		}
		else
		{
			// If we are here, that's an error
			throw new InvalidOperationException(StringTable.aal(39543));
		}
		return enmReturnValue;
	}

	/// <summary>
	/// Times are cumulative toward the extremes: a value in IntervalZone.Zone0 lies above every
	/// upper threshold, so Z0 to Z3 each gain one interval, and Zone7 likewise adds to Z5, Z6 and
	/// Z7.
	/// </summary>
	private void AddZoneTimes(IntervalZone argCurrentIntervalZone, TimeSpan argLogIntervalInSeconds)
	{
		switch (argCurrentIntervalZone)
		{
			case IntervalZone.Zone0:
				{
					this.mtimsZ0Time = this.mtimsZ0Time.Add(argLogIntervalInSeconds);
					this.mtimsZ1Time = this.mtimsZ1Time.Add(argLogIntervalInSeconds);
					this.mtimsZ2Time = this.mtimsZ2Time.Add(argLogIntervalInSeconds);
					this.mtimsZ3Time = this.mtimsZ3Time.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone1:
				{
					this.mtimsZ1Time = this.mtimsZ1Time.Add(argLogIntervalInSeconds);
					this.mtimsZ2Time = this.mtimsZ2Time.Add(argLogIntervalInSeconds);
					this.mtimsZ3Time = this.mtimsZ3Time.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone2:
				{
					this.mtimsZ2Time = this.mtimsZ2Time.Add(argLogIntervalInSeconds);
					this.mtimsZ3Time = this.mtimsZ3Time.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone3:
				{
					this.mtimsZ3Time = this.mtimsZ3Time.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone4:
				{
					this.mtimsZ4Time = this.mtimsZ4Time.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone5:
				{
					this.mtimsZ5Time = this.mtimsZ5Time.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone6:
				{
					this.mtimsZ5Time = this.mtimsZ5Time.Add(argLogIntervalInSeconds);
					this.mtimsZ6Time = this.mtimsZ6Time.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone7:
				{
					this.mtimsZ5Time = this.mtimsZ5Time.Add(argLogIntervalInSeconds);
					this.mtimsZ6Time = this.mtimsZ6Time.Add(argLogIntervalInSeconds);
					this.mtimsZ7Time = this.mtimsZ7Time.Add(argLogIntervalInSeconds);
					break;
				}

			default:
				{
					break;
				}
		}
	}

	/// <summary>
	/// Counts a violation each time the value crosses beyond a threshold from a point that was not
	/// beyond it, and one jump can cross several. Example: Zone4 to Zone0 adds to Z3, Z2, Z1 and
	/// Z0; then Zone0 to Zone2 adds nothing, and back to Zone0 adds to Z1 and Z0. With
	/// IntervalZone.None before the first point, the first value outside the range already counts.
	/// </summary>
	private void CountZoneViolations(IntervalZone argCurrentIntervalZone, IntervalZone argPreviousIntervalZone)
	{
		switch (argCurrentIntervalZone)
		{
			case IntervalZone.Zone0:
				{
					#region Zone 1
					if (argPreviousIntervalZone != IntervalZone.Zone0)
					{
						this.mintZ0NoViolations++;
						// A previous Zone3 was already beyond Z3, so only Z2 and Z1 are new
						// crossings; a previous Zone1 was beyond Z1 to Z3, so only Z0 counts.
						if (argPreviousIntervalZone == IntervalZone.Zone3)
						{
							this.mintZ2NoViolations++;
							this.mintZ1NoViolations++;
						}
						else if (argPreviousIntervalZone == IntervalZone.Zone2)
						{
							this.mintZ1NoViolations++;
						}
						else if (argPreviousIntervalZone != IntervalZone.Zone1)
						{
							this.mintZ3NoViolations++;
							this.mintZ2NoViolations++;
							this.mintZ1NoViolations++;
						}
					}
					break;
					#endregion
				}

			case IntervalZone.Zone1:
				{
					#region Zone 2
					if (argPreviousIntervalZone != IntervalZone.Zone1
						&& argPreviousIntervalZone != IntervalZone.Zone0)
					{
						this.mintZ1NoViolations++;
						if (argPreviousIntervalZone == IntervalZone.Zone3)
						{
							this.mintZ2NoViolations++;
						}
						else if (argPreviousIntervalZone != IntervalZone.Zone2)
						{
							this.mintZ2NoViolations++;
							this.mintZ3NoViolations++;
						}
					}
					break;
					#endregion
				}

			case IntervalZone.Zone2:
				{
					#region Zone 3
					if (argPreviousIntervalZone != IntervalZone.Zone2
						&& argPreviousIntervalZone != IntervalZone.Zone1
						&& argPreviousIntervalZone != IntervalZone.Zone0)
					{
						this.mintZ2NoViolations++;
						if (argPreviousIntervalZone != IntervalZone.Zone3)
						{
							this.mintZ3NoViolations++;
						}
					}
					break;
					#endregion
				}

			case IntervalZone.Zone3:
				{
					#region Zone 4
					if (argPreviousIntervalZone != IntervalZone.Zone3
						&& argPreviousIntervalZone != IntervalZone.Zone2
						&& argPreviousIntervalZone != IntervalZone.Zone1
						&& argPreviousIntervalZone != IntervalZone.Zone0)
					{
						this.mintZ3NoViolations++;
					}
					break;
					#endregion
				}

			case IntervalZone.Zone4:
				{
					break;
				}

			case IntervalZone.Zone5:
				{
					#region Zone 6
					if (argPreviousIntervalZone != IntervalZone.Zone5
						&& argPreviousIntervalZone != IntervalZone.Zone6
						&& argPreviousIntervalZone != IntervalZone.Zone7)
					{
						this.mintZ5NoViolations++;
					}
					break;
					#endregion
				}

			case IntervalZone.Zone6:
				{
					#region Zone 7
					if (argPreviousIntervalZone != IntervalZone.Zone6
						&& argPreviousIntervalZone != IntervalZone.Zone7)
					{
						this.mintZ6NoViolations++;
						if (argPreviousIntervalZone != IntervalZone.Zone5)
						{
							this.mintZ5NoViolations++;
						}
					}
					break;
					#endregion
				}

			case IntervalZone.Zone7:
				{
					#region Zone 8
					if (argPreviousIntervalZone != IntervalZone.Zone7)
					{
						this.mintZ7NoViolations++;
						if (argPreviousIntervalZone == IntervalZone.Zone5)
						{
							this.mintZ6NoViolations++;
						}
						else if (argPreviousIntervalZone != IntervalZone.Zone6)
						{
							this.mintZ6NoViolations++;
							this.mintZ5NoViolations++;
						}
					}
					break;
					#endregion
				}

			// GetZoneForHalfOpenValueLimit never returns None, so this branch only guards other
			// values.
			default:
				{
					throw new InvalidOperationException(StringTable.aal(37947));
				}
		}

		#region Allowed violations
		// Runs after every point: a status fails when UnlimitedViolationsAllowed is explicitly
		// false and the count exceeds AllowedViolations. Example: an allowance of 2 fails on the
		// third violation. objAhsz4 here is ZoneFive.
		IAlarmHandlingSensorZone objAhsz0 = this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneZero);
		if (this.mb_M_z0Status
			&& objAhsz0.UnlimitedViolationsAllowed.HasValue
			&& !objAhsz0.UnlimitedViolationsAllowed.Value
			&& objAhsz0.AllowedViolations.HasValue
			&& this.mintZ0NoViolations > objAhsz0.AllowedViolations.Value)
		{
			this.mb_M_z0Status = false;
		}
		IAlarmHandlingSensorZone objAhsz1 = this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneOne);
		if (this.mb_M_z1Status
			&& objAhsz1.UnlimitedViolationsAllowed.HasValue
			&& !objAhsz1.UnlimitedViolationsAllowed.Value
			&& objAhsz1.AllowedViolations.HasValue
			&& this.mintZ1NoViolations > objAhsz1.AllowedViolations.Value)
		{
			this.mb_M_z1Status = false;
		}
		IAlarmHandlingSensorZone objAhsz2 = this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneTwo);
		if (this.mb_M_z2Status
			&& objAhsz2.UnlimitedViolationsAllowed.HasValue
			&& !objAhsz2.UnlimitedViolationsAllowed.Value
			&& objAhsz2.AllowedViolations.HasValue
			&& this.mintZ2NoViolations > objAhsz2.AllowedViolations.Value)
		{
			this.mb_M_z2Status = false;
		}
		IAlarmHandlingSensorZone objAhsz3 = this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
		if (this.mb_M_z3Status
			&& objAhsz3.UnlimitedViolationsAllowed.HasValue
			&& !objAhsz3.UnlimitedViolationsAllowed.Value
			&& objAhsz3.AllowedViolations.HasValue
			&& this.mintZ3NoViolations > objAhsz3.AllowedViolations.Value)
		{
			this.mb_M_z3Status = false;
		}
		IAlarmHandlingSensorZone objAhsz4 = this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive);
		if (this.mb_M_z5Status
			&& objAhsz4.UnlimitedViolationsAllowed.HasValue
			&& !objAhsz4.UnlimitedViolationsAllowed.Value
			&& objAhsz4.AllowedViolations.HasValue
			&& this.mintZ5NoViolations > objAhsz4.AllowedViolations.Value)
		{
			this.mb_M_z5Status = false;
		}
		IAlarmHandlingSensorZone objAhsz5 = this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSix);
		if (this.mb_M_z6Status
			&& objAhsz5.UnlimitedViolationsAllowed.HasValue
			&& !objAhsz5.UnlimitedViolationsAllowed.Value
			&& objAhsz5.AllowedViolations.HasValue
			&& this.mintZ6NoViolations > objAhsz5.AllowedViolations.Value)
		{
			this.mb_M_z6Status = false;
		}
		IAlarmHandlingSensorZone objAhsz6 = this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSeven);
		if (this.mb_M_z7Status
			&& objAhsz6.UnlimitedViolationsAllowed.HasValue
			&& !objAhsz6.UnlimitedViolationsAllowed.Value
			&& objAhsz6.AllowedViolations.HasValue
			&& this.mintZ7NoViolations > objAhsz6.AllowedViolations.Value)
		{
			this.mb_M_z7Status = false;
		}
		#endregion
	}

	/// <summary>
	/// Adds one interval to the accumulator of every threshold the value is beyond. Only the
	/// accumulator of the band being entered restarts, and only when its zone is in Single mode, so
	/// the wider thresholds keep running. ZoneMode must have a value.
	/// </summary>
	private void AddZoneTimeExcursions(IntervalZone argCurrentIntervalZone, IntervalZone argPreviousIntervalZone, TimeSpan argLogIntervalInSeconds)
	{
		switch (argCurrentIntervalZone)
		{
			case IntervalZone.Zone0:
				{
					if (argPreviousIntervalZone != IntervalZone.Zone0
						&& this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneZero).ZoneMode.Value == ZoneModeEnum.Single)
					{
						this.mtimsZ0TimeExcursion = TimeSpan.Zero;
					}
					this.mtimsZ0TimeExcursion = this.mtimsZ0TimeExcursion.Add(argLogIntervalInSeconds);
					this.mtimsZ1TimeExcursion = this.mtimsZ1TimeExcursion.Add(argLogIntervalInSeconds);
					this.mtimsZ2TimeExcursion = this.mtimsZ2TimeExcursion.Add(argLogIntervalInSeconds);
					this.mtimsZ3TimeExcursion = this.mtimsZ3TimeExcursion.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone1:
				{
					if (argPreviousIntervalZone != IntervalZone.Zone1
						&& this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneOne).ZoneMode.Value == ZoneModeEnum.Single)
					{
						this.mtimsZ1TimeExcursion = TimeSpan.Zero;
					}
					this.mtimsZ1TimeExcursion = this.mtimsZ1TimeExcursion.Add(argLogIntervalInSeconds);
					this.mtimsZ2TimeExcursion = this.mtimsZ2TimeExcursion.Add(argLogIntervalInSeconds);
					this.mtimsZ3TimeExcursion = this.mtimsZ3TimeExcursion.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone2:
				{
					if (argPreviousIntervalZone != IntervalZone.Zone2
						&& this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneTwo).ZoneMode.Value == ZoneModeEnum.Single)
					{
						this.mtimsZ2TimeExcursion = TimeSpan.Zero;
					}
					this.mtimsZ2TimeExcursion = this.mtimsZ2TimeExcursion.Add(argLogIntervalInSeconds);
					this.mtimsZ3TimeExcursion = this.mtimsZ3TimeExcursion.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone3:
				{
					// Example with a 5-minute interval in Single mode: three points above Z3 give
					// 5, 10 and 15, an in-range point leaves 15, and the next point above restarts
					// at 5; Cumulative mode would reach 20 instead.
					if (argPreviousIntervalZone != IntervalZone.Zone3
						&& this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).ZoneMode.Value == ZoneModeEnum.Single)
					{
						this.mtimsZ3TimeExcursion = TimeSpan.Zero;
					}
					this.mtimsZ3TimeExcursion = this.mtimsZ3TimeExcursion.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone4:
				{
					break;
				}

			case IntervalZone.Zone5:
				{
					if (argPreviousIntervalZone != IntervalZone.Zone5
						&& this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive).ZoneMode.Value == ZoneModeEnum.Single)
					{
						this.mtimsZ5TimeExcursion = TimeSpan.Zero;
					}
					this.mtimsZ5TimeExcursion = this.mtimsZ5TimeExcursion.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone6:
				{
					if (argPreviousIntervalZone != IntervalZone.Zone6
						&& this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSix).ZoneMode.Value == ZoneModeEnum.Single)
					{
						this.mtimsZ6TimeExcursion = TimeSpan.Zero;
					}
					this.mtimsZ6TimeExcursion = this.mtimsZ6TimeExcursion.Add(argLogIntervalInSeconds);
					this.mtimsZ5TimeExcursion = this.mtimsZ5TimeExcursion.Add(argLogIntervalInSeconds);
					break;
				}

			case IntervalZone.Zone7:
				{
					if (argPreviousIntervalZone != IntervalZone.Zone7
						&& this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSeven).ZoneMode.Value == ZoneModeEnum.Single)
					{
						this.mtimsZ7TimeExcursion = TimeSpan.Zero;
					}
					this.mtimsZ7TimeExcursion = this.mtimsZ7TimeExcursion.Add(argLogIntervalInSeconds);
					this.mtimsZ6TimeExcursion = this.mtimsZ6TimeExcursion.Add(argLogIntervalInSeconds);
					this.mtimsZ5TimeExcursion = this.mtimsZ5TimeExcursion.Add(argLogIntervalInSeconds);
					break;
				}

			default:
				{
					throw new InvalidOperationException(StringTable.aal(37947));
				}
		}
	}

	/// <summary>
	/// A status fails once its accumulator reaches the allowed duration (&gt;=), but only if a
	/// duration is configured and at least one violation has been counted. Checks run after every
	/// point, so a long excursion fails at the point where it reaches the limit.
	/// </summary>
	private void CheckAllowedDurations()
	{
		#region Allowed durations

		#region Allowed duration in zone 0
		if (this.mb_M_z0Status && this.mintZ0NoViolations > 0)
		{
			if (this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneZero).AllowedDuration != null)
			{
				if (this.mtimsZ0TimeExcursion >= this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneZero).AllowedDuration.Value)
				{
					this.mb_M_z0Status = false;
				}
			}
		}
		#endregion

		#region Allowed duration in zone 1
		if (this.mb_M_z1Status && this.mintZ1NoViolations > 0)
		{
			if (this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneOne).AllowedDuration != null)
			{
				if (this.mtimsZ1TimeExcursion >= this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneOne).AllowedDuration.Value)
				{
					this.mb_M_z1Status = false;
				}
			}
		}
		#endregion

		#region Allowed duration in zone 2
		if (this.mb_M_z2Status && this.mintZ2NoViolations > 0)
		{
			if (this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneTwo).AllowedDuration != null)
			{
				if (this.mtimsZ2TimeExcursion >= this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneTwo).AllowedDuration.Value)
				{
					this.mb_M_z2Status = false;
				}
			}
		}
		#endregion

		#region Allowed duration in zone 3 and 5
		// Coupled zones in Cumulative mode share the ZoneThree allowance. Example: 20 min above
		// plus 15 min below against a 30-minute allowance fails both statuses. Otherwise,
		// including when Z3 has already failed, each side is checked against its own zone.
		if (this.mb_M_z3Status
			&& (this.mintZ3NoViolations > 0 || this.mintZ5NoViolations > 0)
			&& this.mobjAlarmHandlingSensor.CoupledZone3And5 == CoupledZone3And5Enum.Yes
			&& this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).ZoneMode.Value == ZoneModeEnum.Cumulative
			&& this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).AllowedDuration != null
			&& this.mtimsZ3TimeExcursion.Add(this.mtimsZ5TimeExcursion)
				>= this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).AllowedDuration.Value)
		{
			this.mb_M_z3Status = this.mb_M_z5Status = false;
		}
		else
		{
			if (this.mb_M_z3Status && this.mintZ3NoViolations > 0)
			{
				if (this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).AllowedDuration != null)
				{
					if (this.mtimsZ3TimeExcursion >= this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).AllowedDuration.Value)
					{
						this.mb_M_z3Status = false;
					}
				}
			}

			if (this.mb_M_z5Status && this.mintZ5NoViolations > 0)
			{
				if (this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive).AllowedDuration != null)
				{
					if (this.mtimsZ5TimeExcursion >= this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive).AllowedDuration.Value)
					{
						this.mb_M_z5Status = false;
					}
				}
			}
		}
		#endregion

		#region Allowed duration in zone 6
		if (this.mb_M_z6Status && this.mintZ6NoViolations > 0)
		{
			if (this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSix).AllowedDuration != null)
			{
				if (this.mtimsZ6TimeExcursion >= this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSix).AllowedDuration.Value)
				{
					this.mb_M_z6Status = false;
				}
			}
		}
		#endregion

		#region Allowed duration in zone 7
		if (this.mb_M_z7Status && this.mintZ7NoViolations > 0)
		{
			if (this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSeven).AllowedDuration != null)
			{
				if (this.mtimsZ7TimeExcursion >= this.mobjAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSeven).AllowedDuration.Value)
				{
					this.mb_M_z7Status = false;
				}
			}
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// Called for points not below the Z5 threshold (IntervalZone.Zone0 to Zone4), so any run below
	/// the range has ended.
	/// </summary>
	private void ResetLastSegmentLowerZones()
	{
		this.mtimsLastSegmentZ5TimeExcursion
			= this.mtimsLastSegmentZ6TimeExcursion
			= this.mtimsLastSegmentZ7TimeExcursion
			= TimeSpan.Zero;
	}

	/// <summary>
	/// Called for points not above the Z3 threshold (IntervalZone.Zone4 to Zone7), so any run above
	/// the range has ended.
	/// </summary>
	private void ResetLastSegmentUpperZones()
	{
		this.mtimsLastSegmentZ0TimeExcursion
			= this.mtimsLastSegmentZ1TimeExcursion
			= this.mtimsLastSegmentZ2TimeExcursion
			= this.mtimsLastSegmentZ3TimeExcursion
			= TimeSpan.Zero;
	}

	/// <summary>
	/// Set Time Excursion for First and Last Segment and the longest excursions
	/// </summary>
	/// <param name="previousIntervalZone">The previous value interval zone name</param>
	/// <param name="currentIntervalZone">The current value interval zone name.</param>
	/// <param name="value">The value for the current time excursion.</param>
	private void SetSegmentTimeExcursions(IntervalZone previousIntervalZone, IntervalZone currentIntervalZone, TimeSpan value)
	{
		// Each case extends the run for every threshold the value is beyond, continuing it when
		// the previous point was beyond the same threshold and restarting at one interval
		// otherwise. Last-segment lengths for thresholds not exceeded are zeroed, and
		// first-segment lengths copy the running ones while their gate flags allow.
		switch (currentIntervalZone)
		{
			case IntervalZone.None:
				{
					break;
				}

			case IntervalZone.Zone0:
				{
					#region Zone 1
					this.ResetLastSegmentLowerZones();
					if (previousIntervalZone == IntervalZone.Zone0)
					{
						this.mtimsZ0SegmentTimeExcursion += value;
						this.mtimsLastSegmentZ0TimeExcursion += value;
					}
					else
					{
						this.mtimsZ0SegmentTimeExcursion = value;
						this.mtimsLastSegmentZ0TimeExcursion = value;
					}

					// Example, 5-minute interval, zones Zone4, Zone2, Zone0, Zone0, Zone4: Z2 and
					// Z3 start at 5, the Zone0 step starts Z0 and Z1 at 5 and grows Z2 and Z3 to
					// 10, the next gives 10, 10, 15 and 15, and Zone4 clears every run.
					switch (previousIntervalZone)
					{
						case IntervalZone.Zone0:
						case IntervalZone.Zone1:
							{
								this.mtimsZ1SegmentTimeExcursion += value;
								this.mtimsZ2SegmentTimeExcursion += value;
								this.mtimsZ3SegmentTimeExcursion += value;
								this.mtimsLastSegmentZ1TimeExcursion += value;
								this.mtimsLastSegmentZ2TimeExcursion += value;
								this.mtimsLastSegmentZ3TimeExcursion += value;
								break;
							}

						case IntervalZone.Zone2:
							{
								this.mtimsZ1SegmentTimeExcursion = value;
								this.mtimsZ2SegmentTimeExcursion += value;
								this.mtimsZ3SegmentTimeExcursion += value;
								// Previous point in Zone3 was not beyond Z1, so the last-segment
								// Z1 restarts at one interval, like the running segment counter.
								this.mtimsLastSegmentZ1TimeExcursion = value;
								this.mtimsLastSegmentZ2TimeExcursion += value;
								this.mtimsLastSegmentZ3TimeExcursion += value;
								break;
							}

						case IntervalZone.Zone3:
							{
								this.mtimsZ1SegmentTimeExcursion = value;
								this.mtimsZ2SegmentTimeExcursion = value;
								this.mtimsZ3SegmentTimeExcursion += value;
								this.mtimsLastSegmentZ1TimeExcursion = value;
								this.mtimsLastSegmentZ2TimeExcursion = value;
								this.mtimsLastSegmentZ3TimeExcursion += value;
								break;
							}

						case IntervalZone.None:
						case IntervalZone.Zone4:
						case IntervalZone.Zone5:
						case IntervalZone.Zone6:
						case IntervalZone.Zone7:
							{
								this.mtimsZ1SegmentTimeExcursion = value;
								this.mtimsZ2SegmentTimeExcursion = value;
								this.mtimsZ3SegmentTimeExcursion = value;
								this.mtimsLastSegmentZ1TimeExcursion = value;
								this.mtimsLastSegmentZ2TimeExcursion = value;
								this.mtimsLastSegmentZ3TimeExcursion = value;
								break;
							}

						default:
							{
								throw new InvalidOperationException(StringTable.aal(37947));
							}
					}

					// First-segment Z0 grows only while no point has been in IntervalZone.Zone1 to
					// Zone7, so the value has stayed beyond Z0 since the first point; each
					// following test allows one more inner band.
					if (this.mbZone8NotReached
						&& this.mbZone7NotReached
						&& this.mbZone6NotReached
						&& this.mbZone5NotReached
						&& this.mbZone4NotReached
						&& this.mbZone3NotReached
						&& this.mbZone2NotReached)
					{
						this.mtimsFirstSegmentZ0TimeExcursion = this.mtimsZ0SegmentTimeExcursion;
					}

					if (this.mbZone8NotReached
						&& this.mbZone7NotReached
						&& this.mbZone6NotReached
						&& this.mbZone5NotReached
						&& this.mbZone4NotReached
						&& this.mbZone3NotReached)
					{
						this.mtimsFirstSegmentZ1TimeExcursion = this.mtimsZ1SegmentTimeExcursion;
					}

					if (this.mbZone8NotReached
						&& this.mbZone7NotReached
						&& this.mbZone6NotReached
						&& this.mbZone5NotReached
						&& this.mbZone4NotReached)
					{
						this.mtimsFirstSegmentZ2TimeExcursion = this.mtimsZ2SegmentTimeExcursion;
					}

					if (this.mbZone8NotReached
						&& this.mbZone7NotReached
						&& this.mbZone6NotReached
						&& this.mbZone5NotReached)
					{
						this.mtimsFirstSegmentZ3TimeExcursion = this.mtimsZ3SegmentTimeExcursion;
					}

					this.mbZone1NotReached = false;
					break;
					#endregion
				}

			case IntervalZone.Zone1:
				{
					#region Zone 2
					this.ResetLastSegmentLowerZones();
					this.mtimsLastSegmentZ0TimeExcursion = TimeSpan.Zero;
					if (previousIntervalZone == IntervalZone.Zone1 || previousIntervalZone == IntervalZone.Zone0)
					{
						this.mtimsZ1SegmentTimeExcursion += value;
						this.mtimsLastSegmentZ1TimeExcursion += value;
					}
					else
					{
						this.mtimsZ1SegmentTimeExcursion = value;
						this.mtimsLastSegmentZ1TimeExcursion = value;
					}

					switch (previousIntervalZone)
					{
						case IntervalZone.Zone0:
						case IntervalZone.Zone1:
						case IntervalZone.Zone2:
							{
								this.mtimsZ2SegmentTimeExcursion += value;
								this.mtimsZ3SegmentTimeExcursion += value;
								this.mtimsLastSegmentZ2TimeExcursion += value;
								this.mtimsLastSegmentZ3TimeExcursion += value;
								break;
							}

						case IntervalZone.Zone3:
							{
								this.mtimsZ2SegmentTimeExcursion = value;
								this.mtimsZ3SegmentTimeExcursion += value;
								this.mtimsLastSegmentZ2TimeExcursion = value;
								this.mtimsLastSegmentZ3TimeExcursion += value;
								break;
							}

						case IntervalZone.None:
						case IntervalZone.Zone4:
						case IntervalZone.Zone5:
						case IntervalZone.Zone6:
						case IntervalZone.Zone7:
							{
								this.mtimsZ2SegmentTimeExcursion = value;
								this.mtimsZ3SegmentTimeExcursion = value;
								this.mtimsLastSegmentZ2TimeExcursion = value;
								this.mtimsLastSegmentZ3TimeExcursion = value;
								break;
							}

						default:
							{
								throw new InvalidOperationException(StringTable.aal(37947));
							}
					}

					if (this.mbZone8NotReached
						&& this.mbZone7NotReached
						&& this.mbZone6NotReached
						&& this.mbZone5NotReached
						&& this.mbZone4NotReached
						&& this.mbZone3NotReached)
					{
						this.mtimsFirstSegmentZ1TimeExcursion = this.mtimsZ1SegmentTimeExcursion;
					}

					if (this.mbZone8NotReached
						&& this.mbZone7NotReached
						&& this.mbZone6NotReached
						&& this.mbZone5NotReached
						&& this.mbZone4NotReached)
					{
						this.mtimsFirstSegmentZ2TimeExcursion = this.mtimsZ2SegmentTimeExcursion;
					}

					if (this.mbZone8NotReached
						&& this.mbZone7NotReached
						&& this.mbZone6NotReached
						&& this.mbZone5NotReached)
					{
						this.mtimsFirstSegmentZ3TimeExcursion = this.mtimsZ3SegmentTimeExcursion;
					}

					this.mbZone2NotReached = false;
					break;
					#endregion
				}

			case IntervalZone.Zone2:
				{
					#region Zone 3
					this.ResetLastSegmentLowerZones();
					this.mtimsLastSegmentZ0TimeExcursion = TimeSpan.Zero;
					this.mtimsLastSegmentZ1TimeExcursion = TimeSpan.Zero;
					if (previousIntervalZone == IntervalZone.Zone0
						|| previousIntervalZone == IntervalZone.Zone1
						|| previousIntervalZone == IntervalZone.Zone2)
					{
						this.mtimsZ2SegmentTimeExcursion += value;
						this.mtimsLastSegmentZ2TimeExcursion += value;
					}
					else
					{
						this.mtimsZ2SegmentTimeExcursion = value;
						this.mtimsLastSegmentZ2TimeExcursion = value;
					}

					switch (previousIntervalZone)
					{
						case IntervalZone.Zone0:
						case IntervalZone.Zone1:
						case IntervalZone.Zone2:
						case IntervalZone.Zone3:
							{
								this.mtimsZ3SegmentTimeExcursion += value;
								this.mtimsLastSegmentZ3TimeExcursion += value;
								break;
							}

						case IntervalZone.None:
						case IntervalZone.Zone4:
						case IntervalZone.Zone5:
						case IntervalZone.Zone6:
						case IntervalZone.Zone7:
							{
								this.mtimsZ3SegmentTimeExcursion = value;
								this.mtimsLastSegmentZ3TimeExcursion = value;
								break;
							}

						default:
							{
								throw new InvalidOperationException(StringTable.aal(37947));
							}
					}

					if (this.mbZone8NotReached
						&& this.mbZone7NotReached
						&& this.mbZone6NotReached
						&& this.mbZone5NotReached
						&& this.mbZone4NotReached)
					{
						this.mtimsFirstSegmentZ2TimeExcursion = this.mtimsZ2SegmentTimeExcursion;
					}

					if (this.mbZone8NotReached
						&& this.mbZone7NotReached
						&& this.mbZone6NotReached
						&& this.mbZone5NotReached)
					{
						this.mtimsFirstSegmentZ3TimeExcursion = this.mtimsZ3SegmentTimeExcursion;
					}

					this.mbZone3NotReached = false;
					break;
					#endregion
				}

			case IntervalZone.Zone3:
				{
					#region Zone 4
					this.ResetLastSegmentLowerZones();
					this.mtimsLastSegmentZ0TimeExcursion = TimeSpan.Zero;
					this.mtimsLastSegmentZ1TimeExcursion = TimeSpan.Zero;
					this.mtimsLastSegmentZ2TimeExcursion = TimeSpan.Zero;
					if (previousIntervalZone == IntervalZone.Zone0
						|| previousIntervalZone == IntervalZone.Zone1
						|| previousIntervalZone == IntervalZone.Zone2
						|| previousIntervalZone == IntervalZone.Zone3)
					{
						this.mtimsZ3SegmentTimeExcursion += value;
						this.mtimsLastSegmentZ3TimeExcursion += value;
					}
					else
					{
						this.mtimsZ3SegmentTimeExcursion = value;
						this.mtimsLastSegmentZ3TimeExcursion = value;
					}

					if (this.mbZone8NotReached
						&& this.mbZone7NotReached
						&& this.mbZone6NotReached
						&& this.mbZone5NotReached)
					{
						this.mtimsFirstSegmentZ3TimeExcursion = this.mtimsZ3SegmentTimeExcursion;
					}

					this.mbZone4NotReached = false;
					break;
					#endregion
				}

			// Back inside the range: every running and last-segment length restarts at zero,
			// ending all excursions, while the longest values keep their maxima.
			case IntervalZone.Zone4:
				{
					#region Zone 5
					this.mtimsZ0SegmentTimeExcursion = TimeSpan.Zero;
					this.mtimsZ1SegmentTimeExcursion = TimeSpan.Zero;
					this.mtimsZ2SegmentTimeExcursion = TimeSpan.Zero;
					this.mtimsZ3SegmentTimeExcursion = TimeSpan.Zero;
					this.mtimsZ5SegmentTimeExcursion = TimeSpan.Zero;
					this.mtimsZ6SegmentTimeExcursion = TimeSpan.Zero;
					this.mtimsZ7SegmentTimeExcursion = TimeSpan.Zero;
					this.ResetLastSegmentLowerZones();
					this.ResetLastSegmentUpperZones();
					this.mbZone5NotReached = false;
					break;
					#endregion
				}

			case IntervalZone.Zone5:
				{
					#region Zone 6
					this.ResetLastSegmentUpperZones();
					this.mtimsLastSegmentZ7TimeExcursion = TimeSpan.Zero;
					this.mtimsLastSegmentZ6TimeExcursion = TimeSpan.Zero;
					if (previousIntervalZone == IntervalZone.Zone5
						|| previousIntervalZone == IntervalZone.Zone6
						|| previousIntervalZone == IntervalZone.Zone7)
					{
						this.mtimsZ5SegmentTimeExcursion += value;
						this.mtimsLastSegmentZ5TimeExcursion += value;
					}
					else
					{
						this.mtimsZ5SegmentTimeExcursion = value;
						this.mtimsLastSegmentZ5TimeExcursion = value;
					}

					// First-segment Z5 grows only while no point has yet been at or above the Z5
					// threshold (IntervalZone.Zone0 to Zone4).
					if (this.mbZone1NotReached
						&& this.mbZone2NotReached
						&& this.mbZone3NotReached
						&& this.mbZone4NotReached
						&& this.mbZone5NotReached)
					{
						this.mtimsFirstSegmentZ5TimeExcursion = this.mtimsZ5SegmentTimeExcursion;
					}

					this.mbZone6NotReached = false;
					break;
					#endregion
				}

			case IntervalZone.Zone6:
				{
					#region Zone 7
					this.ResetLastSegmentUpperZones();
					this.mtimsLastSegmentZ7TimeExcursion = TimeSpan.Zero;
					if (previousIntervalZone == IntervalZone.Zone6 || previousIntervalZone == IntervalZone.Zone7)
					{
						this.mtimsZ6SegmentTimeExcursion += value;
						this.mtimsLastSegmentZ6TimeExcursion += value;
					}
					else
					{
						this.mtimsZ6SegmentTimeExcursion = value;
						this.mtimsLastSegmentZ6TimeExcursion = value;
					}

					switch (previousIntervalZone)
					{
						case IntervalZone.None:
						case IntervalZone.Zone0:
						case IntervalZone.Zone1:
						case IntervalZone.Zone2:
						case IntervalZone.Zone3:
						case IntervalZone.Zone4:
							{
								this.mtimsZ5SegmentTimeExcursion = value;
								this.mtimsLastSegmentZ5TimeExcursion = value;
								break;
							}

						case IntervalZone.Zone5:
						case IntervalZone.Zone6:
						case IntervalZone.Zone7:
							{
								this.mtimsZ5SegmentTimeExcursion += value;
								this.mtimsLastSegmentZ5TimeExcursion += value;
								break;
							}

						default:
							{
								throw new InvalidOperationException(StringTable.aal(37947));
							}
					}

					if (this.mbZone1NotReached
						&& this.mbZone2NotReached
						&& this.mbZone3NotReached
						&& this.mbZone4NotReached
						&& this.mbZone5NotReached)
					{
						this.mtimsFirstSegmentZ5TimeExcursion = this.mtimsZ5SegmentTimeExcursion;
					}

					if (this.mbZone1NotReached
						&& this.mbZone2NotReached
						&& this.mbZone3NotReached
						&& this.mbZone4NotReached
						&& this.mbZone5NotReached
						&& this.mbZone6NotReached)
					{
						this.mtimsFirstSegmentZ6TimeExcursion = this.mtimsZ6SegmentTimeExcursion;
					}

					this.mbZone7NotReached = false;
					break;
					#endregion
				}

			case IntervalZone.Zone7:
				{
					#region Zone 8
					this.ResetLastSegmentUpperZones();
					if (previousIntervalZone == IntervalZone.Zone7)
					{
						this.mtimsZ7SegmentTimeExcursion += value;
						this.mtimsLastSegmentZ7TimeExcursion += value;
					}
					else
					{
						this.mtimsZ7SegmentTimeExcursion = value;
						this.mtimsLastSegmentZ7TimeExcursion = value;
					}

					// A previous Zone5 was beyond Z5 but not Z6, so the Z5 run continues while the
					// Z6 run restarts at one interval.
					switch (previousIntervalZone)
					{
						case IntervalZone.None:
						case IntervalZone.Zone0:
						case IntervalZone.Zone1:
						case IntervalZone.Zone2:
						case IntervalZone.Zone3:
						case IntervalZone.Zone4:
							{
								this.mtimsZ5SegmentTimeExcursion = value;
								this.mtimsZ6SegmentTimeExcursion = value;
								this.mtimsLastSegmentZ5TimeExcursion = value;
								this.mtimsLastSegmentZ6TimeExcursion = value;
								break;
							}

						case IntervalZone.Zone5:
							{
								this.mtimsZ5SegmentTimeExcursion += value;
								this.mtimsZ6SegmentTimeExcursion = value;
								this.mtimsLastSegmentZ5TimeExcursion += value;
								this.mtimsLastSegmentZ6TimeExcursion = value;
								break;
							}

						case IntervalZone.Zone6:
						case IntervalZone.Zone7:
							{
								this.mtimsZ5SegmentTimeExcursion += value;
								this.mtimsZ6SegmentTimeExcursion += value;
								this.mtimsLastSegmentZ5TimeExcursion += value;
								this.mtimsLastSegmentZ6TimeExcursion += value;
								break;
							}

						default:
							{
								throw new InvalidOperationException(StringTable.aal(37947));
							}
					}

					if (this.mbZone1NotReached
						&& this.mbZone2NotReached
						&& this.mbZone3NotReached
						&& this.mbZone4NotReached
						&& this.mbZone5NotReached)
					{
						this.mtimsFirstSegmentZ5TimeExcursion = this.mtimsZ5SegmentTimeExcursion;
					}

					if (this.mbZone1NotReached
						&& this.mbZone2NotReached
						&& this.mbZone3NotReached
						&& this.mbZone4NotReached
						&& this.mbZone5NotReached
						&& this.mbZone6NotReached)
					{
						this.mtimsFirstSegmentZ6TimeExcursion = this.mtimsZ6SegmentTimeExcursion;
					}

					if (this.mbZone1NotReached
						&& this.mbZone2NotReached
						&& this.mbZone3NotReached
						&& this.mbZone4NotReached
						&& this.mbZone5NotReached
						&& this.mbZone6NotReached
						&& this.mbZone7NotReached)
					{
						this.mtimsFirstSegmentZ7TimeExcursion = this.mtimsZ7SegmentTimeExcursion;
					}

					this.mbZone8NotReached = false;
					break;
					#endregion
				}

			default:
				{
					throw new InvalidOperationException(StringTable.aal(37947));
				}
		}

		// Long alarm check, we will just write the maximum values to avoid a lot of empty code lines
		if (this.mtimsZ0SegmentTimeExcursion > this.mtimsZ0TimeLongestExcursion)
		{
			// These maxima are compared after every point, so a run's length is kept even after a
			// later Zone4 point zeroes the running value.
			this.mtimsZ0TimeLongestExcursion = this.mtimsZ0SegmentTimeExcursion;
		}
		if (this.mtimsZ1SegmentTimeExcursion > this.mtimsZ1TimeLongestExcursion)
		{
			this.mtimsZ1TimeLongestExcursion = this.mtimsZ1SegmentTimeExcursion;
		}
		if (this.mtimsZ2SegmentTimeExcursion > this.mtimsZ2TimeLongestExcursion)
		{
			this.mtimsZ2TimeLongestExcursion = this.mtimsZ2SegmentTimeExcursion;
		}
		if (this.mtimsZ3SegmentTimeExcursion > this.mtimsZ3TimeLongestExcursion)
		{
			this.mtimsZ3TimeLongestExcursion = this.mtimsZ3SegmentTimeExcursion;
		}
		if (this.mtimsZ5SegmentTimeExcursion > this.mtimsZ5TimeLongestExcursion)
		{
			this.mtimsZ5TimeLongestExcursion = this.mtimsZ5SegmentTimeExcursion;
		}
		if (this.mtimsZ6SegmentTimeExcursion > this.mtimsZ6TimeLongestExcursion)
		{
			this.mtimsZ6TimeLongestExcursion = this.mtimsZ6SegmentTimeExcursion;
		}
		if (this.mtimsZ7SegmentTimeExcursion > this.mtimsZ7TimeLongestExcursion)
		{
			this.mtimsZ7TimeLongestExcursion = this.mtimsZ7SegmentTimeExcursion;
		}
	}

	#endregion
}
