using System.Data;

namespace SelsaRo.U8.IM.Framework.DataModle
{
    /// <summary>
    /// Base of the IM typed tables. IMDataColumnChanged is raised only for edits made through
    /// IMDataRow.SetValue, that is edits the user made on a screen, so the controllers' rules
    /// run on those and not on the values the rules write themselves.
    /// </summary>
    [System.Serializable]
    public class IMDataTable : DataTable
    {
        public delegate void IMDataColumnChangeEventHandler(object sender, DataColumnChangeEventArgs e);

        public event IMDataColumnChangeEventHandler IMDataColumnChanged;

        public IMDataTable()
        {
        }

        public IMDataTable(string tableName) : base(tableName)
        {
        }

        protected IMDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        protected internal virtual void OnIMDataColumnChanged(DataColumnChangeEventArgs e)
        {
            IMDataColumnChangeEventHandler handler = IMDataColumnChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
