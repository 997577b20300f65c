/*
 * Drives an invoice card whose dataset is a FeeInvoice, with FeeInvoiceHeader and FeeInvoiceDetail
 * tables, by overriding hooks of InvoiceBase. The field hooks sort fields into four kinds: lookup
 * fields (any key of the fill-back table), enum-like, editable, and calculation triggers.
 * SetInvoiceValue writes through the typed tables. A detail column change runs the base handler
 * first and then reruns price calculation, but only for seven tax-related columns. A lookup on
 * cciqcode with any style but 1 takes a price-reference path, and every other lookup goes to the
 * base. The edit-state hooks lock the quantity fields for two invoice types and always unlock the
 * unit and conversion-rate fields for the given row.
 */
using System;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Client.Controllers.Service;
using System.Data;
using System.Collections;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.IM.Framework.Reference;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Client.Generate;
using SelsaRo.U8.IM.Client.Rule;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 收费发票的控制器
    /// </summary>
   public class FeeInvoiceCard : InvoiceBase
    {

        #region protected support function override

        /// <summary>
        /// 构造函数
        /// </summary>
        public FeeInvoiceCard()
        {
        }

        /// <summary>
        /// 获取发票类型
        /// </summary>
        private int InvoiceType
        {
            get
            {
                // Reads cinvoicetypecode from the first row of the first table. Any failure yields
                // -1 instead of an exception, such as a missing table, an empty table, or a DBNull
                // that Convert.ToInt32 cannot cast.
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
        FeeInvoice StrongNameInvoice
        {
            get
            {
                // The as-cast gives null, not an exception, when data holds some other DataSet
                // type, and SetInvoiceValue would then fail when it dereferences the result.
                return base.data as FeeInvoice;
            }
        }



        /// <summary>
        /// 获取回填字段集合
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetReferFillBackFields()
        {
            // Keys are lowercase field names and values are the table each filled-back field
            // belongs to. IsReferField lowercases its input before the key lookup, so any new key
            // must be lowercase to ever match. Hashtable.Add throws ArgumentException on a
            // repeated key, so each name may appear only once. A fresh table is built on every
            // call.
            Hashtable ht = new Hashtable();
            //表头
            ht.Add("caportname", TableNames.FeeInvoiceHeader);
            ht.Add("csportname", TableNames.FeeInvoiceHeader);

            ht.Add("cdepname", TableNames.FeeInvoiceHeader);
            ht.Add("cexch_name", TableNames.FeeInvoiceHeader);
            ht.Add("cincotermcode", TableNames.FeeInvoiceHeader);
            ht.Add("cpayname", TableNames.FeeInvoiceHeader);
            ht.Add("cpersonname", TableNames.FeeInvoiceHeader);
            ht.Add("cptname", TableNames.FeeInvoiceHeader);
            ht.Add("ctmname", TableNames.FeeInvoiceHeader);
            ht.Add("cscname", TableNames.FeeInvoiceHeader);
            ht.Add("cssname", TableNames.FeeInvoiceHeader);

            ht.Add("cvenname", TableNames.FeeInvoiceHeader);
            ht.Add("cinsteadname", TableNames.FeeInvoiceHeader);
            ht.Add("ccreditcode", TableNames.FeeInvoiceHeader);
            ht.Add("cgatheringplan", TableNames.FeeInvoiceHeader);
            ht.Add("cgeneralordercode", TableNames.FeeInvoiceHeader);
            ht.Add("cciqcode", TableNames.FeeInvoiceHeader);

            //表体
            ht.Add("citem_cname", TableNames.FeeInvoiceDetail);
            ht.Add("cexpcode", TableNames.FeeInvoiceDetail);
            ht.Add("cinvcode", TableNames.FeeInvoiceDetail);
            ht.Add("cinvname", TableNames.FeeInvoiceDetail);
            ht.Add("ccomunitname", TableNames.FeeInvoiceDetail);

            return ht;
        }
        /// <summary>
        /// 检查是否是编辑字段
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        protected override bool IsEditControlField(FieldInfo field)
        {
            //增加的特殊可编辑字段
            if (field.FieldName.ToLower() == "cinvcode")
            {
                // Only cinvcode, in any letter case, counts as an extra editable field, and every
                // other name returns false.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 特强制设置字段值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="bHeader"></param>
        /// <param name="row"></param>
        protected override void SetInvoiceValue(string name, object value, bool bHeader, int row)
        {
            // Header rows are indexed directly in the typed header table, but detail rows go
            // through DefaultView. For detail rows, row is therefore a position in the current
            // view (sorted, filtered, deleted rows hidden), not an index into Rows. The view row
            // must be an IMDataRow for the cast to give a usable row.
            if (bHeader)
                this.StrongNameInvoice.FeeInvoiceHeader[row].SetValue(name, value);
            else
                (this.StrongNameInvoice.FeeInvoiceDetail.DefaultView[row].Row as IMDataRow).SetValue(name, value);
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
                // A field is a lookup field when its lowercased name is a key of the fill-back
                // table; for example, CVenName becomes cvenname and matches. The table name stored
                // as the value is not compared.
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
            // The name is lowercased before the switch, so the seven listed names match in any
            // letter case.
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

            // Reached when the name matches none of the sixteen names above. Those comparisons are
            // exact, so unlike the other hooks, a name in a different letter case is not a
            // trigger.
            return false;
        }
        #endregion

        #region 各种事件处理
        /// <summary>
        /// 重定义事件的初始化方法
        /// </summary>
        protected override void InitEvents()
        {
            base.InitEvents();
        }

        /// <summary>
        ///事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnHeaderColumnChanged(object sender, DataColumnChangeEventArgs e)
        {

            base.OnHeaderColumnChanged(sender, e);

        }

        /// <summary>
        /// 重定义参照回调方法，一般特有的参照回调方法
        /// </summary>
        /// <param name="login"></param>
        /// <param name="data"></param>
        /// <param name="f"></param>
        /// <param name="style"></param>
        protected override void Reference(object login, DataSet data, FieldInfo f, int style)
        {
            //0      1  2    3    4    5   6   8  9 10 11
            //符号ID,编号　名称　规格　单位　组　代　条　税　毛　净　生
            //品牌型号,单据，单据号码,字段，字段含义,回写到的表体Row，NZFlag,单据标志
            //其中如果是入库单(0)，要用BizFields){ 0 }（符号ID）
            if (f.FieldName.ToLower() == "cciqcode".ToLower() && style != 1)
            {
                // Only cciqcode with a style other than 1 takes this path. Style is forced to 5
                // and a single OutBizFieldInfo(0) goes in the field list.
                BizFields fields = new BizFields();
                try
                {
                    fields.Add(new OutBizFieldInfo(0));
                    style = 5;
                    // The wrapper is built from the login and the data argument, and
                    // Refer_SetExtentedFilter is attached to its SetExtentedFilter event before
                    // the lookup runs.
                    IMReferenceWrapper wapper = new IMReferenceWrapper(login, data);
                    wapper.SetExtentedFilter += new SetExtentedFilterEventHandler(Refer_SetExtentedFilter);
                    wapper.IMPriceReference(ref f, style, fields, 10);
                    // NotifyCellChange runs only after the lookup returns normally. A
                    // NoMatchingContentException ends the method without notifying and without
                    // falling back to the base lookup.
                    NotifyCellChange();
                }
                catch (NoMatchingContentException) { return; }

                return;
            }

            // Every other field, and cciqcode with style 1, goes to the base lookup, which
            // receives the controller's own _data field rather than the data argument.
            base.Reference(login, this._data, f, style);

        }

        /// <summary>
        /// 需要重定义表体的Onchanged方法，用来做些处理,在此方法中加入需要处理的点击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnDetailColumnChanged(object sender, DataColumnChangeEventArgs e)
        {

            // The base handler runs first. The calculator is then built from the current header
            // and detail tables on every change, even when the switch below returns early.
            base.OnDetailColumnChanged(sender, e);
            PriceCalculate priceCalulate =
                new PriceCalculate(this.data.Tables[GetDSHeaderName()],
                this.data.Tables[GetDSDetailName()], InvoiceObjectId);

            // Only the seven tax columns fall through to recalculation, and every other column
            // returns. For example, editing ftaxprice passes the changed row, the name ftaxprice
            // and the proposed new value to PriceCalculation.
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
        #endregion

        #region 重定义的部分
        protected override SelsaRo.U8.IM.Framework.DataModle.IMDataSet Data
        {
            get
            {
                return this.data;
            }
        }

        /// <summary>
        /// 获取表头数据名
        /// </summary>
        /// <returns></returns>
        protected override string GetDSHeaderName()
        {
            return "FeeInvoiceHeader";
        }

        /// <summary>
        /// 获取表体数据名
        /// </summary>
        /// <returns></returns>
        protected override string GetDSDetailName()
        {
            return "FeeInvoiceDetail";
        }

        /// <summary>
        /// 收费发票的对象ID
        /// </summary>
        /// <returns></returns>
        protected override string ObjectID()
        {
            // Both ObjectID and InvoiceObjectId return ObjectGUID.IM92, and InvoiceObjectId is
            // also the ID the price calculator above is built with.
            return ObjectGUID.IM92;
        }

        /// <summary>
        /// 重定义发票对象名称
        /// </summary>
        protected override string InvoiceObjectId
        {
            get { return ObjectGUID.IM92; }
        }

        /// <summary>
        /// 获取重定义强类型数据集的方法
        /// </summary>
        /// <returns></returns>
        protected override DataSet GetStrongNameDS()
        {
            // Each call returns a new FeeInvoice instance, which is the type StrongNameInvoice
            // expects data to hold.
            return new FeeInvoice();
        }
        #endregion 重定义的部分




        protected override void SetInvoiceFieldEditInfoList_Before(string section, int row, FieldInfoList list)
        {
            // For the Ordinary and SpecifyFor types, fquantity and fnum are locked on the detail
            // row, and any other type value adds nothing. Here row - 1 turns the incoming row
            // number into the index EditState receives, so row 1 locks index 0.
            if (InvoiceType == (int)SelsaRo.U8.IM.Common.InvoiceType.Ordinary ||
                  InvoiceType == (int)SelsaRo.U8.IM.Common.InvoiceType.SpecifyFor)
            {
                list.Add(new SelsaRo.U8.IM.Common.FieldInfo(TableNames.FeeInvoiceDetail, new EditState(row - 1, IM92.Const.fquantity, EditState.EditStateEnum.NotEditable)));
                list.Add(new SelsaRo.U8.IM.Common.FieldInfo(TableNames.FeeInvoiceDetail, new EditState(row - 1, IM92.Const.fnum, EditState.EditStateEnum.NotEditable)));
            }
        }

        protected override void SetInvoiceFieldEditInfoList_After(string section, int row, FieldInfoList list)
        {
            // Unlike the hook above, this one always marks cpucomunitname and fchangrate editable
            // at the same row - 1 index, whatever the invoice type.
            list.Add(new SelsaRo.U8.IM.Common.FieldInfo(TableNames.FeeInvoiceDetail, new EditState(row - 1, IM92.Const.cpucomunitname, EditState.EditStateEnum.Editable)));
            list.Add(new SelsaRo.U8.IM.Common.FieldInfo(TableNames.FeeInvoiceDetail, new EditState(row - 1, IM92.Const.fchangrate, EditState.EditStateEnum.Editable)));
            

        }
    }
}
