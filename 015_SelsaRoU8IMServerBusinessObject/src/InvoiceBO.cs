/*
 * Supplies the material-invoice variant of the shared invoice business object, working on the
 * typed Invoice dataset under object ID IM90. The base class calls these overrides to name the
 * tables, seed a new header and detail rows, and run checks that record problems on the
 * UFBizException they receive. Unlike the fee variant, a new header always gets type code 0, and
 * detail rows get no tax rate. The class also adds automatic settlement of an invoice by its ID.
 * It has two status queries over the detail rows: one for follow-up vouchers and one for received
 * stock.
 */
using System;
using System.Collections;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Framework.VoucherCode;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.Rule;
using System.Data;
using SelsaRo.U8.IM.Server.Rule.Interfaces;
namespace SelsaRo.U8.IM.Server.BusinessObject
{
    /// <summary>
    /// 发票（3：材料发票）
    /// </summary>
    public class InvoiceBO:InvoiceBaseBO
    {
        public InvoiceBO(LoginService login) : base(login)
        {
        }
        #region 具体实现
        /// <summary>
        /// 获取发票表头名
        /// </summary>
        /// <returns></returns>
        protected override string GetDSHeaderName()
        {
            return "InvoiceHeader";
        }
        /// <summary>
        /// 获取发票表体名
        /// </summary>
        /// <returns></returns>
        protected override string GetDSDetailName()
        {
            return "InvoiceDetail";
        }
        /// <summary>
        /// 由子类指定发票对应的单据ID
        /// </summary>
        protected override string InvoiceObjectId
        {
            get { return "IM90"; }
        }
        /// <summary>
        /// 设置新增发票的默认属性
        /// </summary>
        protected override void SetDefaultInvoice(DataSet ds)
        {
            // ds must be the typed Invoice from GetStrongNameDS. One header row is added and
            // addressed as row 0 from here on. Its id starts at -1, and AddDetail copies that id
            // into each new detail row.
            Invoice invoice = ds as Invoice;
            invoice.InvoiceHeader.AddInvoiceHeaderRow(invoice.InvoiceHeader.NewInvoiceHeaderRow());
            invoice.InvoiceHeader[0].id = -1;
            invoice.InvoiceHeader[0].guid = Guid.NewGuid().ToString();
            invoice.InvoiceHeader[0].ivtid = Convert.ToInt32(GetDefaultVtid("IM90"));
            // The document date and the creation date both take the login's operation date.
            invoice.InvoiceHeader[0].ddate = Convert.ToDateTime(login.UserInfo.operDate);
            invoice.InvoiceHeader[0].dcreatedate = Convert.ToDateTime(login.UserInfo.operDate);
            invoice.InvoiceHeader[0].cvouchtype = InvoiceObjectId;//单据类型
            invoice.InvoiceHeader[0].iimbustype = 10;
			//制单人
            invoice.InvoiceHeader[0].cmaker = GetUser().name;
            //发票类型
            invoice.InvoiceHeader[0].cinvoicetypecode = "0";
        }

        #region 右键菜单
        /// <summary>
        /// 增加一行发票表体
        /// </summary>
        /// <param name="ds"></param>
        public override void AddDetail(DataSet ds)
        {
            // No invoice type is read and no tax rate is set here. The row gets the header's
            // current id, a fresh guids value, autoid -1 and an empty inventory code.
            Invoice invoice = ds as Invoice;
            Invoice.InvoiceDetailRow newRow = invoice.InvoiceDetail.NewInvoiceDetailRow();
            invoice.InvoiceDetail.AddInvoiceDetailRow(newRow);
            //所属表头
            newRow.id = invoice.InvoiceHeader[0].id;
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
            Invoice invoice = ds as Invoice;
            // index is a position in the detail DefaultView, not in the table. Deleting a row
            // shifts the positions of the rows after it.
            invoice.InvoiceDetail.DefaultView[index].Row.Delete();
        }
        #endregion



        protected override DataSet GetStrongNameDS()
        {
            return new Invoice();
        }        

        /// <summary>
        /// 其他特殊检查
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        protected override void OtherCheck(DataSet ds, UFBizException ufe)
        {
            Invoice invoice = ds as Invoice;
            // The check runs only when both dates are present. A document date later than the
            // payment date adds the error key, while equal dates pass. For example, ddate on day
            // 10 and dpayment on day 9 adds the error, but dpayment on day 10 or later adds
            // nothing.
            if(!invoice.InvoiceHeader[0].IsddateNull()&&!invoice.InvoiceHeader[0].IsdpaymentNull())
            {
                if(invoice.InvoiceHeader[0].ddate > invoice.InvoiceHeader[0].dpayment)//检查
                {
                    ufe.AddException("", "SELSARO.U8.IM.INVOICE.DPAYMENTCANNOTSMALLTHANDDATE");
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
        /// 进行上游单据检查
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        protected override void CheckSourceVoucherUfts(DataSet ds, UFBizException ufe)
        {
            //材料发票- 上游单据已经被其它单据使用																
            if(ds.Tables[1].DefaultView.Count > 0 && ds.Tables[1].DefaultView[0].Row.RowState == DataRowState.Added)
            {
                // The check runs only for a new row, meaning the first visible detail row must be
                // in the Added state. The source is named by the header's cgeneralordercode under
                // im23. The value -1 goes where the other variants pass autoid_source, and the
                // timestamps come from GetSourceUFTS over the detail table.
                BOService.CheckSourceVoucherUfts("im23", 
                    ds.Tables[0].Rows[0]["cgeneralordercode"].ToString()
                    , -1, GetSourceUFTS(ds.Tables[1]),true, ufe);
            }
        }

        public override bool CanModify(DataSet data)
        {
            // The base call runs for whatever checks it performs, but its return value is not
            // used. The method therefore yields true whenever that call returns normally.
            base.CanModify(data);
            return true;
        }

        /// <summary>
        /// 基础资料默认为0时，要进行特殊处理字段。
        /// 子类重写
        /// </summary>
        /// <param name="ds">数据源</param>
        /// <param name="rownum">当前行</param>
        /// <param name="ht">key-checkoutID,value-ColumnName</param>
        protected override void SetInvoiceDetailZeroCheck(DataSet ds, int rownum, Hashtable ht)
        {
            DataRow dr = ds.Tables[this.GetDSDetailName()].DefaultView[rownum].Row;
            ISetZeroCheckFields sets = new InventoryRule(GetInventoryData(ds));
            sets.SetZeroCheckFields(dr["cinvcode"].ToString(), ht);
        }

        #endregion

        /// <summary>
        /// 调用存储过程完成对发票的表体逐一结算
        /// </summary>
        /// <param name="invoiceID">发票ID</param>
        public string InvoiceAutoSettle(int invoiceID)
        {
            // Data permissions for the edit operation are applied to the invoice data loaded by
            // this ID before anything is settled. The settlement call then receives the login
            // user's name and operation date, and its string result is returned unchanged.
            IMDataAuthManager.ApplyDataAuth(login, GetData(invoiceID), InvoiceObjectId, new OperationType.Edit());
            string userName = GetUser().name;
            DateTime operDate = Convert.ToDateTime(login.UserInfo.operDate);
            string strret = "";
            SettlementDAC settlemengDAC = new SettlementDAC(login);
            strret = settlemengDAC.InvoiceAutoSettle(invoiceID, userName, operDate);

            return strret;
        }	

        /// <summary>
        /// 是否已经生成了红字发票
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public override bool HasGenerateRedInvoice(DataSet ds)
        {
            try
            {
                // A missing table or column throws inside the try and yields false. A null flag
                // counts as 0, and a single row with the flag equal to 1 makes the result true.
                DataTable dt = ds.Tables[this.GetDSDetailName()];
                DataRow[] dr = dt.Select("isnull(bGeneFollowVoucherDetail,0)=1");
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

        /// <summary>
        /// 是否已经入库
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public override bool HasInputToWH(DataSet ds)
        {
            try
            {
                // Null quantities count as 0. A row counts as received when finqty or finnum is
                // above zero, so negative values alone do not count. For example, finqty -5 with
                // finnum null gives false. Any exception, such as a missing column, also gives
                // false.
                DataTable dt = ds.Tables[this.GetDSDetailName()];
                DataRow[] dr = dt.Select("isnull(finqty,0) >0 or isnull(finnum,0) >0 ");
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
