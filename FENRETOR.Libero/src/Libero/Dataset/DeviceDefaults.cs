/*
 * Returns fixed per-device limits keyed by a numeric logger type: the lowest and highest value a
 * channel accepts, and the shortest logging interval. DeviceMinValue and DeviceMaxValue select
 * first by channel, then for channel 1 by temperature unit and then by logger type. Types 0xDF10
 * and 0xDF11 have their own lower bounds, and 0xDF11 also has its own upper bound. Any logger type
 * or channel not listed yields 9999 rather than an exception. The methods hold no state, so they
 * can be called in any order.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    public static class DeviceDefaults
    {
        public static Int16 DeviceMinValue(Int32 LoggerType, Int32 Channel, ConfigurationPDF.TemperatureUnitType TempUnit)
        {
            // Only channels 1 and 2 are known, and channel 2 has a fixed range that ignores both
            // logger type and unit.
            switch (Channel)
            {
                case 1:
                    {
                        // Fahrenheit limits are the Celsius limits of the else branch converted
                        // with F = C × 1.8 + 32. For example, -110 °C gives -166 °F and -200 °C
                        // gives -328 °F, while -40 is the same in both units.
                        if (TempUnit == ConfigurationPDF.TemperatureUnitType.Fahrenheit)
                        {
                            switch (LoggerType)
                            {
                                case 0xDF0D:
                                case 0xDF0E:
                                case 0xDF0F:
                                case 0xDF12:
                                case 0xDF13:
                                case 0xDF71: return -40;
                                case 0xDF10: return -166;
                                case 0xDF11: return -328;

                            }

                            // This is reached only when the logger type matched no case. Both unit
                            // branches return, so case 1 never falls into case 2.
                            return 9999;
                        }
                        else
                        {
                            switch (LoggerType)
                            {
                                case 0xDF0D:
                                case 0xDF0E:
                                case 0xDF0F:
                                case 0xDF12:
                                case 0xDF13:
                                case 0xDF71: return -40;
                                case 0xDF10: return -110;
                                case 0xDF11: return -200;

                            }

                            return 9999;
                        }
                    }
                case 2:
                    return 0;
                default:
                    return 9999;    // unknown channel
            }
        }

        public static Int16 DeviceMaxValue(Int32 LoggerType, Int32 Channel, ConfigurationPDF.TemperatureUnitType TempUnit)
        {
            switch (Channel)
            {
                case 1:
                    {
                        // Upper bounds follow the same conversion as the lower ones: 70 °C is 158
                        // °F and 400 °C is 752 °F. Unlike the minimum, 0xDF10 shares the common
                        // upper bound here.
                        if (TempUnit == ConfigurationPDF.TemperatureUnitType.Fahrenheit)
                        {
                            switch (LoggerType)
                            {
                                case 0xDF0D:
                                case 0xDF0E:
                                case 0xDF0F:
                                case 0xDF10:
                                case 0xDF12:
                                case 0xDF13:
                                case 0xDF71: return 158;
                                case 0xDF11: return 752;
                            }

                            return 9999;
                        }
                        else
                        {
                            switch (LoggerType)
                            {
                                case 0xDF0D:
                                case 0xDF0E:
                                case 0xDF0F:
                                case 0xDF10:
                                case 0xDF12:
                                case 0xDF13:
                                case 0xDF71: return 70;
                                case 0xDF11: return 400;
                            }

                            return 9999;
                        }
                    }
                // This pairs with the 0 returned by DeviceMinValue for channel 2, giving the range
                // 0 to 100 for every logger type and unit.
                case 2:
                    return 100;
                default:
                    return 9999;    // unknown channel
            }
        }

        /// <summary>
        /// Manufacturing mode allows a shorter minimum: 1 for most listed types and 2 for 0xDF11 to
        /// 0xDF13. Normal mode gives 60 to every listed type, and unlisted types get 300 in both
        /// modes.
        /// </summary>
        public static Int32 MinimumLoggingInverval(Int32 LoggerType, bool ManufacturingMode)
        {
            if (ManufacturingMode)
            {
                switch (LoggerType)
                {
                    case 0xDF0D:
                    case 0xDF0E:
                    case 0xDF0F:
                    case 0xDF10:
                    case 0xDF71: return 1;
                    case 0xDF11:
                    case 0xDF12:
                    case 0xDF13: return 2;
                }

                return 300;

            }


            switch (LoggerType)
            {
                case 0xDF0D:
                case 0xDF0E:
                case 0xDF0F:
                case 0xDF10:
                case 0xDF11:
                case 0xDF12:
                case 0xDF13:
                case 0xDF71: return 60;
            }

            return 300;
        }

    }
}
