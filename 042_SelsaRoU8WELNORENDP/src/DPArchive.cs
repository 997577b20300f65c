/*
 * Base class for grid-style archive processing that holds either a loaded DataSet or a
 * business-entity object, an editing mode, and a GridDataSortManager mapping displayed rows to
 * data rows. LoadData gets data from the subclass through _LoadData and, when sort conditions
 * exist, replaces it with a sorted copy. Delete, Save and Undo forward to the subclass hooks, and
 * Delete also marks the archive modified and updates the sort map. GetGridProperty and
 * SetGridProperty record the current row, then turn a grid property name into a member name handed
 * to the inherited _GetPropertyValue or _SetPropertyValue.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DP.Sort;
using SelsaRo.U8.Framework.UIProcess;


namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// 业务档案业务类基类。业务处理类中用到的主要成员包括BE、DataSet等
    /// </summary>
    public abstract class DPArchive : DPObject, IBizArchive, IDPDataSort
    {
        /// <summary>
        /// 业务对象
        /// </summary>
        private SelsaRo.U8.WELNOREN.BE.BEArchive __beArchive;
        /// <summary>
        /// 数据集对象
        /// </summary>
        private DataSet __data;

        #region abstract method

        /// <summary>
        /// 装载业务数据（业务对象）
        /// </summary>
        /// <returns>装载的数据集</returns>
        protected abstract DataSet _LoadData();

        /// <summary>
        /// 撤销业务数据的修改
        /// </summary>
        protected abstract void _UnDo();

        /// <summary>
        /// 删除业务数据
        /// </summary>
        /// <param name="row">行号</param>
        protected abstract void _Delete(int row);

        /// <summary>
        /// 保存业务数据
        /// </summary>
        /// <returns>保存结果</returns>
        protected abstract int _Save();
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="moduleName">模块名称</param>
        protected DPArchive(string moduleName)
            : base(moduleName)
        {
            // The sort manager is created once per instance with this object as its owner and is
            // assigned nowhere else, so every sort call below goes through the same manager.
            __dataSortMgr = new GridDataSortManager(this);
        }


        #region member
        /// <summary>
        /// [internal]单据编辑模式
        /// </summary>
        private EnumBillEditingMode __billEditingMode = EnumBillEditingMode.Display;

        /// <summary>
        /// 单据编辑模式
        /// </summary>
        protected EnumBillEditingMode _BillEditingMode
        {
            get { return __billEditingMode; }
            set { __billEditingMode = value; }
        }

        /// <summary>
        /// 获取单据行的当前选中的表体行号
        /// </summary>
        private int __currentDetailPropertyRow = 0;

        private IGridDataSorterOfDPManager __dataSortMgr = null;

        public IGridDataSorterOfDPManager DataSortMgr
        {
            get { return __dataSortMgr; }
        }

        /// <summary>
        /// 获取单据行的当前选中的表体行号
        /// </summary>
        protected virtual int _CurrentDetailPropertyRow
        {
            get { return __currentDetailPropertyRow; }
            set { __currentDetailPropertyRow = value; }
        }

        /// <summary>
        /// 获取表体行数
        /// </summary>
        protected virtual int _DetailCount
        {
            // The base value is 0 until a derived class overrides it.
            get { return 0; }
        }
        #endregion

        #region IBizArchive 接口成员

        /// <summary>
        /// 编辑业务对象
        /// </summary>
        void IBizArchive.Edit()
        {
            // Edit only switches the mode to Modify; no data is touched or reloaded.
            this._BillEditingMode = EnumBillEditingMode.Modify;
        }

        /// <summary>
        /// 删除本档案业务对象
        /// </summary>
        /// <param name="row">行号</param>
        void IBizArchive.Delete(int row)
        {
            // The subclass removes the data first, then the archive is marked modified, and
            // finally the same row number is dropped from the sort map.
            _Delete(row);
            _BillEditingMode = EnumBillEditingMode.Modify;
            __dataSortMgr.SortMap.DeleteDataRowNo(row);
        }

        /// <summary>
        /// 保存本档案业务对象
        /// </summary>
        /// <returns>保存结果</returns>
        int IBizArchive.Save()
        {
            return _Save();
        }

        /// <summary>
        /// 撤销
        /// </summary>
        void IBizArchive.Undo()
        {
            _UnDo();
        }

        /// <summary>
        /// 获取数据集中的数据行数
        /// </summary>
        int IBizArchive.DataCount
        {
            get
            {
                // A business object registered through _SetBEArchiveObject takes precedence. Only
                // without one is the first table of the loaded DataSet counted, and 0 is returned
                // when neither exists or the set has no tables.
                if (this.__beArchive != null)
                    return this.__beArchive.CollectionCount;
                else if (this.__data != null && this.__data.Tables.Count > 0)
                {
                    return this.__data.Tables[0].Rows.Count;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// 装载档案数据（数据集）
        /// </summary>
        /// <returns>装载的数据集</returns>
        DataSet IBizArchive.LoadData()
        {
            //设置数据排序标志为完全排序
            __dataSortMgr.ResetSortFlag();

            // __data keeps whatever the subclass returns, including null. A result with no tables,
            // or no rows in its first table, is handed back unsorted.
            __data = _LoadData();
            if (__data == null || __data.Tables.Count == 0 || __data.Tables[0].Rows.Count == 0)
                return __data;

            // With sort conditions set, the first table is sorted through the manager.
            // DataSet.Clone then copies only the schema into a new set, which CreateSortTable
            // fills from the old one. The new set replaces __data, so DataCount and later calls
            // see the sorted copy.
            if (__dataSortMgr.HasSortInfo)
            {
                __dataSortMgr.SortDataTableObject = __data.Tables[0];
                __dataSortMgr.DataSort();
                DataSet tmp = __data;
                __data = tmp.Clone();
                __dataSortMgr.CreateSortTable(tmp, __data);
            }
            return __data;
        }
        /// <summary>
        /// 获取列表卡片缓冲区
        /// </summary>
        /// <param name="row">当前行号</param>
        /// <param name="propertyName">属性名称</param>
        /// <returns>属性值</returns>
        string IBizArchive.GetGridProperty(int row, string propertyName)
        {
            // The row is stored first so that _AddSortedKeyValue can tell which detail row is in
            // use. A name whose last underscore is past index 0 is split there: "Qty_3" becomes
            // member "__GetDetailQtyProperty" with index 3, while "Qty" becomes "__detailQty" and
            // "_Qty" becomes "__detail_Qty". A suffix that is not a whole number makes
            // Convert.ToInt32 throw FormatException.
            this._CurrentDetailPropertyRow = row;
            int iPos = propertyName.LastIndexOf("_");
            if (iPos > 0)
            {
                string s = propertyName.Substring(0, iPos);
                s = "__GetDetail" + s + "Property";
                int iRow = Convert.ToInt32(propertyName.Substring(iPos + 1, propertyName.Length - iPos - 1));

                return _GetPropertyValue(s, iRow, false);
            }
            else
            {
                return _GetPropertyValue("__detail" + propertyName, false);
            }
        }

        /// <summary>
        /// 设置列表卡片缓冲区
        /// </summary>
        /// <param name="row">当前行号</param>
        /// <param name="propertyName">属性名称</param>
        /// <param name="data">属性值</param>
        void IBizArchive.SetGridProperty(int row, string propertyName, string data)
        {
            // Uses the same name parsing as GetGridProperty, building "__SetDetail…Property" or
            // "__detail…" names; the value is passed through unchanged.
            this._CurrentDetailPropertyRow = row;
            int iPos = propertyName.LastIndexOf("_");
            if (iPos > 0)
            {
                string s = propertyName.Substring(0, iPos);
                s = "__SetDetail" + s + "Property";
                int iRow = Convert.ToInt32(propertyName.Substring(iPos + 1, propertyName.Length - iPos - 1));

                _SetPropertyValue(s, iRow, data, false);
            }
            else
            {
                _SetPropertyValue("__detail" + propertyName, data, false);
            }
        }

        protected void _SetBEArchiveObject(SelsaRo.U8.WELNOREN.BE.BEArchive beObject)
        {
            // Once set, this object rather than the DataSet determines DataCount.
            this.__beArchive = beObject;
        }

        /// <summary>
        /// The base body is empty, so beProperty comes back as the caller passed it unless a
        /// derived class overrides this method.
        /// </summary>
        protected virtual void _TransUIPPropertyNameToBEPropertyName(string[] uipProperty, ref string[] beProperty)
        {
        }
        #endregion

        #region IDPDataSort 成员

        void IDPDataSort.SetSortCondition(string[] sortDetailProperties, string[] sortOrderes)
        {
            // A null or empty property list is ignored, leaving any earlier sort conditions in
            // place. Otherwise every property is given the type "string".
            if (sortDetailProperties == null || sortDetailProperties.Length == 0)
                return;
            string[] propertyTypes = new string[sortDetailProperties.Length];
            for (int i = 0; i < propertyTypes.Length; i++)
                propertyTypes[i] = "string";
            __dataSortMgr.SetSortCondition(sortDetailProperties, propertyTypes, sortOrderes);
        }
        void IDPDataSort.SetSortCondition(string[] sortDetailProperties, string[] propertyTypes, string[] sortOrderes)
        {
            // Unlike the two-argument form, the arrays go to the manager without any null or
            // length check.
            __dataSortMgr.SetSortCondition(sortDetailProperties, propertyTypes, sortOrderes);
        }

        void IDPDataSort.DataSort()
        {
        }

        void IDPDataSort.SetDataSort(string[] sortedKeyValues)
        {
        }

        void IDPDataSort.RestoreOriginalSort()
        {
            __dataSortMgr.RestoreOriginalSort();
        }

        #endregion

        /// <summary>
        /// The key written belongs to the row from the most recent GetGridProperty or
        /// SetGridProperty call, or row 0 before any such call.
        /// </summary>
        protected void _AddSortedKeyValue(XmlDataCreator xml)
        {
            // This writes the sort key of the current detail row under the "WELNORENSortedKey" field.
            xml.AddData("WELNORENSortedKey", __dataSortMgr.SortMap.GetSortedKeyValueByDataRowNo(_CurrentDetailPropertyRow));
        }

        int IDPDataSort.GetBizRowNo(int row)
        {
            // Translates a displayed grid row into the business row number through the sort
            // manager.
            return __dataSortMgr.GetBizRowNo(row);
        }
    }
}
