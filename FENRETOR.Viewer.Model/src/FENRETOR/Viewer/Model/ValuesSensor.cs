/*
 * Holds the measurement values of one channel, copied from a two-dimensional struct array, and
 * hands them out either raw in UTC or as new lists shifted by the model's time zone offset.
 * Temperature values are also converted between Celsius and Fahrenheit when the configured unit
 * differs from the application's current unit. The constructor fills the list and ID once, and
 * each later call builds a fresh list from it. When the application shows only the last transit,
 * the converted list is cut down to the final run of transit points, and the date-range overload
 * filters that result.
 */
using System;
using System.Collections.Generic;

using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.Model
{
    public class ValuesSensor : IValuesSensor
    {
        /// <summary>
        /// Channel number plus one, set only when the source array has elements; otherwise it stays
        /// 0. It is matched against configuration sensor IDs to decide on unit conversion.
        /// </summary>
        private uint id;
        List<MeasurementValue> valueList;
        private readonly IConfiguration configuration;

        /// <summary>
        /// The configuration is kept for later conversion lookups. RetrieveValues fills the ID and
        /// value list right away.
        /// </summary>
        public ValuesSensor (ValuesListStructArray valuesListStructArray, byte channel, IConfiguration pdfConfiguration)
        {
            this.configuration = pdfConfiguration;
            this.RetrieveValues (valuesListStructArray, channel);
        }

        public uint ID
        {
            get
            {
                return this.id;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public List<MeasurementValue> DataPointListUTC
        {
            get
            {
                return this.valueList;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public List<MeasurementValue> GetDataPointListCurrentTimeZone(IModel model)
        {
            // Sized to the stored count, since every stored point gets one converted copy before
            // any transit trimming.
            List<MeasurementValue> dataPointListTimeZoneAndTemperatureUnit = new List<MeasurementValue>(this.valueList.Count);

            bool convert = false;

            // Conversion is switched on only when the sensor entry with this ID is a temperature
            // sensor and its configured unit differs from the current application unit.
            foreach (IConfigurationSensor configSensor in this.configuration.ConfigurationSensorList)
            {
                if (configSensor.ID == this.id)
                {
                    if (configSensor.Property == PropertyEnum.Temperature)
                    {
                        if (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit != this.configuration.TemperatureUnit)
                        {
                            convert = true;
                        }
                        break;
                    }
                }
            }

            foreach (MeasurementValue mValue in this.valueList)
            {
                // A new object is built for each point so the stored list keeps UTC times and
                // original units across repeated calls.
                MeasurementValue mValueConvert = new MeasurementValue
                {
                    Alarm = mValue.Alarm,
                    Channel = mValue.Channel,
                    Sequence = mValue.Sequence,
                    State = mValue.State,
                    Time = mValue.Time + model.TimeZoneOffset,
                    Transit = mValue.Transit
                };
                if (convert)
                {
                    // The source unit comes from the configuration, and the target is the
                    // application's current unit.
                    switch (this.configuration.TemperatureUnit)
                    {
                        case TemperatureUnitEnum.Celsius:
                            {
                                if (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit != TemperatureUnitEnum.Fahrenheit)
                                {
                                    ErrorHandler.ShowErrorMessage(Formats.LanguageFormatRessource.ParlogReport_ValueIsNotTransformed_Exception);
                                    break;
                                }

                                // Example: 20 °C becomes 20 × 1.8 + 32 = 68.0 °F, rounded to one
                                // decimal place.
                                mValueConvert.Value = (float)Math.Round((mValue.Value * 1.8f) + 32f, 1);
                                break;
                            }
                        case TemperatureUnitEnum.Fahrenheit:
                            {
                                if (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit != TemperatureUnitEnum.Celsius)
                                {
                                    ErrorHandler.ShowErrorMessage(Formats.LanguageFormatRessource.ParlogReport_ValueIsNotTransformed_Exception);
                                    break;
                                }

                                // Example: 100 °F becomes (100 − 32) × 5 / 9 = 37.77…, rounded to
                                // 37.8 °C.
                                mValueConvert.Value = (float)Math.Round((mValue.Value - 32f) * 5f / 9f, 1);
                                break;
                            }
                        default:
                            {
                                // A configured unit other than Celsius or Fahrenheit cannot be
                                // converted, so the whole call fails.
                                throw new InvalidOperationException(Formats.LanguageFormatRessource.ParlogReport_UnknownTemperatureUnit_Exception);
                            }
                    }
                }
                else
                {
                    mValueConvert.Value = mValue.Value;
                }

                dataPointListTimeZoneAndTemperatureUnit.Add(mValueConvert);
            }
            // Trimming runs after conversion, so the kept points already carry local times and
            // converted values.
            if (ApplicationSettingsProfile.Instance.ShowLastTransitArrived)
            {
                dataPointListTimeZoneAndTemperatureUnit = CheckListForConsistentTransit(dataPointListTimeZoneAndTemperatureUnit);
            }
            return dataPointListTimeZoneAndTemperatureUnit;
        }

        private enum TransitState
        {
            Initial,
            Transit,
            Landed
        }

        /// <summary>
        /// Keeps only the last unbroken run of transit points. A non-transit point marks the run as
        /// landed, and the next transit point clears the list. Example: transit flags T, T, F, T
        /// give only the fourth point. Non-transit points are never kept, and a list with no
        /// transit points comes back empty.
        /// </summary>
        private static List<MeasurementValue> CheckListForConsistentTransit(List<MeasurementValue> datapointListToCheck)
        {
            List<MeasurementValue> list = new List<MeasurementValue>();
            TransitState transitPhase = TransitState.Initial;
            foreach (MeasurementValue mv in datapointListToCheck)
            {
                if (mv.Transit)
                {
                    if (transitPhase == TransitState.Landed)
                    {
                        if (list.Count > 0)
                        {
                            list.Clear();
                        }
                    }

                    list.Add(mv);
                    transitPhase = TransitState.Transit;
                }
                else
                {
                    transitPhase = TransitState.Landed;
                }
            }
            return list;
        }
        /// <summary>
        /// Gets the datapoint list in current time zone with exact dates.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="dataRangeStart">The data range start.</param>
        /// <param name="dataRangeEnd">The data range end.</param>
        /// <returns>List of MeasurementValue</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public List<MeasurementValue> GetDataPointListCurrentTimeZone(IModel model, DateTime dataRangeStart, DateTime dataRangeEnd)
        {
            // DateTime.MinValue and DateTime.MaxValue together mean no range, so the unfiltered
            // list is returned. Both bounds are inclusive and are compared with the shifted local
            // times.
            if (dataRangeStart != DateTime.MinValue || dataRangeEnd != DateTime.MaxValue)
            {
                var dataPointList = new List<MeasurementValue>();
                foreach (MeasurementValue currentDataPoint in this.GetDataPointListCurrentTimeZone(model))
                {
                    if (currentDataPoint.Time >= dataRangeStart && currentDataPoint.Time <= dataRangeEnd)
                    {
                        dataPointList.Add(currentDataPoint);
                    }
                }

                return dataPointList;
            }

            return this.GetDataPointListCurrentTimeZone(model);
        }

        private void RetrieveValues (ValuesListStructArray valuesListStructArray, byte channel)
        {
            this.valueList = new List<MeasurementValue> ();
            // With an empty source array, the list stays empty and the ID stays 0.
            if (valuesListStructArray.Array.Length > 0)
            {
                this.id = (uint) (channel + 1);
                // Copies the row selected by the channel, columns 0 through DatapointCount − 1, so
                // the same DatapointCount is used for every channel.
                MeasurementValue[] measurementValueArray = new MeasurementValue[valuesListStructArray.DatapointCount];
                for (int datapointCounter = 0; datapointCounter < (long) valuesListStructArray.DatapointCount; datapointCounter++)
                {
                    measurementValueArray[datapointCounter] = valuesListStructArray.Array[(int) channel, datapointCounter];
                }
                this.valueList.AddRange (measurementValueArray);
            }
        }
    }
}
