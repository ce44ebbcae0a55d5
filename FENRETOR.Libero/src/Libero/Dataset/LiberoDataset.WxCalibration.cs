/*
 * Writes Status.CalibrationDate to the device through liberoWxEdx after connecting on DriveLetter,
 * reporting success as a bool instead of throwing.
 */
using FENRETOR.LiberoW;
using FENRETOR.LiberoW.Device;
using FENRETOR.LiberoW.Commands;

namespace FENRETOR.Libero.Dataset
{
    public partial class LiberoDataset
    {
        public bool LiberoWxSetCalibration()
        {
            try
            {
                // The connection is made before the date is written.
                liberoWxDevIO.Connect(DriveLetter);
                liberoWxEdx.SetSensorCalibrationDate(Status.CalibrationDate);
                return true;
            }
            catch
            {
                // An exception from either call ends up here, so callers only see false.
                return false;
            }
        }
    }
}
