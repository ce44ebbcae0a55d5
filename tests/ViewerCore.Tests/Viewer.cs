using System;
using System.Collections.Generic;
using System.IO;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.Controller;
using FENRETOR.Viewer.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ViewerCore.Tests
{
    /// <summary>
    /// The model and controller joined as the Viewer's start joins them, beginning where the
    /// licence check of DataProject's constructor ends.
    /// </summary>
    internal sealed class Viewer : ViewerModel, IDisposable
    {
        internal readonly DataProject Model;
        internal readonly MVCController Controller;
        internal readonly List<DataProjectEventArgs.DataProjectChangeType> Changes = new List<DataProjectEventArgs.DataProjectChangeType>();
        internal readonly string Folder;

        internal Viewer(ErrorKind edition = ErrorKind.Code0)
        {
            this.Folder = Path.Combine(Path.GetTempPath(), "ViewerCore.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Folder);
            this.Model = Create();
            this.Model.ResetProjectSettingsChanged();
            Set(this.Model, "_viewerEdition", edition);
            this.Controller = new MVCController(this.Model);
            this.Controller.UpdateView += (s, e) => this.Changes.Add(e.ChangeType);
        }

        internal string File(string name)
        {
            return Path.Combine(this.Folder, name);
        }

        public void Dispose()
        {
            this.Controller.Dispose();
            this.Model.Dispose();
            Directory.Delete(this.Folder, true);
        }
    }
}
