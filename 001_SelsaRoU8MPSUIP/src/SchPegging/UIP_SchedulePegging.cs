/*
 * Drives a supply and demand pegging screen. The user sets a plan type, plan code, supply document
 * type and document code and sequence, and ExcuteFilte finds the matching schedule rows, seeds one
 * root PeggingData per row and returns them as Key/Value tree XML. LoadSupplyData expands a chosen
 * SchId through ExcutePegging, which fills that node's own row and children on the first visit
 * only and makes it current. The head and detail properties read the current node's row and child
 * table, and the two _Apply overrides turn them into MP04008Head and MP04008Detail data XML.
 */
using System;
using System.Collections;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using System.Data;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using System.Xml;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.MPS.UIP.SchPegging
{
    /// <summary>
    /// Holds the pegging tree state and maps the current node's row and child rows to display
    /// strings; the bill commands only switch the editing mode.
    /// </summary>
    public class UIP_SchedulePeggingBase : DPBill, IBillCommand, IDataLoad
    {
        /// <summary>
        /// 当前根节点索引
        /// </summary>
        protected int _CurrentRootNodeIndex;
        /// <summary>
        /// 根节点,<see cref="PeggingData"/>
        /// </summary>
        protected PeggingData[] _RootNodes;
        /// <summary>
        /// 当前节点
        /// </summary>
        protected PeggingData _CurrentNode;
        /// <summary>
        /// -1 means no plan project: ExcutePegging does nothing and ExcuteFilte returns empty until
        /// a positive id is set.
        /// </summary>
        protected int _ProjectId = -1;
        /// <summary>
        /// Cache for DInvItem, reused while the body row's InvCode stays the same.
        /// </summary>
        InventoryRefItem _detailInvItem;
        public UIP_SchedulePeggingBase(string ModuleName)
            : base(ModuleName)
        { 
        }
        #region 供应需求 主表、辅表头数据
        /// <summary>
        /// Head and body both come from _CurrentNode, so it must already be set, normally by
        /// ExcutePegging, before any property in these regions is read; a null node throws
        /// NullReferenceException.
        /// </summary>
        private DataRow HeadRow
        {
            get
            {
                return _CurrentNode.RowData;
            }
        }
        private DataTable BodyData
        {
            get
            {
                return _CurrentNode.ChildTable;
            }
        }

        /// <summary>
        /// Each head property returns empty text when the head row is null or its column is DBNull,
        /// and otherwise the column's text or display value.
        /// </summary>
        public string DocCode
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("DocCode"))
                {
                    return string.Empty;
                }
                return HeadRow["DocCode"].ToString();
            }
        }

        public string DocSeq
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("DocSeq"))
                {
                    return string.Empty;
                }
                return HeadRow["DocSeq"].ToString();
            }
        }

        public string DocType
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("DocType"))
                {
                    return string.Empty;
                }
                // A plan order with ExternalFlag true is shown as an external plan order, and a
                // type equal to the IPO plan order value with ExternalFlag true is shown as the
                // IPO adjust value; other types keep their stored value. ExternalFlag is cast
                // without a null check, so it must hold a bool whenever DocType has a value.
                byte type = Convert.ToByte(HeadRow["DocType"]);
                //plan order type update
                bool isExternal = (bool)HeadRow["ExternalFlag"];
                if (type == (byte)EnumDemDocType.PlanOrder && isExternal != false)
                {
                    type = (byte)EnumDemDocType.ExternalPlanOrder;
                }
                else if (type == (byte)EnumPlanOrderType.IPO)
                {
                    if (isExternal)
                    {
                        type = (byte)EnumPlanOrderType.IPOAdjust;
                    }
                }
                return DisplayEnumConvert.Instance.GetDisplayValue((EnumDemDocType)type);
            }
        }

        public string InvCode
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("InvCode"))
                {
                    return string.Empty;
                }
                return HeadRow["InvCode"].ToString();
            }
        }

        public string InvAddCode
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("InvAddCode"))
                {
                    return string.Empty;
                }
                return HeadRow["InvAddCode"].ToString();
            }
        }

        public string InvName
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("InvName"))
                {
                    return string.Empty;
                }
                return HeadRow["InvName"].ToString();
            }
        }

        public string InvStd
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("InvStd"))
                {
                    return string.Empty;
                }
                return HeadRow["InvStd"].ToString();
            }
        }

        public string InvAttr
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("InvAttr"))
                {
                    return string.Empty;
                }
                byte type = Convert.ToByte(HeadRow["InvAttr"]);
                return DisplayEnumConvert.Instance.GetDisplayValue((EnumPartType)type);
            }
        }

        public string ComUnitName
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("ComUnitName"))
                {
                    return string.Empty;
                }
                return HeadRow["ComUnitName"].ToString();
            }
        }

        public string Qty
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("Qty"))
                {
                    return string.Empty;
                }
                return HeadRow["Qty"].ToString();
            }
        }

        public string AuditDate
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("AuditDate"))
                {
                    return string.Empty;
                }
                // ToShortDateString follows the current culture, so the date format depends on the
                // client's locale.
                return ((DateTime)HeadRow["AuditDate"]).ToShortDateString();
            }
        }

        public string DemDate
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("DemDate"))
                {
                    return string.Empty;
                }
                return ((DateTime)HeadRow["DemDate"]).ToShortDateString();
            }
        }

        public string Status
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("Status"))
                {
                    return string.Empty;
                }
                byte type = Convert.ToByte(HeadRow["Status"]);
                return DisplayEnumConvert.Instance.GetDisplayValue((EnumStatus)type);
            }
        }

        public string ReplaceFlag
        {
            get
            {
                if (HeadRow == null || HeadRow.IsNull("ReplaceFlag"))
                {
                    return string.Empty;
                }
                return HeadRow["ReplaceFlag"].ToString();
            }
        }

        /// <summary>
        /// index picks the column Free1, Free2 and so on; the head XML reads 1 to 10.
        /// </summary>
        private string __GetInvFreeProperty(int index)
        {
            if (HeadRow == null || HeadRow.IsNull("Free" + index))
            {
                return string.Empty;
            }
            return HeadRow["Free" + index].ToString();
        }

        private string __GetInvDefineProperty(int index)
        {
            if (HeadRow == null || HeadRow.IsNull("InvDefine" + index))
            {
                return string.Empty;
            }
            return HeadRow["InvDefine" + index].ToString();
        }
        #endregion

        #region 主数据 |详述

        /// <summary>
        /// _CurrentDetailPropertyRow selects the child row that every __detailD property reads, and
        /// _ApplyDetailXmlSchemaAndData moves it row by row. An index outside the table throws
        /// rather than giving null.
        /// </summary>
        protected DataRow _Body
        {
            get
            {
                return BodyData.Rows[_CurrentDetailPropertyRow];
            }
        }

        /// <summary>
        /// Body properties follow the same rule as the head ones, returning empty text for a DBNull
        /// column, but read the child row chosen by _CurrentDetailPropertyRow.
        /// </summary>
        protected string __detailDDocCode
        {
            get
            {
                if (_Body == null || _Body.IsNull("DocCode"))
                {
                    return string.Empty;
                }
                return _Body["DocCode"].ToString();
            }
        }

        protected string __detailDDocSeq
        {
            get
            {
                if (_Body == null || _Body.IsNull("DocSeq"))
                {
                    return string.Empty;
                }
                return _Body["DocSeq"].ToString();
            }
        }

        protected string __detailDDocType
        {
            get
            {
                if (_Body == null || _Body.IsNull("DocType"))
                {
                    return string.Empty;
                }
                // Same external-flag mapping as the head DocType, applied to the current body row.
                byte type = Convert.ToByte(_Body["DocType"]);
                //plan order type update
                bool isExternal = (bool)_Body["ExternalFlag"];//false 内部  true 外部
                if (type == (byte)EnumDemDocType.PlanOrder && isExternal != false)
                {
                    type = (byte)EnumDemDocType.ExternalPlanOrder;
                }
                else if (type == (byte)EnumPlanOrderType.IPO)
                {
                    if (isExternal)
                    {
                        type = (byte)EnumPlanOrderType.IPOAdjust;
                    }
                }
                return DisplayEnumConvert.Instance.GetDisplayValue((EnumDemDocType)type);
            }
        }

        /// <summary>
        /// InvCode is read without a DBNull check. An empty code clears the cache and returns null,
        /// a new code fetches the item from InventoryRef.Instance, and a repeated code returns the
        /// cached item. Example: rows with codes A, A, B cause two lookups.
        /// </summary>
        protected InventoryRefItem DInvItem
        {
            get
            {
                string code = (string)_Body["InvCode"];
                if (code.Length == 0)
                {
                    _detailInvItem = null;
                }
                else if (_detailInvItem == null || _detailInvItem.InvCode != code)
                {
                    _detailInvItem = InventoryRef.Instance[code];
                }
                return _detailInvItem;
            }
        }

        protected string __detailDInvCode
        {
            get
            {
                if (_Body == null || _Body.IsNull("InvCode"))
                {
                    return string.Empty;
                }
                return _Body["InvCode"].ToString();
            }
        }

        protected string __detailDInvAddCode
        {
            get
            {
                if (_Body == null || _Body.IsNull("InvAddCode"))
                {
                    return string.Empty;
                }
                return _Body["InvAddCode"].ToString();
            }
        }

        protected string __detailDInvName
        {
            get
            {
                if (_Body == null || _Body.IsNull("InvName"))
                {
                    return string.Empty;
                }
                return _Body["InvName"].ToString();
            }
        }

        protected string __detailDInvStd
        {
            get
            {
                if (_Body == null || _Body.IsNull("InvStd"))
                {
                    return string.Empty;
                }
                return _Body["InvStd"].ToString();
            }
        }

        protected string __detailDInvAttr
        {
            get
            {
                if (_Body == null || _Body.IsNull("InvAttr"))
                {
                    return string.Empty;
                }
                byte type = Convert.ToByte(_Body["InvAttr"]);
                return DisplayEnumConvert.Instance.GetDisplayValue((EnumPartType)type);
            }
        }

        protected string __detailDComUnitName
        {
            get
            {
                if (_Body == null || _Body.IsNull("ComUnitName"))
                {
                    return string.Empty;
                }
                return _Body["ComUnitName"].ToString();
            }
        }

        protected string __detailDQty
        {
            get
            {
                if (_Body == null || _Body.IsNull("Qty"))
                {
                    return string.Empty;
                }
                return _Body["Qty"].ToString();
            }
        }

        protected string __detailDAuditDate
        {
            get
            {
                if (_Body == null || _Body.IsNull("AuditDate"))
                {
                    return string.Empty;
                }
                return ((DateTime)_Body["AuditDate"]).ToShortDateString();
            }
        }

        protected string __detailDDemDate
        {
            get
            {
                if (_Body == null || _Body.IsNull("DemDate"))
                {
                    return string.Empty;
                }
                return ((DateTime)_Body["DemDate"]).ToShortDateString();
            }
        }

        protected string __detailDStatus
        {
            get
            {
                if (_Body == null || _Body.IsNull("Status"))
                {
                    return string.Empty;
                }
                byte type = Convert.ToByte(_Body["Status"]);
                return DisplayEnumConvert.Instance.GetDisplayValue((EnumStatus)type);
            }
        }

        protected string __detailDReplaceFlag
        {
            get
            {
                if (_Body == null || _Body.IsNull("ReplaceFlag"))
                {
                    return string.Empty;
                }
                return _Body["ReplaceFlag"].ToString();
            }
        }

        /// <summary>
        /// Reads Free1 to FreeN of the current body row; the detail XML asks for 1 to 10.
        /// </summary>
        protected string __GetDetailDInvFreeProperty(int index)
        {
            if (_Body == null || _Body.IsNull("Free" + index))
            {
                return string.Empty;
            }
            return _Body["Free" + index].ToString();
        }

        protected string __GetDetailDInvDefineProperty(int index)
        {
            if (_Body == null || _Body.IsNull("InvDefine" + index))
            {
                return string.Empty;
            }
            return _Body["InvDefine" + index].ToString();
        }

        #endregion
        #region 重写动态取数据方法

        /// <summary>
        /// Builds one data row for schema MP04008Head from the head display strings, plus InvFree_1
        /// to InvFree_10 taken from columns Free1 to Free10 and an empty editprop. It reports
        /// success every time it is called.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP04008Head";
            XmlDataCreator dataCreator = new XmlDataCreator();
            dataCreator.NewDataRow();
            dataCreator.AddData("DocCode", DocCode);
            dataCreator.AddData("DocSeq", DocSeq);
            dataCreator.AddData("DocType", DocType);
            dataCreator.AddData("InvCode", InvCode);
            dataCreator.AddData("InvName", InvName);
            dataCreator.AddData("InvStd", InvStd);
            dataCreator.AddData("InvAttr", InvAttr);
            dataCreator.AddData("ComUnitName", ComUnitName);
            dataCreator.AddData("Qty", Qty);
            dataCreator.AddData("AuditDate", AuditDate);
            dataCreator.AddData("DemDate", DemDate);
            dataCreator.AddData("Status", Status);
            dataCreator.AddData("ReplaceFlag", ReplaceFlag);
            for (int i = 1; i <= 10; i++)
            {
                dataCreator.AddData("InvFree_" + i, __GetInvFreeProperty(i));
            }
            dataCreator.AddData("editprop", string.Empty);
            dataCreator.EndDataRow();
            dataXml = dataCreator.PushData();
            return true;
        }

        /// <summary>
        /// With no child table the detail data is an empty string, yet success is still reported.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP04008Detail";
            if (BodyData == null)
            {
                //属性为空
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator dataCreator = new XmlDataCreator();
            int tblRows = BodyData.Rows.Count;
            for (int i = 0; i < tblRows; i++)
            {
                // The index must be set before the getters run, because each __detailD property
                // reads _Body, which is BodyData.Rows[_CurrentDetailPropertyRow]. After the loop
                // the index stays on the last row.
                _CurrentDetailPropertyRow = i;
                dataCreator.NewDataRow();
                dataCreator.AddData("DDocCode", __detailDDocCode);
                dataCreator.AddData("DDocSeq", __detailDDocSeq);
                dataCreator.AddData("DDocType", __detailDDocType);
                dataCreator.AddData("DInvCode", __detailDInvCode);
                dataCreator.AddData("DInvName", __detailDInvName);
                dataCreator.AddData("DInvStd", __detailDInvStd);
                dataCreator.AddData("DInvAttr", __detailDInvAttr);
                dataCreator.AddData("DComUnitName", __detailDComUnitName);
                dataCreator.AddData("DQty", __detailDQty);
                dataCreator.AddData("DAuditDate", __detailDAuditDate);
                dataCreator.AddData("DDemDate", __detailDDemDate);
                dataCreator.AddData("DStatus", __detailDStatus);
                dataCreator.AddData("DReplaceFlag", __detailDReplaceFlag);

                for (int j = 1; j <= 10; j++)
                {
                    dataCreator.AddData("DInvFree_" + j, __GetDetailDInvFreeProperty(j));
                }
                dataCreator.AddData("editprop", string.Empty);
                dataCreator.EndDataRow();
            }
            dataXml = dataCreator.PushData();
            return true;
        }

        /// <summary>
        /// Counts the current node's child rows; BodyData must not be null when this is read.
        /// </summary>
        protected override int _DetailCount
        {
            get
            {
                return BodyData.Rows.Count;
            }
        }

        #endregion
        #region IBillCommand Members

        /// <summary>
        /// The IBillCommand members only set _BillEditingMode; Save just returns 1 and DeleteDetail
        /// has no body, so none of them creates, changes or stores data.
        /// </summary>
        public void New()
        {
            _BillEditingMode = EnumBillEditingMode.NewBill;
            return;
        }

        /// <summary>
        /// Hides the base LoadById with new; the id is not used and only browse mode is set.
        /// IDataLoad.LoadById forwards here.
        /// </summary>
        public new void LoadById(int id)
        {
            _BillEditingMode = EnumBillEditingMode.Browse;
            return;
        }

        public void Edit()
        {
            _BillEditingMode = EnumBillEditingMode.ModifyBill;
            return;
        }

        public void Delete()
        {
            _BillEditingMode = EnumBillEditingMode.Browse;
            return;
        }

        public void Undo()
        {
            _BillEditingMode = EnumBillEditingMode.Browse;
            return;
        }

        public int Save()
        {
            return 1;
        }

        public void DeleteDetail(int row)
        {

        }

        #endregion
        /// <summary>
        /// Makes the node keyed by SchId current and loads its data lazily. The same parameter
        /// table, with ProjectId, SchId and SupplyType, serves both server calls below.
        /// </summary>
        public void ExcutePegging(int SchId, byte SupplyDocType)
        {
            // Without a positive project id nothing is searched or loaded, and _CurrentNode keeps
            // its previous value.
            if (_ProjectId<=0)
            {
                return;
            }
            DataSet ds = null;
            //子项目
            System.Collections.Hashtable param = new Hashtable();
            param.Add("ProjectId", _ProjectId);
            param.Add("SchId", SchId);
            param.Add("SupplyType", SupplyDocType);
            // Each root subtree is searched in turn until SearchChild returns a node. The index
            // stays -1 and _CurrentNode ends null when no subtree contains SchId.
            _CurrentRootNodeIndex = -1;
            for (int i = 0; i < _RootNodes.Length; i++)
            {
                _CurrentNode = PeggingData.SearchChild(SchId, _RootNodes[i]);
                if (_CurrentNode != null)
                {
                    _CurrentRootNodeIndex = i;
                    break;
                }
            }
            // Only a root (no Parent) that still lacks RowData is filled, which is the state
            // ExcutePegging finds roots in after ExcuteFilte creates them; child nodes skip this
            // step.
            if (_CurrentNode != null && _CurrentNode.Parent == null && _CurrentNode.RowData == null)
            {
                #region 取当前节点主数据
                ds = MPSExecutor.BFMps_MP04008GetDocById(param, this);

                // A fresh node holding only Key and the first row of the result replaces the root
                // at the recorded index, so later searches of _RootNodes find the loaded version.
                _CurrentNode=new PeggingData();
                _CurrentNode.Key = SchId;
                _CurrentNode.RowData = ds.Tables[0].Rows[0];
                _RootNodes[_CurrentRootNodeIndex] = _CurrentNode;

                #endregion
            }
            // Children are fetched once per node; PushChilds builds them from the returned table
            // using its SchId column, so expanding the same key again makes no server call.
            if (_CurrentNode.Childs.Count == 0)
            {
                ds = MPSExecutor.BFMps_MP04008GetPeggings(param, this);
                PeggingData.PushChilds(_CurrentNode, ds.Tables[0], "SchId");
            }
        }

        #region IDataLoad Members

        /// <summary>
        /// The explicit IDataLoad members unbox the object to int, so a value of any other type
        /// throws InvalidCastException.
        /// </summary>
        void IDataLoad.LoadById(object Id)
        {
            LoadById((int)Id);
        }
        int __currentId = -1;
        public int CurrentId
        {
            get { return __currentId; }
            set { __currentId = value; }
        }

        object IDataLoad.CurrentId
        {
            get
            {
                return CurrentId;
            }
            set
            {
                CurrentId = (int)value;
            }
        }
        /// <summary>
        /// Returns the same instance, since the class implements IDataLoad itself.
        /// </summary>
        public IDataLoad DataLoader
        {
            get { return this; }
        }

        #endregion
    }

    /// <summary>
    /// Adds the filter inputs, the search that seeds the root nodes, and the conversion of rows
    /// into Key/Value tree XML.
    /// </summary>
    public class UIP_SchedulePegging : UIP_SchedulePeggingBase
    {
        public UIP_SchedulePegging()
            : this("MPS")
        {

        }

        /// <summary>
        /// Defaults are the SAP plan type, the plan order supply type, no document code and
        /// sequence 0, which shows as empty.
        /// </summary>
        private SelsaRo.U8.WELNOREN.Common.EnumPlanType _selType = EnumPlanType.SAP;
        private byte _splDocType = (byte)EnumSupplySource.PlanOrder;
        private string _selDocCode = string.Empty;
        private int _sleDocSeq = 0;
        private MpsPlanProjectRefItem _ProjectItem;

        public UIP_SchedulePegging(string ModuleName)
            : base(ModuleName)
        {
            // Going through the PlanCode setter with empty text loads the active project of the
            // default SAP type and sets _ProjectId when one exists.
            this.PlanCode = string.Empty;
        }

        /// <summary>
        /// The getter returns the enum member name, while the setter expects a display value and
        /// converts it through _GetEnumValueFromDisplayValue. A different type reloads the active
        /// project for it and clears the document code and sequence; the same type changes nothing.
        /// </summary>
        public string SelType
        {
            get { return _selType.ToString(); }
            set
            {
                EnumPlanType newType = (EnumPlanType)this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumPlanType, value);
                if (_selType != newType)
                {
                    _selType = newType;
                    PlanCode = string.Empty;
                    _selDocCode = string.Empty;
                    _sleDocSeq = 0;
                }
            }
        }

        public string PlanCode
        {
            get
            {
                if (object.Equals(_ProjectItem, null))
                {
                    return string.Empty;
                }
                return _ProjectItem.PlanCode.PlanCode;
            }
            // Empty text selects the active project of _selType; when none exists (id below 0)
            // _ProjectItem is cleared but _ProjectId keeps its old value. Other text must resolve
            // to a plan code id above 0, then to a project id of 0 or more whose plan type equals
            // _selType; each failed step throws UFBusinessException with its own resource message
            // and keeps the previous project.
            set
            {
                int projectId;
                if (string.Equals(value, string.Empty))
                {
                    projectId = MPSExecutor.BFPlanProject_GetIdByActiveFlag(_selType, this);
                    if (projectId < 0)
                    {
                        _ProjectItem = null;
                        return;
                    }
                    _ProjectItem = MpsPlanProjectRef.Instance[projectId];
                    _ProjectId = projectId;
                    return;
                }
                int planCodeId = MPSExecutor.BFPlanCode_GetIdByCode(value, this);
                if (planCodeId <= 0)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015080", value));
                }
                projectId = MPSExecutor.BFPlanProject_GetIdByPlanCodeId(planCodeId, this);
                if (projectId < 0)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015095", value));
                }
                MpsPlanProjectRefItem refItem = MpsPlanProjectRef.Instance[projectId];
                if (refItem.PlanType != _selType)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015081"));
                }
                _ProjectItem = refItem;
                _ProjectId = projectId;
            }
        }

        public string PlanDesc
        {
            get
            {
                if (object.Equals(_ProjectItem, null))
                {
                    return string.Empty;
                }
                return _ProjectItem.PlanCode.Description;
            }
        }

        public string ProjectId
        {
            get
            {
                return _ProjectId.ToString();
            }
        }

        /// <summary>
        /// The stored byte is matched first against the MPS supply and demand source values, each
        /// shown through its own display enum. Any other value from 1 to 8 is shown as an
        /// EnumSupplySource, and anything else is reset to plan order, so reading this getter can
        /// change _splDocType.
        /// </summary>
        public string SupplyDocType
        {
            get
            {
                string ret = string.Empty;
                switch (_splDocType)
                {
                    case (byte)EnumMPSSupplySource.MO:
                        ret = DisplayEnumConvert.Instance.GetDisplayValue(EnumSupplySource.MO);
                        break;
                    case (byte)EnumMPSSupplySource.SO:
                        ret = DisplayEnumConvert.Instance.GetDisplayValue(EnumSupplySource.SO);
                        break;
                    case (byte)EnumMPSDemandSource.SalesOrder:
                        ret = DisplayEnumConvert.Instance.GetDisplayValue(EnumDemandSource.SalesOrder);
                        break;
                    case (byte)EnumMPSDemandSource.UnpegDemand:
                        ret = DisplayEnumConvert.Instance.GetDisplayValue(EnumDemandSource.UnpegDemand);
                        break;
                    default:
                        if (_splDocType > 0 && _splDocType < 9)
                        {
                            ret = DisplayEnumConvert.Instance.GetDisplayValue((EnumSupplySource)_splDocType);
                        }
                        else
                        {
                            _splDocType = (byte)EnumSupplySource.PlanOrder;
                            ret = DisplayEnumConvert.Instance.GetDisplayValue((EnumSupplySource)_splDocType);
                        }
                        break;
                }
                return ret;
            }
            // Empty text resets to plan order. Other text must parse as a byte: "12" is ignored
            // and keeps the previous type, while "300" or non-numeric text throws from
            // Convert.ToByte.
            set
            {
                if (string.Equals(value, string.Empty))
                {//赋默认值
                    _splDocType = (byte)EnumSupplySource.PlanOrder;
                    return;
                }
                byte dSourceType = Convert.ToByte(value);
                if (dSourceType <= 8)
                {
                    _splDocType = dSourceType;
                }
            }
        }

        public string SelDocCode
        {
            get
            {
                return _selDocCode;
            }
            set
            {
                _selDocCode = value;
            }
        }

        /// <summary>
        /// Zero or less means no sequence and shows as empty; the setter maps empty text to 0 and
        /// parses anything else with Convert.ToInt32, which throws on non-numeric text.
        /// </summary>
        public string SelDocSeq
        {
            get
            {
                if (_sleDocSeq > 0)
                {
                    return _sleDocSeq.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (string.Equals(value, string.Empty))
                {
                    _sleDocSeq = 0;
                    return;
                }
                _sleDocSeq = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Returns empty unless a positive project and a document code are set. Otherwise it looks
        /// up the matching documents, rebuilds _RootNodes from them and returns the rows as tree
        /// XML, dropping every pegging node loaded before.
        /// </summary>
        public string ExcuteFilte()
        {
            if (_ProjectId <= 0 || _selDocCode.Equals(string.Empty))
            {
                return string.Empty;
            }
            Hashtable _filterData = new Hashtable();
            if (_ProjectItem == null)
            {
                return string.Empty;
            }
            if (_ProjectId < 0)
            {
                return string.Empty;
            }
            _filterData.Add("ProjectId", _ProjectId);
            _filterData.Add("SupplyType", _splDocType);
            _filterData.Add("DocCode", _selDocCode);
            _filterData.Add("DocSeq", _sleDocSeq);

            DataSet resultDs = MPSExecutor.BFMps_MP04008GetDoc(_filterData, this);
            //如果找不到数据，但是需求类型是计划订单，那么就可以找计划方案编号。
            if (resultDs == null || resultDs.Tables[0].Rows.Count == 0 && _splDocType == (byte)EnumSupplySource.PlanOrder)
            {
                // Reached when no DataSet came back, or when it had no rows and the supply type is
                // plan order, because && binds tighter than ||. The document code is then looked
                // up as a sales order demand in the temporary schedule to find its plan code.
                Hashtable param = new Hashtable();
                param.Add("ProjectId", _ProjectId);
                param.Add("Version", (byte)EnumScheduleVersion.TempSchedule);
                param.Add("DemType", (byte)EnumDemDocType.SalesOrder);
                param.Add("RefDocCode", _selDocCode);
                string planCode = MPSExecutor.BFMps_MP04011GetDemandPlanCode(param, this);
                // The project switches to the one owning the demand's plan code, when one is found,
                // so later pegging runs under that project.
                int demandProjectId = MPSExecutor.BFPlanProject_GetIdByPlanCode(planCode, this);
                if (demandProjectId > 0)
                {
                    _ProjectId = demandProjectId;
                    _ProjectItem = MpsPlanProjectRef.Instance[demandProjectId];
                }
                // The filter is rebuilt so the retry uses the project that may have been switched;
                // when no project was found the retry repeats the first query unchanged.
                _filterData.Clear();
                _filterData.Add("ProjectId", _ProjectId);
                _filterData.Add("SupplyType", _splDocType);
                _filterData.Add("DocCode", _selDocCode);
                _filterData.Add("DocSeq", _sleDocSeq);
                resultDs = MPSExecutor.BFMps_MP04008GetDoc(_filterData, this);
            }
            // A null result gives empty output and leaves _RootNodes as it was.
            if (object.Equals(resultDs, null))
            {
                return string.Empty;
            }
            //为每个根节点创建对应类
            //不再创建单独的树根节点
            int dlNum = resultDs.Tables[0].Rows.Count;
            // Roots get only a Key, the row's SchId, which must be an int column; ExcutePegging
            // fills their RowData and children on expansion. No rows gives an empty array and XML
            // without Row elements.
            _RootNodes = new PeggingData[dlNum];
            if (dlNum > 0)
            {
                for (int i = 0; i < dlNum; i++)
                {
                    _RootNodes[i] = new PeggingData();
                    _RootNodes[i].Key = (int)(resultDs.Tables[0].Rows[i]["SchId"]);

                }
            }
            return CreateTreeViewData(resultDs.Tables[0]);
        }

        /// <summary>
        /// Return the XML held in the base fields _HeadXml and _DetailXml as they stand; nothing is
        /// rebuilt here.
        /// </summary>
        public string GetHeadXml()
        {
            return _HeadXml;
        }

        public string GetBodyXml()
        {
            return _DetailXml;
        }

        /// <summary>
        /// 加载供应需求数据
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string LoadSupplyData(string Key)
        {
            // An empty key returns empty without touching the tree; a non-numeric key throws from
            // Convert.ToInt32.
            if (Key.Length == 0)
            {
                return string.Empty;
            }
            // ExcutePegging runs with the current supply type and leaves the expanded node in
            // _CurrentNode, whose child table becomes the next tree level.
            ExcutePegging(Convert.ToInt32(Key), _splDocType);
            if (_CurrentNode.ChildTable == null)
            {
                return string.Empty;
            }
            return CreateTreeViewData(_CurrentNode.ChildTable);
        }
        #region CreateTreeViewData
        /// <summary>
        /// Writes an XML declaration and a DataTable root with one Row element per row; every
        /// column becomes an attribute named after it and holding the cell's ToString text.
        /// Example: a row with Key 15 and Value A|B|2 becomes a Row element with attributes Key=15
        /// and Value=A|B|2.
        /// </summary>
        private string ConverToXml(DataTable dt)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            System.Xml.XmlNode root = doc.CreateElement("DataTable");
            doc.AppendChild(root);
            //创建一级节点
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Xml.XmlElement roweElement = doc.CreateElement("Row");
                //创建属性节点值
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    System.Xml.XmlAttribute attr = doc.CreateAttribute(dt.Columns[j].ColumnName);
                    attr.Value = dt.Rows[i][attr.Name].ToString();
                    roweElement.Attributes.Append(attr);
                }
                root.AppendChild(roweElement);
            }
            return doc.OuterXml;
        }

        /// <summary>
        /// Turns each row into a Key/Value pair: Key is the row's SchId, and Value is the document
        /// type's display name, a bar and the trimmed DocCode, with another bar and DocSeq for
        /// sequenced types. Rows from a table with a DocType column use their own type; otherwise
        /// the selected SupplyDocType labels every row. A null table gives an empty string.
        /// </summary>
        private string CreateTreeViewData(DataTable dt)
        {
            if (object.Equals(dt, null))
            {
                return string.Empty;
            }
            DataTable chartDt = new DataTable("MP04008");
            chartDt.Columns.Add("Key");
            chartDt.Columns.Add("Value");
            bool hasDocType = dt.Columns.Contains("DocType");
            foreach (DataRow row in dt.Rows)
            {
                string key = row["SchId"].ToString();
                string subKey = string.Empty;
                if (hasDocType)
                {
                    // Same external-flag mapping as the head DocType, applied before the type
                    // decides whether DocSeq is appended.
                    byte type = Convert.ToByte(row["DocType"]);
                    //plan order type update
                    bool isExternal = (bool)row["ExternalFlag"];//false 内部  true 外部
                    if (type == (byte)EnumDemDocType.PlanOrder && isExternal != false)
                    {
                        type = (byte)EnumDemDocType.ExternalPlanOrder;
                    }
                    else if (type == (byte)EnumPlanOrderType.IPO)
                    {
                        if (isExternal)
                        {
                            type = (byte)EnumPlanOrderType.IPOAdjust;
                        }
                    }
                    // Example: a plan order row with ExternalFlag false, DocCode " P01 " and
                    // DocSeq 3 gives the plan order display name followed by |P01|3.
                    subKey = DisplayEnumConvert.Instance.GetDisplayValue((EnumDemDocType)type) + "|" + row["DocCode"].ToString().Trim();
                    switch (type)
                    {
                        case (byte)EnumDemDocType.PlanOrder://计划订单
                        case (byte)EnumDemDocType.IPO:
                        case (byte)EnumPlanOrderType.MPS:
                        case (byte)EnumDemDocType.InnerAssemblyPln:
                        case (byte)EnumDemDocType.ExternalPlanOrder:
                            subKey += "|" + row["DocSeq"].ToString();
                            break;
                    }
                }
                else
                {
                    // Reading SupplyDocType here can reset _splDocType to plan order before the
                    // check below uses it.
                    subKey = SupplyDocType + "|" + row["DocCode"].ToString().Trim();
                    if (_splDocType == (byte)EnumSupplySource.PlanOrder || _splDocType == (byte)EnumSupplySource.ProductOrderExtern || _splDocType == (byte)EnumSupplySource.PurchasePlan)
                    {
                        subKey += "|" + row["DocSeq"].ToString();
                    }
                }
                DataRow subRow = chartDt.NewRow();
                subRow["Key"] = key;
                subRow["Value"] = subKey;
                chartDt.Rows.Add(subRow);
            }
            return ConverToXml(chartDt);
        }
        #endregion
    }
}
