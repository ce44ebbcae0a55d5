/*
 * Shared LiberoC helpers: a file read handed to the DeviceIO singleton, and two structs turning
 * raw 32-bit second counts into DateTime and TimeSpan.
 */
using System;
using FENRETOR.LiberoC.Device;

namespace FENRETOR.LiberoC.DataStruct
{
  public static class Global
  {
    public const UInt16 TempValue0DegC = 2732;

    /// <param name="filename"> The complete filename with the path where the file is stored.</param>
    public static byte[] ReadFile(string filename, int length)
    {
      var io = DeviceIO.GetInstance();
      return io.ReadData(filename, length);
    }

    public struct TimeLiberoC
    {
      public UInt32 TimeStamp;

      public DateTime DateTime
      {
        get
        {
          // TimeStamp counts seconds from 1970-01-01 midnight; 86400 gives 1970-01-02 00:00:00.
          return new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(TimeStamp);
        }
        set
        {
          TimeStamp = (UInt32)((value) - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
        }
      }
    }

    public struct TimeStampLiberoC
    {
      public Int32 TimeStamp;

      public TimeSpan TimeSpan
      {
        get
        {
          return TimeSpan.FromSeconds(TimeStamp);
        }
        set
        {
          // The cast drops fractional seconds: 90.7 stores 90.
          TimeStamp = (int)value.TotalSeconds;
        }
      }
    }
  }
}
