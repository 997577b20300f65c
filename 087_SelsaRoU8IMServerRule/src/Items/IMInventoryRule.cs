/*
 * Supplies inventory-based check rules for voucher detail rows, using an inventory DataSet passed
 * to the constructor. For one inventory code, SetNullCheckFields and SetZeroCheckFields find the
 * matching inventory row. They then add field names with message keys to a caller's Hashtable,
 * marking fields that must not be null or must be greater than zero. ArchiveValidCheck passes the
 * period check to InventoryBO rather than using the local table. IMInventoryItem adds
 * voucher-position details to an inventory item.
 */
using System;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.IM.Framework.DataModle;
using System.Data;
using SelsaRo.U8.IM.Server.Rule.Interfaces;
using System.Collections;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.Rule.Items
{ 
    /// <summary>
    /// Adds the voucher table, error id, field name and header flag to an inventory item. The date
    /// goes to the base class, and the row number to the inherited _rowno field.
    /// </summary>
    public class IMInventoryItem : InventoryItem
    {
        private string _tablename;
        private string _errid;
        private string _fieldname;
        private bool _bheader;

        public IMInventoryItem(string code, string name, DateTime ddate, int rowno, string tablename, string errid, string fieldname, bool bheader)
            : base(code, name)
        {
            base.ddate = ddate;
            _rowno = rowno;
            TableName = tablename;
            ErrId = errid;
            FieldName = fieldname;
            bHeader = bheader;
        }
        public string TableName
        {
            get
            {
                return this._tablename;
            }
            set
            {
                this._tablename = value;
            }
        }
        public string ErrId
        {
            get
            {
                return this._errid;
            }
            set
            {
                this._errid = value;
            }
        }
        public string FieldName
        {
            get
            {
                return this._fieldname;
            }
            set
            {
                this._fieldname = value;
            }
        }
        public bool bHeader
        {
            get
            {
                return this._bheader;
            }

            set
            {
                this._bheader = value;
            }
        }

    }
}

namespace SelsaRo.U8.IM.Server.Rule
{
    public class InventoryRule :ISetNullCheckFields,IArchiveValidateCheck,ISetZeroCheckFields
    {
        private Inventorys inventoryDS ;

        public InventoryRule(DataSet inventory)
        {
            // The lookups below need the DataSet to be an Inventorys; the as cast stores any other
            // type as null.
            this.inventoryDS = inventory as Inventorys;
        }

        #region ISetNullCheckFields 成员

        /// <summary>
        /// 根据存货信息为不可为null的字段赋值
        /// </summary>
        /// <param name="code"></param>
        /// <param name="nullCheckFields"></param>
        public void SetNullCheckFields(string code, Hashtable nullCheckFields)
        {
            
            // A blank or whitespace-only code adds no fields and skips the lookup.
            if (code.Trim() == "")
            {
                return;
            }

            // Takes the first inventory row whose cinvcode equals the code.
            Inventorys.InventoryRow iRow = GetInventoryByCode(code);

            string bConfigFree = "bConfigFree";

            string free = "cFree";

            #region  自由项1 - 10
            // Columns bConfigFree1 to bConfigFree10 say which of cFree1 to cFree10 must be filled.
            // For example, a true bConfigFree3 adds cFree3, while DBNull or false adds nothing.
            for (int index = 1; index <= 10; ++index)
            {
                // 如果自由项是必输项的话
                if (iRow[bConfigFree + index.ToString()] != DBNull.Value
                    && Convert.ToBoolean(iRow[bConfigFree + index.ToString()]))
                {
                    // Hashtable.Add throws if the key is already present, so the caller's table
                    // must not already hold these field names.
                    nullCheckFields.Add(free + index.ToString(), "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail");
                }
            }

            #endregion


            if (iRow.bService || iRow.bInvType)
            {
                // 对于劳务或劳务性的存货 只能输入金额字段
                //fmoney
                nullCheckFields.Add("fmoney", "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail");
            }
            else
            {
                // iGroupType为空或不为0
                if (iRow.IsiGroupTypeNull() || iRow.iGroupType != 0  )
                {
                    // An iGroupType that is null or any value other than 0 makes both the quantity
                    // and the unit code required. A value of 0 requires neither.
                    nullCheckFields.Add("fquantity", "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail");
                    nullCheckFields.Add("cpucomunitcode", "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail");
                }
            }
        }
        /// <summary>
        /// Single quotes are doubled for the Select filter. With no matching row, drs is empty and
        /// drs[0] throws IndexOutOfRangeException.
        /// </summary>
        private Inventorys.InventoryRow GetInventoryByCode(string code)
        {
            DataRow[] drs = this.inventoryDS.Inventory.Select("cinvcode = '" + code.Replace("'", "''") + "'");
            return drs[0] as Inventorys.InventoryRow;
        }

        #endregion

        #region IArchiveValidateCheck 成员

        public void ArchiveValidCheck(LoginService login, ArchiveItemCollection items)
        {
            ///时效性校验
            InventoryBO bo = new InventoryBO(login);
            // The login and items go straight to InventoryBO, which sets the results; inventoryDS
            // is not used here.
            bo.InPeriodValidity(items);
        }

        #endregion

        #region ISetZeroCheckFields 成员

        /// <summary>
        /// Adds fmoney as a must-be-greater-than-zero field unless the inventory row has bInvType
        /// set. Blank codes add nothing.
        /// </summary>
        public void SetZeroCheckFields(string code, Hashtable zeroCheckFields)
        {
            
            if (code.Trim() == "")
            {
                return;
            }
            Inventorys.InventoryRow iRow = GetInventoryByCode(code);
            if (!iRow.bInvType)
            {
                //对于通过参照存货档案生成对象的为fmoney设置为 金额必须大于0校验
                zeroCheckFields.Add("fmoney", new ZeroCheckInfo(zeroCheckEnum.mustBigThanZero,
                                              "SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGTHANZERO"));
            }
        }

        #endregion
    }
}
