/*
 * Adapts a single-record archive object to IBizArchive. Save, undo and load go to the abstract
 * subclass methods. The grid accessors ignore the row index and act on the object's own
 * properties, and the sort interface members do nothing.
 */
using System.Data;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// 归档数据对象，如基础档案或一次查看单张单据内容
    /// </summary>
    public abstract class DPSingleData : DPObject, IBizArchive, IDPDataSort
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        protected DPSingleData(string moduleName)
            : base(moduleName)
        {
        }

        /// <summary>
        /// 保存
        /// </summary>
        protected abstract int _Save();

        /// <summary>
        /// 撤消
        /// </summary>
        protected abstract void _UnDo();

        /// <summary>
        /// 装载数据，返回的DataSet结果将被放到当前对象DataSet中
        /// </summary>
        /// <returns></returns>
        protected abstract DataSet _LoadData();

        #region IBizArchive 成员

        void IBizArchive.Edit()
        {
            // Edit and Delete have no effect here.
            ;
        }

        void IBizArchive.Delete(int row)
        {
            ;
        }

        int IBizArchive.Save()
        {
            return _Save();
        }

        void IBizArchive.Undo()
        {
            _UnDo();
        }

        DataSet IBizArchive.LoadData()
        {
            return _LoadData();
        }

        int IBizArchive.DataCount
        {
            // Always one record, which matches the row-independent property access below.
            get { return 1; }
        }

        string IBizArchive.GetGridProperty(int row, string propertyName)
        {
            // row is ignored; every row maps to the same object properties.
            return _GetPropertyValue(propertyName);
        }

        void IBizArchive.SetGridProperty(int row, string propertyName, string data)
        {
            _SetProperty(propertyName, data);
        }

        #endregion

        #region IDPDataSort Members

        public void SetSortCondition(string[] sortDetailProperties, string[] sortOrderes)
        { 

        }

        void IDPDataSort.SetSortCondition(string[] sortDetailProperties, string[] propertyTypes, string[] sortOrderes)
        {

        }

        public void DataSort()
        { 

        }

        public void SetDataSort(string[] sortedKeyValues)
        { 

        }

        public void RestoreOriginalSort()
        { 

        }

        public int GetBizRowNo(int row)
        {
            // With no sorting, the display row is the business row.
            return row;
        }

        #endregion
    }
}
