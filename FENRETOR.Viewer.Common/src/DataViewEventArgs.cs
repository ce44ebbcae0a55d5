using System;

namespace FENRETOR.Viewer.Common
{
    public class DataViewEventArgs : EventArgs
    {
        private DataViewChangeType changeType;

        public DataViewEventArgs(DataViewChangeType changeType)
        {
            this.changeType = changeType;
        }

        public DataViewChangeType ChangeType
        {
            get { return changeType; }
        }
    }
}
