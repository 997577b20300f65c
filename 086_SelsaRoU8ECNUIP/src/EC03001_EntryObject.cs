/*
 * Drives a form that edits one component of an ECN BOM at a time and pages between the BOM's
 * components. InitEntryData receives a Hashtable holding the BOM entity, the component and its
 * row. It snapshots the BOM's dataset and builds a ComponentProxy and a
 * DetailUserDefineItemPropertyProxy over the component, and the public string properties and
 * Get/Set methods forward to those proxies. Paging and command methods move CurrentId and call
 * __BindCurrentComponent, which re-fetches the component and rebuilds both proxies. Subclasses
 * supply _Details and the detail XML, the header XML is built here, and QueryClose returns the
 * snapshot and, on OK, checks the component's structure.
 */
namespace SelsaRo.U8.ECN.UIP {
    using System;
    using System.Collections.Generic;
    using System.Collections;
    
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.Framework.Exceptions;
    using SelsaRo.U8.BO;
    using SelsaRo.U8.BO.BE;
    using SelsaRo.U8.ECN.BE;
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
    ///类 EC03001_EntryObject具体描述。
    /// </remarks>
    /// </summary>
    public abstract class EC03001_EntryObject : DPBill, IPageUpDown, IDataLoad, IBillCommand {
        /// <summary>
        /// Set by InitEntryData and read by paging and Delete; nothing here reassigns it
        /// afterwards.
        /// </summary>
        private EcnBomEntity __bom = null;
        /// <summary>
        /// The component shown in the form. Delete sets it to null, and Save, QueryClose and the
        /// head XML each treat null as having no component.
        /// </summary>
        private Component __component = null;
        protected abstract BusinessRowCollection _Details {
            get;
        }
        protected abstract override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml);
        /// <summary>
        /// InitEntryData and __BindCurrentComponent recreate both proxies together with
        /// __component. Delete clears __component but leaves the proxies as they were.
        /// </summary>
        private ComponentProxy __cmpProxy = null;
        private DetailUserDefineItemPropertyProxy __detailUDIProxy = null;
        /// <summary>
        /// Copy of the BOM's dataset taken in InitEntryData, before any edit made through this
        /// form. QueryClose returns it.
        /// </summary>
        private StandardBomDs __copyData = null;
        /// <summary>
        ///类 EC03001_EntryObject实体构造器的简要说明。
        /// </summary>  
        public EC03001_EntryObject() : 
                base("ECN") {
        }
        protected EcnBomEntity _Bom {
            get {
                return this.__bom;
            }
        }
        /// <summary>
        /// Subclasses read their detail rows from this component; it becomes null after Delete.
        /// </summary>
        protected Component _Compoment {
            get {
                return this.__component;
            }
        }
        #region 属性设置相关
        /// <summary>
        /// <remarks>
        /// 序号属性,直接转发给__cmpProxy.SortSeq属性
        /// </remarks>
        /// </summary> 
        public string SortSeq {
            get {
                return this.__cmpProxy.SortSeq;
            }
            set {
                this.__cmpProxy.SortSeq = value;
            }
        }
        public string OpSeq {
            get {
                return this.__cmpProxy.OpSeq;
            }
            set {
                this.__cmpProxy.OpSeq = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 存货编码属性,直接转发给__cmpProxy.PartProperty.InvCode属性
        /// </remarks>
        /// </summary> 
        public string InvCode {
            get {
                return this.__cmpProxy.PartProperty.InvCode;
            }
        }
        /// <summary>
        /// <remarks>
        /// 存货代码属性,直接转发给__cmpProxy.PartProperty.InvAddCode属性
        /// </remarks>
        /// </summary> 
        public string InvAddCode {
            get {
                return this.__cmpProxy.PartProperty.InvAddCode;
            }
        }
        /// <summary>
        /// <remarks>
        /// 存货名称属性,直接转发给__cmpProxy.PartProperty.InvName属性
        /// </remarks>
        /// </summary> 
        public string InvName {
            get {
                return this.__cmpProxy.PartProperty.InvName;
            }
        }
        /// <summary>
        /// <remarks>
        /// 存货描述属性,直接转发给__cmpProxy.PartProperty.InvStd属性
        /// </remarks>
        /// </summary> 
        public string InvStd {
            get {
                return this.__cmpProxy.PartProperty.InvStd;
            }
        }
        /// <summary>
        /// <remarks>
        /// 主计量单位属性,直接转发给__cmpProxy.PartProperty.InvUnit属性
        /// </remarks>
        /// </summary> 
        public string InvUnit {
            get {
                return this.__cmpProxy.PartProperty.InvUnit;
            }
        }
        /// <summary>
        /// <remarks>
        /// 主计量单位名称属性,直接转发给__cmpProxy.PartProperty.InvUnitName属性
        /// </remarks>
        /// </summary> 
        public string InvUnitName {
            get {
                return this.__cmpProxy.PartProperty.InvUnitName;
            }
        }
        /// <summary>
        /// <remarks>
        /// 基本用量分子属性,直接转发给__cmpProxy.BaseQtyN属性
        /// </remarks>
        /// </summary> 
        public string BaseQtyN {
            get {
                return this.__cmpProxy.BaseQtyN;
            }
            set {
                this.__cmpProxy.BaseQtyN = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 基本用量分母属性,直接转发给__cmpProxy.BaseQtyD属性
        /// </remarks>
        /// </summary> 						
        public string BaseQtyD {
            get {
                return this.__cmpProxy.BaseQtyD;
            }
            set {
                this.__cmpProxy.BaseQtyD = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 损耗率属性,直接转发给__cmpProxy.CompScrap属性
        /// </remarks>
        /// </summary> 
        public string CompScrap {
            get {
                return this.__cmpProxy.CompScrap;
            }
            set {
                this.__cmpProxy.CompScrap = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 相当单位用量属性,直接转发给__cmpProxy.Qty属性
        /// </remarks>
        /// </summary> 
        public string Qty {
            get {
                return this.__cmpProxy.Qty;
            }
        }
        /// <summary>
        /// <remarks>
        /// 固定变动属性,直接转发给__cmpProxy.FVFlag属性
        /// </remarks>
        /// </summary> 
        public string FVFlag {
            get {
                return this.__cmpProxy.FVFlag;
            }
            set {
                this.__cmpProxy.FVFlag = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 在制品类型属性,直接转发给__cmpProxy.WIPType属性
        /// </remarks>
        /// </summary> 
        public string WIPType {
            get {
                return this.__cmpProxy.WIPType;
            }
            set {
                this.__cmpProxy.WIPType = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 生效日期属性,直接转发给__cmpProxy.EffBegDate属性
        /// </remarks>
        /// </summary> 
        public string EffBegDate {
            get {
                return this.__cmpProxy.EffBegDate;
            }
            set {
                this.__cmpProxy.EffBegDate = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 失效日期属性,直接转发给__cmpProxy.EffEndDate属性
        /// </remarks>
        /// </summary> 
        public string EffEndDate {
            get {
                return this.__cmpProxy.EffEndDate;
            }
            set {
                this.__cmpProxy.EffEndDate = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 提前期偏置属性,直接转发给__cmpProxy.Offset属性
        /// </remarks>
        /// </summary> 
        public string Offset {
            get {
                return this.__cmpProxy.Offset;
            }
            set {
                this.__cmpProxy.Offset = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 投料比例属性,直接转发给__cmpProxy.PlanRate属性
        /// </remarks>
        /// </summary> 
        public string PlanRate {
            get {
                return this.__cmpProxy.PlanRate;
            }
            set {
                this.__cmpProxy.PlanRate = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 联产品标记属性,直接转发给__cmpProxy.ByproductFlag属性
        /// </remarks>
        /// </summary> 
        public string ByproductFlag {
            get {
                return this.__cmpProxy.ByproductFlag;
            }
            set {
                this.__cmpProxy.ByproductFlag = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 累计成本标记属性,直接转发给__cmpProxy.AccuCostFlag属性
        /// </remarks>
        /// </summary> 	
        public string AccuCostFlag {
            get {
                return this.__cmpProxy.AccuCostFlag;
            }
            set {
                this.__cmpProxy.AccuCostFlag = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 可替代标记属性,直接转发给__cmpProxy.OptionalFlag属性
        /// </remarks>
        /// </summary> 
        public string OptionalFlag {
            get {
                return this.__cmpProxy.OptionalFlag;
            }
            set {
                this.__cmpProxy.OptionalFlag = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 替代互斥组属性,直接转发给__cmpProxy.MutexRule属性
        /// </remarks>
        /// </summary> 
        public string MutexRule {
            get {
                return this.__cmpProxy.MutexRule;
            }
            set {
                this.__cmpProxy.MutexRule = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 仓库编码属性,直接转发给__cmpProxy.WhCode属性
        /// </remarks>
        /// </summary> 
        public string WhCode {
            get {
                return this.__cmpProxy.WhCode;
            }
            set {
                this.__cmpProxy.WhCode = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 仓库名称属性,直接转发给__cmpProxy.WhName属性
        /// </remarks>
        /// </summary> 
        public string WhName {
            get {
                return this.__cmpProxy.WhName;
            }
        }
        /// <summary>
        /// <remarks>
        /// 部门编码属性,直接转发给__cmpProxy.DeptCode属性
        /// </remarks>
        /// </summary> 
        public string DeptCode {
            get {
                return this.__cmpProxy.DeptCode;
            }
            set {
                this.__cmpProxy.DeptCode = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 部门名称属性,直接转发给__cmpProxy.DeptName属性
        /// </remarks>
        /// </summary> 
        public string DeptName {
            get {
                return this.__cmpProxy.DeptName;
            }
        }
        /// <summary>
        /// <remarks>
        /// 图号属性,直接转发给__cmpProxy.PartProperty.BasEngineerFigNo属性
        /// </remarks>
        /// </summary> 
        public string BasEngineerFigNo {
            get {
                return this.__cmpProxy.PartProperty.BasEngineerFigNo;
            }
        }
        #endregion
        #region 属性获取相关
        /// <summary>
        /// Free items, user-defined items and inventory-defined items come from three places: the
        /// part's free properties, the detail user-defined proxy for this component row, and the
        /// part's own user-defined items.
        /// </summary>
        public string GetInvFreeProperty(int index) {
            return this.__cmpProxy.PartProperty.GetInvStrFreeProperty(index);
        }
        public string GetUserDefinedItemProperty(int index) {
            return this.__detailUDIProxy[index];
        }
        public string GetInvDefinedItemProperty(int index) {
            return this.__cmpProxy.PartProperty.GetUserDefinedItemProperty(index);
        }
        #endregion
        #region 属性设置相关
        /// <summary>
        /// Writes through the DetailUserDefineItemPropertyProxy that was built over the currently
        /// bound component.
        /// </summary>
        public void SetUserDefinedItemProperty(int index, string val) {
            this.__detailUDIProxy[index] = val;
        }
        #endregion
        public void SetComponentId(int row, string invCode, string[] freeItem) {
            // Acts on the component currently bound to __cmpProxy. The id is built from the
            // inventory code and the free-item values.
            this.__cmpProxy.SetComponentId(invCode, freeItem);
        }
        #region 属性设置相关
        /// <summary>
        /// <remarks>
        /// 备注属性,直接转发给__cmpProxy.Remark属性
        /// </remarks>
        /// </summary> 
        public string Remark {
            get {
                return this.__cmpProxy.Remark;
            }
            set {
                this.__cmpProxy.Remark = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 产品分类属性,直接转发给__cmpProxy.ProductType属性
        /// </remarks>
        /// </summary> 
        public string ProductType {
            get {
                return this.__cmpProxy.ProductType;
            }
            set {
                this.__cmpProxy.ProductType = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 分组编码属性,直接转发给__cmpProxy.PartProperty.GroupCode属性
        /// </remarks>
        /// </summary> 
        public string GroupCode {
            get {
                return this.__cmpProxy.PartProperty.GroupCode;
            }
        }
        /// <summary>
        /// <remarks>
        /// 分组名称属性,直接转发给__cmpProxy.PartProperty.GroupName属性
        /// </remarks>
        /// </summary> 
        public string GroupName {
            get {
                return this.__cmpProxy.PartProperty.GroupName;
            }
        }
        /// <summary>
        /// <remarks>
        /// 分组类型属性,直接转发给__cmpProxy.PartProperty.GroupType属性
        /// </remarks>
        /// </summary> 
        public string GroupType {
            get {
                return this.__cmpProxy.PartProperty.GroupType;
            }
        }
        /// <summary>
        /// <remarks>
        /// 换算率属性,直接转发给__cmpProxy.ChangeRate属性
        /// </remarks>
        /// </summary> 
        public string ChangeRate {
            get {
                return this.__cmpProxy.ChangeRate;
            }
            set {
                this.__cmpProxy.ChangeRate = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 辅计量单位编码属性,直接转发给__cmpProxy.AuxUnitCode属性
        /// </remarks>
        /// </summary> 
        public string AuxUnitCode {
            get {
                return this.__cmpProxy.AuxUnitCode;
            }
            set {
                this.__cmpProxy.AuxUnitCode = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 辅计量单位名称属性,直接转发给__cmpProxy.AuxUnitName属性
        /// </remarks>
        /// </summary> 
        public string AuxUnitName {
            get {
                return this.__cmpProxy.AuxUnitName;
            }
        }
        /// <summary>
        /// <remarks>
        /// 辅计量基本用量属性,直接转发给__cmpProxy.AuxBaseQtyN属性
        /// </remarks>
        /// </summary> 
        public string AuxBaseQtyN {
            get {
                return this.__cmpProxy.AuxBaseQtyN;
            }
            set {
                this.__cmpProxy.AuxBaseQtyN = value;
            }
        }
        /// <summary>
        /// <remarks>
        /// 辅计量用量属性,直接转发给__cmpProxy.AuxQty属性
        /// </remarks>
        /// </summary>
        public string AuxQty {
            get {
                return this.__cmpProxy.AuxQty;
            }
        }
        #endregion
        /// <summary>
        /// The shown subclasses do not override this, so both use this header schema. The single
        /// row holds the component proxy's columns followed by the user-defined item columns.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml) {
            schemaName = "EC03001_ComponentSubstituteHead";
            // After Delete there is no component, so only the schema name is returned, with empty
            // data.
            if ((this.__component == null)) {
                dataXml = "";
                return true;
            }
            DPObject.XmlDataCreator xmlDataCreator = new DPObject.XmlDataCreator();
            xmlDataCreator.NewDataRow();
            this.__cmpProxy.AppendStandardXmlData(xmlDataCreator, false);
            this.__detailUDIProxy.AppendStandardXmlData(xmlDataCreator, false);
            xmlDataCreator.EndDataRow();
            dataXml = xmlDataCreator.PushData();
            return true;
        }
        #region IEntryData 成员
        /// <summary>
        /// <remarks>
        /// 覆盖它实现物料清单的初始化，其中参数data是一个类型为Hashtable的对象，它包含三个键值对，通过如下方式可以得到他们的值:
        /// BomEntity   = (EcnBomEntity)data["BomEntity"]
        /// BomComponent= (Component)data["BomComponent"]
        /// Row			= (int)data["Row"]
        /// </remarks>
        /// </summary>
        public override void InitEntryData(object data) {
            // The data must be a Hashtable with BomEntity, BomComponent and Row entries. Another
            // argument type fails the cast, and a missing Row entry fails when null is unboxed to
            // int.
            Hashtable table = ((Hashtable)(data));
            this.__bom = ((EcnBomEntity)(table["BomEntity"]));
            // The snapshot is taken right after the BOM is stored and before the component is
            // bound, so it reflects the BOM as it was passed in.
            this.__copyData = ((StandardBomDs)(this.__bom.InstanceBom.DataObject.Copy()));
            /// 清单的初始化
            this.__component = ((Component)(table["BomComponent"]));
            /// 针对全局清单属性的初始化
            this.__cmpProxy = new ComponentProxy(this.__component);
            this.__detailUDIProxy = new DetailUserDefineItemPropertyProxy(this.__component);
            // CurrentId is set from Row without rebinding, because the component comes from
            // BomComponent. Later paging therefore assumes Row is that component's index in
            // Components.
            this.CurrentId = ((int)(table["Row"]));
        }
        /// <summary>
        /// Reports that entry data must be supplied, which is the Hashtable that InitEntryData
        /// expects.
        /// </summary>
        public override EnumRequirmentOfEntryData IsEntryDataRequired {
            get {
                return EnumRequirmentOfEntryData.MustInput;
            }
        }
        public override bool QueryClose(bool isOk, out object data) {
            // The snapshot is returned under EntityDataSet whether the form closes with OK or not.
            Hashtable table = new Hashtable();
            table["EntityDataSet"] = this.__copyData;
            data = table;
            // Only an OK close checks the component. A RowStructureIntegrityException makes this
            // return false, while any other exception from the check propagates.
            if (isOk && this.__component != null) {
                try {
                    this.__component.CheckStructureIntegrity();
                }
                catch (RowStructureIntegrityException) {
                    return false;
                }
            }
            return true;
        }
        #endregion
        #region IPageUpDown 成员
        /// <summary>
        /// <remarks>
        ///移到第一行
        /// </remarks>
        /// </summary>
        public void LoadFirst() {
            // Already being on row 0 raises UFNoDataException instead of rebinding the same
            // component.
            if ((this.CurrentId == 0))
                throw new UFNoDataException();
            this.CurrentId = 0;
            this.__BindCurrentComponent();
        }
        /// <summary>
        /// <remarks>
        ///移到下一行
        /// </remarks>
        /// </summary>
        public void LoadNext() {
            // With 5 components, CurrentId 3 moves to 4, while CurrentId 4 raises
            // UFNoDataException.
            if ((this.CurrentId >= (this.__bom.Bom.Components.Count - 1)))
                throw new UFNoDataException();
            this.CurrentId = (this.CurrentId + 1);
            this.__BindCurrentComponent();
        }
        /// <summary>
        /// <remarks>
        ///按照指定的Id移动到相应的位置
        /// </remarks>
        /// </summary>
        public void LoadById(int Id) {
            // Valid ids are 0..Count-1, so with 5 components both -1 and 5 raise
            // UFNoDataException. The non-short-circuit | evaluates both comparisons and gives the
            // same result as ||.
            if ((Id < 0) | (Id >= this.__bom.Bom.Components.Count))
                throw new UFNoDataException();
            this.CurrentId = Id;
            this.__BindCurrentComponent();
        }
        /// <summary>
        /// <remarks>
        ///移到上一行
        /// </remarks>
        /// </summary>
        public void LoadPrev() {
            // Row 0 has no previous row, and a CurrentId below 0 is rejected the same way.
            if ((this.CurrentId <= 0))
                throw new UFNoDataException();
            this.CurrentId = (this.CurrentId - 1);
            this.__BindCurrentComponent();
        }
        /// <summary>
        /// <remarks>
        ///移动到最后一行
        /// </remarks>
        /// </summary>
        public void LoadLast() {
            // Being on the last row already raises UFNoDataException. Otherwise CurrentId jumps to
            // Count - 1, for example 4 when there are 5 components.
            if ((this.CurrentId == (this.__bom.Bom.Components.Count - 1)))
                throw new UFNoDataException();
            this.CurrentId = (this.__bom.Bom.Components.Count - 1);
            this.__BindCurrentComponent();
        }
        /// <summary>
        /// <remarks>
        /// 提供其他对象访问的IDataLoad接口
        /// </remarks>
        /// </summary>
        public IDataLoad DataLoader {
            get {
                return this;
            }
        }
        #endregion
        #region IBillCommand 成员
        /// <summary>
        /// <remarks>
        ///新建操作功能
        /// </remarks>
        /// </summary>
        public void New() {
            // Points CurrentId one past the last row, so the indexer is expected to supply a row
            // at index Count; this also applies when Delete has cleared the component.
            CurrentId = this.__bom.Bom.Components.Count;
            this.__BindCurrentComponent();
        }
        /// <summary>
        /// <remarks>
        ///编辑操作功能
        /// </remarks>
        /// </summary>
        public void Edit() {
            // Only switches the editing mode; no component is rebound.
            this._BillEditingMode = EnumBillEditingMode.Editing;
        }
        /// <summary>
        /// <remarks>
        ///删除操作功能
        /// </remarks>
        /// </summary>
        public void DeleteDetail(int row) {
            // Deletes from the detail list of the component currently displayed.
            IBusinessRowItemContainer rowCollection = null;
            try {
                // _Details dereferences the current component, so when there is no component the
                // NullReferenceException is rethrown as UFRunTimeException.
                rowCollection = this._Details;
            }
            catch (NullReferenceException e) {
                throw new UFRunTimeException("Some bom component entity object is null", e);
            }
            rowCollection.Remove(row);
            // Called with the same row, and only after Remove has returned.
            this._SynchroDataSortDelete(row);
        }
        /// <summary>
        /// <remarks>
        ///删除操作功能
        /// </remarks>
        /// </summary>
        public void Delete() {
            IBusinessRowItemContainer rowCollection = null;
            try {
                rowCollection = this.__bom.Bom.Components;
            }
            catch (NullReferenceException e) {
                throw new UFRunTimeException("Some bom entity object is null", e);
            }
            // Removes the row at CurrentId and clears __component, but leaves CurrentId where it
            // is. Until New or a paging call rebinds a component, Save returns -1 and the head XML
            // is empty.
            rowCollection.Remove(CurrentId);
            this.__component = null;
        }
        /// <summary>
        /// <remarks>
        ///保存操作功能
        /// </remarks>
        /// </summary>
        public int Save() {
            // Return codes are -1 when no component is bound, 0 when the component is blank, and 1
            // when the structure check passes. A failed check surfaces as its own exception, since
            // only NullReferenceException is caught here.
            if (__component == null)
                return -1;
            try {
                if (__component.IsBlank())
                    return 0;
                __component.CheckStructureIntegrity();
            }
            catch (NullReferenceException e) {
                throw new UFRunTimeException("the bom entity object is null", e);
            }
            return 1;
        }
        /// <summary>
        /// <remarks>
        ///取消操作功能。
        /// </remarks>
        /// </summary>
        public virtual void Undo() {
        }
        void IDataLoad.LoadById(object Id) {
            // Unboxes the object id to int, so an id of any other boxed type throws
            // InvalidCastException.
            this.LoadById(((int)(Id)));
        }
        public int CurrentId {
            get {
                return __currentId;
            }
            set {
                __currentId = value;
            }
        }
        /// <summary>
        /// Stays at -1 until InitEntryData assigns the Row entry.
        /// </summary>
        private int __currentId = -1;
        object IDataLoad.CurrentId {
            // The interface view boxes and unboxes the same int CurrentId.
            get { return CurrentId; }
            set { CurrentId = (int)value; }
        }
        #endregion
        #region 辅助函数
        private void __CheckComponentPart() {
            if ((BASBEValidater.IsValidPart(this.__component.ComponentPart) == false)) {
                throw new CheckException(this.__component, CResource.CreateResource("U8.BOM.1011083"));
            }
        }
        /// <summary>
        /// Moves to the component at CurrentId; each move rebuilds the component proxy and the
        /// detail-item proxy.
        /// </summary>
        private void __BindCurrentComponent() {
            // Takes the row from __bom's Components list rather than from the Hashtable's
            // component, so paging depends only on CurrentId.
            this.__component = this.__bom.Bom.Components[this.CurrentId];
            this.__cmpProxy = new ComponentProxy(this.__component);
            this.__detailUDIProxy = new DetailUserDefineItemPropertyProxy(this.__component);
        }
        #endregion
    }
}
