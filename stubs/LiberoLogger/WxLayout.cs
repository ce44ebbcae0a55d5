// Stand-in for the data logger device: the Wx blocks it reports, written from this project's callers (field places taken from the Wx readers' marshalled layouts).
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using FENRETOR.LiberoW.DataStruct;

namespace LiberoLogger
{
    /// <summary>
    /// Blocks of a Wx logger: information 512 bytes, configuration 1536, texts 7168, status 3584,
    /// each ending in its CRC. The places of the fields are those of the layouts that the program
    /// marshals the blocks with.
    /// </summary>
    class WxLayout : BlockLayout
    {
        static readonly Type info = typeof(InformationDataW).GetNestedType("ByteArrayStructW", BindingFlags.NonPublic);
        static readonly Type config = typeof(ConfigDataW).GetNestedType("ByteArrayStructW", BindingFlags.NonPublic);
        static readonly Type status = typeof(StatusDataW.StatusStructW);

        public override int ConfigSize { get { return 1536; } }
        public override int StringsSize { get { return 7168; } }
        public override int ConfigPasswordOffset { get { return At(config, "pwdReprogramming"); } }

        /// <summary>
        /// From the factory a Wx logger writes its reports in English ("en", code page "WIN").
        /// </summary>
        public override byte[] FactoryConfiguration()
        {
            byte[] block = new byte[ConfigSize];
            PutText(block, At(config, "szLanguage_ANSI"), "en");
            PutText(block, At(config, "szPDFencoding_ANSI"), "WIN");
            return block;
        }

        static int At(Type layout, string field)
        {
            return (int)Marshal.OffsetOf(layout, field);
        }

        public override byte[] Information(Logger logger, uint now)
        {
            byte[] block = new byte[512];
            PutText(block, At(info, "szFirmwareVersion_ANSI"), logger.Firmware);
            PutText(block, At(info, "szFirmwareDate_ANSI"), "Jan 01 2024");
            PutText(block, At(info, "szFirmwareTime_ANSI"), "12:00:00");
            PutText(block, At(info, "szHardwareVersion_ANSI"), "1.0");
            PutWord(block, At(info, "u32DeviceId"), (uint)logger.LoggerId);
            PutWord(block, At(info, "u32DeviceFamily"), 2);
            PutText(block, At(info, "szDeviceFamily_ANSI"), "Libero W");
            PutWord(block, At(info, "u32INF_DeviceType"), (uint)logger.LoggerType);
            PutText(block, At(info, "szDeviceType_ANSI"), "WX");
            PutWord(block, At(info, "timeInitialProgramming"), now - 86400);
            PutWord(block, At(info, "timeConfiguration"), logger.ConfigurationTime);
            PutWord(block, At(info, "u32ConfigProgrammingCounter"), logger.ProgrammingCounter);
            PutWord(block, At(info, "u32INF_ConfigVersion"), 1);
            return Stm32Crc.Seal(block);
        }

        public override byte[] Status(Logger logger, uint now)
        {
            byte[] block = new byte[3584];
            // Battery states: 1 is OK; a battery without days left reads as low.
            uint battery = logger.BatteryDays > 0 ? 1u : 0u;
            PutWord(block, At(status, "eOwnBatteryState"), battery);
            PutWord(block, At(status, "eRemoteBatteryStateSensor"), battery);
            PutWord(block, At(status, "u32SensorFirmwareVersion"), 712);
            PutWord(block, At(status, "u32SensorHardwareVersion"), 100);
            PutWord(block, At(status, "u32SensorId"), (uint)(logger.LoggerId % 1000000));
            PutWord(block, At(status, "timeSensorCalibrationDate"), logger.CalibrationDate);
            return Stm32Crc.Seal(block);
        }
    }
}
