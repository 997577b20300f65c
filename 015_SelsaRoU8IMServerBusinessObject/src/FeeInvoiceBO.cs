/*
 * Supplies the fee-invoice variant of the shared invoice business object, working on the typed
 * FeeInvoice dataset under object ID IM92. The base class drives the flow and calls these
 * overrides to name the header and detail tables, to get an empty typed dataset from
 * GetStrongNameDS, to seed a new header, to add and delete detail rows, and to run checks. The
 * inherited InvoiceType value is state shared between steps. SetDefaultInvoice reads it to choose
 * the type code and currency, while AddDetail re-reads it from the header table before it picks a
 * tax rate. Checks that receive a UFBizException record their findings on it.
 */
using System;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using System.Collections;
using System.Data;
using SelsaRo.U8.IM.Framework.VoucherCode;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.Rule;
using SelsaRo.U8.IM.Server.Rule.Interfaces;
namespace SelsaRo.U8.IM.Server.BusinessObject
{
    /// <summary>
    /// 费用发票业务对象
    /// </summary>
    public class FeeInvoiceBO:InvoiceBaseBO
    {
        public FeeInvoiceBO(LoginService login) : base(login)
        {

        }
        #region 具体实现
        /// <summary>
        /// 获取发票表头名
        /// </summary>
        /// <returns></returns>
        protected override string GetDSHeaderName()
        {
            return "FeeInvoiceHeader";
        }
        /// <summary>
        /// 获取发票表体名
        /// </summary>
        /// <returns></returns>
        protected override string GetDSDetailName()
        {
            return "FeeInvoiceDetail";
        }
        /// <summary>
        /// 由子类指定发票对应的单据ID
        /// </summary>
        protected override string InvoiceObjectId
        {
            get { return "IM92"; }
        }
        /// <summary>
        /// 设置新增发票的默认属性
        /// </summary>
        protected override void SetDefaultInvoice(DataSet ds)
        {
            // ds must be the typed FeeInvoice built by GetStrongNameDS, since any other type makes
            // fee null and the next line throws. One header row is added here, and every later
            // line addresses it as row 0.
            FeeInvoice fee = ds as FeeInvoice;
            fee.FeeInvoiceHeader.AddFeeInvoiceHeaderRow(fee.FeeInvoiceHeader.NewFeeInvoiceHeaderRow());
            // The header id starts at -1. AddDetail copies whatever id the header holds into each
            // new detail row, so rows added now also carry -1.
            fee.FeeInvoiceHeader[0].id = -1;
            fee.FeeInvoiceHeader[0].guid = Guid.NewGuid().ToString();
            fee.FeeInvoiceHeader[0].ivtid = Convert.ToInt32(GetDefaultVtid("IM92"));
            // The document date and the creation date both take the login's operation date, not
            // the machine clock.
            fee.FeeInvoiceHeader[0].ddate = Convert.ToDateTime(login.UserInfo.operDate);
            fee.FeeInvoiceHeader[0].dcreatedate = Convert.ToDateTime(login.UserInfo.operDate);
            fee.FeeInvoiceHeader[0].cvouchtype = InvoiceObjectId;//单据类型
            fee.FeeInvoiceHeader[0].iimbustype = 10;
            //制单人
            fee.FeeInvoiceHeader[0].cmaker = GetUser().name;
            //发票类型
            fee.FeeInvoiceHeader[0].cinvoicetypecode = InvoiceType.ToString();
            //是否费用成本结算 
            fee.FeeInvoiceHeader[0].bcostsettle = 1;
            // The display text for bcostsettle is looked up in the ex_boolean enumeration using
            // the flag's string form, here "1". This keeps the text in step with the flag set just
            // above.
            EnumBO enumBo = new EnumBO(login);
            fee.FeeInvoiceHeader[0].ccostsettle =
                enumBo.GetEnumDataValue("ex_boolean", fee.FeeInvoiceHeader[0].bcostsettle.ToString());
            //币种
            if (InvoiceType == 1 || InvoiceType == 2)
            {
                // Only invoice types 1 and 2 get a currency default, taken from the first row
                // returned for the filter iotherused=-1. If that lookup returns no rows, code and
                // name stay unset, but the exchange rate is still set to 1.
                DataTable dt_currency = BOService.GetForeignCurrency("iotherused=-1");
                if (dt_currency.Rows.Count > 0)
                {
                    fee.FeeInvoiceHeader[0].cexch_code = dt_currency.Rows[0]["cexch_code"].ToString();
                    fee.FeeInvoiceHeader[0].cexch_name = dt_currency.Rows[0]["cexch_name"].ToString();
                }
                fee.FeeInvoiceHeader[0].fexchrate =1;
            }
        }

        #region 右键菜单
        /// <summary>
        /// 增加一行发票表体
        /// </summary>
        /// <param name="ds"></param>
        public override void AddDetail(DataSet ds )
        {
            // The row is added to the table before its fields are filled, so it is already in the
            // Added state when the values below are written.
            FeeInvoice fee = ds as FeeInvoice;
            FeeInvoice.FeeInvoiceDetailRow newRow = fee.FeeInvoiceDetail.NewFeeInvoiceDetailRow();
            fee.FeeInvoiceDetail.AddFeeInvoiceDetailRow(newRow);
            //所属表头
            newRow.id = fee.FeeInvoiceHeader[0].id;
            newRow.guids = Guid.NewGuid().ToString();
            newRow.autoid = -1;
            newRow.cinvcode = "";
            // InvoiceType is refreshed from the header table on every added row, so a type changed
            // on the header after creation decides the rate here. Type 2 sets itaxrate to 17 and
            // type 3 sets it to 7. Any other type leaves the column's default.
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
        public override void RomoveDetail(DataSet ds, int index
            )
        {
            // index counts rows of the detail DefaultView, which may be sorted or filtered, not
            // rows of the table. Delete removes a row that is still Added outright. A loaded row
            // is only marked Deleted and leaves the view, so later indexes shift down by one.
            FeeInvoice fee = ds as FeeInvoice;
            fee.FeeInvoiceDetail.DefaultView[index].Row.Delete();
        }
        #endregion



        protected override DataSet GetStrongNameDS()
        {
            return new FeeInvoice();
        }        

        /// <summary>
        /// 其他特殊检查
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        protected override void OtherCheck(DataSet ds, UFBizException ufe)
        {
            //费用发票 - 必须录入发票表体行的存货																					
            string sInvoiceType= ds.Tables[0].Rows[0]["cinvoicetypecode"].ToString();
            // The type code is read as text from the first row of the first table. Only codes "1"
            // and "2" trigger the inventory checks; any other code adds nothing here.
            if (sInvoiceType == "1" || sInvoiceType == "2")
            {
                this.InventoryValidCheck(ds, ufe);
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
        }

        /// <summary>
        /// Collects the inventory items referenced by the detail rows through their cinvcode and
        /// cinvname columns under IM92. It runs the inventory rule's archive check on them with the
        /// current login, then runs the period check, which records problems on ufe.
        /// </summary>
        private void InventoryValidCheck(DataSet ds,UFBizException ufe)
        {
            //费用发票 - 必须录入发票表体行的存货
            EX.Server.BusinessObject.ArchiveItemCollection invProductLine = BOService.GetInventoryItemsCollection(
            "IM92", ds, "cinvcode", "cinvname", false);
            InventoryRule invRule = new InventoryRule(null);
            invRule.ArchiveValidCheck(login, invProductLine);

            BOService.InventoryArchivePeriodValidCheck(ufe, invProductLine);		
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
            // rownum is a position in the detail DefaultView. The inventory rule is built from
            // this dataset's inventory data and fills ht according to the row's inventory code.
            DataRow dr = ds.Tables[this.GetDSDetailName()].DefaultView[rownum].Row;
            ISetZeroCheckFields sets = new InventoryRule(GetInventoryData(ds));
            sets.SetZeroCheckFields(dr["cinvcode"].ToString(), ht);
        }

        #endregion
        /// <summary>
        /// 是否已经生成了红字发票
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public override bool HasGenerateRedInvoice(DataSet ds)
        {
            try
            {
                // A missing detail table or a missing bGeneFollowVoucherDetail column throws
                // inside the try and yields false. A null flag counts as 0, so only a row whose
                // flag equals 1 makes the result true, and one such row is enough.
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
    }
}
