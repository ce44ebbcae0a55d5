using System;
using System.Runtime.InteropServices;

namespace FENRETOR.LiberoC.DataStruct
{
    public static class MeasurmentData
    {
        #region Definitions
        /// <summary>
        /// One page: 16 header bytes, LOG_VALUE_PER_PAGE values of 2 bytes, 12 trailer bytes and
        /// the CRC, 16 + 220 + 12 + 4 = 256.
        /// </summary>
        public const int SIZE = 256;

        public const int LOG_VALUE_PER_PAGE = 110;
        #endregion

        #region MEASUREMENT DATA
        /// <summary>
        /// One logged value: the low 12 bits are the temperature in tenths of a kelvin, then the
        /// alarm (0x1000), transit (0x2000), out-of-range (0x4000) and last-value-used (0x8000)
        /// flags.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct sLOG_VALUE_DATA_t
        {
            public UInt16 rawValue;

            public UInt16 u16TempInK { get { return (UInt16)(rawValue & 0x0FFF); } }
            public bool bAlarmFlag { get { return (rawValue & 0x1000) != 0; } }
            public bool bTransitFlag { get { return (rawValue & 0x2000) != 0; } }
            public bool bOutOfRangeFlag { get { return (rawValue & 0x4000) != 0; } }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MeasurmentStruct
        {
            public UInt32 u32Id;
            public UInt32 u32SeqNr;
            public Global.TimeLiberoC timeStart;            //!< time of the first value of the page
            public Global.TimeStampLiberoC timeInterval;    //!< log interval
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LOG_VALUE_PER_PAGE)]
            public sLOG_VALUE_DATA_t[] aData;
            public UInt16 u16Len;                           //!< number of values used in aData
            public UInt16 u16VbatLast;
            public UInt16 u16Pad1;
            public UInt16 u16Pad2;
            public UInt16 u16FinalEvent;
            public UInt16 u16VbatFirst;
            public UInt32 u32Pad3;
            public UInt32 u32Crc;
        }
        #endregion

        #region Methods
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
        public static MeasurmentStruct FromArray(Byte[] data, int offset)
        {
            MeasurmentData.MeasurmentStruct s = new MeasurmentData.MeasurmentStruct();
            int size = Marshal.SizeOf(s);

            if (MeasurmentData.SIZE == size)
            {
                IntPtr i = Marshal.AllocHGlobal(size);
                Marshal.Copy(data, offset, i, size);
                s = (MeasurmentData.MeasurmentStruct)Marshal.PtrToStructure(i, s.GetType());
                Marshal.FreeHGlobal(i);
            }
            else
            {
                throw new System.DataMisalignedException(s.GetType().Name + " length not equal to ARRAY size");
            }
            return s;
        }

        /// <summary>Appends the pages of src to the end of dest.</summary>
        public static int AppendMeasurments(MeasurmentStruct[] src, ref MeasurmentStruct[] dest)
        {
            Array.Resize(ref dest, dest.Length + src.Length);
            Array.Copy(src, 0, dest, dest.Length - src.Length, src.Length);
            return dest.Length;
        }
        #endregion
    }
}
