/*
 * Supplies the UnFeeInvoice variant of the shared invoice business object under object ID IM93.
 * Its header defaults and detail-row rules follow the fee variant. The inherited InvoiceType
 * chooses the type code and currency when a header is created. It is re-read from the header table
 * each time a detail row is added, to pick the tax rate. Row removal is left to the base class,
 * OtherCheck and the zero-check hook add nothing, and the source check links a new first detail
 * row to its im92 source line through autoid_source.
 */
using System;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using System.Data;
using SelsaRo.U8.IM.Framework.VoucherCode;
using SelsaRo.U8.IM.Framework.Auth;
using System.Collections;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.Rule;
using SelsaRo.U8.IM.Server.Rule.Interfaces;
namespace SelsaRo.U8.IM.Server.BusinessObject
{
    /// <summary>
    /// 非费用发票业务对象
    /// </summary>
    public class UnFeeInvoiceBO:InvoiceBaseBO
    {
        public UnFeeInvoiceBO(LoginService login) : base(login)
        {

        }
        #region 具体实现
        /// <summary>
        /// 获取发票表头名
        /// </summary>
        /// <returns></returns>
        protected override string GetDSHeaderName()
        {
            return "UnFeeInvoiceHeader";
        }
        /// <summary>
        /// 获取发票表体名
        /// </summary>
        /// <returns></returns>
        protected override string GetDSDetailName()
        {
            return "UnFeeInvoiceDetail";
        }
        /// <summary>
        /// 由子类指定发票对应的单据ID
        /// </summary>
        protected override string InvoiceObjectId
        {
            get { return "IM93"; }
        }
        /// <summary>
        /// 设置新增发票的默认属性
        /// </summary>
        protected override void SetDefaultInvoice(DataSet ds)
        {
            UnFeeInvoice unFee = ds as UnFeeInvoice;
            unFee.UnFeeInvoiceHeader.AddUnFeeInvoiceHeaderRow(unFee.UnFeeInvoiceHeader.NewUnFeeInvoiceHeaderRow());
            // The header id starts at -1, and AddDetail copies it into each new detail row.
            unFee.UnFeeInvoiceHeader[0].id = -1;
            unFee.UnFeeInvoiceHeader[0].guid = Guid.NewGuid().ToString();
            unFee.UnFeeInvoiceHeader[0].ivtid = Convert.ToInt32(GetDefaultVtid("IM93"));
            // The document date and the creation date both take the login's operation date.
            unFee.UnFeeInvoiceHeader[0].ddate = Convert.ToDateTime(login.UserInfo.operDate);
            unFee.UnFeeInvoiceHeader[0].dcreatedate = Convert.ToDateTime(login.UserInfo.operDate);
            //制单人
            unFee.UnFeeInvoiceHeader[0].cmaker = GetUser().name;
            unFee.UnFeeInvoiceHeader[0].cvouchtype = InvoiceObjectId;//单据类型
            unFee.UnFeeInvoiceHeader[0].iimbustype = 10;
            //发票类型
            unFee.UnFeeInvoiceHeader[0].cinvoicetypecode = InvoiceType.ToString();
            //是否费用成本结算 
            unFee.UnFeeInvoiceHeader[0].bcostsettle = 1;
            // The display text for bcostsettle comes from the ex_boolean enumeration, keyed by the
            // flag's string form "1".
            EnumBO enumBo = new EnumBO(login);
            unFee.UnFeeInvoiceHeader[0].ccostsettle =
                enumBo.GetEnumDataValue("ex_boolean", unFee.UnFeeInvoiceHeader[0].bcostsettle.ToString());
            //币种
            if (InvoiceType == 1 || InvoiceType == 2)
            {
                // Only types 1 and 2 get a currency default, taken from the first row returned for
                // iotherused=-1. With no rows, code and name stay unset, but the exchange rate is
                // still 1.
                DataTable dt_currency = BOService.GetForeignCurrency("iotherused=-1");
                if (dt_currency.Rows.Count > 0)
                {
                    unFee.UnFeeInvoiceHeader[0].cexch_code = dt_currency.Rows[0]["cexch_code"].ToString();
                    unFee.UnFeeInvoiceHeader[0].cexch_name = dt_currency.Rows[0]["cexch_name"].ToString();
                }
                unFee.UnFeeInvoiceHeader[0].fexchrate = 1;
            }
        }

        #region 右键菜单
        /// <summary>
        /// 增加一行发票表体
        /// </summary>
        /// <param name="ds"></param>
        public override void AddDetail(DataSet ds)
        {
            UnFeeInvoice unFee = ds as UnFeeInvoice;
            UnFeeInvoice.UnFeeInvoiceDetailRow newRow = unFee.UnFeeInvoiceDetail.NewUnFeeInvoiceDetailRow();
            unFee.UnFeeInvoiceDetail.AddUnFeeInvoiceDetailRow(newRow);
            //所属表头
            newRow.id = unFee.UnFeeInvoiceHeader[0].id;
            newRow.guids = Guid.NewGuid().ToString();
            newRow.autoid = -1;
            newRow.cinvcode = "";
            // The type is re-read from the header table for every new row. Type 2 gives a tax rate
            // of 17, type 3 gives 7, and any other type leaves the column default.
            InvoiceType = GetInvoiceType(ds.Tables[0]);
            if (InvoiceType == 2)
            {
                newRow.itaxrate = 17;
            }
            else if (InvoiceType == 3)
            {
                newRow.itaxrate = 7;
            }
        }
        /// <summary>
        /// 删除发票表体,index选中的行号
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="index"></param>
        public override void RomoveDetail(DataSet ds, int index)
        {
            // Removal is handled entirely by the base class, so this variant adds no behaviour of
            // its own.
            base.RomoveDetail(ds, index);
        }
        #endregion



        protected override DataSet GetStrongNameDS()
        {
            return new UnFeeInvoice();
        }        

        /// <summary>
        /// 其他特殊检查
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        protected override void OtherCheck(DataSet ds, UFBizException ufe)
        {
        }

        /// <summary>
        /// 档案有效性检查
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        protected override void ArchiveValidCheck(DataSet ds, UFBizException ufe)
        {
            base.ArchiveValidCheck(ds, ufe);
        }

        /// <summary>
        /// 进行上游单据检查
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        protected override void CheckSourceVoucherUfts(DataSet ds, UFBizException ufe)
        {
            //非应税劳务发票 -上游单据不能被其它单据使用
            if(ds.Tables[1].DefaultView.Count > 0 && ds.Tables[1].DefaultView[0].Row.RowState == DataRowState.Added)
            {
                // Only the first visible detail row is examined, and only while it is Added. A
                // DBNull autoid_source turns into an empty string, so a row without a source line
                // skips the check. Otherwise the text must parse as an integer, for example "42"
                // becomes 42, and the check runs against im92 with an empty code and the detail
                // table's source timestamps.
                string autoid_source = ds.Tables[1].DefaultView[0].Row["autoid_source"].ToString();
                if(autoid_source == "")
                {
                    return;
                }
                BOService.CheckSourceVoucherUfts("im92" 
                    , "",Convert.ToInt32(autoid_source) 
                    , GetSourceUFTS(ds.Tables[1]),false, ufe);
			
            }
        }

        #endregion

        /// <summary>
        /// Left empty, so no detail field gets special handling for zero values, and ht comes back
        /// unchanged.
        /// </summary>
        protected override void SetInvoiceDetailZeroCheck(DataSet ds, int rownum, Hashtable ht)
        {
        }
    }
}
