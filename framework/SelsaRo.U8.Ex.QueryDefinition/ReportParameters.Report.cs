using System;
using System.Collections;
using System.Data;

namespace SelsaRo.U8.Ex.QueryDefinition
{
    /// <summary>Raised before a report is filled: the handler sets the filter, the sub-source or procedure parameters, or cancels.</summary>
    public delegate void ReportFilterHandler(string sName, ReportFilterArgs e);

    /// <summary>Raised when a row of a running report is chosen, so the caller can open what lies behind it.</summary>
    public delegate void ReportHookInHandler(string sName, ReportHookInArgs e);

    /// <summary>
    /// How a report is to be filled: by a filter string on its data source, by filters per
    /// sub-source (HasSub), or by the parameters of its procedure (bProc); ViewID names the view,
    /// "" for the default one.
    /// </summary>
    public partial class ReportFilterArgs : EventArgs
    {
        public string QueryCode = "";
        public string FilterString = "";
        public bool bCanceled;
        public bool HasSub;
        public SubParameters SubParameters = new SubParameters();
        public bool bProc;
        public ProcParameters ProcParameters = new ProcParameters();
        public string ViewID = "";
    }

    /// <summary>The row of a running report that was chosen, with the column it was chosen on.</summary>
    public partial class ReportHookInArgs : EventArgs
    {
        public ReportHookInArgs(DataRow row, string columnName)
        {
            Row = row;
            ColumnName = columnName;
        }

        public DataRow Row { get; private set; }
        public string ColumnName { get; private set; }
    }

    /// <summary>A filter for one sub-source (table) of a report's data source.</summary>
    public partial class SubParameter
    {
        public SubParameter(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; private set; }
        public string Value { get; set; }
    }

    /// <summary>The filters of a report's sub-sources, by table name.</summary>
    public partial class SubParameters : CollectionBase
    {
        public SubParameter this[int index]
        {
            get { return (SubParameter)InnerList[index]; }
        }

        /// <summary>The filter of a table; null when none was given.</summary>
        public string this[string key]
        {
            get
            {
                foreach (SubParameter p in InnerList)
                    if (string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase))
                        return p.Value;
                return null;
            }
        }

        public void Add(string key, string value)
        {
            InnerList.Add(new SubParameter(key, value));
        }
    }

    /// <summary>A parameter of a report's procedure, by name, with its value.</summary>
    public partial class ProcParameter
    {
        public ProcParameter(string key, object netValue)
        {
            Key = key;
            NetValue = netValue;
        }

        public string Key { get; private set; }
        public object NetValue { get; set; }
    }

    public partial class ProcParameters : CollectionBase
    {
        public ProcParameter this[int index]
        {
            get { return (ProcParameter)InnerList[index]; }
        }

        public void Add(string key, object netValue)
        {
            InnerList.Add(new ProcParameter(key, netValue));
        }
    }
}
