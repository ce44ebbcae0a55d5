/*
 * Declares the COM-exposed state of a partial Converter class that implements
 * ILiberoDataConverter: a properties file path, a byte buffer with block positions, a last
 * location, expected length and line counts, and a byte-to-byte conversion delegate.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;



namespace FENRETOR.Libero.DataConverter
{
    [ComVisible(true)]
    [Guid("FD27D7D1-842D-4838-92FD-8B592FAEC852"), ClassInterface(ClassInterfaceType.None)]
    public partial class Converter : ILiberoDataConverter
    {                         
        private const string COM_GUID = "58662CE8-F9A1-4bf1-85CE-E30F75BE1745";
        private const string COM_VER = "1.0"; 
        
        private string mStrPropertiesFile;
        private byte[] mbyDataBuffer;
        private int[] mintBlockPositions;
        private long mlLastLocation;
        private int mintExpectedLength;
        private int mintExpectedLinesInFile;

        /// <summary>
        /// Being static, this one delegate is shared by every Converter instance.
        /// </summary>
        private static System.Converter<byte, byte> mFuncConvert;
    }
}
