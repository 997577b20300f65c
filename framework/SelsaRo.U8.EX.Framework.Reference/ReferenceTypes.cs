using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.Reference
{
    /// <summary>No archive record matches what the reference looked for (or none was chosen).</summary>
    [Serializable]
    public class NoMatchingContentException : ApplicationException
    {
        public NoMatchingContentException()
            : base("SelsaRo.U8.EX.Reference.NoMatchContents")
        {
        }
    }

    /// <summary>The archive a reference lists (archiveName) and the condition a caller adds to narrow it (extentedFilter).</summary>
    public class SetExtentedFilterArg : EventArgs
    {
        public string archiveName;
        public string extentedFilter = string.Empty;

        public SetExtentedFilterArg(string archiveName)
        {
            this.archiveName = archiveName;
        }
    }

    public delegate void SetExtentedFilterEventHandler(SetExtentedFilterArg e);

    /// <summary>The voucher cell a reference is for.</summary>
    public class ReferFieldInfo
    {
        public string Section;
        public string FieldName;

        public ReferFieldInfo(string section, string fieldName)
        {
            Section = section;
            FieldName = fieldName;
        }
    }

    /// <summary>The record(s) a reference returned: their values by column.</summary>
    public interface IReturnData
    {
        int Count { get; }

        object GetValue(int index, string column);
    }

    /// <summary>Lets a caller check (and change) what a reference returned for a cell before it is used.</summary>
    public delegate void CheckReturnValidateEventHandler(ReferFieldInfo referField, ref IReturnData data, int type);

    public delegate void BeforeSetMultiReturnDataEventHandler(IReturnData dataSource, UFDataSet vdo, FieldInfo f);

    public delegate void AddMultiLineEventHandler(ref UFDataSet vdo, FieldInfo f, int addlines);

    public delegate void BeforeAddFillOneLineEventHandler(U8Login.clsLogin login, ref UFDataSet vdo, FieldInfo f, int current, int count, ref int rowindex);

    public delegate void AfterAddFillOneLineEventHandler(U8Login.clsLogin login, ref UFDataSet vdo, FieldInfo f, int current, int count, ref int rowindex);

    /// <summary>A business condition a price reference matches exactly (by its number).</summary>
    public class OutBizFieldInfo
    {
        public readonly int Field;

        public OutBizFieldInfo(int field)
        {
            Field = field;
        }
    }

    /// <summary>The business conditions of a price reference.</summary>
    public class BizFields : CollectionBase
    {
        public void Add(OutBizFieldInfo field)
        {
            List.Add(field);
        }

        public OutBizFieldInfo this[int index]
        {
            get { return (OutBizFieldInfo)List[index]; }
        }
    }

    /// <summary>The records of a table as a reference's return.</summary>
    public class TableReturnData : IReturnData
    {
        private readonly DataTable table;

        public TableReturnData(DataTable table)
        {
            this.table = table;
        }

        public int Count
        {
            get { return table.Rows.Count; }
        }

        public object GetValue(int index, string column)
        {
            return table.Columns.Contains(column) ? table.Rows[index][column] : DBNull.Value;
        }
    }
}
