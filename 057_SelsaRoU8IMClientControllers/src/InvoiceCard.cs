/*
 * Adapts the shared invoice card controller to one invoice document, identified as "IM90", whose
 * data is a typed Invoice data set split into the InvoiceHeader and InvoiceDetail tables. The
 * overrides tell the base class which fields are lookups, enumerations, edit-controlled or
 * recalculation triggers, and write values into header or detail rows. Three tasks serve the
 * client: one builds the source filter for generating invoices from "im23" documents, one runs
 * server-side automatic settlement, and one fills the detail from chosen source rows. Filling runs
 * in a fixed order: clear and size the detail, copy the source data, then recalculate and rebuild
 * derived header data.
 */
using System;
using SelsaRo.U8.IM.Client.Controllers.Service;
using System.Collections.Generic;
using System.Collections;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.Framework.LoginContext;
using System.Data;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Framework.Reference;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Client.Generate;
using SelsaRo.U8.IM.Framework.VoucherCode;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Framework.Auth;
using System.Data.SqlClient;
using System.Data.Common;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// Card controller for the invoice document. It shares the inherited data set, BF facade and
    /// taskResult with the base class and overrides its hooks.
    /// </summary>
    public class InvoiceCard : InvoiceBase
    {
        public InvoiceCard() { }

        #region 需要重载的属性和方法
        /// <summary>
        /// Typed view of the shared data set. The "as" cast yields null when data is not an
        /// Invoice.
        /// </summary>
        private SelsaRo.U8.IM.Framework.DataModle.Invoice StrongNameInvoice
        {
            get { return data as SelsaRo.U8.IM.Framework.DataModle.Invoice; }
        }

        /// <summary>
        /// 对应的page1所有回填行匹配：
        /// Key：表单数据的字段名称，Value：浏览器脚本的名称；
        /// 要求：客户端和浏览器脚本的名称一模一样；
        /// </summary>
        /// <returns></returns>
        protected override System.Collections.Hashtable GetReferFillBackFields()
        {
            // A new table is built on each call. Keys are lower-case field names, so callers must
            // lower-case before lookup, as IsReferField does. Values name the table
            // ("InvoiceHeader" or "InvoiceDetail") that the looked-up value fills back into.
            System.Collections.Hashtable fbHash = new System.Collections.Hashtable();
            fbHash.Add("caportname", "InvoiceHeader");
            fbHash.Add("csportname", "InvoiceHeader");
            fbHash.Add("cdepname", "InvoiceHeader");
            fbHash.Add("cexch_name", "InvoiceHeader");
            fbHash.Add("cincotermcode", "InvoiceHeader");
            fbHash.Add("cpayname", "InvoiceHeader");
            fbHash.Add("cpersonname", "InvoiceHeader");
            fbHash.Add("cptname", "InvoiceHeader");
            fbHash.Add("ctmname", "InvoiceHeader");
            fbHash.Add("cscname", "InvoiceHeader");
            fbHash.Add("cssname", "InvoiceHeader");
            fbHash.Add("csvenname", "InvoiceHeader");
            fbHash.Add("cvenname", "InvoiceHeader");
            fbHash.Add("cinsteadname", "InvoiceHeader");
            fbHash.Add("cciqcode", "InvoiceHeader");
            fbHash.Add("ccreditcode", "InvoiceHeader");
            fbHash.Add("cgatheringplan", "InvoiceHeader");
            fbHash.Add("cgatheringplanname", "InvoiceHeader");

            fbHash.Add("citem_cname", "InvoiceDetail");
            fbHash.Add("cveninvcode", "InvoiceDetail");
            return fbHash;
        }

        /// <summary>
        /// 判断是否是客户端可编辑字段
        /// 判断是否需要到服务端获得参考项文本数据
        /// </summary>
        /// <param name="field"></param>
        /// <returns>true:是参考项变化字段;false:不是参考项变化字段</returns>
        protected override bool IsEditControlField(FieldInfo field)
        {
            // Only cinvcode counts, compared without regard to case, so "cInvCode" and "CINVCODE"
            // both return true.
            if (field.FieldName.ToLower() == "cinvcode")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 为薄壳的DataSet的各个字段赋值
        /// </summary>
        /// <param name="name">字段名称</param>
        /// <param name="value">字段的值</param>
        /// <param name="bHeader">表头/表体标志</param>
        /// <param name="row">行号</param>
        protected override void SetInvoiceValue(string name, object value, bool bHeader, int row)
        {
            // Header rows are indexed directly in the typed table. Detail rows go through
            // DefaultView below, so the row number there follows the view and not raw Rows
            // positions.
            if (bHeader)
            {
                try
                {
                    StrongNameInvoice.InvoiceHeader[row].SetValue(name, value);
                }
                catch (ArgumentException)
                {
                    // A value the column rejects with ArgumentException is stored as DBNull
                    // instead, so a bad lookup result clears the field rather than aborting the
                    // assignment.
                    StrongNameInvoice.InvoiceHeader[row].SetValue(name, Convert.DBNull);
                }
            }
            else
            {
                // The view row is cast to IMDataRow to reach the same SetValue used for the
                // header, with the same DBNull fallback.
                try
                {
                    (StrongNameInvoice.InvoiceDetail.DefaultView[row].Row as IMDataRow).SetValue(name, value);
                }
                catch (ArgumentException)
                {
                    (StrongNameInvoice.InvoiceDetail.DefaultView[row].Row as IMDataRow).SetValue(name, Convert.DBNull);
                }
            }

        }

        /// <summary>
        /// 判断该字段是否需要回填(需要回填到哪)
        /// </summary>
        /// <param name="field">字段信息</param>
        /// <returns>true:需要回填;false:不需要回填</returns>
        protected override bool IsReferField(FieldInfo field)
        {
            // Hashtable.Contains tests keys, so this is true for any field listed in
            // GetReferFillBackFields, whatever its target table.
            if ((GetReferFillBackFields().Contains(field.FieldName.ToLower())))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否为枚举类型字段
        /// </summary>
        /// <param name="field"></param>
        /// <returns>true:是枚举类型字段;false:不是枚举类型字段</returns>
        protected override bool IsEnumField(FieldInfo field)
        {
            // Fields whose values come from a fixed set of choices. Matching is case-insensitive.
            string fieldname = field.FieldName.ToLower();
            if (fieldname == "cpayday" ||
                 fieldname == "cpaystyle" ||
                 fieldname == "cbatchshipping" ||
                 fieldname == "ccancel" ||
                 fieldname == "cconvert" ||
                 fieldname == "ctransport")
                return true;

            return false;
        }

        /// <summary>
        /// 判断该字段是否触发保存数据
        /// </summary>
        /// <param name="field">字段信息</param>
        /// <returns>true:需要触发;false:不需要触发</returns>
        protected override bool IsTrigerEvent(FieldInfo field)
        {
            // Unlike IsEnumField, this compares the raw field name exactly and case-sensitively,
            // so the listed lower-case names match only when FieldName is given in lower case.
            if (field.FieldName == "fchangrate" ||
                field.FieldName == "fnum" ||
                field.FieldName == "fquantity" ||
                field.FieldName == "fexchrate" ||
                field.FieldName == "cexch_name" ||
                field.FieldName == "cgatheringplan" ||
                field.FieldName == "cgatheringplanname" ||
                field.FieldName == "icreditdays" ||
                field.FieldName == "dcreditstart" ||
                field.FieldName == "ddate" ||
                field.FieldName == "fprice" ||
                field.FieldName == "fnatprice" ||
                field.FieldName == "fnatmoney"||
                field.FieldName == "fmoney")
                return true;
            return false;
        }

        /// <summary>
        /// 数据集
        /// </summary>
        protected override IMDataSet Data
        {
            get { return data; }
        }

        /// <summary>
        /// Table names returned here and by GetDSDetailName are the ones indexed throughout this
        /// class.
        /// </summary>
        protected override string GetDSHeaderName()
        {
            return "InvoiceHeader";
        }

        protected override string GetDSDetailName()
        {
            return "InvoiceDetail";
        }

        /// <summary>
        /// The same object id is returned by ObjectID and by InvoiceObjectId. AfterFillData passes
        /// the latter to quantity calculation.
        /// </summary>
        protected override string ObjectID()
        {
            return "IM90";
        }

        protected override string InvoiceObjectId
        {
            get { return "IM90"; }
        }

        protected override DataSet GetStrongNameDS()
        {
            return new SelsaRo.U8.IM.Framework.DataModle.Invoice();
        }

        protected override void InitEvents()
        {
            base.InitEvents();
        }

        protected override void OnHeaderColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            base.OnHeaderColumnChanged(sender, e);
        }

        protected override void OnDetailColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            base.OnDetailColumnChanged(sender, e);
        }
        #endregion

        #region 发票生成保存或生成下推
        [TaskAttribute("ImOrderToImInvoice")]
        public virtual string ImOrderToImInvoice()
        {
            // Starts from the generic filter for the "im23" source document, then narrows it with
            // the clause below.
            string filterstring = VoucherService.GetVoucherFilterString("im23", 0, 1);

            // A source row stays only while its invoiced quantity is below its quantity raised by
            // the overflow percentage. For example, fquantity 100 with foverflowrange 10 allows up
            // to 110, so finvoiceqty 105 passes. When the product is null the bound falls back to
            // 0.000001, so such a row passes only while nothing has been invoiced. Rows with
            // igrouptype 2 must also satisfy the same test on finvoicenum against fnum.
            filterstring += " and abs(isnull(finvoiceqty,0))<abs(isnull(fquantity*(1+isnull(foverflowrange,0)/100),0.000001)) and ( isnull(igrouptype,0)!=2 or abs(isnull(finvoicenum,0))< abs(isnull(fnum*(1+isnull(foverflowrange,0)/100),0.000001))) and ( binvtype != 1 )";//除去负发货单
            VoucherService.AddToResult(taskResult, "FixedFilterString", filterstring);
            return "OK";
        }
        #endregion

        #region 发票净价自动结算
        [TaskAttribute("InvoiceAutoSettle")]
        public virtual string InvoiceAutoSettle()
        {
            // A missing or non-numeric invoiceID throws here, before the try block, so that error
            // is not turned into a task error.
            int invoiceID = Convert.ToInt32(task["invoiceID"]);
            InvoiceBF bf = new InvoiceBF();
            LoginProductContext.SetContext(bf);
            string csvcode = "";
            try
            {
                // Every failure is reported through taskResult under TransferedErrName while the
                // task still returns "OK". Unexpected exceptions are wrapped in a
                // settlement-failure message first.
                csvcode = bf.InvoiceAutoSettle(invoiceID);
            }
            catch (UFBizException unfex)
            {
                taskResult.AddError(TransferedErrName, unfex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException unfex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.SETTLE.INVOICEAUTOSETTLEFAIL", ex);
                taskResult.AddError(TransferedErrName, unfex.Message);
                return "OK";
            }
            // An empty code or "NOINVOICE" from the facade is reported as nothing settled rather
            // than as a success.
            if (csvcode == "" || csvcode == "NOINVOICE")
            {
                UFBizException unfex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.SETTLE.NOINVOICEAUTOSETTLE");
                taskResult.AddError(TransferedErrName, unfex.Message);
                return "OK";
            }
            // Removing any earlier entry before adding keeps a single csvcode in the result,
            // holding this run's code.
            if (taskResult.Contains("csvcode"))
            {
                taskResult.Remove("csvcode");
                taskResult.Add("csvcode", csvcode);
            }
            else
            {
                taskResult.Add("csvcode", csvcode);
            }
            return "OK";
        }
        #endregion

        #region 参照生成
        [TaskAttribute("FillTargetData")]
        public virtual string FillTargetData()
        {
            // Every failure in this task, including bad input and unknown source types, is caught
            // below and reported as a fill failure while the task still returns "OK".
            try
            {
                // 获得前台数据
                Array sourcedata = task.GetProperty("SOURCEDATA") as Array;
                string mckey = task.GetProperty("MCKEY").ToString();

                // Without source rows nothing can be sized or filled, so this is treated as a
                // failure.
                if (sourcedata == null)
                {
                    throw new ApplicationException();
                }
                // The detail must hold exactly one row per source item before FillService copies
                // values into it.
                BeforeFillData(data, sourcedata.Length);

                //具体控制器的参照生成
                switch (mckey.ToLower())
                {
                    // Only the "im23" source key is supported. Any other key throws and ends in
                    // the fill-failure error.
                    case "im23": FillService.FillData(sourcedata, data, GenerateTypeEnum.FillTargetDataType); break;
                    default: throw new ApplicationException("no such a generate type!");
                }

                AfterFillData(data);
                SetDataToResult(data);
                return "OK";
            }
            catch (Exception ex)
            {
                // The original exception is wrapped so the client receives one fill-failure
                // message.
                UFBizException unfe = new UFBizException("", "", "SELSARO.U8.IM.COMMON.ReferFillFAIL", ex);
                taskResult.AddError(TransferedErrName, unfe.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 调用具体控制器的参照列表生成
        /// </summary>
        private void BeforeFillData(System.Data.DataSet data2, int rowCount)
        {
            //先清除之前的数据

            DataTable dt = (data2.Tables["InvoiceDetail"]);
            // Deleting from the end of the view removes each row from DefaultView, whether it is
            // dropped outright or marked deleted, so the loop ends once the view is empty.
            while (dt.DefaultView.Count > 0)
            {
                dt.DefaultView[dt.DefaultView.Count - 1].Row.Delete();
            }

            // The starting detail row comes either from the facade's AddDetail or, otherwise, from
            // a blank row that carries only a fresh guids value.
            if (BF.IS_BRUSH_PRICE_BY_TAX())
            {
                BF.AddDetail(ref data2);
            }
            else
            {
                DataRow blankRow = dt.NewRow();
                blankRow["guids"] = Guid.NewGuid().ToString();
                dt.Rows.Add(blankRow);
            }

            // The possibly replaced data set is stored back into the shared field before the
            // snapshot call and the row copies below use it.
            data = data2 as IMDataSet;
            //保存备份
            data.tearDownMemoto();


            //新增空行
            dt = data.Tables["InvoiceDetail"];
            // The first visible row serves as the template for all further rows.
            DataRow modelRow = dt.DefaultView[0].Row;
            // Starting at 1 yields rowCount rows in total: with 3 source items, the template plus
            // 2 copies. Each copy gets its own guids value. With rowCount 0 or 1, only the
            // template remains.
            for (int i = 1; i < rowCount; i++)
            {
                DataRow newRow = dt.NewRow();
                newRow.ItemArray = modelRow.ItemArray;
                newRow["guids"] = Guid.NewGuid().ToString();
                dt.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// 调用具体控制器参照列表生成后
        /// </summary>
        private void AfterFillData(System.Data.DataSet data)
        {
            SelsaRo.U8.IM.Framework.DataModle.Invoice iddata = data as SelsaRo.U8.IM.Framework.DataModle.Invoice;
            // Built from the current header and detail tables and the login's options, so
            // quantity-derived fields can be recomputed for each filled row.
            QuantityCaculate qtyc = new QuantityCaculate(this.data.Tables[GetDSHeaderName()], this.data.Tables[GetDSDetailName()], InvoiceObjectId, OptionRepManager.Option(LoginProductContext.Login.Context));
            foreach (DataRowView row in data.Tables[GetDSDetailName()].DefaultView)
            {
                Invoice.InvoiceDetailRow detailrow = row.Row as Invoice.InvoiceDetailRow;
                // Rows with a null fquantity, and rows whose igrouptype is 2, keep the values the
                // fill gave them.
                if (!detailrow.IsfquantityNull() && detailrow.igrouptype != 2)
                    qtyc.QuantityCaculation(detailrow, "fquantity", detailrow.fquantity);
                // Marks each detail row as coming from the "im23" source document.
                detailrow.objectid_source = "im23";
            }
            // Runs only after recalculation, then clears change tracking, so the filled and
            // recalculated values become the unchanged baseline for later edits.
            this.data.setUpMemoto();
            //清除数据状态
            this.data.ClearChangeFields();

            // Gathering information is rebuilt only when the header has a non-blank
            // cgatheringplan.
            if (((Invoice)this.data).Tables[0].DefaultView[0]["cgatheringplan"].ToString().Trim() != "")
                SetGatheringInfo("cgatheringplan", ((Invoice)this.data).Tables[GetDSHeaderName()].Rows[0]["cgatheringplan"].ToString());
            // The voucher code is fetched last, once the filled data is complete.
            GetInvoiceVocherCode(GetCurrentVoucherCode);
        }

        /// <summary>
        /// 生成回填后，回填状态设置
        /// </summary>
        /// <param name="section"></param>
        /// <param name="row"></param>
        /// <param name="list"></param>
        protected override void SetInvoiceFieldEditInfoList_Before(string section, int row, FieldInfoList list)
        {
            // The row argument is one-based, so row - 1 addresses the detail row. This turns off
            // editing of quantity, money, price and change rate on that row.
            list.Add(new FieldInfo("InvoiceDetail", new EditState(row - 1, "fquantity", EditState.EditStateEnum.Off)));
            list.Add(new FieldInfo("InvoiceDetail", new EditState(row - 1, "fmoney", EditState.EditStateEnum.Off)));
            list.Add(new FieldInfo("InvoiceDetail", new EditState(row - 1, "fprice", EditState.EditStateEnum.Off)));
            list.Add(new FieldInfo("InvoiceDetail", new EditState(row - 1, "fchangrate", EditState.EditStateEnum.Off)));
        }

        protected override void SetInvoiceFieldEditInfoList_After(string section, int row, FieldInfoList list)
        {
            // Turns editing on, for the same zero-based row, for the unit name and the vendor
            // inventory code and name.
            list.Add(new FieldInfo("InvoiceDetail", new EditState(row - 1, "cpucomunitname", EditState.EditStateEnum.On)));
            list.Add(new FieldInfo("InvoiceDetail", new EditState(row - 1, "cveninvcode", EditState.EditStateEnum.On)));
            list.Add(new FieldInfo("InvoiceDetail", new EditState(row - 1, "cveninvname", EditState.EditStateEnum.On)));
        }
        #endregion
    }
}
