/*
 * Edits one BOM component inside an engineering change and hands its data to the screen as XML.
 * InitEntryData must run first: it takes the component from the entry Hashtable, wraps it in a
 * ComponentProxy and keeps a copy of its data set, and every public string property reads or
 * writes through that proxy. The head XML is one row of the component's standard fields. The
 * detail XML comes from the subclass, which also picks the detail row collection through _Details.
 * EC03003_ComponentLoc uses the component's locations as detail rows, writing one XML row per
 * location through a cached location proxy that follows the shared _CurrentDetailPropertyRow
 * cursor.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.UIP;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    /// Subclasses supply only _Details and the detail XML. Everything else here works on the single
    /// component passed in at entry.
    /// </summary>
    public abstract class EC03003_ComponentDetailItems : DPBill, IBillCommand, IDataLoad
    {
        /// <summary>
        /// Assigned only in InitEntryData. Until then it stays null, and the head XML falls back to
        /// empty data.
        /// </summary>
        private absComponent __component = null;
        /// <summary>
        /// Every public string property goes through this proxy, so reading one before
        /// InitEntryData dereferences null.
        /// </summary>
        private SelsaRo.U8.WELNOREN.UIP.PropertyProxy.ComponentProxy __cmpProxy = null;
        /// <summary>
        /// Set once from _Details during InitEntryData. DeleteDetail removes rows from this cached
        /// collection.
        /// </summary>
        private BusinessRowCollection __details = null;
        //清空操作保存前的数据，用于界面关闭时回写赋值
        private SelsaRo.U8.WELNOREN.DOSchema.BO.BatchComponentDs __copyData = null;
        #region 构造

        /// <summary>
        /// The base is built with the same "ECN" string that EcnBomBatchProcess passes to its own
        /// base.
        /// </summary>
        public EC03003_ComponentDetailItems()
            : base("ECN") { }
        #endregion
        #region  属性
        /// <summary>
        /// Gives subclasses the raw component. It is null until InitEntryData has run, and then it
        /// is cast to the define type each screen needs.
        /// </summary>
        protected absComponent _Component
        {
            get
            {
                return __component;
            }
        }

        #region 组件基本信息
        /// <summary>
        /// 工序行号
        /// </summary>
        public string SortSeq
        {
            // Writes go straight into the proxy and so reach the component entity at once; nothing
            // is buffered here.
            get
            {
                return __cmpProxy.SortSeq;
            }
            set
            {
                __cmpProxy.SortSeq = value;
            }
        }
        public string OpSeq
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

        /// <summary>
        /// 物料编号
        /// </summary>
        public string InvCode
        {
            // The part-related getters here and below read from the proxy's PartProperty and have
            // no setters. The part itself is changed only through SetComponentId.
            get
            {
                return __cmpProxy.PartProperty.InvCode;
            }

        }

        /// <summary>
        /// 存货代码
        /// </summary>
        public string InvAddCode
        {
            get
            {
                return __cmpProxy.PartProperty.InvAddCode;
            }

        }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string InvName
        {
            get
            {
                return __cmpProxy.PartProperty.InvName;
            }

        }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string InvStd
        {
            get
            {
                return __cmpProxy.PartProperty.InvStd;
            }

        }

        /// <summary>
        /// 主计量单位编码
        /// </summary>
        public string InvUnit
        {
            get
            {
                return __cmpProxy.PartProperty.InvUnit;
            }

        }

        /// <summary>
        /// 主计量单位名称
        /// </summary>
        public string InvUnitName
        {
            get
            {
                return __cmpProxy.PartProperty.InvUnitName;
            }

        }

        /// <summary>
        /// 基本用量-分子
        /// </summary>
        public string BaseQtyN
        {
            get
            {
                return __cmpProxy.BaseQtyN;
            }
            set
            {
                __cmpProxy.BaseQtyN = value;
            }
        }

        /// <summary>
        /// 基本用量-分母
        /// </summary>
        public string BaseQtyD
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

        /// <summary>
        /// 报损率(%)
        /// </summary>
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

        /// <summary>
        /// 构件数量
        /// </summary>
        public string Qty
        {
            // Read-only: the screen cannot set the quantity directly.
            get
            {
                return __cmpProxy.Qty;
            }
        }

        /// <summary>
        /// 1=Phantom 2=虚设构件 3=YieldFlag 0=无 
        /// </summary>
        public string FVFlag
        {
            // The flag passes through as the proxy's string with no conversion, so callers must
            // use the string codes listed above.
            get
            {
                return __cmpProxy.FVFlag;
            }
            set
            {
                __cmpProxy.FVFlag = value;
            }
        }

        
        /// <summary>
        /// 汇总方式
        /// </summary>
        public string WIPType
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


        /// <summary>
        /// 生效起始日期
        /// </summary>
        public string EffBegDate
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

        /// <summary>
        /// 生效终止日期
        /// </summary>
        public string EffEndDate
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

        /// <summary>
        /// 建议起始发料偏置
        /// </summary>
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

        /// <summary>
        /// 计划比例
        /// </summary>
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

        /// <summary>
        /// 联副产品标志
        /// </summary>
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

        /// <summary>
        /// 产品类型Y
        /// </summary>
        public string ProductType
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

        /// <summary>
        /// 是否统计成本
        /// </summary>
        public string AccuCostFlag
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
        public string OptionalFlag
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
        public string MutexRule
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

        /// <summary>
        /// 默认领料仓库
        /// </summary>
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
        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WhName
        {
            get
            {
                return __cmpProxy.WhName;
            }

        }

        /// <summary>
        /// 默认领料部门
        /// </summary>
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

        /// <summary>
        /// 部门名称
        /// </summary>
        public string DeptName
        {
            get
            {
                return __cmpProxy.DeptName;
            }

        }

        #endregion

        #region 工程变更相关信息

        /// <summary>
        /// 描述
        /// </summary>
        public string Remark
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

        /// <summary>
        /// 图号
        /// </summary>
        public string BasEngineerFigNo
        {
            get
            {
                return __cmpProxy.PartProperty.BasEngineerFigNo;
            }

        }

        /// <summary>
        /// 替代料标志
        /// </summary>
        public string SubFlag
        {
            get
            {
                return __cmpProxy.SubFlag;
            }

        }

        /// <summary>
        /// 替代料生效日期
        /// </summary>
        public string SubDate
        {
            get
            {
                return __cmpProxy.PartProperty.SubDate;
            }
        }


        #endregion

        #endregion


        /// <summary>
        /// The index is handed unchanged to the part proxy, which does any range handling.
        /// </summary>
        public string GetInvFreeProperty(int index)
        {
            return __cmpProxy.PartProperty.GetInvStrFreeProperty(index);

        }
        public string GetUserDefinedItemProperty(int index)
        {
            return __cmpProxy.PartProperty.GetUserDefinedItemProperty(index);
        }
        
        /// <summary>
        /// Identifies the new part by inventory code plus its free item values and gives both to
        /// the component proxy.
        /// </summary>
        public void SetComponentId(int row, string invCode, string[] freeItem)
        {
            __cmpProxy.SetComponentId(invCode, freeItem);
        }

        /// <summary>
        /// Read once in InitEntryData, after __component is set, and cached in __details. The
        /// getter may therefore rely on _Component being non-null.
        /// </summary>
        protected abstract BusinessRowCollection _Details
        {
            get;
        }

        /// <summary>
        /// The schema name is set on both paths, so the screen can bind its layout even when no
        /// component was passed in. In that case empty data and true are returned.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            #region 工程变更组件表头基本信息绑定
            schemaName = "EC03003_ComponentAddHead";
            if (Equals(_Component, null))
            {
                dataXml = string.Empty;
                return true;
            }
            else
            {
                XmlDataCreator dc = new XmlDataCreator();

                #region 基本信息数据绑定
                // NewDataRow and EndDataRow bracket exactly one row, and PushData then turns the
                // creator's rows into the XML string.
                dc.NewDataRow();

                // The head passes false here, while the location detail rows pass true to the same
                // kind of call.
                __cmpProxy.AppendStandardXmlData(dc, false);
                dc.EndDataRow();
                dataXml = dc.PushData();
                return true;

                #endregion


            }

            #endregion

        }
        protected abstract override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml);



        /// <summary>
        /// The data must be a Hashtable holding an absComponent under "Component". A wrong type, or
        /// a missing or null component that makes the copy fail, is rethrown as a
        /// UFRunTimeException that keeps the original as the inner exception.
        /// </summary>
        public override void InitEntryData(object data)
        {
            try
            {
                Hashtable hashtable = (Hashtable)data;
                __component = hashtable["Component"] as absComponent;
                // A new proxy is made on every entry, so any proxy from an earlier component is
                // dropped.
                __cmpProxy = new SelsaRo.U8.WELNOREN.UIP.PropertyProxy.ComponentProxy(__component);
                //获取doing数据层
                __copyData = __component.DataObject.Copy() as SelsaRo.U8.WELNOREN.DOSchema.BO.BatchComponentDs;

                // This must come after __component is assigned, because subclass getters such as
                // ComponentLocs dereference _Component.
                __details = _Details;
            }
            catch (Exception e)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("The Data of initentrydata is invalid.", e);
            }
        }

        /// <summary>
        /// Always returns true and always hands back the copy taken at entry under "EntityDataSet",
        /// whether the user confirmed or cancelled.
        /// </summary>
        public override bool QueryClose(bool isOk, out object data)
        {
            Hashtable dsHash = new Hashtable();
            dsHash["EntityDataSet"] = __copyData;
            data = dsHash;
            if (isOk)
            {
                try
                {
                    // On OK only, the component's structure is checked. A
                    // RowStructureIntegrityException is traced and swallowed, so closing still
                    // goes ahead, while other exceptions propagate.
                    __component.CheckStructureIntegrity();
                }
                catch (SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException ex)
                {
                    Utils.TraceWriteException(ex, this.GetType().FullName, "QueryClose");
                }
            }           
            return true;
        }

        /// <summary>
        /// The screen may open without entry data, which is why the head XML handles a null
        /// component.
        /// </summary>
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                return EnumRequirmentOfEntryData.EntryOptional;
            }
        }

        #region IBillCommand 成员

        /// <summary>
        /// The form is its own data loader.
        /// </summary>
        IDataLoad IBillCommand.DataLoader
        {
            get { return this; }
        }

        public void New()
        {
        }

        /// <summary>
        /// Only the editing mode changes here; no data is loaded or copied.
        /// </summary>
        public void Edit()
        {
            _BillEditingMode = EnumBillEditingMode.Modifying;
        }

        /// <summary>
        /// Deletes the detail row at index row from the cached collection, then calls
        /// _SynchroDataSortDelete with the same index. The removal must happen first so the sync
        /// runs against the shortened collection.
        /// </summary>
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer irc = null;
            try
            {
                irc = __details;
            }
            catch (NullReferenceException ex)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("Some bom component entity object is null", ex);
            }
            irc.Remove(row);
            _SynchroDataSortDelete(row);
        }

        public void Delete()
        { }
        /// <summary>
        /// Returns 1 without doing anything. The batch subclasses override it to dispatch to
        /// EcnBomBatchProcess and also return 1.
        /// </summary>
        public virtual int Save()
        {
            return 1;
        }

        public virtual void Undo() { }


        public void LoadById(object Id)
        {
        }

        /// <summary>
        /// Returns the component's OpComponentId, so reading it without a component throws.
        /// </summary>
        public object CurrentId
        {
            //返回Component EntityId
            get { return _Component.OpComponentId; }
            set {}
        }



        #endregion

    }

    /// <summary>
    /// Detail rows are the locations of the component being edited.
    /// </summary>
    public class EC03003_ComponentLoc : EC03003_ComponentDetailItems
    {
        protected override BusinessRowCollection _Details
        {
            get
            {
                return _Component.ComponentLocs;
            }
        }
        #region 返回值

        /// <summary>
        /// Reads and writes the location picked by _CurrentDetailPropertyRow, so set the cursor
        /// before touching these properties.
        /// </summary>
        protected string __detailDSortSeq
        {
            get { return _CurrentLocProxy.SortSeq; }
            set { _CurrentLocProxy.SortSeq = value; }
        }
        protected string __detailDLoc
        {
            get { return _CurrentLocProxy.Loc; }
            set { _CurrentLocProxy.Loc = value; }
        }
        #endregion

        /// <summary>
        /// Moves the shared row cursor over every location so that _CurrentLocProxy points at each
        /// one in turn. For example, three locations give cursor values 0, 1 and 2 and three XML
        /// rows, and the cursor is left at 2. With no locations the loop is skipped and an XML
        /// string with no rows is pushed.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            #region 工程变更组件子项明细绑定
            schemaName = "EC03001_ComponentLocDetail";
            if (Equals(_Component, null))
            {
                dataXml = "";
                return true;
            }
            else
            {
                XmlDataCreator dc = new XmlDataCreator();

                #region 基本信息数据绑定
                int totalLine = _Component.ComponentLocs.Count;
                for (int line = 0; line < totalLine; line++)
                {
                    _CurrentDetailPropertyRow = line;
                    dc.NewDataRow();
                    _CurrentLocProxy.AppendStandardXmlData(dc, true);

                    dc.EndDataRow();
                }

                dataXml = dc.PushData();
                return true;

                #endregion

            }
            #endregion
        }
        /// <summary>
        /// Counts the live collection each time, so it reflects deletions made through
        /// DeleteDetail.
        /// </summary>
        protected override int _DetailCount
        {
            get { return _Component.ComponentLocs.Count; }
        }

        /// <summary>
        /// Indexes the location collection with the current row cursor; no bounds check is done
        /// here.
        /// </summary>
        protected ComponentLoc _CurrentLoc
        {
            get
            {
                return _Component.ComponentLocs[_CurrentDetailPropertyRow];
            }
        }
        /// <summary>
        /// Caches one location proxy; it is replaced only when it wraps a different location.
        /// </summary>
        private SelsaRo.U8.WELNOREN.UIP.PropertyProxy.ComponentLocProxy __locProxy = null;
        protected SelsaRo.U8.WELNOREN.UIP.PropertyProxy.ComponentLocProxy _CurrentLocProxy
        {
            get
            {
                // A new proxy is built only when none exists yet or the cursor now points at
                // another location instance. Repeated property reads on the same row therefore
                // share one proxy.
                if (__locProxy == null || !__locProxy.SameTargetInstance(_CurrentLoc))
                    __locProxy = new SelsaRo.U8.WELNOREN.UIP.PropertyProxy.ComponentLocProxy(_CurrentLoc);
                return __locProxy;
            }
        }
    }
}
