/*
 * Drives an invoice card backed by an UnFeeInvoice dataset and also builds its content from source
 * documents passed in through a task. Its hooks follow the same pattern as the fee controller,
 * working on the UnFeeInvoice tables and ObjectGUID.IM93: lookup, enum, editable and trigger
 * checks, typed writes, tax-column recalculation, and edit-state changes. Two task methods serve
 * generation: one supplies a fixed filter for picking source rows, the other copies the task's
 * source data in. That copy runs in a fixed order: reset and resize the detail rows to the source
 * count, fill them from an im90 source, then negate amounts, tag each row and reset change
 * tracking.
 */
using System;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Client.Controllers.Service;
using System.Data;
using SelsaRo.U8.IM.Framework.Reference;
using System.Collections;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Client.Generate;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Client.Rule;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 不收费发票卡片控制类
    /// </summary>
    public class UnFeeInvoiceCard : InvoiceBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UnFeeInvoiceCard()
        {
        }

        /// <summary>
        /// 发票类型
        /// </summary>
        private int InvoiceType
        {
            get
            {
                // Reads cinvoicetypecode from the first row of Tables[0]. Any exception, such as
                // an empty table or a DBNull value, gives -1.
                try
                {
                    return Convert.ToInt32(this.data.Tables[0].Rows[0]["cinvoicetypecode"]);
                }
                catch
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// 强类型的发票对象
        /// </summary>
        UnFeeInvoice StrongNameInvoice
        {
            get
            {
                // The as-cast yields null when data is not an UnFeeInvoice, and SetInvoiceValue
                // would then fail on the null.
                return base.data as UnFeeInvoice;
            }
        }

        #region 当前发票特有的设计

        /// <summary>
        /// 判断那些字段需要修改参照的配置
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        protected override bool IsEditControlField(FieldInfo field)
        {
            //增加的特殊可编辑字段
            if (field.FieldName.ToLower() == "cinvcode")
            {
                // Only cinvcode, compared after lowercasing, is an extra editable field.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断那些字段需要发出事件的配置
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        protected override bool IsEnumField(FieldInfo field)
        {
            // The name is lowercased first, so the seven listed names match in any letter case.
            switch (field.FieldName.ToLower())
            {
                case "cpayday":
                case "cpaystyle":
                case "cbatchshipping":
                case "ccancel":
                case "cconvert":
                case "ctransport":
                case "ccostsettle":
                    return true;
                default:
                    return false;
            }

        }

        /// <summary>
        /// 判断那些字段是参照类型的配置
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        protected override bool IsReferField(FieldInfo field)
        {
            //增加的特殊参照字段
            if (GetReferFillBackFields().Contains(field.FieldName.ToLower()))
            {
                // The lowercased name is looked up as a key of GetReferFillBackFields, and that
                // table is rebuilt on each call.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 触发计算汇总类计算时的字段
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        protected override bool IsTrigerEvent(FieldInfo field)
        {
            //增加的特殊触发计算类字段或汇总类字段
            if (field.FieldName == "fexchrate" ||
               field.FieldName == "cexch_name" ||
               field.FieldName == "fquantity" ||
               field.FieldName == "fnum" ||
               field.FieldName == "fchangrate" ||
               field.FieldName == "itaxrate" ||
               field.FieldName == "ftax" ||
               field.FieldName == "ftaxmoney" ||
               field.FieldName == "ftaxprice" ||
               field.FieldName == "fmoney" ||
               field.FieldName == "fprice" ||
               field.FieldName == "fnattax" ||
               field.FieldName == "fnattaxmoney" ||
               field.FieldName == "fnattaxprice" ||
               field.FieldName == "fnatmoney" ||
               field.FieldName == "fnatprice")

                return true;

            // Reached when none of the sixteen exact, case-sensitive comparisons above match.
            return false;
        }

        #endregion 当前发票特有的设计

        #region 各种事件

        /// <summary>
        /// 重定义的初始化事件
        /// </summary>
        protected override void InitEvents()
        {
            base.InitEvents();
        }

        /// <summary>
        /// 重定义表头字段事件的OnChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnHeaderColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            base.OnHeaderColumnChanged(sender, e);
        }

        /// <summary>
        /// 重定义 表体字段事件的OnChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnDetailColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The base handler runs first, and the calculator is built on every change even when
            // the switch returns early.
            base.OnDetailColumnChanged(sender, e);
            PriceCalculate priceCalulate = new PriceCalculate(this.data.Tables[GetDSHeaderName()],
              this.data.Tables[GetDSDetailName()], InvoiceObjectId);
            // Only the seven tax columns reach PriceCalculation, which gets the row, the column
            // name and the proposed new value. Other columns return.
            switch (e.Column.ColumnName)
            {
                case "itaxrate":
                    break;
                case "ftax":
                    break;
                case "ftaxmoney":
                    break;
                case "ftaxprice":
                    break;
                case "fnattax":
                    break;
                case "fnattaxmoney":
                    break;
                case "fnattaxprice":
                    break;
                default:
                    return;
            }

            //重新计算
            priceCalulate.PriceCalculation(e.Row, e.Column.ColumnName, e.ProposedValue);
        }

        /// <summary>
        /// 获取表头数据名
        /// </summary>
        /// <returns></returns>
        protected override string GetDSHeaderName()
        {
            return "UnFeeInvoiceHeader";
        }

        /// <summary>
        /// 获取表体数据名
        /// </summary>
        /// <returns></returns>
        protected override string GetDSDetailName()
        {
            return "UnFeeInvoiceDetail";
        }

        /// <summary>
        /// 强类型的发票设置值方法
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="bHeader"></param>
        /// <param name="row"></param>
        protected override void SetInvoiceValue(string name, object value, bool bHeader, int row)
        {
            // Header rows are indexed directly, while detail rows use the DefaultView position, so
            // row means the visible, sorted position for detail writes.
            if (bHeader)
                this.StrongNameInvoice.UnFeeInvoiceHeader[row].SetValue(name, value);
            else
                (this.StrongNameInvoice.UnFeeInvoiceDetail.DefaultView[row].Row as IMDataRow).SetValue(name, value);

        }
        #endregion 各种事件

        #region 重定义的参照处理

        /// <summary>
        /// 参照处理,无单参照
        /// </summary>
        protected override void Reference(object login, DataSet data, FieldInfo f, int style)
        {
            //0      1  2    3    4    5   6   8  9 10 11
            //符号ID,编号　名称　规格　单位　组　代　条　税　毛　净　生
            //品牌型号,单据，单据号码,字段，字段含义,回写到的表体Row，NZFlag,单据标志
            //其中如果是入库单(0)，要用BizFields){ 0 }（符号ID）
            if (f.FieldName.ToLower() == "cciqcode".ToLower() && style != 1)
            {
                // For cciqcode with any style other than 1, style is forced to 5 and the price
                // reference is run. A NoMatchingContentException ends the call without
                // NotifyCellChange and without reaching the base lookup.
                BizFields fields = new BizFields();
                try
                {
                    fields.Add(new OutBizFieldInfo(0));
                    style = 5;
                    IMReferenceWrapper wapper = new IMReferenceWrapper(login, data);
                    wapper.SetExtentedFilter += new SetExtentedFilterEventHandler(Refer_SetExtentedFilter);
                    wapper.IMPriceReference(ref f, style, fields, 10);
                    NotifyCellChange();
                }
                catch (NoMatchingContentException) { return; }

                return;
            }

            // Every other field goes to the base lookup with the data argument passed on as
            // received.
            base.Reference(login, data, f, style);

        }

        /// <summary>
        /// 获取参照回填字段集合
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetReferFillBackFields()
        {
            // Lowercase keys map each filled-back field to its table. cciqcode, ccreditcode and
            // cgatheringplan are tagged with TableNames.InvoiceHeader, while the other header keys
            // use UnFeeInvoiceHeader. Keys must stay unique because Hashtable.Add throws on a
            // repeat.
            Hashtable ht = new Hashtable();
            //表头
            ht.Add("caportname", TableNames.UnFeeInvoiceHeader);
            ht.Add("csportname", TableNames.UnFeeInvoiceHeader);

            ht.Add("cdepname", TableNames.UnFeeInvoiceHeader);
            ht.Add("cexch_name", TableNames.UnFeeInvoiceHeader);
            ht.Add("cincotermcode", TableNames.UnFeeInvoiceHeader);
            ht.Add("cpayname", TableNames.UnFeeInvoiceHeader);
            ht.Add("cpersonname", TableNames.UnFeeInvoiceHeader);
            ht.Add("cptname", TableNames.UnFeeInvoiceHeader);
            ht.Add("ctmname", TableNames.UnFeeInvoiceHeader);
            ht.Add("cscname", TableNames.UnFeeInvoiceHeader);
            ht.Add("cssname", TableNames.UnFeeInvoiceHeader);
            ht.Add("csvenname", TableNames.UnFeeInvoiceHeader);
            ht.Add("cvenname", TableNames.UnFeeInvoiceHeader);
            ht.Add("cinsteadname", TableNames.UnFeeInvoiceHeader);
            ht.Add("cciqcode", TableNames.InvoiceHeader);
            ht.Add("ccreditcode", TableNames.InvoiceHeader);
            ht.Add("cgatheringplan", TableNames.InvoiceHeader);


            //表体
            ht.Add("citem_cname", TableNames.UnFeeInvoiceDetail);
            ht.Add("cexpcode", TableNames.UnFeeInvoiceDetail);
            ht.Add("cinvcode", TableNames.UnFeeInvoiceDetail);
            ht.Add("cinvname", TableNames.UnFeeInvoiceDetail);
            ht.Add("ccomunitname", TableNames.UnFeeInvoiceDetail);

            return ht;
        }
        #endregion 重定义的参照处理

        #region 重定义的部分
        /// <summary>
        /// 重定义发票对象ID
        /// </summary>
        protected override string InvoiceObjectId
        {
            // IM93 is also the ID passed to PriceCalculate in OnDetailColumnChanged and
            // AfterFillData.
            get { return ObjectGUID.IM93; }
        }

        /// <summary>
        /// 重定义获取强类型的数据集的方法
        /// </summary>
        /// <returns></returns>
        protected override DataSet GetStrongNameDS()
        {
            // Each call returns a new UnFeeInvoice, the type StrongNameInvoice and AfterFillData
            // cast data to.
            return new UnFeeInvoice();
        }

        #endregion 重定义的部分

        #region Task
        /// <summary>
        /// 收费发票生成不收费发票时的过滤条件
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("ImFeeInvoiceToImUnFeeInvoice")]
        public virtual string ImFeeInvoiceToImUnFeeInvoice()
        {
            // Keeps only source rows whose bGeneFollowVoucherDetail is 0 or NULL, because isnull
            // substitutes 0 for NULL; a row with the flag set to 1 is left out. The string goes
            // back through taskResult under FixedFilterString.
            string fixedfilterstring = "isnull(bGeneFollowVoucherDetail,0)=0 ";
            VoucherService.AddToResult(this.taskResult, "FixedFilterString", fixedfilterstring);
            return "OK";
        }

        /// <summary>
        /// 获取到所需要生成的数据，copy到原有的session里
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("FillTargetData")]
        public virtual string FillTargetData()
        {
            // SOURCEDATA must be an array, since anything else becomes null from the as-cast and
            // leads to the ApplicationException below. MCKEY names the source type, and its text
            // is matched in lowercase.
            System.Array sourceData = this.Task.GetProperty(TaskNamePropertys.SOURCEDATA) as System.Array;
            string sourcechild = this.Task.GetProperty(TaskNamePropertys.MCKEY).ToString();
            if (sourceData == null)
            {
                throw new ApplicationException();
            }

            //填充前数据初始化
            BeforeFillData(this.data, sourceData.Length);


            // Only an im90 key, in any letter case, is accepted. Any other key throws after
            // BeforeFillData has already rebuilt the detail rows.
            switch (sourcechild.ToLower())
            {
                case "im90":
                    FillService.FillData(sourceData, this.data, GenerateTypeEnum.invoice);
                    break;
                default:
                    throw new System.ApplicationException("no such a generate type!");
            }

            // Negation and tagging happen only after FillService has written the values. The
            // finished dataset then goes into the task result.
            AfterFillData(this.data);

            SetDataToResult(this.data);


            return "OK";
        }

        /// <summary>
        /// Rebuilds the detail table so it holds one row per source item. Rows are deleted from the
        /// end of the default view. Each Delete removes the row from the view (added rows are
        /// dropped, others are marked Deleted and hidden), so the count falls and the loop ends.
        /// </summary>
        void BeforeFillData(DataSet data2, int rowCount)
        {
            DataTable dtDetail = data2.Tables[TableNames.UnFeeInvoiceDetail];
            while (dtDetail.DefaultView.Count > 0)
            {
                dtDetail.DefaultView[dtDetail.DefaultView.Count - 1].Row.Delete();
            }
            // data2 is passed by ref and may come back as another dataset, so data is reassigned
            // from it and the detail table is fetched again before use.
            BF.AddDetail(ref data2);
            this.data = data2 as IMDataSet;
            this.data.tearDownMemoto();
            dtDetail = this.data.Tables[TableNames.UnFeeInvoiceDetail];
            // The first view row is the template and must exist after the calls above. For
            // example, rowCount 3 adds two copies, giving three rows; rowCount 0 or 1 adds none
            // and leaves the single template.
            DataRow row = dtDetail.DefaultView[0].Row;

            for (int i = 1; i < rowCount; i++)
            {
                DataRow row2 = dtDetail.NewRow();
                row2.ItemArray = row.ItemArray;
                // Each copy gets a fresh Guid string, so its guids value differs from the template
                // and from the other copies.
                row2["guids"] = Guid.NewGuid().ToString();
                dtDetail.Rows.Add(row2);
            }

        }

        /// <summary>
        /// Turns each detail row's quantities and amounts into their negatives; for example, fmoney
        /// 100 becomes -100 and fquantity -2 becomes 2.
        /// </summary>
        void AfterFillData(DataSet data)
        {
            UnFeeInvoice mydata = data as UnFeeInvoice;
            PriceCalculate calulate = new PriceCalculate(this.data.Tables[GetDSHeaderName()],
                this.data.Tables[GetDSDetailName()], InvoiceObjectId);
            QuantityCaculate quantityCaculate = new QuantityCaculate(this.data.Tables[GetDSHeaderName()],
               this.data.Tables[GetDSDetailName()], InvoiceObjectId, OptionRepManager.Option(LoginProductContext.Login.Context));
            foreach (DataRowView rowView in data.Tables[GetDSDetailName()].DefaultView)
            {
                UnFeeInvoice.UnFeeInvoiceDetailRow row = (rowView.Row as UnFeeInvoice.UnFeeInvoiceDetailRow);

                // Each field is negated in its own try. A field whose typed getter or setter
                // throws, for instance on a null cell, is left unchanged while the remaining
                // fields are still negated.
                try
                {
                    row.fnum = 0 - row.fnum;
                }
                catch (Exception) { }
                try
                {
                    row.fquantity = 0 - row.fquantity;
                }
                catch (Exception) { }
                try
                {
                    row.fmoney = 0 - row.fmoney;
                }
                catch (Exception) { }

                try
                {
                    row.fnatmoney = 0 - row.fnatmoney;
                }
                catch (Exception) { }

                try
                {
                    row.ftaxmoney = 0 - row.ftaxmoney;
                }
                catch (Exception) { }

                try
                {
                    row.fnattaxmoney = 0 - row.fnattaxmoney;
                }
                catch (Exception) { }
                try
                {
                    row.ftax = 0 - row.ftax;
                }
                catch (Exception) { }
                try
                {
                    row.fnattax = 0 - row.fnattax;
                }
                catch (Exception) { }
                // Every detail row is tagged with im92 as its source object ID.
                row.objectid_source = "im92";

            }

            // Once the rows are final, these steps run in order: setUpMemoto is called, Tables[1]
            // (taken by position, not name) goes to SetUnVoucherMemo, changed-field tracking is
            // cleared, and the voucher code is requested.
            this.data.setUpMemoto();

            this.SetUnVoucherMemo(data.Tables[1]);

            this.data.ClearChangeFields();

            GetInvoiceVocherCode(GetCurrentVoucherCode);
        }
        #endregion Task


        protected override void SetInvoiceFieldEditInfoList_Before(string section, int row, FieldInfoList list)
        {
            // For the Ordinary and SpecifyFor types, fquantity and fnum are locked at index row -
            // 1, so row 1 locks index 0. Any other type value adds nothing.
            if (InvoiceType == (int)SelsaRo.U8.IM.Common.InvoiceType.Ordinary ||
                InvoiceType == (int)SelsaRo.U8.IM.Common.InvoiceType.SpecifyFor)
            {
                list.Add(new FieldInfo(TableNames.UnFeeInvoiceDetail, new EditState(row - 1, IM93.Const.fquantity, EditState.EditStateEnum.NotEditable)));
                list.Add(new FieldInfo(TableNames.UnFeeInvoiceDetail, new EditState(row - 1, IM93.Const.fnum, EditState.EditStateEnum.NotEditable)));
            }
        }

        protected override void SetInvoiceFieldEditInfoList_After(string section, int row, FieldInfoList list)
        {
            // Always marks fchangrate and cpucomunitname editable at index row - 1, whatever the
            // invoice type.
            list.Add(new FieldInfo(TableNames.UnFeeInvoiceDetail, new EditState(row - 1, IM93.Const.fchangrate, EditState.EditStateEnum.Editable)));
            list.Add(new FieldInfo(TableNames.UnFeeInvoiceDetail, new EditState(row - 1, IM93.Const.cpucomunitname, EditState.EditStateEnum.Editable)));
        }
    }
}
