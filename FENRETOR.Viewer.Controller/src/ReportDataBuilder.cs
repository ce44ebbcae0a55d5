using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;

/// <summary>
/// Builds the combined report for joined logger recordings: takes the assessment report and the
/// legend report, then reorders and extends the legend rows to follow the model's join order.
/// </summary>
internal class ReportDataBuilder : ReportBase
{
	#region fields

	private AssessmentReportBuilder _reportWriterTemperatureJoin;
	private StandardReportBuilder _legendUserControlJoin;
	private string _gstrStopTime;
	private Dictionary<int, byte[]> _dictionaryOfColorPictures;
	private Dictionary<int, IDataReportStatistics> _dicDataReportStatistics;
	private Dictionary<string, List<char>> _dicSensorStatus;
	private IModel _model;
	private IController _controller;
	
	#endregion

	#region ctor

	public ReportDataBuilder(IModel model, IController controller)
	{
		this._controller = controller;
		this._model = model;
		this._dictionaryOfColorPictures = new Dictionary<int, byte[]>();
		this._dicDataReportStatistics = new Dictionary<int, IDataReportStatistics>();
        this._dicSensorStatus = new Dictionary<string, List<char>>();
		_reportWriterTemperatureJoin = new AssessmentReportBuilder(model, controller);
		_legendUserControlJoin = new StandardReportBuilder(model, controller);
	}

	#endregion

	#region functions

	#region public functions
	/// <summary>
	/// returns the dataset for the graph
	/// contains all data like specified in the design-documentation
	/// </summary>
	public DataSet BuildReportDataSet()
	{
		//get data from the assessment report
		DataSet objResult = _reportWriterTemperatureJoin.BuildReportDataSet();
		//get the legend data
		DataSet objLegendResult = _legendUserControlJoin.BuildReport(_reportWriterTemperatureJoin.missingValuesDeclined, _reportWriterTemperatureJoin.missingValuesAccepted);

		// The result is the assessment report's data set, extended by the join tables built below
		// in the join order of the model.
		DataSet tempResDs = objResult;

		// If either source dataset is null, the whole method returns null and nothing is cleared.
		if (objResult != null && objLegendResult != null)
		{
			//create the graph legend table with the manual entry columns in the right format for the graph part
			DataTable legendJoin = tempResDs.Tables.Add(ResourceReportAssessment.GraphLegendJoin);
			legendJoin.Columns.Add(ResourceReportAssessment.GraphDataSetColGraphIndex);
			legendJoin.Columns.Add(ResourceReportAssessment.GraphDataSetColID);
			legendJoin.Columns.Add(ResourceReportAssessment.GraphDataSetColSensorID);
			legendJoin.Columns.Add(ResourceReportAssessment.GraphDataSetColValue);
			legendJoin.Columns.Add(ResourceReportAssessment.GraphDataSetColUnit);
			legendJoin.Columns.Add(ResourceReportAssessment.GraphDataSetColStatement);
			legendJoin.Columns.Add(ResourceReportAssessment.GraphDataSetColEntered_by);

			//copy the join statistics, the joined files and manual entries of the legend
			tempResDs.Tables.Add(objLegendResult.Tables["StatisticsJoin"].Copy());
			tempResDs.Tables.Add(objLegendResult.Tables["UsedPdfInReport"].Copy());
			tempResDs.Tables.Add(objLegendResult.Tables["UsedManEntriesInReport"].Copy());

			//create a new datatable for the manual entry sections
			DataTable dt = new DataTable(ResourceReportAssessment.GraphLegendJoinDetails);
            dt.Columns.Add(ResourceReportAssessment.GraphDataSetColFilePath, typeof(String));
			dt.Columns.Add(ResourceReportAssessment.GraphDataSetColLoggerFile, typeof(String));
			dt.Columns.Add(ResourceReportAssessment.GraphDataSetColSensor, typeof(String));
			dt.Columns.Add(ResourceReportAssessment.GraphDataSetColSensorID, typeof(String));
            dt.Columns.Add(ResourceReportAssessment.GraphDataSetColStartTime, typeof(String));
            dt.Columns.Add(ResourceReportAssessment.GraphDataSetColEndTime, typeof(String));
            dt.Columns.Add(ResourceReportAssessment.GraphDataSetColColor, typeof(Byte[]));
			dt.Columns.Add(ResourceReportAssessment.GraphDataSetColSensorColorID, typeof(String));

			//the files are joined in the join order of the model
			{
				foreach (int intLoggerFileIndex in _model.MultiGraphJoinOrderList)
				{
					string _intLoggerGraphIndex = intLoggerFileIndex.ToString(ResourceReportAssessment.IndexFormat, CultureInfo.CurrentCulture);
					IDataPDF objRow;

					if (_model.DataPDFDictionary.TryGetValue(intLoggerFileIndex, out objRow))
					{
						//the stop time is taken from the last file joined
						_gstrStopTime = objRow.JoinEndTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture);

						IDataPDF ddpdf;
						// A logger without loaded PDF data adds neither source rows, nor manual
						// entries, nor a moved graph line.
						if (_model.DataPDFDictionary.TryGetValue(intLoggerFileIndex, out ddpdf))
						{
							foreach (IConfigurationSensor sConfig in ddpdf.Configuration.ConfigurationSensorList)
                            {
                                // Only sensors selected for the current zoom get a source row, so
                                // the table matches what the graph shows.
                                if (!_model.GetIsSelectedSensorForCurrentZoom(ddpdf.UniqueID, sConfig.ID))
                                {
                                    continue;
                                }
                                else
                                {
                                    // Logger rows mark the Sensor column as not applicable; manual
                                    // rows below do the reverse with FilePath and LoggerFile.
                                    dt.Rows.Add(new object[] { 
									    ddpdf.FileName,//FilePath
									    ddpdf.Description.FileName,//LoggerFile
									    ResourceReportAssessment.NotApplicable,//Sensor
									    sConfig.ID.ToString(CultureInfo.InvariantCulture),//SensorID
									    ddpdf.JoinStartTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),//StartTime
									    ddpdf.JoinEndTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),//EndTime
									    ReportGetPictureInByte(ddpdf.GetChartColor(sConfig.ID)),//Color
									    _intLoggerGraphIndex});
                                }
							}

							//join manual entry in this section so we are sure the next section is the correct graph section
							int intManualIndex = intLoggerFileIndex + ApplicationGlobals.ManualIDOffset;
							// The manual entry index is the logger index plus ManualIDOffset, so
							// each manual entry follows directly after its own logger's rows.
							IDataManualEntryJoin objManualEntry;
							//check if this graph has a manual entry
							if (_model.MultiGraphManualEntryList.Contains(intManualIndex) && _model.DataManualEntryListJoin.TryGetValue(intManualIndex, out objManualEntry))
							{
								foreach (IManualDataSensor objManualType in objManualEntry.SensorData)
								{
									dt.Rows.Add(new object[] {
										ResourceReportAssessment.NotApplicable,//FilePath
										ResourceReportAssessment.NotApplicable,//LoggerFile
										intManualIndex.ToString(ResourceReportAssessment.IndexFormat, CultureInfo.CurrentCulture),//Sensor
										objManualType.SensorID.ToString(CultureInfo.InvariantCulture),//SensorID
										objManualEntry.JoinStartTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),//StartTime
										objManualEntry.JoinEndTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),//EndTime
										ReportGetPictureInByte(objManualType.ChartColor, objManualType.State),//Color
										intManualIndex.ToString(ResourceReportAssessment.IndexFormat, CultureInfo.CurrentCulture)});

									// The value shows the reading and its unit only when the state
									// is Ok; any other state shows the state name.
									string strValue = string.Empty;
									string strLink = string.Empty;

									//for the report we have to do some additional calculations so why not, i do it
									if (objManualType.State == HealtyEnum.Ok)
									{
										//now format it with the regional settings and the locale settings
										strValue = string.Format(ResourceReportAssessment.ManualSeriesFormatt,
											(objManualType.Value).ToString("F"),
											objManualEntry.GetUnitString(objManualType.SensorID));
									}
									else
									{
										strValue = objManualType.State.ToString();
									}

									// The entered-by text stays empty only when both user and date
									// are empty; if just one is set, the format still runs with
									// the other empty.
									if (objManualType.EnteredUser == string.Empty && objManualType.EnteredDate == string.Empty)
									{
										strLink = string.Empty;
									}
									else
									{
										strLink = string.Format(ResourceReportAssessment.ManualSeriesUserFormat, objManualType.EnteredUser, objManualType.EnteredDate);
									}
									// The graph index of a manual row is the formatted manual
									// index followed by the sensor ID, so each sensor of one entry
									// gets its own row.
									DataRow dataRow1 = tempResDs.Tables[ResourceReportAssessment.GraphLegendJoin].NewRow();
									dataRow1[ResourceReportAssessment.GraphDataSetColGraphIndex] =
                                    (intManualIndex.ToString(ResourceReportAssessment.IndexFormat, CultureInfo.CurrentCulture) + objManualType.SensorID.ToString());
									dataRow1[ResourceReportAssessment.GraphDataSetColID] =
                                    (intManualIndex.ToString(ResourceReportAssessment.IndexFormat, CultureInfo.CurrentCulture));
									dataRow1[ResourceReportAssessment.GraphDataSetColSensorID] =
                                    (objManualType.SensorID.ToString());
									dataRow1[ResourceReportAssessment.GraphDataSetColValue] =
                                    (strValue);
									dataRow1[ResourceReportAssessment.GraphDataSetColUnit] =
                                    (objManualEntry.GetUnitString(objManualType.SensorID));
									dataRow1[ResourceReportAssessment.GraphDataSetColStatement] =
                                    (objManualType.Statement);
									dataRow1[ResourceReportAssessment.GraphDataSetColEntered_by] =
                                    (strLink);
									tempResDs.Tables[ResourceReportAssessment.GraphLegendJoin].Rows.Add(dataRow1);
								}
							}
						}
					}
					else
					{
						ErrorHandler.LogInternalError(String.Format(ResourceReportAssessment.ErrorManualEntryFormat, _intLoggerGraphIndex));
					}
				}
			}

			// The details table is added even when no graph lines exist, so callers always find it
			// when the result is not null.
			tempResDs.Tables.Add(dt);

			//clear all data in the dictionaries, all data are transferred in the tempDataset dataset
			_dictionaryOfColorPictures.Clear();
            // The dictionaries are emptied after each build, so a second call starts from empty
            // caches.
            _dicDataReportStatistics.Clear();
            
            // Each status list is cleared before the dictionary, which also empties any list still
            // referenced elsewhere.
            foreach (List<char> list in this._dicSensorStatus.Values)
            {
                list.Clear();
            }
            this._dicSensorStatus.Clear();

		}
		else
		{
			objResult = null;
		}
		return objResult;
	}

	/// <summary>
	/// Renders a 12x12 square of one colour as BMP bytes, for the byte-array colour column of the
	/// source rows.
	/// </summary>
	private byte[] ReportGetPictureInByte(Color objSensorColor)
	{
		Bitmap colorBitsmap = new Bitmap(12, 12);
		for (int intWdith = 0; intWdith < colorBitsmap.Width; intWdith++)
		{
			for (int intHeight = 0; intHeight < colorBitsmap.Height; intHeight++)
			{
				colorBitsmap.SetPixel(intWdith, intHeight, objSensorColor);
			}
		}
		Stream stream = new MemoryStream();
		colorBitsmap.Save(stream, ImageFormat.Bmp);
		// Calling the stream.Seek(0, SeekOrigin.Begin) moves the internal position back to the beginning
        stream.Seek(0L, SeekOrigin.Begin);

		byte[] buffer = new byte[stream.Length];
        // The length is cast to Int32, which holds easily for a 12x12 bitmap.
        stream.Read(buffer, 0, Convert.ToInt32(stream.Length));

		stream.Close();

		return buffer;
	}

	/// <summary>
	/// A hidden manual reading gets a fully transparent swatch, so its legend row shows no colour
	/// while its table row is kept.
	/// </summary>
	private byte[] ReportGetPictureInByte(Color objSensorColor, HealtyEnum state)
	{
		if (state == HealtyEnum.Unknown)
		{
			objSensorColor = Color.Transparent;
		}
		return ReportGetPictureInByte(objSensorColor);
	}

	/// <summary>
	/// passes the information about one graph section
	/// to the legend and the assessment report
	/// </summary>
	public void SaveReportStatistics(string filePath, DateTime graphJoinStartTimeValue, DateTime graphJoinEndTimeValue,
											  double temperatureMinValue, double temperatureMaxValue,
											  double rHMinValue, double rHMaxValue, 
                                              byte[] sensorValue, 
                                              IDataReportStatistics dataReportStatistics)
	{
		// Both builders get the same statistics, so the legend and the assessment part of the join
		// report stay in step.
		this._legendUserControlJoin.StoreStatistics(filePath, graphJoinStartTimeValue, graphJoinEndTimeValue, temperatureMinValue, temperatureMaxValue, rHMinValue, rHMaxValue, sensorValue, dataReportStatistics);
		this._reportWriterTemperatureJoin.RegisterZoomData(filePath, graphJoinStartTimeValue, graphJoinEndTimeValue, temperatureMinValue, temperatureMaxValue, rHMinValue, rHMaxValue, sensorValue, dataReportStatistics);
	}

    /// <summary>
    /// passes the sensor status of the loggers to the legend
    /// </summary>
    /// <param name="loggerStatus"></param>
    public void SetTextListCache(Dictionary<String, List<char>> loggerStatus)
    {
        // Only the legend receives the sensor status; the assessment builder is not told.
        this._legendUserControlJoin.SetMarkerLabelsByView(loggerStatus);
    }

	/// <summary>
	/// legend for the view
	/// </summary>
	/// <param name="legendUserControl"></param>
	public override void SaveLegendUserControlToReportData(DataSet legendUserControl)
	{
	}

	/// <summary>
	/// legend properties for the view
	/// </summary>
	/// <param name="legendUserControlProperties"></param>
	public override void SaveLegendUserControlPropertiesToReportData(DataTable legendUserControlProperties)
	{
	}

	public override void SaveZoomAndStatisticsToReportData(string zoomName, DateTime begin, DateTime end, double yMin, double yMax, double y2Min, double y2Max, byte[] image, IDataReportStatistics statistics)
	{
		this.SaveReportStatistics(zoomName, begin, end, yMin, yMax, y2Min, y2Max, image, statistics);
	}

	public override void SavePaintedMarkerPerZoomToReportData(Dictionary<string, List<char>> paintedMarkerPerZoom)
	{
		this.SetTextListCache(paintedMarkerPerZoom);
	}

	public override DataSet GetReportData()
	{
		return this.BuildReportDataSet();
	}

	public override Dictionary<string, object> GetReportParameter()
	{
		return this.ReportGetDictionary();
	}

	/// <summary>
	/// gets the dictionary for the replacements in the excel report
	/// </summary>
	public Dictionary<string, object> ReportGetDictionary()
	{
		// The header key is removed and then added again to replace the assessment text with the
		// join text; the other keys use Add and throw if the assessment dictionary already holds
		// them.
		Dictionary<string, object> objTmpReturnValue = _reportWriterTemperatureJoin.GetReportTexts();

		objTmpReturnValue.Remove(ResourceReportAssessment.ResourceXls_HeaderText1Bold);
		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_HeaderText1Bold, ResourceReportAssessment.HeaderText1BoldJoin);

        objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_SourceFilesCaption, ResourceReportAssessment.SourceFilesCaptionJoin);

		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_TimePeriodsCaption, ResourceReportAssessment.SelectedPeriodsJoin);

		// in join
		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_LoggerID, ResourceReportAssessment.LoggerID);

		// in join
		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_OriginalReportID, ResourceReportAssessment.OriginalReportID_short);
	
		// entry id
		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_EntryID, ResourceReportAssessment.EntryID);

		// manual entry sensor id
		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_ManualEntrySensorID, ResourceReportAssessment.SourceManualEntrySensorID);

		// start
		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_Start, ResourceReportAssessment.StartTime);

		// end
		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_End, ResourceReportAssessment.EndTime);

		// color
		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_Color, ResourceReportAssessment.Color);

		// manual entries
        objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_ManualEntriesCaption, ResourceReportAssessment.SourceManualCaptionJoin);

		// value
		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_Value, ResourceReportAssessment.SourceManualEntryValue);

		// statement
		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_Statement, ResourceReportAssessment.SourceManualEntryStatement);

		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_EnteredBy, ResourceReportAssessment.SourceManualEntryEnteredBy);

		// The stop time is set only by BuildReportDataSet; calling this first, or when no file
		// is joined, stores null or the previous build's value.
		objTmpReturnValue.Add(ResourceReportAssessment.ResourceXls_StopTime, _gstrStopTime);

		return objTmpReturnValue;
	}

	#endregion
	#endregion
}
