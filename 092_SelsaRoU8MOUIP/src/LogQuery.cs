/*
 * Shows the change-history rows for one production order detail line at a time, with paging across
 * the caller's list of order details. InitEntryData takes a row index and an order-detail
 * container from a Hashtable. __LoadLogData reads that detail's MoDId, runs
 * MOMExecutor.BFMom_LogQuery and keeps the rows of the first returned table in __addr. The First,
 * Next, Prev, Last and ById methods only move CurrentId within the container and reload. When the
 * detail XML is requested, _ApplyDetailXmlSchemaAndData points _CurrentDetailPropertyRow at each
 * cached row in turn, and the __detailD properties turn that row into display strings.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// Serves as a DPBill for the log screen and also fills the paging (IPageUpDown), loading
    /// (IDataLoad) and bill command (IBillCommand) roles. The bill command members hold no row
    /// logic; only Edit changes state.
    /// </summary>
    public class LogQuery : SelsaRo.U8.WELNOREN.DP.DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
         
        /// <summary>
        /// Rows of the first table of the last query result, one entry per log line. It is null
        /// when the query returned no DataSet, and _DetailCount then reports 0.
        /// </summary>
        private System.Data.DataRow[] __addr; 
        /// <summary>
        /// The caller's list of order details, stored from the "OrderDetails" entry of the entry
        /// data. CurrentId indexes into it, every paging bound is checked against its Count, and
        /// __LoadLogData casts each element to OrderDetail to get the MoDId to query.
        /// </summary>
        private IBusinessRowItemContainer __orderDetailColl = null;
        /// <summary>
        /// Starts at -1, which means no detail is selected yet; InitEntryData replaces it with the
        /// caller's "Row" value before any load.
        /// </summary>
        private int __currentId = -1;
        
        /// <summary>
        /// Passes "MOM" to the base class, the same text that ConstDef.ModuleName holds.
        /// </summary>
        public LogQuery():base("MOM"){}
        
        /// <summary>
        /// Returns 0 while __addr is null, so the detail XML loop writes no rows instead of
        /// dereferencing a null array.
        /// </summary>
        protected override int _DetailCount
        {
             get{ return __addr == null ? 0 : __addr.Length;}
        }

        /// <summary>
        /// Indexes __addr with the inherited _CurrentDetailPropertyRow. That row must lie in
        /// 0.._DetailCount-1 and __addr must be non-null, or the array access throws. Every
        /// __detailD property reads through this getter, so the pointer decides which log line they
        /// describe.
        /// </summary>
        private System.Data.DataRow __CurrentDetail
        {
            get{ return __addr[_CurrentDetailPropertyRow] ;}
        }
        
        
        /// <summary>
        /// Every plain column property follows this pattern: DBNull gives string.Empty, and any
        /// other value gives its ToString. For example, a MoCode cell holding a code yields that
        /// code text, and a null cell yields "" rather than "DBNull".
        /// </summary>
        protected string __detailDMoCode
        {
            get{ 
                return __CurrentDetail["MoCode"] != DBNull.Value ? __CurrentDetail["MoCode"].ToString():string.Empty;
            }
        }

        protected string __detailDSortSeq
        {
            get{ 
                return __CurrentDetail["SortSeq"] != DBNull.Value ? __CurrentDetail["SortSeq"].ToString():string.Empty;
            }
        }

        /// <summary>
        /// Enum-backed columns are converted with DataConvertor.ToInt16, cast to the enum type and
        /// passed to _GetDisplayValue, so the screen shows a display name rather than the stored
        /// number. SoType, WIPType, OpScheduleType, BomType, RoutingType, Status, VariationAction
        /// and HistoryMode work the same way with their own enum types.
        /// </summary>
        protected string __detailDMoClass
        {
            get{ 
                return __CurrentDetail["MoClass"] != DBNull.Value ? _GetDisplayValue((EnumMoClass)DataConvertor.ToInt16(__CurrentDetail["MoClass"]) ):string.Empty;
            }
        }

        protected string __detailDHistorySeq
        {
            get{ 
                return __CurrentDetail["HistorySeq"] != DBNull.Value ? __CurrentDetail["HistorySeq"].ToString():string.Empty;
            }
        }

        protected string __detailDInvCode
        {
            get{ 
                return __CurrentDetail["InvCode"] != DBNull.Value ? __CurrentDetail["InvCode"].ToString():string.Empty;
            }
        }

        protected string __detailDPartId
        {
            get{ 
                return __CurrentDetail["PartId"] != DBNull.Value ? __CurrentDetail["PartId"].ToString():string.Empty;
            }
        }

        protected string __detailDInvName
        {
            get{ 
                return __CurrentDetail["InvName"] != DBNull.Value ? __CurrentDetail["InvName"].ToString():string.Empty;
            }
        }

        protected string __detailDInvStd
        {
            get{ 
                return __CurrentDetail["InvStd"] != DBNull.Value ? __CurrentDetail["InvStd"].ToString():string.Empty;
            }
        }

        protected string __detailDInvAddCode
        {
            get{ 
                return __CurrentDetail["InvAddCode"] != DBNull.Value ? __CurrentDetail["InvAddCode"].ToString():string.Empty;
            }
        }

        protected string __detailDMotypeCode
        {
            get{ 
                return __CurrentDetail["MotypeCode"] != DBNull.Value ? __CurrentDetail["MotypeCode"].ToString():string.Empty;
            }
        }

        protected string __detailDMotypeDesc
        {
            get{ 
                return __CurrentDetail["MotypeDesc"] != DBNull.Value ? __CurrentDetail["MotypeDesc"].ToString():string.Empty;
            }
        }

        protected string __detailDWcCode
        {
            get{ 
                return __CurrentDetail["WcCode"] != DBNull.Value ? __CurrentDetail["WcCode"].ToString():string.Empty;
            }
        }

        protected string __detailDWcDesc
        {
            get{ 
                return __CurrentDetail["WcDesc"] != DBNull.Value ? __CurrentDetail["WcDesc"].ToString():string.Empty;
            }
        }

        /// <summary>
        /// Numbers such as DailyQty, Qty, MrpQty, AuxQty and ChangeRate are formatted by the
        /// value's own ToString. The text therefore follows the current culture and the column's
        /// stored type, with no fixed precision applied here.
        /// </summary>
        protected string __detailDDailyQty
        {
            get{ 
                return __CurrentDetail["DailyQty"] != DBNull.Value ? __CurrentDetail["DailyQty"].ToString():string.Empty;
            }
        }

        protected string __detailDAuxDailyQty
        {
            get{ 
                return __CurrentDetail["AuxDailyQty"] != DBNull.Value ? __CurrentDetail["AuxDailyQty"].ToString():string.Empty;
            }
        }

        protected string __detailDOrgDays
        {
            get{ 
                return __CurrentDetail["OrgDays"] != DBNull.Value ? __CurrentDetail["OrgDays"].ToString():string.Empty;
            }
        }

        /// <summary>
        /// Date columns go through DataConvertor.ToDateTime and ToLongDateString. The time of day
        /// is dropped and the day is written in the current culture's long date format. FUCD, LUSD,
        /// LUCD, BomVersionDate, RoutingVersionDate, CloseDate and ChangeDate are handled the same
        /// way.
        /// </summary>
        protected string __detailDFUSD
        {
            get{ 
                return __CurrentDetail["FUSD"] != DBNull.Value ? DataConvertor.ToDateTime(__CurrentDetail["FUSD"]).ToLongDateString():string.Empty;
            }
        }

        protected string __detailDFUCD
        {
            get{ 
                return __CurrentDetail["FUCD"] != DBNull.Value ? DataConvertor.ToDateTime(__CurrentDetail["FUCD"]).ToLongDateString():string.Empty;
            }
        }

        protected string __detailDLUSD
        {
            get{ 
                return __CurrentDetail["LUSD"] != DBNull.Value ? DataConvertor.ToDateTime(__CurrentDetail["LUSD"]).ToLongDateString():string.Empty;
            }
        }

        protected string __detailDLUCD
        {
            get{ 
                return __CurrentDetail["LUCD"] != DBNull.Value ? DataConvertor.ToDateTime(__CurrentDetail["LUCD"]).ToLongDateString():string.Empty;
            }
        }

        protected string __detailDUnitCode
        {
            get{ 
                return __CurrentDetail["UnitCode"] != DBNull.Value ? __CurrentDetail["UnitCode"].ToString():string.Empty;
            }
        }

        protected string __detailDInvUnit
        {
            get{ 
                return __CurrentDetail["InvUnit"] != DBNull.Value ? __CurrentDetail["InvUnit"].ToString():string.Empty;
            }
        }

        protected string __detailDQty
        {
            get{ 
                return __CurrentDetail["Qty"] != DBNull.Value ? __CurrentDetail["Qty"].ToString():string.Empty;
            }
        }

        protected string __detailDMrpQty
        {
            get{ 
                return __CurrentDetail["MrpQty"] != DBNull.Value ? __CurrentDetail["MrpQty"].ToString():string.Empty;
            }
        }

        protected string __detailDAuxUnitCode
        {
            get{ 
                return __CurrentDetail["AuxUnitCode"] != DBNull.Value ? __CurrentDetail["AuxUnitCode"].ToString():string.Empty;
            }
        }

        protected string __detailDAuxUnitName
        {
            get{ 
                return __CurrentDetail["AuxUnitName"] != DBNull.Value ? __CurrentDetail["AuxUnitName"].ToString():string.Empty;
            }
        }

        protected string __detailDAuxQty
        {
            get{ 
                return __CurrentDetail["AuxQty"] != DBNull.Value ? __CurrentDetail["AuxQty"].ToString():string.Empty;
            }
        }

        protected string __detailDChangeRate
        {
            get{ 
                return __CurrentDetail["ChangeRate"] != DBNull.Value ? __CurrentDetail["ChangeRate"].ToString():string.Empty;
            }
        }

        protected string __detailDMoLotCode
        {
            get{ 
                return __CurrentDetail["MoLotCode"] != DBNull.Value ? __CurrentDetail["MoLotCode"].ToString():string.Empty;
            }
        }

        protected string __detailDWhCode
        {
            get{ 
                return __CurrentDetail["WhCode"] != DBNull.Value ? __CurrentDetail["WhCode"].ToString():string.Empty;
            }
        }

        protected string __detailDWhName
        {
            get{ 
                return __CurrentDetail["WhName"] != DBNull.Value ? __CurrentDetail["WhName"].ToString():string.Empty;
            }
        }

        protected string __detailDMDeptCode
        {
            get{ 
                return __CurrentDetail["MDeptCode"] != DBNull.Value ? __CurrentDetail["MDeptCode"].ToString():string.Empty;
            }
        }

        protected string __detailDDeptName
        {
            get{ 
                return __CurrentDetail["DeptName"] != DBNull.Value ? __CurrentDetail["DeptName"].ToString():string.Empty;
            }
        }

        protected string __detailDSoCode
        {
            get{ 
                return __CurrentDetail["SoCode"] != DBNull.Value ? __CurrentDetail["SoCode"].ToString():string.Empty;
            }
        }

        protected string __detailDSoSeq
        {
            get{ 
                return __CurrentDetail["SoSeq"] != DBNull.Value ? __CurrentDetail["SoSeq"].ToString():string.Empty;
            }
        }

        protected string __detailDSoType
        {
            get{ 
                return __CurrentDetail["SoType"] != DBNull.Value ? _GetDisplayValue((EnumSoType)DataConvertor.ToInt16(__CurrentDetail["SoType"]) ):string.Empty;
            }
        }

        protected string __detailDReasonCode
        {
            get{ 
                return __CurrentDetail["ReasonCode"] != DBNull.Value ? __CurrentDetail["ReasonCode"].ToString():string.Empty;
            }
        }

        protected string __detailDReasonDesc
        {
            get{ 
                return __CurrentDetail["ReasonDesc"] != DBNull.Value ? __CurrentDetail["ReasonDesc"].ToString():string.Empty;
            }
        }

        protected string __detailDWIPType
        {
            get{ 
                return __CurrentDetail["WIPType"] != DBNull.Value ? _GetDisplayValue((EnumMoComponentSupplyType)DataConvertor.ToInt16(__CurrentDetail["WIPType"]) ):string.Empty;
            }
        }

        protected string __detailDSupplyWhCode
        {
            get{ 
                return __CurrentDetail["SupplyWhCode"] != DBNull.Value ? __CurrentDetail["SupplyWhCode"].ToString():string.Empty;
            }
        }

        protected string __detailDSupplyWhName
        {
            get{ 
                return __CurrentDetail["SupplyWhName"] != DBNull.Value ? __CurrentDetail["SupplyWhName"].ToString():string.Empty;
            }
        }

        protected string __detailDOpScheduleType
        {
            get{ 
                return __CurrentDetail["OpScheduleType"] != DBNull.Value ? _GetDisplayValue((EnumOpScheduleType)DataConvertor.ToInt16(__CurrentDetail["OpScheduleType"]) ):string.Empty;
            }
        }

        protected string __detailDBomType
        {
            get{ 
                return __CurrentDetail["BomType"] != DBNull.Value ? _GetDisplayValue((EnumBOMCatalogType)DataConvertor.ToInt16(__CurrentDetail["BomType"]) ):string.Empty;
            }
        }

        protected string __detailDBomVersion
        {
            get{ 
                return __CurrentDetail["BomVersion"] != DBNull.Value ? __CurrentDetail["BomVersion"].ToString():string.Empty;
            }
        }

        protected string __detailDBomVersionDesc
        {
            get{ 
                return __CurrentDetail["BomVersionDesc"] != DBNull.Value ? __CurrentDetail["BomVersionDesc"].ToString():string.Empty;
            }
        }

        protected string __detailDBomVersionDate
        {
            get{ 
                return __CurrentDetail["BomVersionDate"] != DBNull.Value ? DataConvertor.ToDateTime(__CurrentDetail["BomVersionDate"]).ToLongDateString():string.Empty;
            }
        }

        protected string __detailDBomIdentCode
        {
            get{ 
                return __CurrentDetail["BomIdentCode"] != DBNull.Value ? __CurrentDetail["BomIdentCode"].ToString():string.Empty;
            }
        }

        protected string __detailDBomIdentDesc
        {
            get{ 
                return __CurrentDetail["BomIdentDesc"] != DBNull.Value ? __CurrentDetail["BomIdentDesc"].ToString():string.Empty;
            }
        }

        protected string __detailDRoutingType
        {
            get{ 
                return __CurrentDetail["RoutingType"] != DBNull.Value ? _GetDisplayValue((EnumPRoutingCatalogType)DataConvertor.ToInt16(__CurrentDetail["RoutingType"]) ):string.Empty;
            }
        }

        protected string __detailDRoutingVersion
        {
            get{ 
                return __CurrentDetail["RoutingVersion"] != DBNull.Value ? __CurrentDetail["RoutingVersion"].ToString():string.Empty;
            }
        }

        protected string __detailDRoutingVersionDesc
        {
            get{ 
                return __CurrentDetail["RoutingVersionDesc"] != DBNull.Value ? __CurrentDetail["RoutingVersionDesc"].ToString():string.Empty;
            }
        }

        protected string __detailDRoutingVersionDate
        {
            get{ 
                return __CurrentDetail["RoutingVersionDate"] != DBNull.Value ? DataConvertor.ToDateTime(__CurrentDetail["RoutingVersionDate"]).ToLongDateString():string.Empty;
            }
        }

        protected string __detailDRoutingIdentCode
        {
            get{ 
                return __CurrentDetail["RoutingIdentCode"] != DBNull.Value ? __CurrentDetail["RoutingIdentCode"].ToString():string.Empty;
            }
        }

        protected string __detailDRoutingIdentDesc
        {
            get{ 
                return __CurrentDetail["RoutingIdentDesc"] != DBNull.Value ? __CurrentDetail["RoutingIdentDesc"].ToString():string.Empty;
            }
        }

        protected string __detailDRemark
        {
            get{ 
                return __CurrentDetail["Remark"] != DBNull.Value ? __CurrentDetail["Remark"].ToString():string.Empty;
            }
        }

        protected string __detailDCloseDate
        {
            get{ 
                return __CurrentDetail["CloseDate"] != DBNull.Value ? DataConvertor.ToDateTime(__CurrentDetail["CloseDate"]).ToLongDateString():string.Empty;
            }
        }

        protected string __detailDStatus
        {
            get{ 
                return __CurrentDetail["Status"] != DBNull.Value ? _GetDisplayValue((EnumStatus)DataConvertor.ToInt16(__CurrentDetail["Status"]) ):string.Empty;
            }
        }

        protected string __detailDVariationAction
        {
            get{ 
                return __CurrentDetail["VariationAction"] != DBNull.Value ? _GetDisplayValue((EnumVariationStatus)DataConvertor.ToInt16(__CurrentDetail["VariationAction"]) ):string.Empty;
            }
        }

        protected string __detailDHistoryMode
        {
            get{ 
                return __CurrentDetail["HistoryMode"] != DBNull.Value ? _GetDisplayValue((EnumVariationMode)DataConvertor.ToInt16(__CurrentDetail["HistoryMode"]) ):string.Empty;
            }
        }

        protected string __detailDChangeDate
        {
            get{ 
                return __CurrentDetail["ChangeDate"] != DBNull.Value ? DataConvertor.ToDateTime(__CurrentDetail["ChangeDate"]).ToLongDateString():string.Empty;
            }
        }

        protected string __detailDUserCode
        {
            get{ 
                return __CurrentDetail["UserCode"] != DBNull.Value ? __CurrentDetail["UserCode"].ToString():string.Empty;
            }
        }

        /// <summary>
        /// Builds the column name from the index. For example, index 3 reads column "InvFree_3". A
        /// column that does not exist in the table makes the DataRow indexer throw rather than
        /// return "".
        /// </summary>
        protected string __GetDetailDInvFreeProperty(int index)
        {
            return  __CurrentDetail["InvFree_" + index] != DBNull.Value ? __CurrentDetail["InvFree_" + index].ToString():string.Empty;
        }
        
        /// <summary>
        /// Same lookup rule as __GetDetailDInvFreeProperty, but against "InvDefine_" columns. For
        /// example, index 16 reads "InvDefine_16".
        /// </summary>
        protected string __GetDetailDInvDefineProperty(int index)
        {
            return  __CurrentDetail["InvDefine_" + index] != DBNull.Value ? __CurrentDetail["InvDefine_" + index].ToString():string.Empty;
        }

        /// <summary>
        /// Here the column name has no underscore. For example, index 22 reads column "Define22",
        /// while the XML key it is written under is chosen by the caller.
        /// </summary>
        protected string __GetDefineProperty(int index)
        {
            return  __CurrentDetail["Define" + index] != DBNull.Value ? __CurrentDetail["Define" + index].ToString():string.Empty;
        }

    
        /// <summary>
        /// Supplies the MO02001 head schema name with empty data, so the head part of the layout
        /// carries no values from this class.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = ConstDef.MO02001_HeadUIPSchema;
            dataXml = string.Empty;
            return true;
        }
        
        /// <summary>
        /// Builds the detail XML under the MO02001 detail schema by writing one XML data row for
        /// each cached log row.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = ConstDef.MO02001_DetailUIPSchema;
            DPObject.XmlDataCreator xdc = new DPObject.XmlDataCreator();
            for(int i=0; i<_DetailCount; i++)
            {
                // The row pointer has to be set before any property is read, because every
                // __detailD getter reads through __CurrentDetail. After the loop, the pointer
                // stays on the last row.
                _CurrentDetailPropertyRow = i;
                xdc.NewDataRow();
                                // The XML keys are the column names with a "D" prefix. For
                                // example, column MoCode is written as DMoCode.
                                xdc.AddData("DMoCode",__detailDMoCode);
                xdc.AddData("DSortSeq",__detailDSortSeq);
                xdc.AddData("DMoClass",__detailDMoClass);
                xdc.AddData("DHistorySeq",__detailDHistorySeq);
                xdc.AddData("DInvCode",__detailDInvCode);
                xdc.AddData("DPartId",__detailDPartId);
                xdc.AddData("DInvName",__detailDInvName);
                xdc.AddData("DInvStd",__detailDInvStd);
                xdc.AddData("DInvAddCode",__detailDInvAddCode);
                xdc.AddData("DMotypeCode",__detailDMotypeCode);
                xdc.AddData("DMotypeDesc",__detailDMotypeDesc);
                xdc.AddData("DWcCode",__detailDWcCode);
                xdc.AddData("DWcDesc",__detailDWcDesc);
                xdc.AddData("DDailyQty",__detailDDailyQty);
                xdc.AddData("DAuxDailyQty",__detailDAuxDailyQty);
                xdc.AddData("DOrgDays",__detailDOrgDays);
                xdc.AddData("DFUSD",__detailDFUSD);
                xdc.AddData("DFUCD",__detailDFUCD);
                xdc.AddData("DLUSD",__detailDLUSD);
                xdc.AddData("DLUCD",__detailDLUCD);
                xdc.AddData("DUnitCode",__detailDUnitCode);
                xdc.AddData("DInvUnit",__detailDInvUnit);
                xdc.AddData("DQty",__detailDQty);
                xdc.AddData("DMrpQty",__detailDMrpQty);
                xdc.AddData("DAuxUnitCode",__detailDAuxUnitCode);
                xdc.AddData("DAuxUnitName",__detailDAuxUnitName);
                xdc.AddData("DAuxQty",__detailDAuxQty);
                xdc.AddData("DChangeRate",__detailDChangeRate);
                xdc.AddData("DMoLotCode",__detailDMoLotCode);
                xdc.AddData("DWhCode",__detailDWhCode);
                xdc.AddData("DWhName",__detailDWhName);
                xdc.AddData("DMDeptCode",__detailDMDeptCode);
                xdc.AddData("DDeptName",__detailDDeptName);
                xdc.AddData("DSoCode",__detailDSoCode);
                xdc.AddData("DSoSeq",__detailDSoSeq);
                xdc.AddData("DSoType",__detailDSoType);
                xdc.AddData("DReasonCode",__detailDReasonCode);
                xdc.AddData("DReasonDesc",__detailDReasonDesc);
                xdc.AddData("DWIPType",__detailDWIPType);
                xdc.AddData("DSupplyWhCode",__detailDSupplyWhCode);
                xdc.AddData("DSupplyWhName",__detailDSupplyWhName);
                xdc.AddData("DOpScheduleType",__detailDOpScheduleType);
                xdc.AddData("DBomType",__detailDBomType);
                xdc.AddData("DBomVersion",__detailDBomVersion);
                xdc.AddData("DBomVersionDesc",__detailDBomVersionDesc);
                xdc.AddData("DBomVersionDate",__detailDBomVersionDate);
                xdc.AddData("DBomIdentCode",__detailDBomIdentCode);
                xdc.AddData("DBomIdentDesc",__detailDBomIdentDesc);
                xdc.AddData("DRoutingType",__detailDRoutingType);
                xdc.AddData("DRoutingVersion",__detailDRoutingVersion);
                xdc.AddData("DRoutingVersionDesc",__detailDRoutingVersionDesc);
                xdc.AddData("DRoutingVersionDate",__detailDRoutingVersionDate);
                xdc.AddData("DRoutingIdentCode",__detailDRoutingIdentCode);
                xdc.AddData("DRoutingIdentDesc",__detailDRoutingIdentDesc);
                xdc.AddData("DRemark",__detailDRemark);
                xdc.AddData("DCloseDate",__detailDCloseDate);
                xdc.AddData("DStatus",__detailDStatus);
                xdc.AddData("DVariationAction",__detailDVariationAction);
                xdc.AddData("DHistoryMode",__detailDHistoryMode);
                xdc.AddData("DChangeDate",__detailDChangeDate);
                xdc.AddData("DUserCode",__detailDUserCode);

                int j;
                // Writes the item free fields DInvFree_1 to DInvFree_10 (10 columns) and the item
                // define fields DInvDefine_1 to DInvDefine_16 (16 columns). Each is read from the
                // matching underscore-named column.
                for(j=1; j<=10; j++)
                {
                   xdc.AddData("DInvFree_" + j,__GetDetailDInvFreeProperty(j));
                }
                for(j=1; j<=16; j++)
                {
                   xdc.AddData("DInvDefine_" + j,__GetDetailDInvDefineProperty(j));
                }
                // Source columns Define1 to Define16 are written under the keys Define_1 to
                // Define_16, which keep no "D" prefix.
                for(j=1; j<=16; j++)
                {
                   xdc.AddData("Define_" + j,__GetDefineProperty(j));
                }
                // Source columns Define22 to Define37 are written under the keys DDefine_22 to
                // DDefine_37. Together with the loop above, the table must contain 32 Define
                // columns.
                for(j=22; j<=37; j++)
                {
                   xdc.AddData("DDefine_" + j,__GetDefineProperty(j));
                }

                xdc.EndDataRow();
            }
            // PushData turns every row added between NewDataRow and EndDataRow into the XML string
            // that is returned with the schema name.
            dataXml = xdc.PushData();
            return true;
        }
        #region InitEntryData
        /// <summary>
        /// The data must be a Hashtable whose "Row" entry is a boxed int; the unboxing cast throws
        /// for any other type. "OrderDetails" is read with as, so a wrong type leaves the container
        /// null, and the first load then throws NullReferenceException.
        /// </summary>
        public override void InitEntryData(object data)
        {
            Hashtable ht = (Hashtable)data;
            CurrentId = (int)ht["Row"]   ;
            __orderDetailColl = ht["OrderDetails"] as IBusinessRowItemContainer;
            __LoadLogData(CurrentId);
        }

        /// <summary>
        /// Declares that this screen cannot open without entry data, because InitEntryData needs
        /// both the row index and the order-detail list.
        /// </summary>
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                return EnumRequirmentOfEntryData.CanNotBeNull;
            }
        }

        /// <summary>
        /// Always hands back a new empty Hashtable through data, whether the user confirmed or
        /// cancelled.
        /// </summary>
        public override bool QueryClose(bool isOk, out object data)
        {
            Hashtable ht = new Hashtable();
            data = ht;
            
            if (isOk)
            {
                 try
                 {
                }
                catch (SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion 

        /// <summary>
        /// Throws UFNoDataException when the first line is already shown, so the framework can
        /// report that there is no earlier data instead of reloading the same rows.
        /// </summary>
        public void LoadFirst()
        {
            if (CurrentId == 0)
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            CurrentId = 0;
            __LoadLogData(CurrentId);
        }

        /// <summary>
        /// The last valid index is Count-1. For example, with 5 details, CurrentId 4 throws, and
        /// CurrentId 2 moves to 3 and reloads that detail's log.
        /// </summary>
        public void LoadNext()
        {
            if (CurrentId >= __orderDetailColl.Count-1)
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            CurrentId++;
            __LoadLogData(CurrentId);
        }

        /// <summary>
        /// Rejects any index outside 0..Count-1 with UFNoDataException before CurrentId changes, so
        /// a failed jump leaves the current rows in place.
        /// </summary>
        public void LoadById(int Id)
        {
            if (Id < 0 || Id >= __orderDetailColl.Count)
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            CurrentId = Id;
            __LoadLogData(CurrentId);
        }

        /// <summary>
        /// Stops at index 0. For example, CurrentId 1 moves to 0, and CurrentId 0 throws
        /// UFNoDataException.
        /// </summary>
        public void LoadPrev()
        {
            if (CurrentId <= 0)
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            CurrentId--;
            __LoadLogData(CurrentId);
        }

        /// <summary>
        /// Throws when the last line is already shown. Otherwise it jumps straight there; for
        /// example, with 5 details and CurrentId 1, it loads index 4.
        /// </summary>
        public void LoadLast()
        {
            if (CurrentId == __orderDetailColl.Count-1)
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            CurrentId = __orderDetailColl.Count - 1;
            __LoadLogData(CurrentId);
        }

        /// <summary>
        /// The element at the index is cast with as, so anything that is not an OrderDetail becomes
        /// null and reading MoDId then throws NullReferenceException. The query receives the detail
        /// id and this instance. A null DataSet clears __addr, so _DetailCount becomes 0.
        /// </summary>
        private void __LoadLogData(int index)
        {
            int id = (__orderDetailColl[index] as OrderDetail).MoDId;
            DataSet ds = MOMExecutor.BFMom_LogQuery(id, this);
            if (ds != null)
            {
                // The filter "1 = 1" is true for every row, so Select returns all rows of the
                // first table as an array. A DataSet with no tables would make Tables[0] throw.
                string selectstr = "1 = 1";
                __addr = ds.Tables[0].Select(selectstr);
            }
            else
                __addr = null;
        }
        #region IDataLoad 成员

        /// <summary>
        /// Returns this instance, so loading requests made through the framework reach the same
        /// CurrentId and cached rows that the paging methods use.
        /// </summary>
        public IDataLoad DataLoader
        {
            get { return this; }
        }

        #endregion

        #region IBillCommand 成员

        public void New()
        {
        }

        /// <summary>
        /// Only switches the inherited editing mode to Edit; the cached rows and CurrentId do not
        /// change.
        /// </summary>
        public void Edit()
        {
            _BillEditingMode = EnumBillEditingMode.Edit;
        }

        public void DeleteDetail(int row)
        {
        }

        public void Delete()
        {
        }

        /// <summary>
        /// Returns 1 without writing anything; no row from __addr is sent anywhere.
        /// </summary>
        public int Save()
        {
            return 1;
        }

        public virtual void Undo()
        {
        }
        #endregion


        #region IDataLoad 成员

        /// <summary>
        /// The untyped id is unboxed to int, so a non-int value throws InvalidCastException before
        /// the range check in LoadById runs.
        /// </summary>
        void IDataLoad.LoadById(object Id)
        {
            LoadById((int)Id);
        }

        /// <summary>
        /// 当前订单明细行号
        /// </summary>
        public int CurrentId
        {
            // Holds the position in __orderDetailColl, not the MoDId of the detail; the id sent to
            // the query is looked up from this index.
            get
            {
                return __currentId;
            }
            set
            {
                __currentId = value;
            }
        }

        /// <summary>
        /// The untyped view boxes CurrentId on read and unboxes on write, so assigning anything but
        /// an int throws InvalidCastException. The assignment does not trigger a reload.
        /// </summary>
        object SelsaRo.U8.WELNOREN.DP.IDataLoad.CurrentId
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
        #endregion
    }
}
