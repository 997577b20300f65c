/*
 * Manages ECN reason rows the same way EC01001 manages grades: _LoadData and _UnDo fill __reason
 * from ECNExecutor.BFEcnReason_LoadAll, the detail properties edit the row at
 * _CurrentDetailPropertyRow, _Delete removes rows in memory and _Save sends the changed dataset in
 * one call. Unlike EC01001, no setter asks the back end before a change, and _Save leaves the
 * editing mode as it is.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.LoginContext;// For ContextContainer
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;// For exception que str and its argument number

using SelsaRo.U8.WELNOREN.DP; // For BO framework
using SelsaRo.U8.WELNOREN.Common; // For interfaces about language resource

using SelsaRo.U8.WELNOREN.BFDispatcher;// About BF dispatcher

using SelsaRo.U8.ECN.BE; // For BE of ECN module
using SelsaRo.U8.WELNOREN.FilterStructs.ECN;// For filter structures of ECN data library
using SelsaRo.U8.WELNOREN.DOSchema.ECN;// For Do of ECN data library
using SelsaRo.U8.WELNOREN.BE; // 禁用启用公用业务实体

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    /// 设变原因类型管理  
    /// </summary>
    public class EC01002 : DPArchive
    {
        #region 属性、变量
        /// <summary>
        /// Null until _LoadData or _UnDo runs; each detail property reads the row at
        /// _CurrentDetailPropertyRow from it.
        /// </summary>
        EcnReason __reason = null;

        #region 表体属性
        int __detailReasonId
        {
            get
            {
                EcnReasonItem __ecnReasonItem = __reason.EcnReasonItems[this._CurrentDetailPropertyRow];
                // int.MinValue stands for a row with no ReasonId, since an int cannot be empty;
                // callers must compare with it rather than with 0.
                int __ReasonId = int.MinValue;
                if (!__ecnReasonItem.IsPropertyNull(EcnReasonItem.Fields.ReasonId))
                    __ReasonId = __ecnReasonItem.ReasonId;
                return __ReasonId;
            }
        }

        string __detailCode
        {
            get
            {
                EcnReasonItem __ecnReasonItem = __reason.EcnReasonItems[this._CurrentDetailPropertyRow];
                string __Code = "";
                if (!__ecnReasonItem.IsPropertyNull(EcnReasonItem.Fields.Code))
                    __Code = __ecnReasonItem.Code;
                return __Code;
            }
            // An empty string clears the field to null; no edit check is made, unlike the grade
            // setter in EC01001.
            set
            {
                EcnReasonItem __ecnReasonItem = __reason.EcnReasonItems[this._CurrentDetailPropertyRow];
                if (value.Equals(""))
                    __ecnReasonItem.SetPropertyNull(EcnReasonItem.Fields.Code);
                else
                    __ecnReasonItem.Code = value;
            }
        }
        
        string __detailDescription
        {
            get
            {
                EcnReasonItem __ecnReasonItem = __reason.EcnReasonItems[this._CurrentDetailPropertyRow];
                string __Description = "";
                if (!__ecnReasonItem.IsPropertyNull(EcnReasonItem.Fields.Description))
                    __Description = __ecnReasonItem.Description;
                return __Description;
            }
            set
            {
                EcnReasonItem __ecnReasonItem = __reason.EcnReasonItems[this._CurrentDetailPropertyRow];
                if (value.Equals(""))
                    __ecnReasonItem.SetPropertyNull(EcnReasonItem.Fields.Description);
                else
                    __ecnReasonItem.Description = value;
            }
        }
        
        #endregion
        #endregion

        #region 构造
        /// <summary>
        /// 设变原因类型管理
        /// </summary>
        public EC01002() : base(ConstDef.ModuleName) { }
        #endregion

        #region DP的虚方法
        /// <summary>
        /// 撒销，重新载入设变原因类型。
        /// </summary>
        protected override void _UnDo()
        {
            EcnReasonDs __ds = null;
            try
            {
                // Replacing __reason drops all unsaved edits; UFNoDataException is not caught, so
                // on no data the previous entity stays.
                __ds = ECNExecutor.BFEcnReason_LoadAll(this);
            }
            catch (UFArgumentException __e)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnReason_LoadAll!", __e);
            }

            this.__reason = new EcnReason(__ds);
        }

        /// <summary>
        /// 保存。
        /// </summary>
        protected override int _Save()
        {
            // 获取存储值 
            EcnReasonDs __ds = (EcnReasonDs)__reason.DataObject;
            // Returns 0 without a back-end call when nothing changed or, below, when all rows are
            // blank.
            if (!__ds.HasChanges())
                return 0;
            if (__reason.EcnReasonItems.Count > 0)
            {	// If they are all empty row of bill, we donot save it,just return 0.
                if (__reason.IsBlank())
                    return 0;
                // The check runs before Pack removes rows, and when there are no rows left the
                // deletions still reach the save call.
                __reason.CheckStructureIntegrity();
                __reason.Pack();// remove all dirty rows- Use this method to remove all dirty rows.
            }
            ECNExecutor.BFEcnProcess_SaveEcnReason(__ds, this);
            // Returns 1 without changing _BillEditingMode.
            return 1;
        }

        /// <summary>
        /// 删除表体行
        /// </summary>
        /// <param name="row">删除行的索引</param>
        protected override void _Delete(int row)
        {
            // The removal stays in memory until _Save sends the dataset.
            IBusinessRowItemContainer __ItemContainer = null;
            __ItemContainer = __reason.EcnReasonItems;
            // 移除表体行。
            __ItemContainer.Remove(row);
        }
        #endregion

        #region 实体相关的标准方法

        /// <summary>
        /// 载入数据。
        /// </summary>
        /// <returns>返回一个数据集。</returns>
        protected override DataSet _LoadData()
        {
            #region 根据业务类型载入相应的数据并生成相应的业务实体
            // 载入设变原因类型(仅BOM设变使用)并生成业务实体。
            EcnReasonDs __ds = null;
            try
            {
                __ds = ECNExecutor.BFEcnReason_LoadAll(this);
            }
            catch (UFArgumentException __e)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnReason_LoadAll!", __e);
            }
            catch (UFNoDataException __e)
            {
                // Builds an empty entity so that __reason is not null, then rethrows so the caller
                // still learns there was no data.
                __ds = new EcnReasonDs();
                __reason = new EcnReason(__ds);
                throw __e;
            }
            __reason = new EcnReason(__ds);
            #endregion
            // Returns the loaded dataset itself, the one the entity was built from.
            return __ds;
        }
        #endregion
    }
}
