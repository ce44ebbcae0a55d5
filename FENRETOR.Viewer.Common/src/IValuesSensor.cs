/*
 * A sensor's measurement points in UTC, plus lists for the model's current time zone, either whole
 * or limited to a start and end range.
 */
using System;
using System.Collections.Generic;
using FENRETOR.Libero.DataConverter;

namespace FENRETOR.Viewer.Common
{
    public interface IValuesSensor
    {
        uint ID { get; }

        List<MeasurementValue> DataPointListUTC { get; }

        List<MeasurementValue> GetDataPointListCurrentTimeZone(IModel model);

        List<MeasurementValue> GetDataPointListCurrentTimeZone(IModel model, DateTime dataRangeStart, DateTime dataRangeEnd);
    }
}
