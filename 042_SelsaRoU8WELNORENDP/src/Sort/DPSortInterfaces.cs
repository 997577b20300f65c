/*
 * Contracts for sorting the rows of a business view. The common sorter maps rows to key strings
 * and back. The manager-side sorter sets conditions, sorts, restores the original order and
 * converts row numbers between screen and business order. The GUI-side sorter applies a list of
 * sorted key values.
 */
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using System.Data;
using SelsaRo.U8.Framework.ContextSrv;

namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    #region interfaces

    public interface IDataSorter
    {
        string[] DataSortAbleProperties { set; get; }
        string DataSortKeyProperty { set; get; }
        /// <summary>
        /// The two indexers go from a row to its key string and from a key back to a row.
        /// </summary>
        string this[int row] { get;}
        int this[string key] { get; }
    }

    /// <summary>
    /// Manager中的Ordered Grid对象接口
    /// </summary>
    public interface IDataSorterOfDPManager : IDataSorter
    {
        void SetSortCondition(string[] sortProperties, string[] propertyType , string[] sortOrderes);
        void DataSort();
        string[] SortedProperties { get; }
        void RestoreOriginalSort();
        void ResetSortFlag();
        bool DataSorted { get;  }
        bool HasSortInfo { get;  }

        SortDataMaper SortMap { get;  }
        int CreateSortTable(DataSet sourceDS, DataSet targetDS);
        /// <summary>
        /// Convert a row number between its position on screen and its position in the business
        /// data.
        /// </summary>
        int GetBizRowNo(int gUIRowNo);
        int GetGUIRowNo(int bizRowNo);
    }

    /// <summary>
    /// GUI中的Ordered Grid对象接口
    /// </summary>
    public interface IDataSorterOfGUIManager : IDataSorter
    {
        void SetDataSort(string[] sortedKeyValues);
    }

    /// <summary>
    /// Manager中带排序数据表的Grid对象接口
    /// </summary>
    public interface IGridDataSorterOfDPManager : IDataSorterOfDPManager, IDataSorter
    {
        DataTable SortDataTableObject { get; set; }
    }

    /// <summary>
    /// 排序关键值的生成接口
    /// </summary>
    public interface ISortKeyValueCreator
    {
        void SetDPInstance(DPObject dpInstance);
        string GetSortedKeyValue(int rowNo);
    }
    #endregion
}
