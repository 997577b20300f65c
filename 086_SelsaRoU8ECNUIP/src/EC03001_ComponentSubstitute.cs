/*
 * Serves the substitute rows of one BOM component as the detail grid of a form; header fields and
 * navigation are inherited from EC03001_EntryObject. _CurrentDetailPropertyRow selects the
 * ComponentSubstitute. A cached ComponentSubstituteProxy around it supplies the editable fields
 * and the read-only part data, while user-defined items are read and written on the row itself.
 * The detail XML walks every substitute and, for each row, appends the proxy's columns followed by
 * that row's user-defined item columns.
 */
namespace SelsaRo.U8.ECN.UIP {
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.Framework.Exceptions;
    using SelsaRo.U8.BO;
    using SelsaRo.U8.BO.BE;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BE.Exceptions;
    using SelsaRo.U8.BAS.BE;
    using SelsaRo.U8.WELNOREN.DP;
    using static SelsaRo.U8.WELNOREN.DP.DPObject;
    
    using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
    
    using SelsaRo.U8.WELNOREN.BE;
    using SelsaRo.U8.WELNOREN.DOSchema.BO;
    
    
    /// <summary>
    /// <remarks>
    ///类 EC03001_ComponentSubstitute具体描述。
    /// </remarks>
    /// </summary>
    public class EC03001_ComponentSubstitute : EC03001_EntryObject {
        protected override BusinessRowCollection _Details {
            get {
                return this._Compoment.Substitutes;
            }
        }
        #region 属性设置相关
        /// <summary>
        /// Each of these private accessors forwards to the proxy for the current row. They
        /// therefore act on whichever substitute _CurrentDetailPropertyRow points at.
        /// </summary>
        private string __detailDSequence {
            get {
                return this.__CurrentSubProxy.Sequence;
            }
            set {
                this.__CurrentSubProxy.Sequence = value;
            }
        }
        private string __detailDEffBegDate {
            get {
                return this.__CurrentSubProxy.EffBegDate;
            }
            set {
                this.__CurrentSubProxy.EffBegDate = value;
            }
        }
        private string __detailDEffEndDate {
            get {
                return this.__CurrentSubProxy.EffEndDate;
            }
            set {
                this.__CurrentSubProxy.EffEndDate = value;
            }
        }
        private string __detailDFactor {
            get {
                return this.__CurrentSubProxy.Factor;
            }
            set {
                this.__CurrentSubProxy.Factor = value;
            }
        }
        private string __detailDReplaceFlag {
            get {
                return this.__CurrentSubProxy.ReplaceFlag;
            }
            set {
                this.__CurrentSubProxy.ReplaceFlag = value;
            }
        }
        #endregion
        #region 属性获取相关
        /// <summary>
        /// Read-only part data comes through the substitute proxy's PartProperty.
        /// </summary>
        private string __detailDInvCode {
            get {
                return this.__CurrentSubProxy.PartProperty.InvCode;
            }
        }
        private string __detailDInvAddCode {
            get {
                return this.__CurrentSubProxy.PartProperty.InvAddCode;
            }
        }
        private string __GetDetailDInvFreeProperty(int index) {
            return this.__CurrentSubProxy.PartProperty.GetInvStrFreeProperty(index);
        }
        private string __GetDetailDInvDefineProperty(int index) {
            return this.__CurrentSubProxy.PartProperty.GetUserDefinedItemProperty(index);
        }
        private string __GetDetailDBStrFreeProperty(int index) {
            return this.__CurrentSubProxy.PartProperty.GetBStrFreeProperty(index);
        }
        private string __detailDInvName {
            get {
                return this.__CurrentSubProxy.PartProperty.InvName;
            }
        }
        private string __detailDInvStd {
            get {
                return this.__CurrentSubProxy.PartProperty.InvStd;
            }
        }
        private string __detailDInvUnit {
            get {
                return this.__CurrentSubProxy.PartProperty.InvUnit;
            }
        }
        private string __detailDInvUnitName {
            get {
                return this.__CurrentSubProxy.PartProperty.InvUnitName;
            }
        }
        private string __detailDBasEngineerFigNo {
            get {
                return this.__CurrentSubProxy.PartProperty.BasEngineerFigNo;
            }
        }
        #endregion
        #region 属性设置相关
        /// <summary>
        /// Cached proxy, rebuilt by __CurrentSubProxy whenever the current row refers to a
        /// different substitute instance.
        /// </summary>
        private ComponentSubstituteProxy __subProxy = null;
        #endregion
        public void SetComponentSubstituteId(int row, string invCode, 
                    string[] freeItem) {
            // For the current row the id goes through the proxy. Any other row is changed directly
            // with SetPartId on that substitute, which leaves both the cached proxy and the
            // current row untouched.
            if ((row == this._CurrentDetailPropertyRow)) {
                this.__CurrentSubProxy.SetComponentSubstituteId(invCode, freeItem);
            }
            else {
                _Compoment.Substitutes[row].SetPartId(invCode, freeItem);
            }
        }
        #region 属性获取相关
        protected string __GetDetailDDefineProperty(int index) {
            // Reads straight from the current substitute's UserDefinedItem by index, without the
            // proxy; ToString on the stored value gives the string form.
            return __CurrentSubstitute.UserDefinedItem[index].ToString();
        }
        #endregion
        #region 属性设置相关
        protected void __SetDetailDDefineProperty(int index, string val) {
            // Stores the string as given into UserDefinedItem on the current substitute.
            __CurrentSubstitute.UserDefinedItem[index] = val;
        }
        #endregion
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml) {
            schemaName = "EC03001_ComponentSubstituteDetail";
            if ((_Compoment == null)) {
                dataXml = "";
                return true;
            }
            DPObject.XmlDataCreator xmlDataCreator = new DPObject.XmlDataCreator();
            int count = _Compoment.Substitutes.Count;
            for (int i = 0; (i < count); i = (i + 1)) {
                // Setting the row first makes both __CurrentSubProxy and __CurrentSubstitute refer
                // to substitute i. After the loop, the last value assigned is count - 1.
                this._CurrentDetailPropertyRow = i;
                xmlDataCreator.NewDataRow();
                __CurrentSubProxy.AppendStandardXmlData(xmlDataCreator, true);
                // A new DetailUserDefineItemPropertyProxy is made for each row. It adds that
                // substitute's user-defined columns to the same XML row, after the proxy's
                // standard columns.
                new DetailUserDefineItemPropertyProxy(this.__CurrentSubstitute).AppendStandardXmlData(xmlDataCreator, true);
                xmlDataCreator.EndDataRow();
            }
            dataXml = xmlDataCreator.PushData();
            return true;
        }
        protected override int _DetailCount {
            get {
                return this._Compoment.Substitutes.Count;
            }
        }
        private ComponentSubstituteProxy __CurrentSubProxy {
            get {
                if (((this.__subProxy != null) 
                            && this.__subProxy.SameTargetInstance(this.__CurrentSubstitute))) {
                }
                else {
                    this.__subProxy = new ComponentSubstituteProxy(this.__CurrentSubstitute);
                }
                return this.__subProxy;
            }
        }
        private ComponentSubstitute __CurrentSubstitute {
            get {
                // The current row indexes Substitutes directly, so it must lie within 0..Count-1.
                return this._Compoment.Substitutes[this._CurrentDetailPropertyRow];
            }
        }
    }
}
