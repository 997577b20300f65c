/*
 * Card controller for an invoice held as an UnInvoice DataSet with UnInvoiceHeader and
 * UnInvoiceDetail tables, under object id IM91. Its overrides tell the shared invoice base which
 * fields are edit controls, enums, recalculation triggers and reference lookups, where to write
 * values, and which detail cells to lock or unlock. FillTargetData generates from source rows in
 * three steps. BeforeFillData resets the detail table to one row per source row, FillService
 * copies the source in, and AfterFillData negates quantities and amounts, tags each row with im90
 * and resets change tracking.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Client.Generate;
using SelsaRo.U8.IM.Common.Interface;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 普通发票卡片 的摘要说明。
    /// </summary>

    public class UnInvoiceCard : InvoiceBase
    {
        #region constructure

        /// <summary>
        /// 初始化类 <see cref="UnInvoiceCard"/> 的新实例.
        /// </summary>
        public UnInvoiceCard()
        {
        }

        #endregion

        /// <summary>
        /// Typed view of the inherited data set; it is null when data is not an UnInvoice.
        /// </summary>
        UnInvoice StrongNameInvoice
        {
            get
            {
                return data as UnInvoice;
            }

        }

        #region override method

        /// <summary>
        /// Only cinvcode qualifies, and the comparison ignores case.
        /// </summary>
        protected override bool IsEditControlField(FieldInfo field)
        {
            if (field.FieldName.ToLower() == "cinvcode")
            {
                return true;
            }
            return false;
        }



        protected override bool IsEnumField(FieldInfo field)
        {
            string name = field.FieldName.ToLower();

            if (name == "cpayday"
                || name == "cpaystyle"
                || name == "cbatchshipping"
                || name == "ccancel"
                || name == "cconvert"
                || name == "ctransport"
                )
                return true;

            return false;

        }

        /// <summary>
        /// Names are compared exactly, with no lower-casing as in the other field checks, so only
        /// these lower-case amount, quantity, rate and currency columns count.
        /// </summary>
        protected override bool IsTrigerEvent(FieldInfo field)
        {
            if (
                   field.FieldName == "fchangrate"
                || field.FieldName == "fnum"
                || field.FieldName == "fquantity"
                || field.FieldName == "cexch_name"
                || field.FieldName == "fexchrate"
                || field.FieldName == "fprice"
                || field.FieldName == "fnatprice"
                || field.FieldName == "fnatmoney"
                || field.FieldName == "fmoney")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 挂接列值改变事件
        /// </summary>
        protected override void InitEvents()
        {
            base.InitEvents();
        }

        /// <summary>
        /// 单据头值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnHeaderColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            base.OnHeaderColumnChanged(sender, e);
        }

        /// <summary>
        /// 单据表体值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnDetailColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            base.OnDetailColumnChanged(sender, e);
        }

        /// <summary>
        /// Header rows are indexed on the table itself, but detail rows go through DefaultView, so
        /// a detail index follows the view's current order and skips deleted rows.
        /// </summary>
        protected override void SetInvoiceValue(string name, object value, bool bHeader, int row)
        {
            if (bHeader)
                StrongNameInvoice.UnInvoiceHeader[row].SetValue(name, value);
            else
            {
                IMDataRow r = StrongNameInvoice.UnInvoiceDetail.DefaultView[row].Row as IMDataRow;

                r.SetValue(name, value);
            }
        }

        /// <summary>
        /// Hashtable.Contains checks keys, so the lower-cased name is matched against the keys of
        /// GetReferFillBackFields, which builds a new table on every call.
        /// </summary>
        protected override bool IsReferField(FieldInfo field)
        {
            if (GetReferFillBackFields().Contains(field.FieldName.ToLower()))
            {
                return true;
            }

            return false;
        }

        protected override string GetDSHeaderName()
        {
            return "UnInvoiceHeader";
        }

        protected override string GetDSDetailName()
        {
            return "UnInvoiceDetail";
        }

        /// <summary>
        /// Each key is a fill-back field name paired with a table name; IsReferField reads only the
        /// keys.
        /// </summary>
        protected override Hashtable GetReferFillBackFields()
        {
            Hashtable ht = new Hashtable();
            ht.Add("caportname", "UnInvoiceHeader");
            ht.Add("csportname", "UnInvoiceHeader");
            ht.Add("cdepname", "UnInvoiceHeader");
            ht.Add("cexch_name", "UnInvoiceHeader");
            ht.Add("cincotermcode", "UnInvoiceHeader");
            ht.Add("cpayname", "UnInvoiceHeader");
            ht.Add("cpersonname", "UnInvoiceHeader");
            ht.Add("cptname", "UnInvoiceHeader");
            ht.Add("ctmname", "UnInvoiceHeader");
            ht.Add("cscname", "UnInvoiceHeader");
            ht.Add("cssname", "UnInvoiceHeader");
            ht.Add("csvenname", "UnInvoiceHeader");
            ht.Add("cvenname", "UnInvoiceHeader");
            ht.Add("cciqcode", "InvoiceHeader");
            ht.Add("ccreditcode", "InvoiceHeader");
            ht.Add("cgatheringplan", "InvoiceHeader");
            ht.Add("cinsteadname", "UnInvoiceHeader");
            ht.Add("citem_cname", "UnInvoiceDetail");

            return ht;
        }

        protected override string InvoiceObjectId
        {
            get { return "IM91"; }
        }

        protected override DataSet GetStrongNameDS()
        {
            return new UnInvoice();
        }

        #endregion

        /// <summary>
        /// 设定过去对应的普通销售发票
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("ImInvoiceToImUnInvoice")]
        public virtual string ImInvoiceToImUnInvoice()
        {
            // isnull(...,0)=0 limits the source list to rows whose bGeneFollowVoucherDetail is
            // null or 0.
            string filter = "isnull(bGeneFollowVoucherDetail,0)=0 ";
            VoucherService.AddToResult(taskResult, "FixedFilterString", filter);
            return "OK";
        }

        /// <summary>
        /// 将获取的source 数据，放到数据集中
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("FillTargetData")]
        public virtual string FillTargetData()
        {
            // SOURCEDATA and MCKEY are the keys that the refer forms' Generate methods write.
            // SOURCEDATA must be an Array, or the null check throws.
            Array source = Task.GetProperty("SOURCEDATA") as Array;

            string mckey = Task.GetProperty("MCKEY").ToString();
            if (source == null)
            {
                throw new ApplicationException();
            }

            BeforeFillData(data, source.Length);

            // Only im90 is accepted, in any case. Any other key throws after BeforeFillData has
            // already rebuilt the detail table.
            switch (mckey.ToLower())
            {
                case "im90":
                    FillService.FillData(source, data, GenerateTypeEnum.InvoiceGenerateUnInvoice);
                    break;
                default:
                    throw new ApplicationException("no such a generate type!");

            }
            AfterFillData(data);
            SetDataToResult(data);
            return "OK";

        }

        private void BeforeFillData(DataSet data2, int rowCount)
        {
            DataTable table = data2.Tables["UnInvoiceDetail"];
            // Deleting the last row in the view ends the loop, because deleted rows leave
            // DefaultView and Count drops on each pass.
            while (table.DefaultView.Count > 0)
            {
                table.DefaultView[table.DefaultView.Count - 1].Row.Delete();
            }
            BF.AddDetail(ref data2);
            // data is replaced by the passed set cast to IMDataSet. Memo tracking is torn down
            // here and set up again in AfterFillData.
            data = data2 as IMDataSet;
            //清除MEMOTO 项
            data.tearDownMemoto();

            table = data.Tables["UnInvoiceDetail"];
            // The first view row after AddDetail acts as a template. With rowCount 3 it stays and
            // two copies are added, each with a new guids value; with rowCount 0 or 1 only the
            // template remains.
            DataRow source_row = table.DefaultView[0].Row;
            for (int i = 1; i < rowCount; i++)
            {
                DataRow row = table.NewRow();
                row.ItemArray = source_row.ItemArray;
                row["guids"] = System.Guid.NewGuid().ToString();
                table.Rows.Add(row);
            }
        }

        private void AfterFillData(DataSet data)
        {
            UnInvoice inv = data as UnInvoice;
            PriceCalculate pCaculator = new PriceCalculate(this.data.Tables[GetDSHeaderName()], this.data.Tables[GetDSDetailName()], InvoiceObjectId);
            QuantityCaculate calculator = new QuantityCaculate(this.data.Tables[GetDSHeaderName()], this.data.Tables[GetDSDetailName()], InvoiceObjectId, OptionRepManager.Option(LoginProductContext.Login.Context));
            foreach (DataRowView source_row in data.Tables[GetDSDetailName()].DefaultView)
            {
                UnInvoice.UnInvoiceDetailRow row = source_row.Row as UnInvoice.UnInvoiceDetailRow;
                // Each negation has its own try, so a field that throws, such as a typed column
                // holding DBNull, is left as is and the others still run. Example: fnum 5 becomes
                // -5, and fmoney -20 becomes 20.
                try
                {
                    row.fnum = 0.0M - row.fnum;
                }
                catch (Exception)
                {

                }
                try
                {
                    row.fquantity = 0.0M - row.fquantity;
                }
                catch (Exception)
                {

                }
                try
                {
                    row.fmoney = 0.0M - row.fmoney;
                }
                catch (Exception)
                {

                }
                try
                {
                    row.fnatmoney = 0.0M - row.fnatmoney;
                }
                catch (Exception)
                {

                }

                // Tags every detail row with im90, the only key FillTargetData accepts.
                row.objectid_source =  "im90";
            }
            // Memo tracking restarts only after every row has been negated and tagged; change
            // fields are then cleared and the voucher code is fetched.
            this.data.setUpMemoto();
            SetUnVoucherMemo(data.Tables[1]);
            this.data.ClearChangeFields();
            GetInvoiceVocherCode(GetCurrentVoucherCode);
        }

        protected override void SetInvoiceFieldEditInfoList_Before(string section, int row, FieldInfoList list)
        {
            // The incoming row is reduced by one before it goes to EditState. This step locks
            // fquantity, fmoney, fprice and fchangrate.
            list.Add(new FieldInfo("UnInvoiceDetail", new EditState(row - 1, "fquantity", EditState.EditStateEnum.Locked)));
            list.Add(new FieldInfo("UnInvoiceDetail", new EditState(row - 1, "fmoney", EditState.EditStateEnum.Locked)));
            list.Add(new FieldInfo("UnInvoiceDetail", new EditState(row - 1, "fprice", EditState.EditStateEnum.Locked)));
            list.Add(new FieldInfo("UnInvoiceDetail", new EditState(row - 1, "fchangrate", EditState.EditStateEnum.Locked)));
        }

        protected override void SetInvoiceFieldEditInfoList_After(string section, int row, FieldInfoList list)
        {
            // Uses the same reduced row index and unlocks cpucomunitname, cveninvcode and
            // cveninvname.
            list.Add(new FieldInfo("UnInvoiceDetail", new EditState(row - 1, "cpucomunitname", EditState.EditStateEnum.Unlocked)));
            list.Add(new FieldInfo("UnInvoiceDetail", new EditState(row - 1, "cveninvcode", EditState.EditStateEnum.Unlocked)));
            list.Add(new FieldInfo("UnInvoiceDetail", new EditState(row - 1, "cveninvname", EditState.EditStateEnum.Unlocked)));
        }

    }
}
