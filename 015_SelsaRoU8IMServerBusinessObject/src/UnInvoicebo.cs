/*
 * Supplies the UnInvoice variant of the shared invoice business object under object ID IM91, over
 * the typed UnInvoice dataset. As with the material invoice, a new header always gets type code 0
 * and detail rows get no tax rate. OtherCheck records an error when the document date is later
 * than the payment date. The source check links a new first detail row to an im90 line through
 * autoid_source. HasInputToWH treats any nonzero received quantity as stock movement, not only
 * positive ones.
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
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.Rule;
using SelsaRo.U8.IM.Server.Rule.Interfaces;
using System.Collections;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
    /// <summary>
    /// 无发票
    /// </summary>
    public class UnInvoiceBO:InvoiceBaseBO
    {
        public UnInvoiceBO(LoginService login) : base(login)
        {

        }
        #region 具体实现
        /// <summary>
        /// 获取发票表头名
        /// </summary>
        /// <returns></returns>
        protected override string GetDSHeaderName()
        {
            return "UnInvoiceHeader";
        }
        /// <summary>
        /// 获取发票表体名
        /// </summary>
        /// <returns></returns>
        protected override string GetDSDetailName()
        {
            return "UnInvoiceDetail";
        }
        /// <summary>
        /// 由子类指定发票对应的单据ID
        /// </summary>
        protected override string InvoiceObjectId
        {
            get { return "IM91"; }
        }
        /// <summary>
        /// 设置新增发票的默认属性
        /// </summary>
        protected override void SetDefaultInvoice(DataSet ds)
        {
            UnInvoice unInvoice = ds as UnInvoice;
            unInvoice.UnInvoiceHeader.AddUnInvoiceHeaderRow(unInvoice.UnInvoiceHeader.NewUnInvoiceHeaderRow());
            // The header id starts at -1, and AddDetail copies it into each new detail row.
            unInvoice.UnInvoiceHeader[0].id = -1;
            unInvoice.UnInvoiceHeader[0].guid = Guid.NewGuid().ToString();
            unInvoice.UnInvoiceHeader[0].ivtid = Convert.ToInt32(GetDefaultVtid("IM91"));
            // The document date and the creation date both take the login's operation date.
            unInvoice.UnInvoiceHeader[0].ddate = Convert.ToDateTime(login.UserInfo.operDate);
            unInvoice.UnInvoiceHeader[0].dcreatedate = Convert.ToDateTime(login.UserInfo.operDate);
            unInvoice.UnInvoiceHeader[0].cmaker = GetUser().name;

            unInvoice.UnInvoiceHeader[0].cvouchtype = InvoiceObjectId;//单据类型
            unInvoice.UnInvoiceHeader[0].iimbustype = 10;
            //发票类型
            unInvoice.UnInvoiceHeader[0].cinvoicetypecode = "0";
        }

        #region 右键菜单
        /// <summary>
        /// 增加一行发票表体
        /// </summary>
        /// <param name="ds"></param>
        public override void AddDetail(DataSet ds)
        {
            // ds must be the typed UnInvoice. The new row gets the header's current id, a fresh
            // guids value, autoid -1 and an empty inventory code, with no tax rate.
            UnInvoice unInvoice = ds as UnInvoice;
            UnInvoice.UnInvoiceDetailRow newRow = unInvoice.UnInvoiceDetail.NewUnInvoiceDetailRow();
            unInvoice.UnInvoiceDetail.AddUnInvoiceDetailRow(newRow);
            //所属表头
            newRow.id = unInvoice.UnInvoiceHeader[0].id;
            newRow.guids = Guid.NewGuid().ToString();
            newRow.autoid = -1;
            newRow.cinvcode = "";
        }
        /// <summary>
        /// 删除发票表体,index选中的行号
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="index"></param>
        public override void RomoveDetail(DataSet ds, int index)
        {
            // Removal is handled entirely by the base class.
            base.RomoveDetail(ds, index);
        }
        #endregion



        protected override DataSet GetStrongNameDS()
        {
            return new UnInvoice();
        }        

        /// <summary>
        /// 其他特殊检查
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        protected override void OtherCheck(DataSet ds, UFBizException ufe)
        {
            //非应税劳务发票 - 账期与开票日期
            UnInvoice unInvoice = ds as UnInvoice;
            // Both dates must be present. A document date later than the payment date adds the
            // error key, for example day 10 against day 9, while equal dates pass.
            if ( unInvoice.UnInvoiceHeader[0].IsddateNull() == false && unInvoice.UnInvoiceHeader[0].IsdpaymentNull() == false )
            {
                if ( unInvoice.UnInvoiceHeader[0].ddate > unInvoice.UnInvoiceHeader[0].dpayment )
                {
                    ufe.AddException( "","SELSARO.U8.IM.INVOICE.DPAYMENTCANNOTSMALLTHANDDATE");
                }
            }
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
        /// Left empty, so ht is returned unchanged and no detail field gets special zero-value
        /// handling.
        /// </summary>
        protected override void SetInvoiceDetailZeroCheck(DataSet ds, int rownum, Hashtable ht)
        {
        }
        /// <summary>
        /// 进行上游单据检查
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        protected override void CheckSourceVoucherUfts(DataSet ds, UFBizException ufe)
        {
            //非应税劳务发票 -上游单据不能被其它单据使用
            if(ds.Tables[1].DefaultView.Count > 0 && ds.Tables[1].DefaultView[0].Row.RowState == DataRowState.Added
                && !Convert.IsDBNull(ds.Tables[1].DefaultView[0].Row["autoid_source"]))
            {
                // Unlike the non-fee variant, this one tests autoid_source for DBNull instead of
                // comparing its text with an empty string. A null source therefore skips the
                // check, and any other value goes through Convert.ToInt32 before the check runs
                // against im90 with an empty code.
                BOService.CheckSourceVoucherUfts("im90" 
                    , "",Convert.ToInt32(ds.Tables[1].DefaultView[0].Row["autoid_source"])
                    , GetSourceUFTS(ds.Tables[1]),false, ufe);			
            }
        }

        #endregion


        /// <summary>
        /// 是否已经入库
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public override bool HasInputToWH(DataSet ds)
        {
            try
            {
                // The filter uses <>0, so negative quantities count as well: finqty -5 gives true
                // here, while the material invoice's version gives false. Null counts as 0, and
                // any exception gives false.
                DataTable dt = ds.Tables[this.GetDSDetailName()];
                DataRow[] dr = dt.Select("isnull(finqty,0) <>0 or isnull(finnum,0) <>0 ");
                if (dr.Length > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }


    }
}
