using System;
using System.Collections;

namespace SelsaRo.U8.Framework.DataSourceConfig.BO
{
    /// <summary>A data source: its name (PhysicsName) and, when asked for, its accounts (id, name).</summary>
    [Serializable]
    public class DataSourceContext
    {
        public string PhysicsName;
        public SortedList Accounts = new SortedList();
    }
}
