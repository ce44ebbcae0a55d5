using System;
using System.Collections.Generic;
using System.Data;
using FENRETOR.Viewer.Common;

/// <summary>
/// What the controller asks of every report builder: it hands over the views' images,
/// statistics, legends and marker labels, then takes the report's data set and parameters.
/// </summary>
internal abstract class ReportBase
{
    public abstract void SaveZoomAndStatisticsToReportData(string zoomName, DateTime begin, DateTime end, double yMin, double yMax, double y2Min, double y2Max, byte[] image, IDataReportStatistics statistics);

    public abstract void SaveLegendUserControlPropertiesToReportData(DataTable legendUserControlProperties);

    public abstract void SaveLegendUserControlToReportData(DataSet legendUserControl);

    public abstract void SavePaintedMarkerPerZoomToReportData(Dictionary<string, List<char>> paintedMarkerPerZoom);

    public abstract DataSet GetReportData();

    public abstract Dictionary<string, object> GetReportParameter();
}
