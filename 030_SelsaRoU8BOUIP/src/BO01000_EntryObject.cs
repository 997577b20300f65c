/*
 * Base entry form for one component row of a BOM, opened with the BOM entity, the component and
 * its row index in a Hashtable. InitEntryData keeps a copy of the BOM dataset, wraps the component
 * in a ComponentProxy and a detail user-defined item proxy, and stores the index as CurrentId.
 * Every public field property reads or writes through those proxies. Paging moves CurrentId within
 * the BOM's Components and rebinds the proxies to the component at the new index. Subclasses
 * choose which child rows of the component are the detail rows and build the detail XML, while
 * QueryClose returns the copied dataset and checks the component when closing with OK.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
namespace SelsaRo.U8.BO.UIP
{
    /// <summary>
    /// 进入条目对象基类
    /// </summary>
    public abstract class BO01000_EntryObject : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BO01000_EntryObject()
            : base("BO")
        {

        }
        /// <summary>
        /// 子类处理BomComponents不同转变
        /// </summary>
        protected abstract SelsaRo.U8.Framework.BE.BusinessRowCollection _Details { get; }
        #region 属性

        /// <summary>
        /// 获得Bom对象
        /// </summary>
        protected SelsaRo.U8.BO.BE.BomEntity _Bom
        {
            get { return this.__bom; }
        }

        /// <summary>
        /// 获得当前Bom组成
        /// </summary>
        protected Component _Component
        {
            get { return this.__component; }
        }
        /// <summary>
        /// 排序号 character
        /// </summary>
        public string SortSeq
        {
            // Like every field property here, this needs InitEntryData or a paging call to have
            // built __cmpProxy first.
            get { return this.__cmpProxy.SortSeq; }
            set { this.__cmpProxy.SortSeq = value; }
        }
        /// <summary>
        /// 工序号
        /// </summary>
        public string OpSeq
        {
            get { return this.__cmpProxy.OpSeq; }
            set { this.__cmpProxy.OpSeq = value; }
        }
        /// <summary>
        /// 存货编号
        /// </summary>
        public string InvCode
        {
            // Part fields are read-only here; they come from the part behind the component and
            // change through SetComponentId.
            get { return this.__cmpProxy.PartProperty.InvCode; }
        }

        public string InvAddCode
        {
            get { return this.__cmpProxy.PartProperty.InvAddCode; }
        }
        /// <summary>
        /// 存货名称
        /// </summary>
        public string InvName
        {
            get { return this.__cmpProxy.PartProperty.InvName; }
        }
        /// <summary>
        /// 规格型号
        /// </summary>
        public string InvStd
        {
            get { return this.__cmpProxy.PartProperty.InvStd; }
        }
        /// <summary>
        /// 设计文号
        /// </summary>
        public string BasEngineerFigNo
        {
            get { return this.__cmpProxy.PartProperty.BasEngineerFigNo; }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public string PartAttr
        {
            get { return this.__cmpProxy.PartProperty.PartAttr; }
        }
        /// <summary>
        /// 计量单位编码
        /// </summary>
        public string InvUnit
        {
            get { return this.__cmpProxy.PartProperty.InvUnit; }
        }
        /// <summary>
        /// 计量单位名称
        /// </summary>
        public string InvUnitName
        {
            get { return this.__cmpProxy.PartProperty.InvUnitName; }
        }
        /// <summary>
        /// 基本用量分子
        /// </summary>
        public string BaseQtyN
        {
            get { return this.__cmpProxy.BaseQtyN; }
            set { this.__cmpProxy.BaseQtyN = value; }
        }
        /// <summary>
        /// 基本用量分母
        /// </summary>
        public string BaseQtyD
        {
            get { return this.__cmpProxy.BaseQtyD; }
            set { this.__cmpProxy.BaseQtyD = value; }
        }
        /// <summary>
        /// 定额损耗率(%)
        /// </summary>
        public string CompScrap
        {
            get { return this.__cmpProxy.CompScrap; }
            set { this.__cmpProxy.CompScrap = value; }
        }
        /// <summary>
        /// 总用量
        /// </summary>
        public string Qty
        {
            get { return this.__cmpProxy.Qty; }
        }
        /// <summary>
        /// 固定/变动标识
        /// </summary>
        public string FVFlag
        {
            get { return this.__cmpProxy.FVFlag; }
            set { this.__cmpProxy.FVFlag = value; }
        }
        /// <summary>
        /// WIP类型
        /// </summary>
        public string WIPType
        {
            get { return this.__cmpProxy.WIPType; }
            set { this.__cmpProxy.WIPType = value; }
        }
        /// <summary>
        /// 有效期自
        /// </summary>
        public string EffBegDate
        {
            get { return this.__cmpProxy.EffBegDate; }
            set { this.__cmpProxy.EffBegDate = value; }
        }
        /// <summary>
        /// 有效期至
        /// </summary>
        public string EffEndDate
        {
            get { return this.__cmpProxy.EffEndDate; }
            set { this.__cmpProxy.EffEndDate = value; }
        }

        /// <summary>
        /// 提前期偏置
        /// </summary>
        public string Offset
        {
            get { return this.__cmpProxy.Offset; }
            set { this.__cmpProxy.Offset = value; }
        }
        /// <summary>
        /// 发料提前期
        /// </summary>
        public string PlanRate
        {
            get { return this.__cmpProxy.PlanRate; }
            set { this.__cmpProxy.PlanRate = value; }
        }
        /// <summary>
        /// 联副产品标识
        /// </summary>
        public string ByproductFlag
        {
            get { return this.__cmpProxy.ByproductFlag; }
            set { this.__cmpProxy.ByproductFlag = value; }
        }
        /// <summary>
        /// 联副产品类型
        /// </summary>
        public string ProductType
        {
            get { return this.__cmpProxy.ProductType; }
            set { this.__cmpProxy.ProductType = value; }
        }
        /// <summary>
        /// 累计成本分配标识
        /// </summary>
        public string AccuCostFlag
        {
            get { return this.__cmpProxy.AccuCostFlag; }
            set { this.__cmpProxy.AccuCostFlag = value; }
        }
        /// <summary>
        /// 可选标志
        /// </summary>
        public string OptionalFlag
        {
            get { return this.__cmpProxy.OptionalFlag; }
            set { this.__cmpProxy.OptionalFlag = value; }
        }
        /// <summary>
        /// 可选规则
        /// </summary>
        public string MutexRule
        {
            get { return this.__cmpProxy.MutexRule; }
            set { this.__cmpProxy.MutexRule = value; }
        }
        /// <summary>
        /// 仓库编码
        /// </summary>
        public string WhCode
        {
            get { return this.__cmpProxy.WhCode; }
            set { this.__cmpProxy.WhCode = value; }
        }

        public string WhName
        {
            get { return this.__cmpProxy.WhName; }
        }
        /// <summary>
        /// 生产部门
        /// </summary>
        public string DeptCode
        {
            get { return this.__cmpProxy.DeptCode; }
            set { this.__cmpProxy.DeptCode = value; }
        }

        public string DeptName
        {
            get { return this.__cmpProxy.DeptName; }
        }

        /// <summary>
        /// 获取存货自由项的值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetInvFreeProperty(int index)
        {
            return this.__cmpProxy.PartProperty.GetInvStrFreeProperty(index);
        }

        /// <summary>
        /// 获取存货项目大类的值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetInvDefinedItemProperty(int index)
        {
            return this.__cmpProxy.PartProperty.GetUserDefinedItemProperty(index);
        }

        /// <summary>
        /// 获取物料清单表体自定义项的值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetUserDefinedItemProperty(int index)
        {
            // The index selects one of the detail user-defined items of the component bound at
            // init or by the last paging call.
            return this.__detailUDIProxy[index];
        }

        /// <summary>
        /// 设置物料清单表体自定义项的值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="val"></param>
        public void SetUserDefinedItemProperty(int index, string val)
        {
            this.__detailUDIProxy[index] = val;
        }

        /// <summary>
        /// 设置组成
        /// </summary>
        /// <param name="row"></param>
        /// <param name="invCode"></param>
        /// <param name="freeItem"></param>
        public void SetComponentId(int row, string invCode, string[] freeItem)
        {
            // Sets the part, given by inventory code and free items, on the component that
            // __cmpProxy currently wraps.
            this.__cmpProxy.SetComponentId(invCode, freeItem);
        }

        public string Remark
        {
            get { return this.__cmpProxy.Remark; }
            set { this.__cmpProxy.Remark = value; }
        }

        public string GroupCode
        {
            get { return this.__cmpProxy.PartProperty.GroupCode; }
        }
        public string GroupName
        {
            get { return this.__cmpProxy.PartProperty.GroupName; }
        }

        public string GroupType
        {
            get { return this.__cmpProxy.PartProperty.GroupType; }
        }

        /// <summary>
        /// 换算率
        /// </summary>
        public string ChangeRate
        {
            get { return this.__cmpProxy.ChangeRate; }
            set { this.__cmpProxy.ChangeRate = value; }
        }
        /// <summary>
        /// 辅计量单位编码
        /// </summary>
        public string AuxUnitCode
        {
            get { return this.__cmpProxy.AuxUnitCode; }
            set { this.__cmpProxy.AuxUnitCode = value; }
        }
        /// <summary>
        /// 辅计量单位
        /// </summary>
        public string AuxUnitName
        {
            get { return this.__cmpProxy.AuxUnitName; }
        }

        /// <summary>
        /// 基本用量（分子）
        /// </summary>
        public string AuxBaseQtyN
        {
            get { return this.__cmpProxy.AuxBaseQtyN; }
            set { this.__cmpProxy.AuxBaseQtyN = value; }
        }

        /// <summary>
        /// 总用量
        /// </summary>
        public string AuxQty
        {
            get { return this.__cmpProxy.AuxQty; }
        }

        #endregion

        #region 数据交互

        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "BO01001_ComponentSubstituteHead";
            // Before a component is bound, or after Delete clears it, an empty data string is
            // returned as a success.
            if (this.__component == null)
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator xml = new XmlDataCreator();
            xml.NewDataRow();

            // The component fields and its detail user-defined items go into the same single head
            // row.
            __cmpProxy.AppendStandardXmlData(xml, false);
            __detailUDIProxy.AppendStandardXmlData(xml, false);

            xml.EndDataRow();

            dataXml = xml.PushData();
            return true;
        }

        protected abstract override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml);

        /// <summary>
        /// 接受外来传入的数据
        /// </summary>
        /// <param name="data"></param>
        public override void InitEntryData(object data)
        {
            try
            {
                Hashtable initData = (Hashtable)data;

                this.__bom = initData["BomEntity"] as BomEntity;
                // Takes a copy of the whole instance BOM dataset when entry opens; QueryClose
                // hands this copy back to the caller.
                this.__copyData = (StandardBomDs)this.__bom.InstanceBom.DataObject.Copy();
                this.__component = initData["BomComponent"] as Component;

                // The proxies are created after __component is set so that they wrap the passed
                // component; __BindCurrentComponent repeats this on paging.
                this.__cmpProxy = new ComponentProxy(this.__component);

                this.__detailUDIProxy = new DetailUserDefineItemPropertyProxy(__component);
                // Row must be an int; a missing or mistyped entry, or a null BOM, raises an
                // exception that is wrapped in a UFRunTimeException below.
                this.CurrentId = (int)initData["Row"];
            }
            catch (Exception ex)
            {
                throw new UFRunTimeException("The Data of initentrydata is invalid.", ex);
            }
        }

        public override bool QueryClose(bool isOk, out object data)
        {
            Hashtable ht = new Hashtable();
            // The copy taken in InitEntryData is returned whether or not the user confirmed.
            ht["EntityDataSet"] = this.__copyData;

            data = ht;

            // Only an OK close with a bound component is checked; an integrity failure is traced
            // and returns false, with data already set.
            if (isOk && this.__component != null)
            {
                try
                {
                    this.__component.CheckStructureIntegrity();
                }
                catch (RowStructureIntegrityException ex)
                {
                    Utils.TraceWriteException(ex, this.GetType().FullName, "QueryClose");
                    return false;
                }
            }

            return true;
        }

        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get { return EnumRequirmentOfEntryData.Required; }
        }

        #endregion

        //分页处理
        #region IPageUpDown Members

        public void LoadFirst()
        {
            // Throws UFNoDataException when already on the first component, so callers can tell
            // that no move happened.
            if (this.CurrentId == 0)
            {
                throw new UFNoDataException();
            }

            CurrentId = 0;

            __BindCurrentComponent();
        }

        public void LoadNext()
        {
            // The upper bound is Count - 1: with 5 components, CurrentId 4 throws and CurrentId 3
            // moves to 4.
            if (CurrentId >= __bom.Bom.Components.Count - 1)
            {
                throw new UFNoDataException();
            }
            CurrentId++;

            __BindCurrentComponent();
        }


        public void LoadById(int Id)
        {
            // Valid ids run from 0 to Count - 1: for 3 components, -1 and 3 throw, and 0 to 2
            // bind.
            if (Id < 0 | Id >= __bom.Bom.Components.Count)
            {
                throw new UFNoDataException();
            }

            CurrentId = Id;

            __BindCurrentComponent();
        }

        public void LoadPrev()
        {
            // Index 0 is the lower bound; from there UFNoDataException is thrown instead of
            // moving.
            if (CurrentId <= 0)
            {
                throw new UFNoDataException();
            }

            CurrentId--;

            __BindCurrentComponent();
        }


        public void LoadLast()
        {
            // Throws when already on the last index; otherwise jumps straight to Count - 1.
            if (CurrentId == __bom.Bom.Components.Count - 1)
            {
                throw new UFNoDataException();
            }

            CurrentId = __bom.Bom.Components.Count - 1;

            __BindCurrentComponent();
        }

        #endregion

        #region IFunctionEntryForm 成员

        public IDataLoad DataLoader
        {
            get { return this; }
        }
        /// <summary>
        /// 新建
        /// </summary>
        public void New()
        {
            // CurrentId moves to Count, the index just past the existing components, only when a
            // component is bound; otherwise it keeps its value before rebinding.
            if (this.__component != null)
                CurrentId = __bom.Bom.Components.Count;

            __BindCurrentComponent();
        }

        /// <summary>
        /// 编辑
        /// </summary>
        public void Edit()
        {
            //选择用来编辑
            this._BillEditingMode = EnumBillEditingMode.Update;
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer rows = null;
            try
            {
                // _Details comes from the subclass; a null entity met while getting it is rethrown
                // as a UFRunTimeException.
                rows = this._Details;
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("Some bom component entity object is null", ex);
            }

            rows.Remove(row);

            //处理分录的数据交互
            this._SynchroDataSortDelete(row);
        }
        public void Delete()
        {
            IBusinessRowItemContainer rows = null;
            try
            {
                rows = __bom.Bom.Components;
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("Some bom entity object is null", ex);
            }

            // Removes the component at CurrentId from the BOM and clears the bound component,
            // after which Save returns -1 and the head XML is empty until a paging call rebinds.
            rows.Remove(CurrentId);

            __component = null;
        }

        public int Save()
        {
            // Returns -1 with no component bound, 0 for a blank component and 1 once the integrity
            // check passes; nothing is persisted here.
            if (__component == null)
            {
                return -1;
            }

            try
            {
                if (__component.IsBlank())
                    return 0;

                //非空行的检查
                __component.CheckStructureIntegrity();

            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("the bom entity object is null", ex);
            }

            return 1;

        }
        public virtual void Undo()
        {

        }

        #endregion

        #region IDataLoad

        void IDataLoad.LoadById(object Id)
        {
            // The IDataLoad id must be a boxed int; the typed overload does the range check.
            this.LoadById((int)Id);
        }

        public int CurrentId
        {
            // Index into the BOM's Components; holds -1 until InitEntryData stores the Row value.
            get { return this.__currentId; }
            set { this.__currentId = value; }
        }
        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                // Only stores the index; the bound component and proxies change only in
                // __BindCurrentComponent.
                this.CurrentId = (int)value;
            }
        }

        #endregion

        #region Privates

        #region 字段
        /// <summary>
        /// 实体Bom
        /// </summary>
        private BomEntity __bom;

        /// <summary>
        /// 当前实体Component
        /// </summary>
        private Component __component;
        /// <summary>
        /// 当前实体ComponentProxy
        /// </summary>
        private ComponentProxy __cmpProxy;
        /// <summary>
        /// 段落实体组成自定义项目
        /// </summary>
        private DetailUserDefineItemPropertyProxy __detailUDIProxy;

        /// <summary>
        /// Copy of the instance BOM dataset taken in InitEntryData and returned by QueryClose.
        /// </summary>
        private StandardBomDs __copyData;

        private int __currentId = -1;

        #endregion

        #region 方法
        /// <summary>
        /// 验证组成
        /// </summary>

        private void __CheckComponentPart()
        {
            // Raises a CheckException tied to the component, with resource U8.BOM.1011083, when
            // the part reference cache flags its part as invalid.
            if (BAS.BE.PartRef.Instance.IsInvalidRefItem(this.__component.ComponentPart))
            {
                throw new CheckException(this.__component, CResource.CreateResource("U8.BOM.1011083"));
            }
        }

        /// <summary>
        /// Moves to the component at CurrentId and rebuilds the component proxy and the
        /// detail-item proxy for it.
        /// </summary>
        private void __BindCurrentComponent()
        {
            // CurrentId must already be in range for the BOM's Components; both proxies are
            // rebuilt so that every field property reads the new component.
            __component = __bom.Bom.Components[CurrentId];
            __cmpProxy = new ComponentProxy(__component);
            __detailUDIProxy = new DetailUserDefineItemPropertyProxy(__component);
        }
        #endregion
        #endregion
    }
}
