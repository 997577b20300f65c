/*
 * Base for related-record lists. Filter values are stored as properties whose names are prefixed
 * with the upstream voucher name, and LoadListData defers to the subclass loader. ListXml
 * serializes the tables the subclass names into one concatenated recordset XML string.
 * SetUpriverVoucher should be called before the filter calls so the prefixes match.
 */
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.WELNOREN.DP.ToADO;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// 关联对象自定义数据
    /// 记录存储List
    /// </summary>
    public abstract class DPRelationList : DPObject, IRelationList
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        protected DPRelationList(string moduleName)
            : base(moduleName)
        {
        }

        /// <summary>
        /// Load List
        /// </summary>
        protected abstract void _LoadListData();

        /// <summary>
        /// 应用List对应的DataTable，在此可以添加需要的DataTable返回到客户端调用
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dataTables"></param>
        protected abstract void _ApplyListDataTable(out DataSet ds, out string[] dataTables);

        /// <summary>
        /// 生成传递链表xml的dataTalbe
        /// </summary>
        /// <returns></returns>
        private string __GenerateADORecordSetXml(DataTable dataTable)
        {
            return ToRecordSet.DataTableToXml(dataTable);
        }

        private string __upVoucherName = string.Empty;
        /// <summary>
        /// 上级单据名称
        /// </summary>
        protected string _UpriverVoucherName
        {
            get { return __upVoucherName; }
        }

        #region IRelationList 成员

        void IRelationList.SetUpriverVoucher(string voucherName)
        {
            // A null name is ignored, which keeps the earlier prefix (empty by default).
            if (voucherName != null)
                __upVoucherName = voucherName;
        }

        void IRelationList.SetFilterData(string dataName, string data)
        {
            // Keys are prefixed by voucher: voucher "PO" with dataName "Code" is stored under
            // "POCode".
            string propertyName = __upVoucherName + dataName;
            _SetProperty(propertyName, data);
        }

        string IRelationList.GetFilterData(string dataName)
        {
            string propertyName = __upVoucherName + dataName;
            return _GetProperty(propertyName);
        }

        string IRelationList.ListXml
        {
            get
            {
                DataSet ds;
                string[] dataTables;
                this._ApplyListDataTable(out ds, out dataTables);
                // No DataSet, no tables or no table names yields null rather than an empty string.
                if (ds == null || ds.Tables.Count == 0 || dataTables == null || dataTables.Length == 0)
                {
                    return null;
                }
                string msg = string.Empty;
                // Tables are serialized in the order of dataTables, and their XML is joined with
                // no separator.
                foreach (string dataTableName in dataTables)
                {
                    DataTable dt = ds.Tables[dataTableName];
                    msg += __GenerateADORecordSetXml(dt);
                }
                return msg;
            }
        }

        void IRelationList.LoadListData()
        {
            _LoadListData();
        }

        #endregion
    }
}
