// Stand-in for the data logger device: the Cx blocks it reports, written from this project's callers (the Cx readers' word offsets).
using System;

namespace LiberoLogger
{
    /// <summary>
    /// Blocks of a Cx logger with configuration layout version 6: information 384 bytes,
    /// configuration 1024, texts 4096, status 512, each ending in its CRC.
    /// </summary>
    class CxLayout : BlockLayout
    {
        const uint ConfigVersion = 6;
        public override int ConfigSize { get { return 1024; } }
        public override int StringsSize { get { return 4096; } }
        /// <summary>Word 89: the configuration password (SHA-1, 20 bytes).</summary>
        public override int ConfigPasswordOffset { get { return 89 * 4; } }

        public override byte[] Information(Logger logger, uint now)
        {
            byte[] block = new byte[384];
            PutText(block, 0x00, logger.Firmware);
            PutText(block, 0x10, "Jan 01 2024");
            PutText(block, 0x20, "12:00:00");
            PutText(block, 0x30, "1.0");
            PutText(block, 0x40, logger.LoggerId.ToString());
            PutWord(block, 0x88, ConfigVersion);
            PutWord(block, 0x8C, logger.ConfigurationTime);
            PutWord(block, 0x90, logger.ProgrammingCounter);
            PutWord(block, 0x94, (uint)(logger.LoggerId / 10000000));
            PutWord(block, 0x98, (uint)(logger.LoggerId % 10000000));
            PutWord(block, 0x9C, 1);
            PutText(block, 0xA0, "Libero C");
            PutWord(block, 0xB4, (uint)logger.LoggerType);
            PutText(block, 0xB8, "C" + (logger.LoggerType - 57100));
            PutWord(block, 0xC4, now - 86400);
            // A multi-use logger expires with its battery; a single-use one at its expiry date.
            PutWord(block, 0xC8, now + (uint)logger.BatteryDays * 86400);
            PutWord(block, 376, logger.LoggerType > 57104 ? 0xD2D2D201 : 0xD2D2D200);
            return Stm32Crc.Seal(block);
        }

        public override byte[] Status(Logger logger, uint now)
        {
            byte[] block = new byte[512];
            PutWord(block, 0, now);
            // Word 68: remaining battery time in seconds.
            PutWord(block, 68 * 4, (uint)(logger.BatteryDays * 86400));
            PutWord(block, 504, 0xE1E1E101);
            return Stm32Crc.Seal(block);
        }
    }
}
