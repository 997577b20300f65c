/*
 * Batch-modifies a component across the selected BOMs. OpSeq, DateRange and EffDate map blank
 * input to defaults: "0000", BeforeDate and the system date. The head XML is the component's
 * standard fields followed by DateRange and EffDate. Save passes the ModifyComponentDefine and
 * this form to EcnBomBatchProcess.ComponentModify, which checks the selection and pushes the
 * result back to this form.
 */
using System;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.ECN.UIP
{
    public class EC03003_ComponentModify : EC03003_ComponentAddAndModifyBase
    {
        /// <summary>
        /// An empty string is stored as "0000". A null value is not equal to string.Empty, so it is
        /// passed through unchanged.
        /// </summary>
        public override string OpSeq
        {
            get
            {
                return base.OpSeq;
            }
            set
            {
                if (value == string.Empty)
                    base.OpSeq = "0000";
                else
                    base.OpSeq = value;
            }
        }
        /// <summary>
        /// Converts between the enum and its display text with the base helpers. An empty input
        /// resets to BeforeDate.
        /// </summary>
        public string DateRange
        {
            get
            {
                return _GetDisplayValue(_ModifyComponent.DateRange);
            }
            set
            {
                if (value == string.Empty)
                    _ModifyComponent.DateRange = EnumDateSelectRange.BeforeDate;
                else
                    _ModifyComponent.DateRange = (EnumDateSelectRange)_GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumDateSelectRange, value);
            }
        }

        /// <summary>
        /// DateTime.MinValue marks an unset date and is shown as an empty string. An empty input
        /// takes the system date from BFSystem_GetSystemDate, and any other text is converted with
        /// DataConvertor.ToDateTime.
        /// </summary>
        public string EffDate
        {
            get
            {
                if (_ModifyComponent.EffDate != DateTime.MinValue)
                    return _ModifyComponent.EffDate.ToLongDateString();
                else
                    return string.Empty;
            }
            set
            {
                if (value == string.Empty)
                    _ModifyComponent.EffDate = SelsaRo.U8.WELNOREN.BFDispatcher.WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
                else
                    _ModifyComponent.EffDate = DataConvertor.ToDateTime(value);
            }
        }


        #region overload
        /// <summary>
        /// The null check uses _Component, while the DateRange and EffDate getters use
        /// _ModifyComponent, which is also null if the component is not a ModifyComponentDefine.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            #region 基本信息数据绑定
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
        #endregion
        #region overrride pulic
        /// <summary>
        /// Returns 1 whenever ComponentModify does not throw. If no BOM rows are selected, the
        /// batch call throws before anything is dispatched.
        /// </summary>
        public override int Save()
        {
            EcnBomBatchProcess.Instance.ComponentModify(_ModifyComponent, this);
            return 1;
        }
        #endregion
        /// <summary>
        /// An as-cast, so it yields null when the entry component is another define type.
        /// </summary>
        protected ModifyComponentDefine _ModifyComponent
        {
            get { return _Component as ModifyComponentDefine; }
        }
    }
}
