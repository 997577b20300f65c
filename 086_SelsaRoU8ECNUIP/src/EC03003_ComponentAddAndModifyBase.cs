/*
 * Shared base for entry screens that edit one BOM component and its substitute rows. The component
 * is the parent parameter viewed as IComponentProperty. _InitEntryDataEx keeps its DataObject for
 * QueryClose and wraps it in a ComponentProxy, so InitEntryData must run before any head property
 * is used, since those properties forward to that proxy. Substitute rows are addressed through
 * _CurrentDetailPropertyRow, which _CurrentSubProxy and _CurrentSubstitute both read, and detail
 * XML generation walks every substitute by moving that index.
 */
using System;
using System.Collections;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.ECN.UIP
{
    public abstract class EC03003_ComponentAddAndModifyBase : EC03003_EntryBase
    {
        /// <summary>
        /// Live substitute collection of the current component; reading it throws a null reference
        /// when _Component is null.
        /// </summary>
        protected ComponentSubstituteCollection _Details
        {
            get { return _Component.Substitutes; }
        }

        /// <summary>
        /// Ignores its argument and works from _Component, which InitEntryData has already set from
        /// the ParentPara entry before calling this hook.
        /// </summary>
        protected override void _InitEntryDataEx(object data)
        {
            // Kept so QueryClose can return it under the EntityDataSet key.
            __copyData = (_Component as BusinessEntity).DataObject;
            // Every head property below reads and writes through this proxy, so they fail with a
            // null reference until this line has run.
            __cmpProxy = new ComponentProxy(_Component);
        }

        protected ComponentProxy _ComponentProperty
        {
            get { return __cmpProxy; }
        }
        #region 属性


        /// <summary>排序号</summary>
        public String SortSeq
        {
            get
            {
                return __cmpProxy.SortSeq;
            }
            set
            {
                __cmpProxy.SortSeq = value;
            }
        }

        /// <summary>工序号</summary>
        public virtual string OpSeq
        {
            get
            {
                return __cmpProxy.OpSeq;
            }
            set
            {
                __cmpProxy.OpSeq = value;
            }
        }

        /// <summary>物料编码,来自存货档案中的存货</summary>
        public string InvCode
        {
            // Inventory fields come from the proxy's part and have no setters; SetComponentId is
            // the way to change which part they describe.
            get { return __cmpProxy.PartProperty.InvCode; }
        }

        /// <summary>存货代号</summary>
        public String InvAddCode
        {
            get { return __cmpProxy.PartProperty.InvAddCode; }
        }

        /// <summary>存货名称</summary>
        public string InvName
        {
            get { return __cmpProxy.PartProperty.InvName; }
        }
        /// <summary>规格型号</summary>
        public string InvStd
        {
            get { return __cmpProxy.PartProperty.InvStd; }
        }
        /// <summary>主计量单位</summary>
        public string InvUnit
        {
            get { return __cmpProxy.PartProperty.InvUnit; }
        }

        /// <summary>主计量单位名称</summary>
        public string InvUnitName
        {
            get { return __cmpProxy.PartProperty.InvUnitName; }
        }

        /// <summary>用量</summary>
        public String BaseQtyN
        {
            // Quantities and rates pass through as strings unchanged; this class does no parsing
            // of its own.
            get
            {
                return __cmpProxy.BaseQtyN;
            }
            set
            {
                __cmpProxy.BaseQtyN = value;
            }
        }

        /// <summary>分母</summary>
        public String BaseQtyD
        {
            get
            {
                return __cmpProxy.BaseQtyD;
            }
            set
            {
                __cmpProxy.BaseQtyD = value;
            }

        }

        /// <summary>损耗率</summary>
        public string CompScrap
        {
            get
            {
                return __cmpProxy.CompScrap;
            }
            set
            {
                __cmpProxy.CompScrap = value;
            }
        }

        /// <summary>标准用量</summary>
        public String Qty
        {
            get
            {
                return __cmpProxy.Qty;
            }
        }

        /// <summary>固定或比例</summary>
        public String FVFlag
        {
            get
            {
                return __cmpProxy.FVFlag;
            }
            set
            {
                __cmpProxy.FVFlag = value;
            }
        }
        /// <summary>投料类型</summary>
        public String WIPType
        {
            get
            {
                return __cmpProxy.WIPType;
            }
            set
            {
                __cmpProxy.WIPType = value;
            }
        }

        /// <summary>生效日期</summary>
        public String EffBegDate
        {
            get
            {
                return __cmpProxy.EffBegDate;
            }
            set
            {
                __cmpProxy.EffBegDate = value;
            }
        }

        /// <summary>失效日期</summary>
        public String EffEndDate
        {
            get
            {
                return __cmpProxy.EffEndDate;
            }
            set
            {
                __cmpProxy.EffEndDate = value;
            }
        }

        /// <summary>偏置天数</summary>
        public string Offset
        {
            get
            {
                return __cmpProxy.Offset;
            }
            set
            {
                __cmpProxy.Offset = value;
            }
        }

        /// <summary>计划分配率</summary>
        public string PlanRate
        {
            get
            {
                return __cmpProxy.PlanRate;
            }
            set
            {
                __cmpProxy.PlanRate = value;
            }
        }

        /// <summary>副产品</summary>
        public string ByproductFlag
        {
            get
            {
                return __cmpProxy.ByproductFlag;
            }
            set
            {
                __cmpProxy.ByproductFlag = value;
            }
        }

        /// <summary>副产品类型</summary>
        public String ProductType
        {
            get
            {
                return __cmpProxy.ProductType;
            }
            set
            {
                __cmpProxy.ProductType = value;
            }
        }

        /// <summary>累计结转</summary>
        public String AccuCostFlag
        {
            get
            {
                return __cmpProxy.AccuCostFlag;
            }
            set
            {
                __cmpProxy.AccuCostFlag = value;
            }
        }

        /// <summary>可选件标识</summary>
        public String OptionalFlag
        {
            get
            {
                return __cmpProxy.OptionalFlag;
            }
            set
            {
                __cmpProxy.OptionalFlag = value;
            }
        }

        /// <summary>互斥规则</summary>
        public String MutexRule
        {
            get
            {
                return __cmpProxy.MutexRule;
            }
            set
            {
                __cmpProxy.MutexRule = value;
            }
        }

        /// <summary>仓库</summary>
        public string WhCode
        {
            get
            {
                return __cmpProxy.WhCode;
            }
            set
            {
                __cmpProxy.WhCode = value;
            }
        }
        /// <summary>仓库名称</summary>
        public string WhName
        {
            get
            {
                return __cmpProxy.WhName;
            }
        }

        /// <summary>部门</summary>
        public string DeptCode
        {
            get
            {
                return __cmpProxy.DeptCode;
            }
            set
            {
                __cmpProxy.DeptCode = value;
            }
        }
        /// <summary>部门名称</summary>
        public string DeptName
        {
            get
            {
                return __cmpProxy.DeptName;
            }
        }

        /// <summary>替代标识</summary>
        public String SubFlag
        {
            get
            {
                return __cmpProxy.SubFlag;
            }
        }

        /// <summary>替代日期</summary>
        public String SubDate
        {
            // Substitute date and drawing number are read from the part property, not from the
            // component proxy itself.
            get
            {
                return __cmpProxy.PartProperty.SubDate;
            }
        }

        /// <summary>图号表页</summary>
        public string BasEngineerFigNo
        {
            get
            {
                return __cmpProxy.PartProperty.BasEngineerFigNo;
            }
        }

        /// <summary>自由物料属性</summary>
        public string GetInvFreeProperty(int index)
        {
            // The index is passed through as given to the part property.
            return __cmpProxy.PartProperty.GetInvStrFreeProperty(index);
        }

        /// <summary>自定义物料项目</summary>
        public string GetUserDefinedItemProperty(int index)
        {
            return __cmpProxy.PartProperty.GetUserDefinedItemProperty(index);
        }

        /// <summary>
        /// Replaces the component's part using an inventory code plus free-item values; the
        /// read-only inventory properties then read from the proxy's part.
        /// </summary>
        public void SetComponentId(String invCode, string[] freeItem)
        {
            __cmpProxy.SetComponentId(invCode, freeItem);
        }

        public String Remark
        {
            get
            {
                return __cmpProxy.Remark;
            }
            set
            {
                __cmpProxy.Remark = value;
            }
        }

        /// <summary>组编码</summary>
        public String GroupCode
        {
            // Group fields go through _ComponentProperty, which returns the same proxy as
            // __cmpProxy.
            get
            {
                return _ComponentProperty.PartProperty.GroupCode;
            }
        }

        /// <summary>组名称</summary>
        public String GroupName
        {
            get
            {
                return _ComponentProperty.PartProperty.GroupName;
            }
        }

        /// <summary>组类别</summary>
        public String GroupType
        {
            get
            {
                return _ComponentProperty.PartProperty.GroupType;
            }
        }

        /// <summary>换算率</summary>
        public String ChangeRate
        {
            get
            {
                return _ComponentProperty.ChangeRate;
            }
            set
            {
                _ComponentProperty.ChangeRate = value;
            }
        }

        /// <summary>辅计量单位编码</summary>
        public String AuxUnitCode
        {
            get
            {
                return _ComponentProperty.AuxUnitCode;
            }
            set
            {
                _ComponentProperty.AuxUnitCode = value;
            }
        }

        /// <summary>辅计量单位名称</summary>
        public String AuxUnitName
        {
            get
            {
                return _ComponentProperty.AuxUnitName;
            }
        }

        /// <summary>标准用量</summary>
        public String AuxBaseQtyN
        {
            get
            {
                return _ComponentProperty.AuxBaseQtyN;
            }
            set
            {
                _ComponentProperty.AuxBaseQtyN = value;
            }
        }

        /// <summary>辅计量单位数量</summary>
        public String AuxQty
        {
            get
            {
                return _ComponentProperty.AuxQty;
            }
        }

        /// <summary>自定义项目</summary>
        public string GetDefineProperty(int index)
        {
            // Reads the component's user-defined item at the index through
            // IDocDetailUserDefinedItems and returns its string form. ComponentAdd reads indexes
            // 22 to 37 this way for its head XML.
            return (_Component as IDocDetailUserDefinedItems).UserDefinedItem[index].ToString();
        }

        /// <summary>
        /// Stores the string as given into the same slot that GetDefineProperty reads.
        /// </summary>
        public void SetDefineProperty(int index, string val)
        {
            (_Component as IDocDetailUserDefinedItems).UserDefinedItem[index] = val;
        }
        #endregion
        #region 集合属性
        //替代品明细属性
        /// <summary>替代品明细-序号</summary>
        protected String __detailDSequence
        {
            // Substitute detail accessors act on the row named by _CurrentDetailPropertyRow. Set
            // that index first, as _ApplyDetailXmlSchemaAndData does, otherwise they address
            // whichever substitute was selected last.
            get
            {
                return _CurrentSubProxy.Sequence;
            }
            set
            {
                _CurrentSubProxy.Sequence = value;
            }
        }

        /// <summary>替代品明细-生效日期</summary>
        protected String __detailDEffBegDate
        {
            get
            {
                return _CurrentSubProxy.EffBegDate;
            }
            set
            {
                _CurrentSubProxy.EffBegDate = value;
            }
        }

        /// <summary>替代品明细-失效日期</summary>
        protected String __detailDEffEndDate
        {
            get
            {
                return _CurrentSubProxy.EffEndDate;
            }
            set
            {
                _CurrentSubProxy.EffEndDate = value;
            }
        }

        /// <summary>替代品明细-替代系数</summary>
        protected String __detailDFactor
        {
            get
            {
                return _CurrentSubProxy.Factor;
            }
            set
            {
                _CurrentSubProxy.Factor = value;
            }
        }

        /// <summary>替代品明细-物料编码,来自存货档案中的存货</summary>
        protected String __detailDInvCode
        {
            get
            {
                return _CurrentSubProxy.PartProperty.InvCode;
            }
        }

        /// <summary>替代品明细-存货代码</summary>
        protected String __detailDInvAddCode
        {
            get
            {
                return _CurrentSubProxy.PartProperty.InvAddCode;
            }
        }

        /// <summary>替代品明细-自由物料属性</summary>
        protected String __GetDetailDInvFreeProperty(int index)
        {
            // Same pass-through of the index as the head free-item accessors, but on the current
            // substitute's part.
            return _CurrentSubProxy.PartProperty.GetInvStrFreeProperty(index);
        }

        /// <summary>替代品明细-自定义物料项目</summary>
        protected String __GetDetailDInvDefineProperty(int index)
        {
            return _CurrentSubProxy.PartProperty.GetUserDefinedItemProperty(index);
        }

        /// <summary>替代品明细-批次自由物料属性</summary>
        protected String __GetDetailDBStrFreeProperty(int index)
        {
            // Batch-level free property of the current substitute's part, with the index passed
            // through unchanged.
            return _CurrentSubProxy.PartProperty.GetBStrFreeProperty(index);
        }

        /// <summary>替代品明细-存货名称</summary>
        protected String __detailDInvName
        {
            get
            {
                return _CurrentSubProxy.PartProperty.InvName;
            }
        }

        /// <summary>替代品明细-存货规格型号</summary>
        protected String __detailDInvStd
        {
            get
            {
                return _CurrentSubProxy.PartProperty.InvStd;
            }
        }

        /// <summary>替代品明细-主计量单位</summary>
        protected String __detailDInvUnit
        {
            get
            {
                return _CurrentSubProxy.PartProperty.InvUnit;
            }
        }

        /// <summary>替代品明细-主计量单位名称</summary>
        protected String __detailDInvUnitName
        {
            get
            {
                return _CurrentSubProxy.PartProperty.InvUnitName;
            }
        }

        /// <summary>替代品明细-替代策略</summary>
        protected String __detailDReplaceFlag
        {
            get
            {
                return _CurrentSubProxy.ReplaceFlag;
            }
            set
            {
                _CurrentSubProxy.ReplaceFlag = value;
            }
        }

        /// <summary>替代品明细-图号表头</summary>
        protected String __detailDBasEngineerFigNo
        {
            get
            {
                return _CurrentSubProxy.PartProperty.BasEngineerFigNo;
            }
        }

        /// <summary>
        /// Validates the component's own part first, so no substitute can be assigned while that
        /// part fails BASBEValidater.IsValidPart. For the selected row, the change goes through the
        /// cached proxy; any other row is updated directly on its entity. Example: with row 2
        /// selected, a call for row 2 uses _CurrentSubProxy, while a call for row 0 calls
        /// Substitutes[0].SetPartId.
        /// </summary>
        public void SetComponentSubstituteId(int row, string invCode, string[] freeItem)
        {
            _CheckComponentPart();
            if (row == _CurrentDetailPropertyRow)
                _CurrentSubProxy.SetComponentSubstituteId(invCode, freeItem);
            else
                _Component.Substitutes[row].SetPartId(invCode, freeItem);
        }
        #endregion
        #region DP层数据提交
        /// <summary>
        /// Emits one data row per substitute. With no component, the data is an empty string; with
        /// zero substitutes, PushData runs on a creator that has no rows.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "EC03001_ComponentSubstituteDetail";
            if (object.Equals(_Component, null))
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator xdm = new XmlDataCreator();
            int count = _Component.Substitutes.Count;
            for (int i = 0; i < count; i++)
            {
                //设定当前属性代理对象
                _CurrentDetailPropertyRow = i;
                // The row index is moved on each pass, so after the loop it is left on the last
                // substitute (count - 1) rather than its earlier value; with no substitutes it is
                // not touched.
                xdm.NewDataRow();
                // Standard fields and then the user-defined items of the same substitute go into
                // one row. The second proxy is built fresh for each row from _CurrentSubstitute.
                _CurrentSubProxy.AppendStandardXmlData(xdm, true);
                new DetailUserDefineItemPropertyProxy(_CurrentSubstitute)
                         .AppendStandardXmlData(xdm, true);
                xdm.EndDataRow();
            }
            dataXml = xdm.PushData();
            return true;
        }

        protected override int _DetailCount
        {
            // Detail row count equals the number of substitutes.
            get { return _Component.Substitutes.Count; }
        }
        #endregion
        /// <summary>
        /// DataObject of the component captured at init and handed back by QueryClose; nothing in
        /// this class writes to it afterwards.
        /// </summary>
        private object __copyData = null;
        //存储物料清单中的物料对象 然后生成物料代理对象使用
        private ComponentProxy __cmpProxy = null;
        //当前替代品的属性代理对象
        private ComponentSubstituteProxy __subProxy = null;
        /// <summary>
        /// 确定时调用公开方法
        /// </summary>
        /// <param name="isOk">
        /// true：用户单击保存check/noCheck
        /// false:取消
        /// </param>
        /// <param name="data">触发业务操作时传入的数据</param>
        public override bool QueryClose(bool isOk, out object data)
        {
            // Returns the init-time DataObject whatever isOk is, and always returns true. On
            // confirm it runs the structure integrity check. A RowStructureIntegrityException from
            // that check is only traced with this type's name and does not block closing, while
            // other exceptions propagate.
            Hashtable ht = new Hashtable();
            ht["EntityDataSet"] = __copyData;
            data = ht;
            if (isOk)
            {
                try
                {
                    (_Component as BusinessEntity) .CheckStructureIntegrity();
                }
                catch (RowStructureIntegrityException ex)
                {
                    Utils.TraceWriteException(ex, this.GetType().FullName, "QueryClose");
                }
            }
            return true;
        }

        protected IComponentProperty _Component
        {
            get
            {
                // Null when no parent parameter was supplied or it does not implement
                // IComponentProperty. The XML methods check for that; members that dereference it
                // throw instead.
                return _ParentPara as IComponentProperty;
            }
        }
        /// <summary>当前替代品的数据对象信息</summary>
        protected ComponentSubstituteProxy _CurrentSubProxy
        {
            get
            {
                // Reuses the cached proxy while SameTargetInstance(_Component) returns true. When
                // there is no proxy yet or that check fails, a new one is built for
                // Substitutes[_CurrentDetailPropertyRow].
                if (__subProxy == null || !__subProxy.SameTargetInstance(_Component))
                    __subProxy = new ComponentSubstituteProxy(_Component.Substitutes[_CurrentDetailPropertyRow]);
                return __subProxy;
            }
        }

        /// <summary>当前替代品的数据对象信息</summary>
        protected ComponentSubstitute _CurrentSubstitute
        {
            get
            {
                // Indexes the collection on every call, so it follows the current row index
                // without any caching.
                return _Component.Substitutes[_CurrentDetailPropertyRow];
            }
        }

        /// <summary>替代品明细-自定义项目</summary>
        protected String __GetDetailDDefineProperty(int index)
        {
            // User-defined item of the current substitute in string form;
            // __SetDetailDDefineProperty writes the same slot.
            return _CurrentSubstitute.UserDefinedItem[index].ToString();
        }

        protected void __SetDetailDDefineProperty(int index, string val)
        {
            _CurrentSubstitute.UserDefinedItem[index] = val;
        }

        /// <summary>检查物料清单中子项物料是否能作为BOM物料存在</summary>
        protected void _CheckComponentPart()
        {
            // Throws a CheckException tied to the component entity when BASBEValidater.IsValidPart
            // rejects the component part.
            if (!BASBEValidater.IsValidPart(_Component.ComponentPart))
                throw new CheckException(_Component as BusinessEntity, CResource.CreateResource("U8.BOM.1011083")); //物料不能为假项
        }

        /// <summary>删除明细从集合中</summary>
        /// <param name="row">行号</param>
        public override void DeleteDetail(int row)
        {
            // A null component shows up as a NullReferenceException when Substitutes is read. It
            // is rewrapped as UFRunTimeException, with the original kept as the inner exception.
            IBusinessRowItemContainer container = null;
            try
            {
                container = _Component.Substitutes;
            }
            catch (NullReferenceException ex)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("Some bom component entity object is null", ex);
            }
            // The row is removed from the collection first, then _SynchroDataSortDelete is called
            // with the same index; the row is not range-checked here.
            container.Remove(row);
            _SynchroDataSortDelete(row);
        }
    }
}
