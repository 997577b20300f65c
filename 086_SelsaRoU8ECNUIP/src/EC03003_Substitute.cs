/*
 * Adds substitute parts in batch to the selected BOMs. It has the same head layout and date
 * handling as the batch modify screen, and it even reuses the "EC03003_ComponentModifyHead" schema
 * name. On read, the OpSeq getter turns a stored "0000" into an empty string. Save sends the
 * BatchSubstitutesDefine and this form to EcnBomBatchProcess.BatchSubstitutes, which checks that
 * some BOMs are selected and then pushes the result back.
 */
using System;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    /// 批量增加替代料的UIP类
    /// </summary>
    public class EC03003_Substitute : EC03003_ComponentAddAndModifyBase
    {
        // 替代料的行号
        public override string OpSeq
        {
            // The getter has a side effect: when the base holds "0000", the first read writes an
            // empty string back. That read and every later one return "".
            get
            {
                if (base.OpSeq == "0000")
                    base.OpSeq = string.Empty;
                return base.OpSeq;
            }
            set
            {
                base.OpSeq = value;
            }
        }
        //生效类型
        public string DateRange
        {
            // The display text and the enum are converted with the base helpers; an empty input
            // resets to BeforeDate.
            get { return _GetDisplayValue(_BatchSubstitutes.DateRange); }
            set
            {
                if (value == string.Empty)
                    _BatchSubstitutes.DateRange = EnumDateSelectRange.BeforeDate;
                else
                    _BatchSubstitutes.DateRange = (EnumDateSelectRange)_GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumDateSelectRange, value);
            }
        }
        //生效日期
        public string EffDate
        {
            get
            {
                // DateTime.MinValue is shown as an empty string. An empty input takes the system
                // date from BFSystem_GetSystemDate, and other text goes through
                // DataConvertor.ToDateTime.
                if (_BatchSubstitutes.EffDate != DateTime.MinValue)
                    return _BatchSubstitutes.EffDate.ToLongDateString();
                else
                    return string.Empty;
            }
            set
            {
                if (value == string.Empty)
                    _BatchSubstitutes.EffDate = SelsaRo.U8.WELNOREN.BFDispatcher.WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
                else
                    _BatchSubstitutes.EffDate = DataConvertor.ToDateTime(value);
            }
        }

        // 重载基类的表头绑定事件
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            #region 基本信息数据绑定
            // The same schema as the batch modify head, so both screens bind the same columns.
            schemaName = "EC03003_ComponentModifyHead";
            if (Equals(_Component, null))
            {
                dataXml = string.Empty;
                return true;
            }
            else
            {
                XmlDataCreator dc = new XmlDataCreator();

                #region 基本信息数据绑定

                dc.NewDataRow();
                _ComponentProperty.AppendStandardXmlData(dc, false);
                dc.AddData("DateRange", DateRange);
                dc.AddData("EffDate", EffDate);
                dc.EndDataRow();

                dataXml = dc.PushData();
                return true;

                #endregion


            }
            #endregion
        }
        // 重载基类的保存方法
        #region overrride pulic
        public override int Save()
        {
            // Returns 1 whenever BatchSubstitutes does not throw.
            EcnBomBatchProcess.Instance.BatchSubstitutes(_BatchSubstitutes, this);
            return 1;
        }
        #endregion
        protected SelsaRo.U8.BO.BE.BatchSubstitutesDefine _BatchSubstitutes
        {
            // An as-cast, so it is null if the entry component is another define type; the date
            // properties then throw.
            get { return _Component as SelsaRo.U8.BO.BE.BatchSubstitutesDefine; }
        }
    }
}
