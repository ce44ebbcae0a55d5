/*
 * Reads single on/off flags out of packed UInt32 settings words for display, alarm, warning, PDF
 * report, event and buzzer options. Each public method takes one word, ANDs it with one fixed bit
 * and returns true when that bit is set. To read several flags, callers pass the same word to
 * several methods. No method reads or writes fields of the partial class, so the calls share no
 * state and can run in any order. Bits that no method tests have no effect on any result.
 */
using System;
using System.CodeDom;
using System.Net.Mime;
using System.Security.Cryptography;

namespace FENRETOR.Libero.Dataset
{    
    public partial class LiberoDataset
    {
        /// <summary>
        /// Tests bit 0 (value 1) of the display word. For example, 0x5 has bits 0 and 2 set, so
        /// this method and DisplayModeWarnIndicatorNotDisplayedWx return true, while
        /// DisplayModeAlarmIndicatorNotDisplayedWx returns false.
        /// </summary>
        public bool DisplayModeValueNotDisplayedWx(UInt32 DisplayModeBitMask)
        {
            try
            {
                // The mask has a single bit, so comparing the masked value with the mask is the
                // same as testing it for non-zero. The AND clears every other bit of the word, so
                // those bits cannot change the result.
                if ((DisplayModeBitMask & 0x00000001) == 0x00000001)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 1 (value 2) of the display word. A word of 0 makes all three display checks
        /// return false.
        /// </summary>
        public bool DisplayModeAlarmIndicatorNotDisplayedWx(UInt32 DisplayModeBitMask)
        {
            try
            {
                if ((DisplayModeBitMask & 0x00000002) == 0x00000002)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 2 (value 4), the highest bit that the display checks read. A word with only
        /// higher bits set, such as 0xFFFFFFF8, gives false in all three display checks.
        /// </summary>
        public bool DisplayModeWarnIndicatorNotDisplayedWx(UInt32 DisplayModeBitMask)
        {
            try
            {
                if ((DisplayModeBitMask & 0x00000004) == 0x00000004)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 0 of the alarm word. The four alarm checks read bits 0 to 3, so only the low
        /// four bits of that word can change their results.
        /// </summary>
        public bool AlarmModeAlarmzonesWx(UInt32 AlarmModeBitMask)
        {
            try
            {
                if ((AlarmModeBitMask & 0x00000001) == 0x00000001)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 1 (value 2) of the alarm word. A word of 0x3 gives true here and in
        /// AlarmModeAlarmzonesWx.
        /// </summary>
        public bool AlarmModeAcknowledgementPDFWx(UInt32 AlarmModeBitMask)
        {
            try
            {
                if ((AlarmModeBitMask & 0x00000002) == 0x00000002)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 2 (value 4) of the alarm word, independent of the other alarm bits.
        /// </summary>
        public bool AlarmModeAcknowledgementButtonWx(UInt32 AlarmModeBitMask)
        {
            try
            {
                if ((AlarmModeBitMask & 0x00000004) == 0x00000004)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 3 (value 8) of the alarm word. A word of 0xF sets all four alarm flags at
        /// once.
        /// </summary>
        public bool AlarmModeAcknowledgementZoneWx(UInt32 AlarmModeBitMask)
        {
            try
            {
                if ((AlarmModeBitMask & 0x00000008) == 0x00000008)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 0 of the warning word. The warning checks use bits 0, 1, 2 and 4, so none of
        /// them reads bit 3 (value 8) of that word.
        /// </summary>
        public bool WarningModeWarnzonesWx(UInt32 WarnModeBitMask)
        {
            try
            {
                if ((WarnModeBitMask & 0x00000001) == 0x00000001)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 1 (value 2) of the warning word.
        /// </summary>
        public bool WarningModeCalibrationWx(UInt32 WarnModeBitMask)
        {
            try
            {
                if ((WarnModeBitMask & 0x00000002) == 0x00000002)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 2 (value 4) of the warning word. For 0x14, this method and
        /// WarningModeNoConnectionWx return true, and the other two warning checks return false.
        /// </summary>
        public bool WarningModeMakePDFWx(UInt32 WarnModeBitMask)
        {
            try
            {
                if ((WarnModeBitMask & 0x00000004) == 0x00000004)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 4 (value 0x10) of the warning word, not bit 3. A word of 0x8 therefore returns
        /// false here and in every other warning check.
        /// </summary>
        public bool WarningModeNoConnectionWx(UInt32 WarnModeBitMask)
        {
            try
            {
                if ((WarnModeBitMask & 0x00000010) == 0x00000010)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 0 of the PDF customizing word. The PDF checks read bits 0, 1, 2, 4, 8 to 12
        /// and 17, and no PDF check reads the other bits.
        /// </summary>
        public bool PDFCustomizingDailyReportWx(UInt32 PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 0x00000001) == 0x00000001)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 1 (value 2) of the PDF customizing word.
        /// </summary>
        public bool PDFCustomizingStatusReportWx(UInt32 PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 0x00000002) == 0x00000002)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 2 (value 4) of the PDF customizing word.
        /// </summary>
        public bool PDFCustomizingAllDataReportWx(UInt32 PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 0x00000004) == 0x00000004)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 4 (value 0x10) of the PDF customizing word, skipping bit 3 in the same way as
        /// the warning checks.
        /// </summary>
        public bool PDFCustomizingEventReportWx(UInt32 PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 0x00000010) == 0x00000010)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 8 (value 0x100), the first of the five adjacent bits 8 to 12 read by this
        /// check and the four after it. A word of 0x1F00 makes all five return true.
        /// </summary>
        public bool PDFCustomizingDontShowAlarmConditionsWx(UInt32 PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 0x00000100) == 0x00000100)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 9 (value 0x200) of the PDF customizing word.
        /// </summary>
        public bool PDFCustomizingDontShowAlarmStatusWx(UInt32 PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 0x00000200) == 0x00000200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 10 (value 0x400). For example, 0x401 gives true here and in
        /// PDFCustomizingDailyReportWx, and false in the other PDF checks.
        /// </summary>
        public bool PDFCustomizingDontShowReportInformationWx(UInt32 PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 0x00000400) == 0x00000400)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 11 (value 0x800) of the PDF customizing word.
        /// </summary>
        public bool PDFCustomizingDontShowAlarmIndicatorWx(UInt32 PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 0x00000800) == 0x00000800)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 12 (value 0x1000), the last of the adjacent bits 8 to 12.
        /// </summary>
        public bool PDFCustomizingDontShowGraphWx(UInt32 PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 0x00001000) == 0x00001000)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 17 (value 0x20000), the highest bit any check reads. A word of 0x10000 (bit 16
        /// only) gives false here and in every other PDF check.
        /// </summary>
        public bool PDFCustomizingAlarmprefixWx(UInt32 PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 0x00020000) == 0x00020000)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 0 of the event word. The three event checks read bits 0 to 2, so 0x7 makes all
        /// of them return true.
        /// </summary>
        public bool EventModeAlarmsWx(UInt32 EventModeBitMask)
        {
            try
            {
                if ((EventModeBitMask & 0x00000001) == 0x00000001)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 1 (value 2) of the event word.
        /// </summary>
        public bool EventModeWarningsWx(UInt32 EventModeBitMask)
        {
            try
            {
                if ((EventModeBitMask & 0x00000002) == 0x00000002)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 2 (value 4) of the event word. A word of 0x8 has no bit that the event checks
        /// read, so all three return false.
        /// </summary>
        public bool EventModeInformationsWx(UInt32 EventModeBitMask)
        {
            try
            {
                if ((EventModeBitMask & 0x00000004) == 0x00000004)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 0 of the buzzer word. The buzzer checks read bits 0, 2 and 6, so 0x45 makes
        /// all three return true and 0x2 makes all three return false.
        /// </summary>
        public bool BuzzerHighVolumeWx(UInt32 BuzzerModeBitMask)
        {
            try
            {
                if ((BuzzerModeBitMask & 0x00000001) == 0x00000001)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 2 (value 4) of the buzzer word on its own. Bit 0 can be set while this returns
        /// false, as with a word of 0x1.
        /// </summary>
        public bool BuzzerOnWx(UInt32 BuzzerModeBitMask)
        {
            try
            {
                if ((BuzzerModeBitMask & 0x00000004) == 0x00000004)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 6 (value 0x40) of the buzzer word. A word of 0x41 gives true here and in
        /// BuzzerHighVolumeWx, but false in BuzzerOnWx.
        /// </summary>
        public bool MuteButtonWx(UInt32 BuzzerModeBitMask)
        {
            try
            {
                if ((BuzzerModeBitMask & 0x00000040) == 0x00000040)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
