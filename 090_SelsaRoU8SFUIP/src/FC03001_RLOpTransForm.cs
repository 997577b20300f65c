/*
 * Loads operation-transform rows for a relation list and labels each row's transform type. Callers
 * set one of the string id properties before loading. `_LoadListData` then picks the query by
 * `_UpriverVoucherName`: "M" queries by MoDId, "W" by WorkHrId, and any other value by
 * MoRoutingDId. `AddCloumn` then appends readable type text, and `_ApplyListDataTable` hands the
 * loaded set back to the base class.
 */
using System;
using SelsaRo.U8.WELNOREN.DP;
using System.Data;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.SF.UIP
{
    public class FC03001_RLOpTransForm : DPRelationList
    {
        private DataSet __list;

        /// <summary>
        /// Int32.MinValue marks an id that was never set, so its property then reads "-2147483648".
        /// </summary>
        private Int32 __moDId = Int32.MinValue;
        private Int32 __moRoutingDId = Int32.MinValue;
        private Int32 __workHrId = Int32.MinValue;


        public FC03001_RLOpTransForm()
            : base("SFC")
        { }

        #region 接口属性

        public String MMoDId
        {
            get
            {
                return __moDId.ToString();
            }
            set
            {
                // Convert.ToInt32 turns a null string into 0 and throws FormatException on
                // non-numeric text.
                __moDId = Convert.ToInt32(value);
            }
        }

        public String DDMoRoutingDId
        {
            get
            {
                return __moRoutingDId.ToString();
            }
            set
            {
                __moRoutingDId = Convert.ToInt32(value);
            }
        }

        public String WWorkHrId
        {
            get
            {
                return __workHrId.ToString();
            }
            set
            {
                __workHrId = Convert.ToInt32(value);
            }
        }
        #endregion

        #region 重载方法

        protected override void _LoadListData()
        {
            if (this._UpriverVoucherName == "M")
            {
                __list = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFMoRouting_GetOpTransFormDataByMoDId(__moDId, this);
            }
            else if (this._UpriverVoucherName == "W")
            {
                __list = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFOpTransForm_GetOpTransFormDataByWorkHrId(__workHrId, this);
            }
            else
            {
                // This is the fallback for every other voucher name, null included.
                __list = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFMoRouting_GetOpTransFormDataByMoRoutingDId(__moRoutingDId, this);
            }

            AddCloumn();
        }

        protected override void _ApplyListDataTable(out System.Data.DataSet ds, out string[] dataTables)
        {
            ds = __list;
            // This names the table the base list binds to within `__list`.
            dataTables = new string[] { "OpTransFormData" };
        }



        #endregion

        #region 声明方法

        private void AddCloumn()
        {
            if (__list != null)
            {
                // The column is added to the first table only; a null result skips labelling
                // entirely.
                __list.Tables[0].Columns.Add("TypeDesc");
                for (Int32 i = 0; i < __list.Tables[0].Rows.Count; i++)
                {
                    DataRow row = __list.Tables[0].Rows[i];

                    // TransformType is cast to EnumTransformType, so a stored integer such as 1
                    // becomes that enum member's display text.
                    row["TypeDesc"] = _GetDisplayValue((SelsaRo.U8.WELNOREN.Common.EnumTransformType)Convert.ToInt32(row["TransformType"]));
                }
            }
        }

        #endregion
    }
}
