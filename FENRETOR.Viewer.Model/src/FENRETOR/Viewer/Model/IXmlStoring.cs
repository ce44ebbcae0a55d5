using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// Saves application state to XML by reading from the model, and restores it by writing back
    /// into the model.
    /// </summary>
    public interface IXmlStoring
    {
        void GetDataFromApplication(IModel model);
        void SetDataToApplication(IModelWritable modelWritable);
    }
}
