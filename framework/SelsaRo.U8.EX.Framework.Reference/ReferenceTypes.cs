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

    /// <summary>
    /// The archive a reference lists (archiveName) for a voucher cell (fieldInfo), how it is shown
    /// (ReferType, the reference's style) and the reference it is (ReferenceArg); a caller narrows the
    /// list (extentedFilter) and orders it (extendedOrder).
    /// </summary>
    public class SetExtentedFilterArg : EventArgs
    {
        public string archiveName;
        public string extentedFilter = string.Empty;
        public string extendedOrder = string.Empty;
        public FieldInfo fieldInfo;
        public int ReferType;
        public ReferenceArg ReferenceArg;

        public SetExtentedFilterArg(string archiveName)
        {
            this.archiveName = archiveName;
        }
    }

    /// <summary>A reference by its number (the business condition a price reference matches, else 0).</summary>
    public class ReferenceArg
    {
        public readonly int Id;

        public ReferenceArg(int id)
        {
            Id = id;
        }
    }

    /// <summary>How a reference shows its list: Refer_ShowMasterDetail lists the records with their lines.</summary>
    public enum UFReferenceStyle
    {
        Refer_Default = 0,
        Refer_ShowMasterDetail = 1
    }

    /// <summary>The data permission a reference's list keeps to.</summary>
    public enum DomainQueryRightType
    {
        VENDOR = 0
    }

    public delegate void SetExtentedFilterEventHandler(SetExtentedFilterArg e);

    /// <summary>The voucher cell a reference is for.</summary>
    public class ReferFieldInfo
    {
        public string Section;
        public string FieldName;
        /// <summary>The sub-system, row and value of the cell (an IM screen hands them on with the cell).</summary>
        public string SysId;
        public int Row;
        public object FieldValue;

        public ReferFieldInfo(string section, string fieldName)
        {
            Section = section;
            FieldName = fieldName;
        }
    }

    /// <summary>The record(s) a reference returned: their values by column.</summary>
    public interface IReturnData
    {
        int GetRowCount();

        /// <summary>The record's value of the column (DBNull when the reference returned no such column).</summary>
        object GetItem(int index, string column);

        /// <summary>Changes what the reference returned (null clears the value).</summary>
        void SetItem(int index, string column, object value);

        /// <summary>Drops the records, so that nothing is returned.</summary>
        void Clear();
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

        public int GetRowCount()
        {
            return table.Rows.Count;
        }

        public object GetItem(int index, string column)
        {
            return table.Columns.Contains(column) ? table.Rows[index][column] : DBNull.Value;
        }

        public void SetItem(int index, string column, object value)
        {
            if (table.Columns.Contains(column))
            {
                table.Rows[index][column] = value ?? DBNull.Value;
            }
        }

        public void Clear()
        {
            table.Rows.Clear();
        }
    }
}
