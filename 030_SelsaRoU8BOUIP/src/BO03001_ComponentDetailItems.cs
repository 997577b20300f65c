/*
 * Provides the data and commands behind a set of batch BOM component dialogs: each dialog class
 * exposes one component's fields as string properties, renders them to XML header and detail rows,
 * and on Save hands the edited object to a shared batch processor. BO03001_ComponentDetailItems
 * receives the component through InitEntryData, wraps it in a ComponentProxy that every header
 * property goes through, and keeps a copy of its data set that QueryClose hands back to the dialog
 * host. BO03001_ComponentLoc adds a per-row detail list, and the Modify, Replace and Substitute
 * classes add date and replacement fields plus their own Save. BomBatchProcess is a single shared
 * instance that checks that some BOM is selected, calls the matching BOMExecutor batch function
 * and pushes its result and a description resource back to the calling dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.UIP.Schema;
using Resource = SelsaRo.U8.Framework.Resource;


namespace SelsaRo.U8.BO.UIP
{
    /// <summary>
    /// 类BO03001_ComponentDetailItems 为项目物料明细项属性操作为一体的UIP数据提供者
    /// </summary>
    public abstract class BO03001_ComponentDetailItems : DPBill, IBillCommand, IDataLoad
    {
        //UIP提供者属于轻量级实现(相比其他BO业务对象而言)
        //它利用BO来实现访问数据库，利用proxy提供安全的访问属性方式。
        //表头接口DPObject里的proxy对象，利用Proxy对象为工具，实现严格的UIP访问控制
        //能够在访问UAP对象属性时就完成业务逻辑合法性检查

        #region 表头属性操作，使用代理来实现操作控制

        #region 私有和保护成员

        private absComponent __component;
        /// <summary>
        /// Created in InitEntryData; every header property reads or writes through it, so
        /// InitEntryData must run before any of them are used.
        /// </summary>
        private ComponentProxy __cmpProxy;
        /// <summary>
        /// Set from the subclass's _Details once during InitEntryData; DeleteDetail removes rows
        /// from this collection, not from a fresh _Details read.
        /// </summary>
        private BusinessRowCollection __details;
        /// <summary>
        /// Copy of the component's data object taken on entry; QueryClose returns this copy under
        /// "EntityDataSet".
        /// </summary>
        private SelsaRo.U8.WELNOREN.DOSchema.BO.BatchComponentDs __copyData;

        #endregion
                      
        
        #region 保护成员
        /// <summary>
        /// The component passed in through InitEntryData, or null before that; the XML output
        /// methods check it for null.
        /// </summary>
        protected absComponent _Component
        {
            get { return __component; }
        }

        #endregion

        #region 表头属性

        /// <summary>
        /// The editable header fields from here on pass the value straight to the proxy, which
        /// applies any checks on assignment.
        /// </summary>
        public string SortSeq
        {
            get { return __cmpProxy.SortSeq; }
            set { __cmpProxy.SortSeq = value; }
        }

        public string OpSeq
        {
            get { return __cmpProxy.OpSeq; }
            set { __cmpProxy.OpSeq = value; }
        }

        /// <summary>
        /// The part-describing fields come from the proxy's PartProperty and have no setters; the
        /// part itself changes through SetComponentId.
        /// </summary>
        public string InvCode
        {
            get { return __cmpProxy.PartProperty.InvCode; }
        }

        public string InvAddCode
        {
            get { return __cmpProxy.PartProperty.InvAddCode; }
        }

        public string InvName
        {
            get { return __cmpProxy.PartProperty.InvName; }
        }

        public string InvStd
        {
            get { return __cmpProxy.PartProperty.InvStd; }
        }

        public string BasEngineerFigNo
        {
            get { return __cmpProxy.PartProperty.BasEngineerFigNo; }
        }

        public string InvUnit
        {
            get { return __cmpProxy.PartProperty.InvUnit; }
        }

        public string InvUnitName
        {
            get { return __cmpProxy.PartProperty.InvUnitName; }
        }

        public string BaseQtyN
        {
            get { return __cmpProxy.BaseQtyN; }
            set { __cmpProxy.BaseQtyN = value; }
        }

        public string BaseQtyD
        {
            get { return __cmpProxy.BaseQtyD; }
            set { __cmpProxy.BaseQtyD = value; }
        }

        public string CompScrap
        {
            get { return __cmpProxy.CompScrap; }
            set { __cmpProxy.CompScrap = value; }
        }

        /// <summary>
        /// Read-only; only the proxy supplies this value.
        /// </summary>
        public string Qty
        {
            get { return __cmpProxy.Qty; }
        }

        public string FVFlag
        {
            get { return __cmpProxy.FVFlag; }
            set { __cmpProxy.FVFlag = value; }
        }

        public string WIPType
        {
            get { return __cmpProxy.WIPType; }
            set { __cmpProxy.WIPType = value; }
        }

        public string EffBegDate
        {
            get { return __cmpProxy.EffBegDate; }
            set { __cmpProxy.EffBegDate = value; }
        }

        public string EffEndDate
        {
            get { return __cmpProxy.EffEndDate; }
            set { __cmpProxy.EffEndDate = value; }
        }

        public string Offset
        {
            get { return __cmpProxy.Offset; }
            set { __cmpProxy.Offset = value; }
        }

        public string PlanRate
        {
            get { return __cmpProxy.PlanRate; }
            set { __cmpProxy.PlanRate = value; }
        }

        public string ByproductFlag
        {
            get { return __cmpProxy.ByproductFlag; }
            set { __cmpProxy.ByproductFlag = value; }
        }

        public string ProductType
        {
            get { return __cmpProxy.ProductType; }
            set { __cmpProxy.ProductType = value; }
        }

        public string AccuCostFlag
        {
            get { return __cmpProxy.AccuCostFlag; }
            set { __cmpProxy.AccuCostFlag = value; }
        }

        public string OptionalFlag
        {
            get { return __cmpProxy.OptionalFlag; }
            set { __cmpProxy.OptionalFlag = value; }
        }

        public string MutexRule
        {
            get { return __cmpProxy.MutexRule; }
            set { __cmpProxy.MutexRule = value; }
        }

        public string WhCode
        {
            get { return __cmpProxy.WhCode; }
            set { __cmpProxy.WhCode = value; }
        }

        public string WhName
        {
            get { return __cmpProxy.WhName; }
        }

        public string DeptCode
        {
            get { return __cmpProxy.DeptCode; }
            set { __cmpProxy.DeptCode = value; }
        }

        public string DeptName
        {
            get { return __cmpProxy.DeptName; }
        }

        /// <summary>
        /// 返回物料自由项属性
        /// </summary>
        /// <param name="index">第几个自由项属性</param>
        public string GetInvFreeProperty(int index)
        {
            // index picks which free item to return; the proxy's PartProperty does the lookup.
            return __cmpProxy.PartProperty.GetInvStrFreeProperty(index);
        }

        /// <summary>
        /// 返回物料二次开发字段定义的属性
        /// </summary>
        /// <param name="index">第几个二次开发字段定义属性</param>
        public string GetUserDefinedItemProperty(int index)
        {
            return __cmpProxy.PartProperty.GetUserDefinedItemProperty(index);
        }

        /// <summary>
        /// 使用物料编码及自由项属性来设置物料ID标识
        /// </summary>
        public void SetComponentId(int row, string invCode, string[] freeItem)
        {
            // The row argument is not passed on; the id is resolved from the inventory code plus
            // its free items on the header component's proxy.
            __cmpProxy.SetComponentId(invCode, freeItem);
        }

        public string Remark
        {
            get { return __cmpProxy.Remark; }
            set { __cmpProxy.Remark = value; }
        }

        public string SubFlag
        {
            get { return __cmpProxy.SubFlag; }
        }

        public string SubDate
        {
            get { return __cmpProxy.PartProperty.SubDate; }
        }

        #endregion

        #endregion

        #region Overriders
        #region 详细项构造与初始化，查询对话框被初始化，通过此方法传入指定上下文数据，保存查询对话框关闭状态，传出查询过滤器

        /// <summary>
        /// 初始化数据构造根类
        /// </summary>
        public BO03001_ComponentDetailItems()
            : base("BO")
        {
        }

        /// <summary>
        /// Each subclass names which detail collection of the component the dialog edits; it is
        /// read once, in InitEntryData, after the component is set.
        /// </summary>
        protected abstract SelsaRo.U8.Framework.BE.BusinessRowCollection _Details { get; }

        protected abstract override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml);

        /// <summary>
        /// 动态XML头数据输出
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // A missing component still yields success with an empty data string, so the dialog
            // can open without a header row.
            schemaName = @"BO03001_ComponentAddHead";
            if (_Component == null)
            {
                dataXml = string.Empty;
                return true;
            }

            // Builds exactly one XML data row from the proxy's standard fields; false is the flag
            // value used for header output, while detail rows pass true.
            XmlDataCreator aData = new XmlDataCreator();
            aData.NewDataRow();
            __cmpProxy.AppendStandardXmlData(aData, false);
            aData.EndDataRow();
            dataXml = aData.PushData();
            return true;
        }

        /// <summary>
        /// Expects a Hashtable holding the component under the key "Component"; a wrong type, a
        /// missing key or a failed copy all surface as one UFRunTimeException wrapping the original
        /// error.
        /// </summary>
        public override void InitEntryData(object data)
        {
            try
            {
                Hashtable aHashEntry = (Hashtable)data;
                // Must be assigned first: the proxy, the copy and the subclass's _Details all read
                // the component.
                __component = aHashEntry["Component"] as absComponent;
                __cmpProxy = new ComponentProxy(__component);
                // The "as" cast gives null when the copied object is not a BatchComponentDs, and
                // that null is what QueryClose later returns.
                __copyData = __component.DataObject.Copy() as SelsaRo.U8.WELNOREN.DOSchema.BO.BatchComponentDs;
                // _Details is abstract and reads _Component, so this has to follow the assignment
                // of __component.
                __details = _Details;
            }
            catch (Exception ex)
            {
                throw new UFRunTimeException("The Data of initentrydata is invalid.", ex);
            }
        }


        /// <summary>
        /// 对话框关闭处理
        /// </summary>
        /// <param name="isOk">是否点击了OK按钮，点击OK按钮为true，否则为false</param>
        /// <param name="data">当isOk为true时，应返回新复制的数据对象集，以及标识此XML数据集的过滤对象的返回对象</param>
        /// <returns>当返回 true 时，说明对话框关闭处理为可继续下一步处理，否则当返回false时由控件宿主控制对话框返回或者重走OnEndDialog处理</returns>
        public override bool QueryClose(bool isOk, out object data)
        {
            // The hashtable always carries the copied data set and the method always returns true,
            // whatever isOk is.
            Hashtable aHash = new Hashtable();
            aHash["EntityDataSet"] = __copyData;
            data = aHash;
            return true;
        }
        /// <summary>
        /// 取初始化数据是否是在运行时必须的。决定是否需要强制重新创建对话框来进行生成
        /// </summary>
        /// <remarks>
        /// 因为当需要初始化数据时可能会需要重新创建对话框（当创建方式为CreateAlways时）。
        /// 此项功能可以被优化成无需重新创建对话框而可以插入新数据。
        /// </remarks>
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            // Required means the dialog host must supply entry data before the dialog is used.
            get { return EnumRequirmentOfEntryData.Required; }
        }

        #endregion

        #endregion

        #region IBillCommand 接口的实现

        #region IBillCommand 成员

        IDataLoad IBillCommand.DataLoader
        {
            // The same object serves as its own data loader.
            get { return this; }
        }


        /// <summary>
        /// IBillCommand数据方法实现集，实现标准的HAT列表编辑功能
        /// </summary>
        public void New()
        {

        }
        /// <summary>
        /// IBillCommand数据方法实现集，实现标准的HAT列表编辑功能
        /// </summary>
        public void Edit()
        {
            // Only switches the editing mode; no data is touched.
            _BillEditingMode = EnumBillEditingMode.Modify;
        }

        


        /// <summary>
        /// IBillCommand数据方法实现集，实现标准的HAT列表编辑功能
        /// </summary>
        public void DeleteDetail(int row)
        {
            // Rows are removed from the collection captured at init; after removal the base
            // class's sort data is updated for the same row index.
            IBusinessRowItemContainer aItems = null;
            try
            {
                aItems = __details;
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("Some bom component entity object is null", ex);
            }
            // Removal comes before the sort sync so both work on the same row index.
            aItems.Remove(row);
            _SynchroDataSortDelete(row);
        }
        /// <summary>
        /// IBillCommand数据方法实现集，实现标准的HAT列表编辑功能
        /// </summary>
        public void Delete()
        {

        }
        /// <summary>
        /// IBillCommand数据方法实现集，实现标准的HAT列表编辑功能
        /// </summary>
        public virtual int Save()
        {
            // No persistence here; subclasses override Save to dispatch the batch operation and
            // return 1.
            return 1;
        }
        /// <summary>
        /// IBillCommand数据方法实现集，实现标准的HAT列表编辑功能
        /// </summary>
        public virtual void Undo()
        {
        }

        public void LoadById(object Id)
        {
        }

        public object CurrentId
        {
            // The id comes from the component; assignments to CurrentId are discarded.
            get{ return this._Component.OpComponentId; }
            set{}
        }
        #endregion

        #endregion

    }



    /// <summary>
    /// 类BO03001_ComponentLoc 为项目物料明细项属性操作为一體的UIP數據提供者
    /// </summary>
    public class BO03001_ComponentLoc : BO03001_ComponentDetailItems
    {        
        #region 私有和保护成员

        /// <summary>
        /// Cached proxy for the current location row, rebuilt by _CurrentLocProxy whenever the row
        /// changes.
        /// </summary>
        private ComponentLocProxy __locProxy;
        #endregion

        #region 虚保护成员重载
        
        /// <summary>
        /// The component's location collection is the detail list for this dialog.
        /// </summary>
        protected override SelsaRo.U8.Framework.BE.BusinessRowCollection _Details
        {
            get { return _Component.ComponentLocs; }
        }




        #endregion

        #region 重载对象主表动态XML数据输出

        /// <summary>
        /// Emits one XML row per location by moving _CurrentDetailPropertyRow through each index
        /// and reading through the proxy for that row.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = @"BO01001_ComponentLocDetail";
            if (_Component == null)
            {
                dataXml = string.Empty;
                return true;
            }

            XmlDataCreator aData = new XmlDataCreator();
            // The count is read once into i; with three locations the loop visits rows 0, 1 and 2.
            for (int i = _Component.ComponentLocs.Count, j = 0; j < i; j++)
            {
                // Setting the row first makes _CurrentLocProxy below point at location j.
                _CurrentDetailPropertyRow = j;
                aData.NewDataRow();
                _CurrentLocProxy.AppendStandardXmlData(aData, true);
                aData.EndDataRow();
            }

            dataXml = aData.PushData();
            return true;
        }

        #endregion

        #region 对明细单据数量、当前明细单据对象、当前明细单据对象代理 定义

        protected override int _DetailCount
        {
            get { return _Component.ComponentLocs.Count; }
        }

        /// <summary>
        /// 获取当前物料。
        /// </summary>
        protected ComponentLoc _CurrentLoc
        {
            get
            {
                // Indexes the live location collection with the base class's current row, so the
                // row must be inside 0 to Count - 1.
                return _Component.ComponentLocs[_CurrentDetailPropertyRow];
            }
        }
        /// <summary>
        /// 获取当前物料代理。
        /// </summary>
        protected ComponentLocProxy _CurrentLocProxy
        {
            get
            {
                // The proxy is reused while it still wraps the current location; moving from row 0
                // to row 1 fails SameTargetInstance and a new proxy is built for row 1.
                if (__locProxy == null || !__locProxy.SameTargetInstance(_CurrentLoc))
                {
                    __locProxy = new ComponentLocProxy(_CurrentLoc);
                }
                return __locProxy;
            }
        }
        #endregion



        /// <summary>
        /// Gets or sets the sort sequence of whichever location row is current.
        /// </summary>
        protected string __detailDSortSeq
        {
            get
            {
                return _CurrentLocProxy.SortSeq;
            }
            set
            {
                _CurrentLocProxy.SortSeq = value;
            }
        }

        /// <summary>
        /// Gets or sets the location value of the current row through the same cached proxy.
        /// </summary>
        protected string __detailDLoc
        {
            get
            {
                return _CurrentLocProxy.Loc;
            }
            set
            {
                _CurrentLocProxy.Loc = value;
            }
        }
    }



    /// <summary>
    /// 类BO03001_ComponentModify 为项目物料明细项属性操作为一体的UIP数据提供者
    /// </summary>
    public class BO03001_ComponentModify : BO03001_ComponentAddAndModifyBase
    {        
        #region 类属性

        /// <summary>
        /// 代理属性操作，需要额外的类型转换管理
        /// </summary>
        public override string OpSeq
        {
            // An empty string clears OpSeq by marking the property null on the modify object
            // rather than storing an empty value; any other value goes through the base setter.
            get
            {
                return base.OpSeq;
            }
            set
            {
                if (value == string.Empty)
                {
                    this._ModifyComponent.SetPropertyNull("OpSeq");
                    return;
                }
                base.OpSeq = value;
            }
        }
        /// <summary>
        /// 代理属性操作，需要额外的类型转换管理
        /// </summary>
        public string DateRange
        {
            // Converts between the stored EnumDateSelectRange and its display text.
            get
            {
                return _GetDisplayValue(_ModifyComponent.DateRange);
            }
            set
            {
                // An empty entry maps to EnumDateSelectRange.Empty; other text is looked up in the
                // display table for that enum.
                if (value == string.Empty)
                {
                    _ModifyComponent.DateRange = EnumDateSelectRange.Empty;
                    return;
                }
                _ModifyComponent.DateRange = (EnumDateSelectRange)this.
                    _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumDateSelectRange, value);
            }
        }
        /// <summary>
        /// 代理属性操作，需要额外的类型转换管理
        /// </summary>
        public string EffDate
        {
            get
            {
                // DateTime.MinValue counts as no date and shows as an empty string; other dates
                // use the long date format of the current culture.
                if (_ModifyComponent.EffDate != DateTime.MinValue)
                {
                    return _ModifyComponent.EffDate.ToLongDateString();
                }
                return string.Empty;
            }
            set
            {
                // Clearing the field does not leave it empty: it is reset to the system date
                // fetched through the business dispatcher.
                if (value == string.Empty)
                {
                    _ModifyComponent.EffDate = SelsaRo.U8.WELNOREN.BFDispatcher.WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
                    return;
                }
                _ModifyComponent.EffDate = DataConvertor.ToDateTime(value);
            }
        }


        #endregion

        #region 重载对象主表XML方法生成
        #region __ApplyHeadXmlSchemaAndData 动态XML头数据XML生成
        /// <summary>
        /// 动态XML头数据输出
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // Same header schema as the substitute dialog; the row carries the standard component
            // fields plus the date range and effective date display strings.
            schemaName = @"BO03001_ComponentModifyHead";
            if (_Component == null)
            {
                dataXml = string.Empty;
                return true;
            }

            XmlDataCreator aData = new XmlDataCreator();
            aData.NewDataRow();
            // Header output, hence false; DateRange and EffDate are appended after the standard
            // fields as their display strings.
            _ComponentProperty.AppendStandardXmlData(aData, false);
            aData.AddData("DateRange", this.DateRange);
            aData.AddData("EffDate", this.EffDate);
            aData.EndDataRow();
            dataXml = aData.PushData();

            return true;
        }
        #endregion
        #endregion

        #region 保存数据

        /// <summary>
        /// Passes the modify definition and this dialog, as the IBomBatchProcess that supplies the
        /// selected BOMs and receives the result, to the shared processor.
        /// </summary>
        public override int Save()
        {
            BomBatchProcess.Instance.ComponentModify(_ModifyComponent, this);

            return 1;
        }

        #endregion

        protected ModifyComponentDefine _ModifyComponent
        {
            get
            {
                // Null when the component passed in is not a ModifyComponentDefine.
                return this._Component as ModifyComponentDefine;
            }
        }
    }




    /// <summary>
    /// 类BO03001_ComponentReplace 为项目物料明细项属性操作为一体的UIP数据提供者
    /// </summary>
    public class BO03001_ComponentReplace : BO03001_ComponentDeleteAndReplace
    {
        #region 类属性

        /// <summary>
        /// 返回新物料编码
        /// </summary>
        public string NewInvCode
        {
            // A ReplacePartID of 0 means no replacement part is chosen yet; every New* member then
            // returns an empty string instead of touching ReplacePart.
            get { if (_ReplaceFilter.ReplacePartID == 0)return string.Empty; return _ReplaceFilter.ReplacePart.InvCode; }
        }
        /// <summary>
        /// 返回新物料代码
        /// </summary>
        public string NewInvAddCode
        {
            get { if (_ReplaceFilter.ReplacePartID == 0)return string.Empty; return _ReplaceFilter.ReplacePart.Inventory.InvAddCode; }
        }
        /// <summary>
        /// 返回新物料名称
        /// </summary>
        public string NewInvName
        {
            get { if (_ReplaceFilter.ReplacePartID == 0)return string.Empty; return _ReplaceFilter.ReplacePart.Inventory.InvName; }
        }
        /// <summary>
        /// 返回新物料规格
        /// </summary>
        public string NewInvStd
        {
            get { if (_ReplaceFilter.ReplacePartID == 0)return string.Empty; return _ReplaceFilter.ReplacePart.Inventory.InvStd; }
        }
        /// <summary>
        /// 返回新物料图号
        /// </summary>
        public string NewBasEngineerFigNo
        {
            get { if (_ReplaceFilter.ReplacePartID == 0)return string.Empty; return _ReplaceFilter.ReplacePart.BasEngineerFigNo; }
        }
        /// <summary>
        /// 返回新物料默认计量单位编码
        /// </summary>
        public string NewInvUnit
        {
            get { if (_ReplaceFilter.ReplacePartID == 0)return string.Empty; return _ReplaceFilter.ReplacePart.Inventory.ComUnitCode; }
        }
        /// <summary>
        /// 返回新物料默认计量单位名称
        /// </summary>
        public string NewInvUnitName
        {
            // Looks up the unit name by the replacement part's default unit code through the
            // shared unit reference.
            get { if (_ReplaceFilter.ReplacePartID == 0)return string.Empty; return SelsaRo.U8.BAS.BE.MetricUnitRef.Instance[NewInvUnit].UnitName; }
        }

        /// <summary>
        /// 返回新物料自由项属性
        /// </summary>
        /// <param name="index">第几个自由项属性</param>
        public string GetNewInvFreeProperty(int index)
        {
            if (_ReplaceFilter.ReplacePartID == 0)
            {
                return string.Empty;
            }
            else
            {
                // index selects the free item on the replacement part; it is used only when a
                // replacement part is set.
                return _ReplaceFilter.ReplacePart.PartFreeItems[index];
            }
        }

        /// <summary>
        /// 返回表体新物料二次开发字段定义的属性
        /// </summary>
        /// <param name="index">第几个二次开发字段定义属性</param>
        public string GetNewUserDefinedItemProperty(int index)
        {
            if (_ReplaceFilter.ReplacePartID == 0)
            {
                return string.Empty;
            }
            else
            {
                // The defined-item value is returned as its ToString text.
                return _ReplaceFilter.ReplacePart.Inventory.InvDefined[index].ToString();
            }
        }

        /// <summary>
        /// 使用物料编码及自由项属性来设置新物料ID标识
        /// </summary>
        /// <param name="invCode">物料编码</param>
        /// <param name="freeItem">自由项属性</param>
        public void SetNewComponentId(string invCode, string[] freeItem)
        {
            // Resolves and stores the replacement part id on the filter from the inventory code
            // and its free items.
            _ReplaceFilter.SetReplacePartId(invCode, freeItem);
        }
        #endregion

        #region 重载对象数据XML方法生成
        #region __ApplyHeadXmlSchemaAndData 动态XML头数据XML生成
        /// <summary>
        /// 动态XML头数据输出
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The guard is on the replace filter rather than the component; a filter of another
            // type also leads here because of the "as" cast.
            schemaName = @"BO03001_ComponentReplace";
            if (_ReplaceFilter == null)
            {
                dataXml = string.Empty;
                return true;
            }

            // Two proxies: one for the part being replaced, taken from _Filter, and one for the
            // replacement part; both write into the same XML row.
            PartProperyProxy aProxy = new PartProperyProxy(_Filter.Part);
            PartProperyProxy aNewProxy = new PartProperyProxy(_ReplaceFilter.ReplacePart);

            XmlDataCreator aData = new XmlDataCreator();
            aData.NewDataRow();
            aData.AddData("SortSeq", this.SortSeq);
            aData.AddData("OpSeq", this.OpSeq);

            aProxy.AppendStandardXmlData(aData, false);
            // The "New" argument keeps the replacement part's fields apart from the original
            // part's in the same row.
            aNewProxy.AppendStandardXmlData(aData, "New");
            
            aData.AddData("DateRange", this.DateRange);
            aData.AddData("EffDate", this.EffDate);
            // Adds editprop with an empty value so the row always has that field.
            aData.AddData("editprop", "");



            aData.EndDataRow();
            dataXml = aData.PushData();
            return true;
        }
        #endregion
        #endregion

        #region QueryClose 对话框关闭处理
        /// <summary>
        /// 对话框关闭处理
        /// </summary>
        /// <param name="isOk">是否点击了OK按钮，点击OK按钮为true，否则为false</param>
        /// <param name="data">当isOk为true时，应返回新复制的数据对象集，以及标识此XML数据集的过滤对象的返回对象</param>
        /// <returns>当返回 true 时，说明对话框关闭处理为可继续下一步处理，否则当返回false时由控件宿主控制对话框返回或者重走OnEndDialog处理</returns>
        public override bool QueryClose(bool isOk, out object data)
        {
            Hashtable aHash = new Hashtable();
            // Returns the filter copy rather than a component data set, under the same
            // "EntityDataSet" key.
            aHash["EntityDataSet"] = _FilterCopied;
            data = aHash;
            return true;
        } 
        #endregion


        #region IReplaceFilter 只读属性

        public SelsaRo.U8.WELNOREN.FilterStructs.BOM.ComponentReplaceFilter _ReplaceFilter
        {
            get
            {
                // Null when _Filter is not a ComponentReplaceFilter; the header output checks for
                // that.
                return _Filter as SelsaRo.U8.WELNOREN.FilterStructs.BOM.ComponentReplaceFilter;
            }
        }

        #endregion

        #region 保存数据

        public override int Save()
        {
            // The replace filter itself, not a data object, is sent to the batch processor.
            BomBatchProcess.Instance.ComponentReplace(_ReplaceFilter, this);

            return 1;
        }

        #endregion
    }




    /// <summary>
    /// 类BO03001_Substitute 为物料子件明细项属性操作为一体的UIP数据提供者
    /// </summary>
    public class BO03001_Substitute : BO03001_ComponentAddAndModifyBase
    {
        #region 类属性

        /// <summary>
        /// 代理属性操作，需要额外的类型转换管理
        /// </summary>
        public override string OpSeq
        {
            // Same empty-means-null rule as the modify dialog, applied to the substitutes
            // definition.
            get
            {
                return base.OpSeq;
            }
            set
            {
                if (value == string.Empty)
                {
                    this._BatchSubstitutes.SetPropertyNull("OpSeq");
                    return;
                }
                base.OpSeq = value;
            }
        }
        /// <summary>
        /// 代理属性操作，需要额外的类型转换管理
        /// </summary>
        public string DateRange
        {
            // Display text for the stored date range, converted both ways as in the modify dialog.
            get
            {
                return _GetDisplayValue(_BatchSubstitutes.DateRange);
            }
            set
            {
                if (value == string.Empty)
                {
                    _BatchSubstitutes.DateRange = EnumDateSelectRange.Empty;
                    return;
                }
                _BatchSubstitutes.DateRange = (EnumDateSelectRange)this.
                    _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumDateSelectRange, value);
            }
        }
        /// <summary>
        /// 代理属性操作，需要额外的类型转换管理
        /// </summary>
        public string EffDate
        {
            get
            {
                // MinValue shows as empty; setting an empty string stores the system date instead.
                if (_BatchSubstitutes.EffDate != DateTime.MinValue)
                {
                    return _BatchSubstitutes.EffDate.ToLongDateString();
                }
                return string.Empty;
            }
            set
            {
                if (value == string.Empty)
                {
                    _BatchSubstitutes.EffDate = SelsaRo.U8.WELNOREN.BFDispatcher.WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
                    return;
                }
                _BatchSubstitutes.EffDate = DataConvertor.ToDateTime(value);
            }
        }


        #endregion

        #region 重载对象主表XML方法生成
        #region __ApplyHeadXmlSchemaAndData 动态XML头数据XML生成
        /// <summary>
        /// 动态XML头数据输出
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // Reuses the modify dialog's header schema and field layout.
            schemaName = @"BO03001_ComponentModifyHead";
            if (_Component == null)
            {
                dataXml = string.Empty;
                return true;
            }

            XmlDataCreator aData = new XmlDataCreator();
            aData.NewDataRow();
            _ComponentProperty.AppendStandardXmlData(aData, false);
            aData.AddData("DateRange", this.DateRange);
            aData.AddData("EffDate", this.EffDate);
            aData.EndDataRow();
            dataXml = aData.PushData();

            return true;
        }
        #endregion
        #endregion

        #region 保存数据

        public override int Save()
        {
            // An empty substitute list is rejected with code -1019600 before any batch call is
            // made.
            if (_BatchSubstitutes.Substitutes.Count == 0)
            {
                throw new SelsaRo.U8.WELNOREN.DP.Exceptions.U8MUIPException(-1019600, Resource.CResource.CreateResource("U8.BOM.1020020"));
            }
            BomBatchProcess.Instance.BatchSubstitutes(_BatchSubstitutes, this);

            return 1;
        }

        #endregion

        /// <summary>
        /// Null when the component is not a BatchSubstitutesDefine.
        /// </summary>
        protected BatchSubstitutesDefine _BatchSubstitutes
        {
            get
            {
                return this._Component as BatchSubstitutesDefine;
            }
        }
    }




    /// <summary>
    /// BOM批处理执行类
    /// </summary>
    class BomBatchProcess : DPObject
    {
        /// <summary>
        /// Created eagerly by the static initializer; the private constructor keeps this the only
        /// instance.
        /// </summary>
        private static BomBatchProcess __singleton = new BomBatchProcess();

        /// <summary>
        /// Description resources loaded once at construction; each batch call passes its matching
        /// one along with the result.
        /// </summary>
        private Resource.CResource __addCompDesc;
        private Resource.CResource __mdiCompDesc;
        private Resource.CResource __repCompDesc;
        private Resource.CResource __delCompDesc;
        private Resource.CResource __addSubsDesc;
        private Resource.CResource __delBomsDesc;
        private Resource.CResource __chgStateDesc;

        private BomBatchProcess()
            : base("BO")
        {
            _InitResource();
        }

        /// <summary>
        /// Called from the constructor, so an override runs before the derived class's own
        /// constructor body.
        /// </summary>
        protected virtual void _InitResource()
        {
            __addCompDesc = Resource.CResource.CreateResource("U8.BOM.1020100");
            __mdiCompDesc = Resource.CResource.CreateResource("U8.BOM.1020104");
            __repCompDesc = Resource.CResource.CreateResource("U8.BOM.1020106");
            __delCompDesc = Resource.CResource.CreateResource("U8.BOM.1020102");
            __addSubsDesc = Resource.CResource.CreateResource("U8.BOM.1020110");
            __delBomsDesc = Resource.CResource.CreateResource("U8.BOM.1020108");
            __chgStateDesc = Resource.CResource.CreateResource("U8.BOM.1020112");
        }

        public static BomBatchProcess Instance
        {
            get
            {
                return __singleton;
            }
        }
        /// <summary>
        /// 检索Bom列表
        /// </summary>
        /// <param name="aFilter">检索的条件</param>
        public SelsaRo.U8.WELNOREN.DOSchema.BO.BatchBomDs RetrieveBomList(SelsaRo.U8.WELNOREN.FilterStructs.BOM.BatchBomFilter aFilter)
        {
            // Returns null if the executor's result is not a BatchBomDs, because of the "as" cast.
            return SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFBomBatch_RetrieveBomList(aFilter, this) as SelsaRo.U8.WELNOREN.DOSchema.BO.BatchBomDs;
        }
        /// <summary>
        /// 状态变化处理
        /// </summary>
        private void __StateProcess(SelsaRo.U8.WELNOREN.Common.EnumStateProcessType aProcessType, IBomBatchProcess aUIP)
        {
            // Every batch operation follows the same order: verify a BOM selection, call the
            // executor with the selected ids, then push its result and description to the dialog.
            this.__CheckSelectedBom(aUIP);
            __PushResultMess(SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFBomBatch_BatchBomStateChange(aUIP.SelectedBom, aProcessType, this), __chgStateDesc, aUIP);
        }
        /// <summary>
        /// 批处理审核
        /// </summary>
        public void BatchStateAuditing(IBomBatchProcess aUIP)
        {
            // The four state operations differ only in the EnumStateProcessType passed.
            __StateProcess(EnumStateProcessType.Auditing, aUIP);
        }
        /// <summary>
        /// 批处理弃审
        /// </summary>
        public void BatchStateUnauditing(IBomBatchProcess aUIP)
        {
            __StateProcess(EnumStateProcessType.Unauditing, aUIP);
        }
        /// <summary>
        /// 批处理启用
        /// </summary>
        public void BatchStateUnabate(IBomBatchProcess aUIP)
        {
            __StateProcess(EnumStateProcessType.Unabate, aUIP);
        }
        /// <summary>
        /// 批处理停用
        /// </summary>
        public void BatchStateDisuse(IBomBatchProcess aUIP)
        {
            __StateProcess(EnumStateProcessType.Disuse, aUIP);
        }
        /// <summary>
        /// 删除BOM
        /// </summary>
        public void BomDelete(IBomBatchProcess aUIP)
        {
            // Deletes the selected BOMs themselves rather than components within them.
            this.__CheckSelectedBom(aUIP);
            __PushResultMess(SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFBomBatch_BatchBomDelete(aUIP.SelectedBom, this), __delBomsDesc, aUIP);

        }
        /// <summary>
        /// 批处理数据项变更
        /// </summary>

        public void ComponentModify(ModifyComponentDefine aMdi, IBomBatchProcess aUIP)
        {
            __CheckSelectedBom(aUIP);
            // The definition's data object is sent together with the selected BOM ids.
            __PushResultMess(SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFBomBatch_BatchComponentModify(aUIP.SelectedBom, aMdi.DataObject, this), __mdiCompDesc, aUIP);
        }
        /// <summary>
        /// 批处理添加数据项
        /// </summary>

        public void ComponentAdd(AddComponentDefine aAdd, IBomBatchProcess aUIP)
        {
            __CheckSelectedBom(aUIP);
            // Same pattern as modify, with the add definition's data object and the add
            // description.
            __PushResultMess(SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFBomBatch_BatchComponentAdd(aUIP.SelectedBom, aAdd.DataObject, this), __addCompDesc, aUIP);
        }
        /// <summary>
        /// 批处理替换数据项
        /// </summary>

        public void ComponentReplace(SelsaRo.U8.WELNOREN.FilterStructs.BOM.ComponentReplaceFilter aRep, IBomBatchProcess aUIP)
        {
            __CheckSelectedBom(aUIP);
            // Replace and delete send their filter objects directly instead of a data object.
            __PushResultMess(SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFBomBatch_BatchComponentReplace(aUIP.SelectedBom, aRep, this), __repCompDesc, aUIP);
        }
        /// <summary>
        /// 批处理删除
        /// </summary>
        public void ComponentDelete(SelsaRo.U8.WELNOREN.FilterStructs.BOM.ComponentDeleteFilter aDel, IBomBatchProcess aUIP)
        {
            this.__CheckSelectedBom(aUIP);
            __PushResultMess(SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFBomBatch_BatchComponentDelete(aUIP.SelectedBom, aDel, this), __delCompDesc, aUIP);
        }
        /// <summary>
        /// 批处理替代品
        /// </summary>
        public void BatchSubstitutes(BatchSubstitutesDefine aSubs, IBomBatchProcess aUIP)
        {
            this.__CheckSelectedBom(aUIP);
            __PushResultMess(SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFBomBatch_BatchSubstitutes(aUIP.SelectedBom, aSubs.DataObject, this), __addSubsDesc, aUIP);

        }

        private void __PushResultMess(SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult aResult, Resource.CResource aProcessDesc, IBomBatchProcess aUIP)
        {
            // The dialog decides how to show the result; this class only forwards it with the
            // description.
            aUIP.PushProcessResult(aResult, aProcessDesc);
        }

        /// <summary>
        /// A null or empty selection throws with code -1019600, so no executor call is made without
        /// at least one BOM id.
        /// </summary>
        private void __CheckSelectedBom(IBomBatchProcess IObject)
        {
            int[] aIDList = IObject.SelectedBom;
            if (aIDList == null || aIDList.Length == 0)
            {
                throw new SelsaRo.U8.WELNOREN.DP.Exceptions.U8MUIPException(-1019600, Resource.CResource.CreateResource("U8.BOM.1020014"));
            }
        }
    }

}
