/*
 * Edits one part's production-line routing as a bill: a PartProline entity with one header and a
 * list of detail rows, with paging through parts by inventory code. Every load path (LoadById,
 * LoadFirst, LoadLast, LoadPrev, LoadNext, Undo, and the reload inside Save) ends in
 * __CreatePartProlineEntity. That method rebuilds the entity and its part and common-item proxies,
 * and records CurrentId and CurrentInvCode, which Undo and Prev/Next later use as their anchor.
 * New instead wraps a fresh one-row dataset. Header values come from m_partProxy or directly from
 * __partProline. Detail values act on the row chosen by _CurrentDetailPropertyRow, which the
 * detail XML builder steps through row by row.
 */
using System;
using System.Collections;
using SelsaRo.U8.MO.BE;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// DP部件工序路线
    /// </summary>
    public class MO01003 : DPBill,IPageUpDown,IDataLoad,IBillCommand
    {
        #region "构造函数"
        /// <summary>
        /// 构造对象
        /// </summary>
        public MO01003()
            : base("MOM")
        { 
            
        }
        #endregion

        #region "实体对象及实体对象的临时变量"
        /// <summary>
        /// DP临时变量定义
        /// </summary>
        private int __currentId = -1;
        /// <summary>
        /// Inventory code of the loaded part, used as the anchor for LoadPrev and LoadNext. It
        /// stays unchanged when a loaded part is not valid.
        /// </summary>
        private string __currentInvCode = string.Empty;
        /// <summary>
        /// 维护对象
        /// </summary>
        private PartProline __partProline = null;

        /// <summary>
        /// 物料代理类对象
        /// </summary>
        private PartProperyProxy m_partProxy = null;

        /// <summary>
        /// 公共代理类
        /// </summary>
        private EntityCommonItemProxy m_CmmItemProxy = null;
        #endregion

        #region"公用方法"

        /// <summary>
        /// 设置部件主键
        /// </summary>
        /// <param name="invCode">存货编码</param>
        /// <param name="freeItem">自由项</param>
        public void SetPartId(string invCode, string[] freeItem)
        {
            // The entity resolves the part from its code and free items. The proxy's PartRef is
            // then refreshed so the header properties show the new part. New or a load must run
            // first, because both fields start null.
            __partProline.SetPartId(invCode, freeItem);
            m_partProxy.PartRef = __partProline.Part;
        }

        #endregion

        #region"公用变量的属性"

        #region "第一部分属性"

        /// <summary>
        /// 部件主键
        /// </summary>
        public string PartId
        {
            get { return m_partProxy.PartId; }
            set
            {
                // An empty value only nulls the column; the proxy's PartRef is left as it was.
                if (value.Length == 0)
                    __partProline.SetPropertyNull("PartId");
                else
                {
                    // The text is converted with DataConvertor.ToInt32. PartRef is then reassigned
                    // so the proxy reads the part the entity now references.
                    __partProline.PartId = DataConvertor.ToInt32(value);
                    m_partProxy.PartRef = __partProline.Part;
                }
            }
        }

        /// <summary>
        /// 物料编码
        /// </summary>
        public string InvCode
        {
           get { return m_partProxy.InvCode; }
        }


        /// <summary>
        /// 物料代码
        /// </summary>
        public string InvAddCode
        {
           get { return m_partProxy.InvAddCode; }
        }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string InvName
        {
          get { return m_partProxy.InvName; }
        }

        /// <summary>
        /// 物料规格
        /// </summary>
        public string InvStd
        {
           get { return m_partProxy.InvStd; }
        }

        /// <summary>
        /// 图号
        /// </summary>
        public string BasEngineerFigNo
        {
            get { return m_partProxy.BasEngineerFigNo; }
        }

        /// <summary>
        /// 换算率
        /// </summary>
        public string ChangeRate
        {
            // Always "0" whatever the part; each detail row keeps its own rate, shown through
            // __detailDChangeRate.
            get { return "0"; }
        }

        /// <summary>
        /// 基本单位
        /// </summary>
        public string InvUnit
        {
            get { return m_partProxy.InvUnitName; }
        }

        /// <summary>
        /// 取得自由项目的属性值
        /// </summary>
        public string GetInvFreeProperty(int index)
        {
           return m_partProxy.GetInvStrFreeProperty(index);
        }

        /// <summary>
        /// 取得批次属性
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetBStrFreeProperty(int index)
        {
           return m_partProxy.GetBStrFreeProperty(index);
        }

        /// <summary>
        /// 取得自定义项目属性
        /// </summary>
        public string GetInvDefineProperty(int index)
        {
            return m_partProxy.GetUserDefinedItemProperty(index);
        }


        /// <summary>
        /// 辅计量单位编码
        /// </summary>
        public string AuxUnitCode
        {
            get
            {
                return !__partProline.IsPropertyNull("AuxUnitCode") ? __partProline.AuxUnitCode : string.Empty;
            }
            set
            {
                if (value.Length == 0)
                    __partProline.SetPropertyNull("AuxUnitCode");
                else
                    __partProline.AuxUnitCode = value;
            }
        }

        /// <summary>
        /// 辅计量单位
        /// </summary>
        public string AuxUnitName
        {
            get
            {
                // The null test is made on AuxUnitCode, and the name is then taken from the
                // related AuxUnit object.
                return !__partProline.IsPropertyNull("AuxUnitCode") ? __partProline.AuxUnit.UnitName : string.Empty;
            }
        }

        /// <summary>
        /// 部件组类型
        /// </summary>
        public string GroupType
        {
            get { return m_partProxy.GroupType; }
        }

        /// <summary>
        /// 部件组编码
        /// </summary>
        public string GroupCode
        {
            get { return m_partProxy.GroupCode; }
        }

        /// <summary>
        /// 表字段创建人
        /// </summary>
        public string CreateUser
        {
            get { return m_CmmItemProxy.CreateUser; }
        }

        /// <summary>
        ///  表字段创建日期
        /// </summary>
        public string CreateDate
        {
            get { return m_CmmItemProxy.CreateDate; }
        }

        /// <summary>
        /// 表字段修改人
        /// </summary>
        public string ModifyUser
        {
            get { return m_CmmItemProxy.ModifyUser; }
        }

        /// <summary>
        /// 表字段修改日期
        /// </summary>
        public string ModifyDate
        {
            get { return m_CmmItemProxy.ModifyDate; }
        }

        public string VTid
        {
            get { return !__partProline.IsPropertyNull("VTid") ? __partProline.VTid.ToString() : string.Empty; }
            set
            {
                // An empty value is ignored and the existing VTid stays, unlike the other setters,
                // which null their column.
                if (value.Length == 0) { }
                else
                {
                    __partProline.VTid = DataConvertor.ToInt32(value);
                }
            }
        }
        #endregion

        #region "第二部分列属性"

        /// <summary>
        /// 取得DP明细行数
        /// </summary>
        protected override int _DetailCount
        {
            get { return __partProline.PartProlineDs.Count; }
        }

        /// <summary>
        ///  明细行工作中心编码
        /// </summary>
        private string __detailDWcCode
        {
            get
            {
                // The code is read from the related ProLine through WcId. The setter passes null
                // for an empty value and lets SetWcId resolve a non-empty code.
                return !__CurrentPartProlineDetail.IsPropertyNull("WcId") ? __CurrentPartProlineDetail.ProLine.WcCode : string.Empty;
            }
            set
            {
                if (value.Length == 0) __CurrentPartProlineDetail.SetWcId(null);
                else __CurrentPartProlineDetail.SetWcId(value);
            }
        }


        /// <summary>
        ///  明细行工作中心描述
        /// </summary>
        private string __detailDWcDesc
        {
            get
            {
                // Empty when either WcId or the ProLine's Description is null. The short-circuit
                // keeps ProLine from being touched when WcId is null.
                return !(__CurrentPartProlineDetail.IsPropertyNull("WcId") ||
                    __CurrentPartProlineDetail.ProLine.IsPropertyNull("Description")) ?
                __CurrentPartProlineDetail.ProLine.Description :
                string.Empty;
            }
        }

        /// <summary>
        ///  明细行优先级
        /// </summary>
        private string __detailDPriority
        {
            get
            {
                return !__CurrentPartProlineDetail.IsPropertyNull("Priority") ? __CurrentPartProlineDetail.Priority.ToString() : string.Empty;
            }
            set
            {
                // An empty value stores 0 rather than null, so it reads back as "0".
                if (value.Length == 0)
                    __CurrentPartProlineDetail.Priority = 0;
                else
                    __CurrentPartProlineDetail.Priority = DataConvertor.ToInt32(value);
            }
        }

        /// <summary>
        /// 明细行换算率
        /// </summary>
        private string __detailDChangeRate
        {
            get
            {
                // This getter has a side effect. When the row's ChangeRate is null and the
                // header's aux unit is valid, it copies that unit's rate into the row and returns
                // it, so rendering the detail XML fills in missing rates. A null rate with no
                // valid aux unit gives string.Empty.
                if (__CurrentPartProlineDetail.QtyInfo.IsPropertyNull("ChangeRate"))
                {
                    if (BASBEValidater.IsValidMetricUnit(__partProline.AuxUnit))
                    {
                        __CurrentPartProlineDetail.QtyInfo.ChangeRate = __partProline.AuxUnit.ChangeRate;
                        return __partProline.AuxUnit.ChangeRate.ToString();
                    }
                }
                else
                    return __CurrentPartProlineDetail.QtyInfo.ChangeRate.ToString();
                return string.Empty;
            }
            set
            {
                if (value.Length == 0)
                    __CurrentPartProlineDetail.QtyInfo.ChangeRate = 0;
                else
                {
                    // Before storing the value, the setter copies the part's inventory group type
                    // onto QtyInfo, which needs __partProline.Part to be resolved. An empty value
                    // stores 0 and leaves GroupType untouched; the quantity setters below follow
                    // the same pattern.
                    __CurrentPartProlineDetail.QtyInfo.GroupType = __partProline.Part.Inventory.GroupType;
                    __CurrentPartProlineDetail.QtyInfo.ChangeRate = DataConvertor.ToDecimal(value);
                }
            }

        }


        /// <summary>
        ///  明细行日产量
        /// </summary>
        private string __detailDDailyQty
        {
            get
            {
                return !__CurrentPartProlineDetail.QtyInfo.IsPropertyNull("Qty") ? __CurrentPartProlineDetail.QtyInfo.Qty.ToString() : string.Empty;
            }
            set
            {
                if (value.Length == 0)
                    __CurrentPartProlineDetail.QtyInfo.Qty = 0;
                else
                {
                    __CurrentPartProlineDetail.QtyInfo.GroupType = __partProline.Part.Inventory.GroupType;
                    __CurrentPartProlineDetail.QtyInfo.Qty = DataConvertor.ToDecimal(value);
                }
            }

        }


        /// <summary>
        ///  明细行辅助日产量
        /// </summary>
        private string __detailDAuxDailyQty
        {
            get
            {
                return !__CurrentPartProlineDetail.QtyInfo.IsPropertyNull("AuxQty") ? __CurrentPartProlineDetail.QtyInfo.AuxQty.ToString() : string.Empty;
            }
            set
            {
                if (value.Length == 0)
                    __CurrentPartProlineDetail.QtyInfo.AuxQty = 0;
                else
                {
                    __CurrentPartProlineDetail.QtyInfo.GroupType = __partProline.Part.Inventory.GroupType;
                    __CurrentPartProlineDetail.QtyInfo.AuxQty = DataConvertor.ToDecimal(value);
                }
            }
        }

        /// <summary>
        /// 明细行标识码
        /// </summary>
        private string __detailDIdentCode
        {
            get
            {
                // A SubRoutingId of 0 counts the same as null: no sub-routing, so the result is
                // empty.
                if (!__CurrentPartProlineDetail.IsPropertyNull("SubRoutingId") && __CurrentPartProlineDetail.SubRoutingId != 0)
                    return __CurrentPartProlineDetail.SubPRouting.IdentCode;
                else
                    return string.Empty;
            }
            set
            {
                // Without a part on the header the routing can't be looked up, so the value is
                // ignored. Otherwise both empty and non-empty codes go to SetRoutingId with the
                // header's part id.
                if (__partProline.IsPropertyNull("PartId"))
                    return;
                if (!__partProline.IsPropertyNull("PartId"))
                {
                    if (value.Length == 0) __CurrentPartProlineDetail.SetRoutingId(DataConvertor.ToInt32(PartId), string.Empty);
                    else __CurrentPartProlineDetail.SetRoutingId(DataConvertor.ToInt32(PartId), value);
                }
                else
                    __CurrentPartProlineDetail.SetPropertyNull("SubRoutingId");
            }
        }

        /// <summary>
        /// 明细行标识码描述
        /// </summary>
        private string __detailDIdentDesc
        {
            get
            {
                if (!__CurrentPartProlineDetail.IsPropertyNull("SubRoutingId") && __CurrentPartProlineDetail.SubRoutingId != 0)
                    return __CurrentPartProlineDetail.SubPRouting.IdentDesc;
                else
                    return string.Empty;
            }

        }

        /// <summary>
        /// 获取当前工艺路线的当前部件的明细行
        /// </summary>
        /// <returns></returns>
        private PartProlineDetail __CurrentPartProlineDetail
        {
            get
            {
                // Every private detail property goes through this indexer, so
                // _CurrentDetailPropertyRow must point at a valid row before any of them is used.
                return __partProline.PartProlineDs[_CurrentDetailPropertyRow];
            }
        }

        #endregion

        #endregion

        #region "实现父类虚方法"

        /// <summary>
        /// 要显示的HeadXmlSchemaName也就是数据
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MO01003Head";
            // Before New or a successful load there is no entity. The schema name is still
            // reported, with empty data and true.
            if (__partProline == null)
            {
                dataXml = string.Empty;
                return true;
            }

            XmlDataCreator data = new XmlDataCreator();
            data.NewDataRow();
            // One header row is built: the id and aux unit first, then the standard fields
            // appended by the part and common-item proxies, then VTid.
            data.AddData("PartProLineId", __partProline.PartProLineId.ToString());
            data.AddData("AuxUnitCode", AuxUnitCode);
            data.AddData("AuxUnitName", AuxUnitName);

            m_partProxy.AppendStandardXmlData(data, false);
            m_CmmItemProxy.AppendStandardXmlData(data, false);
            data.AddData("VTid", VTid);
           
            data.EndDataRow();

            dataXml = data.PushData();
            return true;

        }

        /// <summary>
        ///  要显示的DetailXmlSchemaName和及数据
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MO01003Detail";
            if (__partProline == null)
            {
                dataXml = string.Empty;
                return true;
            }

            int i, count;
            XmlDataCreator data = new XmlDataCreator();

            // Setting _CurrentDetailPropertyRow to each index makes the detail properties read row
            // i. Afterwards it is left on the last row, for example 2 for three rows, or unchanged
            // when there are none.
            count = __partProline.PartProlineDs.Count;
            for (i = 0; i < count; i++)
            {
                _CurrentDetailPropertyRow = i;
                data.NewDataRow();
                data.AddData("DWcCode", __detailDWcCode);
                data.AddData("DWcDesc", __detailDWcDesc);
                data.AddData("DPriority", __detailDPriority);
                data.AddData("DChangeRate", __detailDChangeRate);
                data.AddData("DDailyQty", __detailDDailyQty);
                data.AddData("DAuxDailyQty", __detailDAuxDailyQty);
                data.AddData("DIdentCode", __detailDIdentCode);
                data.AddData("DIdentDesc", __detailDIdentDesc);
                data.EndDataRow();
            }

            dataXml = data.PushData();
            return true;

        }

        #endregion

        #region "建实体主要步骤：1.new 2.保存到数据集 3.传入到业务逻辑 "

        /// <summary>
        /// 创建实体
        /// </summary>
        public void New()
        {
            // A single empty header row is added before wrapping, so the new entity has a header
            // to bind to. CurrentId and CurrentInvCode are not reset, so Undo after New reloads
            // the previously loaded id.
            PartProlineDs partProlineDs = 
                new PartProlineDs();
            PartProlineDs.PartProlineRow row = 
                partProlineDs.PartProline.NewPartProlineRow(); 
            partProlineDs.PartProline.AddPartProlineRow(row);
            __partProline = new PartProline(partProlineDs);
            _BillEditingMode = EnumBillEditingMode.New;
            m_partProxy = new PartProperyProxy(__partProline.Part);
            m_CmmItemProxy = new EntityCommonItemProxy(__partProline.CommonItem);
        }


        /// <summary>
        /// 创建实体公用方法
        /// </summary>
        /// <param name="aPPLDs"></param>
        private void __CreatePartProlineEntity(PartProlineDs aPPLDs)
        {
            // A null dataset changes nothing. Otherwise the entity and both proxies are rebuilt,
            // the part's group type is pushed onto the detail rows, the ids are recorded and the
            // mode becomes Modify.
            if (aPPLDs != null)
            {
                __partProline = new PartProline(aPPLDs);
                m_partProxy = new PartProperyProxy(__partProline.Part);
                m_CmmItemProxy = new EntityCommonItemProxy(__partProline.CommonItem);
                __partProline.PartProlineDs.SetDGroupType(__partProline.Part.Inventory.GroupType);
                CurrentId = __partProline.PartProLineId;
                // CurrentInvCode is updated only for a valid part; otherwise it keeps the previous
                // anchor.
                if (BASBEValidater.IsValidPart(__partProline.Part))
                    CurrentInvCode = __partProline.Part.InvCode;
                _BillEditingMode = EnumBillEditingMode.Modify;
            }
        }

        /// <summary>
        /// 调用主键ID实例化实体
        /// </summary>
        /// <param name="id"></param>
        public void LoadById(int id)
        {
            PartProlineDs aPPLDs;

            try
            {
                // Only UFArgumentException is rewrapped, so a no-data exception reaches the caller
                // and leaves the current entity in place.
                aPPLDs = MOMExecutor.BFPartProline_LoadData("LoadById", id, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call MOMExecutor.BFPartLine_LoadData!", ex);
            }

            //实例化业务实体对象
            __CreatePartProlineEntity(aPPLDs);
        }

        #region "翻页时需要的条件(按invCode)"
        /// <summary>
        /// 调用第一个物料编码(按invCode)实例化实体
        /// </summary>
        public void LoadFirst()
        {
            PartProlineDs aPPLDs;

            try
            {
                // First and last need no anchor, so an empty code is passed.
                aPPLDs = MOMExecutor.BFPartProline_LoadDataByInvCode("LoadFirst", String.Empty, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call MOMExecutor.BFPartLine_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                // When no data exists the entity and both anchors are cleared before rethrowing,
                // so the header and detail XML then render empty.
                __partProline = null;
                CurrentId = -1;
                CurrentInvCode = string.Empty;
                throw ex;
            }

            //实例化业务实体对象
            __CreatePartProlineEntity(aPPLDs);
        }

        /// <summary>
        /// 调用最后一个物料编码(按invCode)实例化实体
        /// </summary>
        public void LoadLast()
        {
            PartProlineDs aPPLDs;

            try
            {
                aPPLDs = MOMExecutor.BFPartProline_LoadDataByInvCode("LoadLast", String.Empty, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call MOMExecutor.BFPartLine_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                __partProline = null;
                CurrentId = -1;
                CurrentInvCode = string.Empty;
                throw ex;
            }

            //实例化业务实体对象
            __CreatePartProlineEntity(aPPLDs);
        }

        public void LoadPrev()
        {
            PartProlineDs aPPLDs;

            try
            {
                // CurrentInvCode is the anchor. There is no no-data handler here, so at either end
                // of the list the exception propagates and the current entity stays as it was.
                aPPLDs = MOMExecutor.BFPartProline_LoadDataByInvCode("LoadPrev",CurrentInvCode, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call MOMExecutor.BFPartLine_LoadData!", ex);
            }
            //实例化业务实体对象
            __CreatePartProlineEntity(aPPLDs);
        }

        public void LoadNext()
        {
            PartProlineDs aPPLDs;

            try
            {
                aPPLDs = MOMExecutor.BFPartProline_LoadDataByInvCode("LoadNext", CurrentInvCode, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call MOMExecutor.BFPartLine_LoadData!", ex);
            }
            //实例化业务实体对象
            __CreatePartProlineEntity(aPPLDs);
        }
        #endregion
        #endregion

        #region"编辑实体的方法"
        /// <summary>
        /// Only the editing mode changes; the data is untouched.
        /// </summary>
        public void Edit()
        {
            _BillEditingMode = EnumBillEditingMode.Edit;
        }

        public void Delete()
        {
            // With no entity loaded, nothing happens.
            if (__partProline != null)
            {
                __partProline.Delete();
                _BillEditingMode = EnumBillEditingMode.Modify;
            }
        }

        public void Undo()
        {
            PartProlineDs aPPLDs;

            //重新读出刚才那张单,实例化业务实体对象
            try
            {
                // Reloads the last recorded id, or -1 if nothing has been loaded, dropping any
                // unsaved edits.
                aPPLDs = MOMExecutor.BFPartProline_LoadData("LoadById", CurrentId, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call MOMExecutor.BFPartLine_LoadData!", ex);
            }

            __CreatePartProlineEntity(aPPLDs);  //实例化实体
        }

        public int Save()
        {
            PartProlineDs partProlineDs;

            try
            {
                // Before New or a load, the NullReferenceException raised here is turned into
                // UFRunTimeException below. A blank entity returns 0 without a server call.
                if (__partProline.IsBlank())
                    return 0;

                partProlineDs = (PartProlineDs)__partProline.DataObject;


                // With no changes it returns 0 without checking, packing or calling the server.
                if (!partProlineDs.HasChanges())
                    return 0;


                // Integrity is checked before Pack, so an invalid entity throws before the server
                // save.
                __partProline.CheckStructureIntegrity();
                __partProline.Pack();
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("the partproline entity object is null", ex);
            }
           
            //处理实体的RealDoc字段(主表和明细表)
            _ApplyRealDocID(false);
            
            // The server returns the saved id. Reloading by it refreshes the entity with the
            // stored values, sets CurrentId and sets the mode to Modify.
            int partProlineid = MOMExecutor.BFPartProline_Save(partProlineDs, this);
            LoadById(partProlineid);  //工艺路线一张单全部保持后，重新读出来
            return 1;
        }
        #endregion

        #region "删除实体的数据行"

        public void DeleteDetail(int row)
        {
            // The row is removed locally, the bill switches to Edit, and _SynchroDataSortDelete is
            // then called with the same index after the removal.
            IBusinessRowItemContainer container = __partProline.PartProlineDs;
            container.Remove(row);
            _BillEditingMode = EnumBillEditingMode.Edit;//删除明细行后设置为编辑状态
            _SynchroDataSortDelete(row);
            
        }
        #endregion

        #region "实现entry模式(需要传递实体到录入界面时使用)"
        public override Hashtable GetEntryData(string entryType, int row)
        {
            // The entity, the selected detail row and its index are bundled together. A missing
            // entity shows up as NullReferenceException and is rewrapped.
            Hashtable htRet = new Hashtable();
            try
            {
                htRet.Add("partProlineEntity", __partProline);
                htRet.Add("Detail", __partProline.PartProlineDs[row]);
                htRet.Add("Row", row);
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("The partProline entity object is null", ex);
            }

            return htRet;
        }

        public override object EntryData(string entryType, object param)
        {
            try
            {
                // A param that is not a boxed int throws InvalidCastException, a SystemException,
                // which is reported as UFArgumentException on "param".
                return GetEntryData(entryType, (int)param);
            }
            catch (SystemException ex)
            {
                throw new UFArgumentException("param", ex);
            }

        }

        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                // Always Forbid, whatever the entry type.
                return EnumRequirmentOfEntryData.Forbid;
            }
        }
        void IDataLoad.LoadById(object Id)
        {
            // The id must be a boxed int, or the cast throws InvalidCastException.
            LoadById((int)Id);
        }


        public int CurrentId
        {
            get
            {
                return __currentId;
            }
            set
            {
                __currentId = value;
            }
        }


        object IDataLoad.CurrentId
        {
            get
            {
                return CurrentId;
            }
            set
            {
                // The setter unboxes to int, so any other type throws InvalidCastException.
                CurrentId = (int)value;
            }
        }

        public string CurrentInvCode
        {
            get
            {
                return __currentInvCode;
            }
            set
            {
                __currentInvCode = value;
            }
        }

        public IDataLoad DataLoader
        {
            get
            {
                // The class implements IDataLoad itself, so it is its own loader.
                return this;
            }
        }

        #endregion
    }
}
