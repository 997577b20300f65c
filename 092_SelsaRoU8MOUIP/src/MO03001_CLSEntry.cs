/*
 * Runs a grid entry that closes manufacturing-order detail rows held in a MOProcessCLSData set.
 * InitEntryData takes that set from a Hashtable. The detail XML pass stamps each row's CloseDate
 * with the login date and renders every column as display text through the `detail` accessor. Save
 * copies each row's Ufts, MoDId and CloseDate into a four-column table and sends it to the "CLS"
 * status process. It then sorts the returned MoDIds into success and failure lists, logs
 * variations for the successes, and pushes messages built by GetError. The fields __succId,
 * __lostId, __lostCnt and __type carry one Save's result to GetError and __SaveVariation.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using System.Collections.Generic;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;
using SelsaRo.U8.Framework.ContextSrv;
using System.EnterpriseServices;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.WELNOREN.DOSchema;
using System.Data;

namespace SelsaRo.U8.MO.UIP
{
    public class MO03001_CLSEntry : DPBill, IBillCommand, IDataLoad
    {
        #region members
        /// <summary>
        /// Detail data set; stays null until InitEntryData, so _DetailCount, `detail` and Save need
        /// InitEntryData to have run first.
        /// </summary>
        private MOProcessCLSData __mom = null;
        /// <summary>
        /// Filled only by Save from the process result table and cleared at the start of each Save;
        /// each entry is a returned MoDId.
        /// </summary>
        private List<Int32> __succId = new List<Int32>(), __lostId = new List<Int32>();
        /// <summary>
        /// Maps each failed MoDId to its ErrNo; Save adds to it together with __lostId, so every
        /// failed id has a count, and a MoDId repeated among failures makes Dictionary.Add throw.
        /// </summary>
        private Dictionary<Int32, Int32> __lostCnt = new Dictionary<Int32, Int32>();
        /// <summary>
        /// Picks the resource keys in GetError. Save sets 4, the only value this class assigns.
        /// With the initial 0, GetError adds only the line break.
        /// </summary>
        private Int32 __type = 0;
        /// <summary>
        /// Parameter table reused across saves; created on the first Save and emptied on each later
        /// one.
        /// </summary>
        private DataTable __tmpDs = null;
        #endregion
        /// <summary>
        /// Backing value for CurrentId, -1 until a caller sets it.
        /// </summary>
        private Int32 __currentId = -1;
        public MO03001_CLSEntry()
            : base("MOM")
        {
        }

        /// <summary>
        /// Detail row count comes straight from MOCLSData, so it throws if no entry data was
        /// loaded.
        /// </summary>
        protected override int _DetailCount
        {
            get
            {
                return __mom.MOCLSData.Count;
            }
        }
        /// <summary>
        /// Row at _CurrentDetailPropertyRow; every __detailD getter below reads through it, so the
        /// caller must set that index before reading, as the detail XML loop does.
        /// </summary>
        private MOProcessCLSData.MOCLSDataRow detail
        {
            get
            {
                return (MOProcessCLSData.MOCLSDataRow)__mom.MOCLSData.Rows[this._CurrentDetailPropertyRow];
            }
        }

	    /// <summary>
	    /// Unlike the getters below, this getter has no DBNull branch; in the XML pass CloseDate is
	    /// always set just before it is read.
	    /// </summary>
	    private string __detailDCloseDate {
		    get { return detail.CloseDate.ToString();}
		    // A value that Utils.IsDateTimeString rejects is silently ignored; an empty string
		    // clears the date only if that check accepts it.
		    set { 
			    if(!Utils.IsDateTimeString(value))
				    return;
			    if(value.Length == 0)
				    detail.SetCloseDateNull();
			    else
				    detail.CloseDate = Convert.ToDateTime(value); 
		    }
	    }		
	    private string __detailDMoCode {
		    // Pattern for all following getters: a DBNull column yields an empty string, anything
		    // else its ToString text.
		    get { return detail.IsNull("MoCode") ? string.Empty : detail.MoCode.ToString();}
	    }		
	    private string __detailDSortSeq {
		    get { return detail.IsNull("SortSeq") ? string.Empty : detail.SortSeq.ToString();}
	    }		
	    private string __detailDStatus {
		    // Coded columns like this one are cast to Int16, then to their enum, and shown by the
		    // enum's display value instead of the raw number.
		    get { return detail.IsNull("Status") ? string.Empty : _GetDisplayValue((EnumStatus)DataConvertor.ToInt16(detail.Status));}
	    }		
	    private string __detailDMoClass {
		    get { return detail.IsNull("MoClass") ? string.Empty : _GetDisplayValue((EnumMoClassQuery)DataConvertor.ToInt16(detail.MoClass));}
	    }		
	    private string __detailDInvCode {
		    get { return detail.IsNull("InvCode") ? string.Empty : detail.InvCode.ToString();}
	    }		
	    private string __detailDInvAddCode {
		    get { return detail.IsNull("InvAddCode") ? string.Empty : detail.InvAddCode.ToString();}
	    }		
	    private string __detailDInvName {
		    get { return detail.IsNull("InvName") ? string.Empty : detail.InvName.ToString();}
	    }		
	    private string __detailDInvStd {
		    get { return detail.IsNull("InvStd") ? string.Empty : detail.InvStd.ToString();}
	    }		
	    private string __detailDBasEngineerFigNo {
		    get { return detail.IsNull("BasEngineerFigNo") ? string.Empty : detail.BasEngineerFigNo.ToString();}
	    }		
	    /// <summary>
	    /// Columns are named by suffix, so index n reads "InvFree_n"; the XML pass calls it with 1
	    /// to 10.
	    /// </summary>
	    private string __GetDetailDInvFreeProperty(Int32 index) {
            return detail.IsNull("InvFree_" + index) ? string.Empty : detail["InvFree_" + index].ToString();
	    }		
	    /// <summary>
	    /// Same lookup for "InvDefine_n", called with 1 to 16.
	    /// </summary>
	    private string __GetDetailDInvDefineProperty(Int32 index) {
            return detail.IsNull("InvDefine_" + index) ? string.Empty : detail["InvDefine_" + index].ToString();
	    }		
	    private string __detailDMoTypeCode {
		    get { return detail.IsNull("MotypeCode") ? string.Empty : detail.MotypeCode.ToString();}
	    }		
	    private string __detailDMoTypeDesc {
		    get { return detail.IsNull("MotypeDesc") ? string.Empty : detail.MotypeDesc.ToString();}
	    }		
	    private string __detailDWcCode {
		    get { return detail.IsNull("WcCode") ? string.Empty : detail.WcCode.ToString();}
	    }		
	    private string __detailDWcDesc {
		    get { return detail.IsNull("WcDesc") ? string.Empty : detail.WcDesc.ToString();}
	    }		
	    private string __detailDDailyQty {
		    get { return detail.IsNull("DailyQty") ? string.Empty : detail.DailyQty.ToString();}
	    }		
	    private string __detailDOrgDays {
		    get { return detail.IsNull("OrgDays") ? string.Empty : detail.OrgDays.ToString();}
	    }		
	    private string __detailDStartDate {
		    get { return detail.IsNull("StartDate") ? string.Empty : detail.StartDate.ToString();}
	    }		
	    private string __detailDDueDate {
		    get { return detail.IsNull("DueDate") ? string.Empty : detail.DueDate.ToString();}
	    }		
	    private string __detailDInvUnit {
		    get { return detail.IsNull("InvUnit") ? string.Empty : detail.InvUnit.ToString();}
	    }		
	    private string __detailDQty {
		    get { return detail.IsNull("Qty") ? string.Empty : detail.Qty.ToString();}
	    }		
	    private string __detailDMrpQty {
		    get { return detail.IsNull("MrpQty") ? string.Empty : detail.MrpQty.ToString();}
	    }		
	    private string __detailDChangeRate {
		    get { return detail.IsNull("ChangeRate") ? string.Empty : detail.ChangeRate.ToString();}
	    }		
	    private string __detailDAuxUnitName {
		    get { return detail.IsNull("AuxUnitName") ? string.Empty : detail.AuxUnitName.ToString();}
	    }		
	    private string __detailDAuxQty {
		    get { return detail.IsNull("AuxQty") ? string.Empty : detail.AuxQty.ToString();}
	    }		
	    private string __detailDAuxDailyQty {
		    get { return detail.IsNull("AuxDailyQty") ? string.Empty : detail.AuxDailyQty.ToString();}
	    }		
	    private string __detailDMoLotCode {
		    get { return detail.IsNull("MoLotCode") ? string.Empty : detail.MoLotCode.ToString();}
	    }		
	    private string __detailDWhCode {
		    get { return detail.IsNull("WhCode") ? string.Empty : detail.WhCode.ToString();}
	    }		
	    private string __detailDWhName {
		    get { return detail.IsNull("WhName") ? string.Empty : detail.WhName.ToString();}
	    }		
	    private string __detailDMDeptCode {
		    get { return detail.IsNull("MdeptCode") ? string.Empty : detail.MdeptCode.ToString();}
	    }		
	    private string __detailDDeptName {
		    get { return detail.IsNull("DeptName") ? string.Empty : detail.DeptName.ToString();}
	    }		
	    private string __detailDSoCode {
		    get { return detail.IsNull("SoCode") ? string.Empty : detail.SoCode.ToString();}
	    }		
	    private string __detailDSoSeq {
		    get { return detail.IsNull("SoSeq") ? string.Empty : detail.SoSeq.ToString();}
	    }		
	    private string __detailDSoType {
		    get { return detail.IsNull("SoType") ? string.Empty : _GetDisplayValue((EnumSoType)DataConvertor.ToInt16(detail.SoType));}
	    }		
	    private string __detailDDeclaredQty {
		    get { return detail.IsNull("DeclaredQty") ? string.Empty : detail.DeclaredQty.ToString();}
	    }		
	    private string __detailDQualifiedInQty {
		    get { return detail.IsNull("QualifiedInQty") ? string.Empty : detail.QualifiedInQty.ToString();}
	    }		
	    private string __detailDUnQualifiedInQty {
		    get { return detail.IsNull("UnQualifiedInQty") ? string.Empty : detail.UnQualifiedInQty.ToString();}
	    }		
	    private string __detailDReasonCode {
		    get { return detail.IsNull("ReasonCode") ? string.Empty : detail.ReasonCode.ToString();}
	    }		
	    private string __detailDReasonDesc {
		    get { return detail.IsNull("ReasonDesc") ? string.Empty : detail.ReasonDesc.ToString();}
	    }		
	    private string __detailDRemark {
		    get { return detail.IsNull("Remark") ? string.Empty : detail.Remark.ToString();}
	    }		
	    private string __detailDCustomCode {
		    get { return detail.IsNull("CustomCode") ? string.Empty : detail.CustomCode.ToString();}
	    }		
	    private string __detailDCustomName {
		    get { return detail.IsNull("CustomName") ? string.Empty : detail.CustomName.ToString();}
	    }		
	    private string __detailDOrgClsDate {
		    get { return detail.IsNull("OrgClsDate") ? string.Empty : detail.OrgClsDate.ToString();}
	    }		

	    /// <summary>
	    /// Head data is a single empty row; all content of this entry is in the detail grid.
	    /// </summary>
	    protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml) {
		    schemaName = "MO03001_CLSEntry";
            XmlDataCreator s = new XmlDataCreator(); 
		    s.NewDataRow(); 
		    s.EndDataRow(); 
		    dataXml = s.PushData();
		    return true;
	    }
	    protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml) {
		    schemaName = "MO03001_CLSEntry";
		    
            // No entry data yet: empty XML, but still reported as success.
            if(__mom == null)
            {
                dataXml = string.Empty;
                return true;
            }

            XmlDataCreator s = new XmlDataCreator(); 
            Int32 count = __mom.MOCLSData.Count;
            for (Int32 i = 0; i < count; i++) { 
                // Moves `detail` to row i so every getter in this iteration reads that row.
                this._CurrentDetailPropertyRow = i; 
                s.NewDataRow();
			
                // Writes the login date into the data set itself, replacing any incoming close
                // date; Save later sends this value as Procdate, so the date shown is the date
                // submitted.
                __mom.MOCLSData.Rows[i]["CloseDate"] = ClientUserContext.Instance.LoginDate; 
                s.AddData("DCloseDate", __detailDCloseDate);
                s.AddData("DMoCode", __detailDMoCode);
                s.AddData("DSortSeq", __detailDSortSeq);
                s.AddData("DStatus", __detailDStatus);
                s.AddData("DMoClass", __detailDMoClass);
                s.AddData("DInvCode", __detailDInvCode);
                s.AddData("DInvAddCode", __detailDInvAddCode);
                s.AddData("DInvName", __detailDInvName);
                s.AddData("DInvStd", __detailDInvStd);
                s.AddData("DBasEngineerFigNo", __detailDBasEngineerFigNo);
                // Emits DInvFree_1 through DInvFree_10, matching the columns read by
                // __GetDetailDInvFreeProperty.
                for (Int32 index = 1; index <= 10; index++) {
                    s.AddData("DInvFree_" + index, __GetDetailDInvFreeProperty(index));
                }
                // Emits DInvDefine_1 through DInvDefine_16.
                for (Int32 index = 1; index <= 16; index++) {
                    s.AddData("DInvDefine_" + index, __GetDetailDInvDefineProperty(index));
                }
                s.AddData("DMoTypeCode", __detailDMoTypeCode);
                s.AddData("DMoTypeDesc", __detailDMoTypeDesc);
                s.AddData("DWcCode", __detailDWcCode);
                s.AddData("DWcDesc", __detailDWcDesc);
                s.AddData("DDailyQty", __detailDDailyQty);
                s.AddData("DOrgDays", __detailDOrgDays);
                s.AddData("DStartDate", __detailDStartDate);
                s.AddData("DDueDate", __detailDDueDate);
                s.AddData("DInvUnit", __detailDInvUnit);
                s.AddData("DQty", __detailDQty);
                s.AddData("DMrpQty", __detailDMrpQty);
                s.AddData("DChangeRate", __detailDChangeRate);
                s.AddData("DAuxUnitName", __detailDAuxUnitName);
                s.AddData("DAuxQty", __detailDAuxQty);
                s.AddData("DAuxDailyQty", __detailDAuxDailyQty);
                s.AddData("DMoLotCode", __detailDMoLotCode);
                s.AddData("DWhCode", __detailDWhCode);
                s.AddData("DWhName", __detailDWhName);
                s.AddData("DMDeptCode", __detailDMDeptCode);
                s.AddData("DDeptName", __detailDDeptName);
                s.AddData("DSoCode", __detailDSoCode);
                s.AddData("DSoSeq", __detailDSoSeq);
                s.AddData("DSoType", __detailDSoType);
                s.AddData("DDeclaredQty", __detailDDeclaredQty);
                s.AddData("DQualifiedInQty", __detailDQualifiedInQty);
                s.AddData("DUnQualifiedInQty", __detailDUnQualifiedInQty);
                s.AddData("DReasonCode", __detailDReasonCode);
                s.AddData("DReasonDesc", __detailDReasonDesc);
                s.AddData("DRemark", __detailDRemark);
                s.AddData("DCustomCode", __detailDCustomCode);
                s.AddData("DCustomName", __detailDCustomName);
                s.AddData("DOrgClsDate", __detailDOrgClsDate);
                s.EndDataRow();
		    } 
            dataXml = s.PushData();
		    return true; 
	    }

        #region override method
        /// <summary>
        /// The Hashtable cast throws InvalidCastException for any other type; a missing key leaves
        /// __mom null because the Hashtable indexer returns null.
        /// </summary>
        public override void InitEntryData(object data)
        {
            Hashtable p = (Hashtable)data; 
            __mom = (MOProcessCLSData)p["MOProcessCLSData"]; 
        }

        /// <summary>
        /// Supplies nothing back to the caller.
        /// </summary>
        public override object EntryData(string entryType, object param)
        {
            return null; 
        }

        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                // Entry data must be given, matching InitEntryData's dependence on the Hashtable.
                return EnumRequirmentOfEntryData.Required; 
            }
        }
        #endregion

        #region IBillCommand 成员

        /// <summary>
        /// Undo, New, DeleteDetail and Delete do nothing; rows can't be added or removed here.
        /// </summary>
        public void Undo()
        {
            
        }

        public void New()
        {
           
        }

        public void Edit()
        {
            // Editing only switches the bill mode; values change through the grid.
            this._BillEditingMode = EnumBillEditingMode.Editing; 
        }

        public void DeleteDetail(int row)
        {
           
        }

        public void Delete()
        {
            
        }

        public IDataLoad DataLoader
        {
            get { return this; }
        }

        /// <summary>
        /// Returns 1 whatever the per-row outcome; failures show up only in the pushed messages.
        /// </summary>
        public int Save()
        {
            if (__tmpDs == null)
            {
                __tmpDs = new DataTable();
                __tmpDs.Columns.Add("Ufts", typeof(String));
                __tmpDs.Columns.Add("MoDId", typeof(Int32));
                __tmpDs.Columns.Add("Procdate", typeof(DateTime));
                __tmpDs.Columns.Add("VerifyState", typeof(Int32));
            }
            // Drops rows left from a previous save so each call sends exactly the current rows.
            __tmpDs.Clear();
            for (Int32 i = 0; i < __mom.MOCLSData.Count; i++)
            {
                MOProcessCLSData.MOCLSDataRow rw = __mom.MOCLSData[i];
                DataRow newRw = __tmpDs.NewRow();
                newRw["Ufts"] = rw["Ufts"];
                newRw["MoDId"] = rw["MoDId"];
                newRw["Procdate"] = rw.CloseDate;
                // Every row is sent with VerifyState 0.
                newRw["VerifyState"] = 0;
                __tmpDs.Rows.Add(newRw);
            }
            try
            { // 过程方法，由于是多态 因此只能返回数据集
                // Type 4 makes GetError use the close-order keys and look rows up by MoDId.
                __type = 4;
                __succId.Clear();
                __lostId.Clear();
                __lostCnt.Clear();
                DataSet dsOut = new DataSet();
                DataSet dsIn = new DataSet();
                // A DataTable can belong to only one DataSet, so on a second Save it must leave
                // the previous dsIn before being added again, or Tables.Add throws.
                if (__tmpDs.DataSet != null)
                    __tmpDs.DataSet.Tables.Remove(__tmpDs);
                dsIn.Tables.Add(__tmpDs);
                // Result table 0 must carry MoDId, Errflag and ErrNo for each processed row.
                dsOut = MOMExecutor.BFMomProcess_MOStatusProcess("CLS", dsIn, this);
                foreach (DataRow row in dsOut.Tables[0].Rows)
                {
                    Int32 Modid = Convert.ToInt32(row["MoDId"]);
                    Boolean Errflag = Convert.ToBoolean(row["Errflag"]);
                    Int32 ErrNo = Convert.ToInt32(row["ErrNo"]);
                    // Example: a row with MoDId 12, Errflag true and ErrNo 0 puts 12 in __lostId
                    // and __lostCnt[12] = 0, which GetError later turns into key U8.MOM.1013079.
                    if (Errflag)
                    {
                        __lostId.Add(Modid);
                        __lostCnt.Add(Modid, ErrNo);
                    }
                    else
                        __succId.Add(Modid);
                }
            }
            catch (NullReferenceException refEx)
            {
                // Any NullReferenceException raised inside the call or while reading its result is
                // rethrown with the original as inner exception.
                throw new UFRunTimeException("the RLS entity object is null", refEx);
            }
            // Variation logging and message building both read the success and failure lists just
            // filled, so they must follow the try block.
            __SaveVariation();
            // 输出信息
            _PushMessInfos(GetError());
            return 1; 
        }

        /// <summary>
        /// Loading by id is a no-op; rows arrive only through InitEntryData.
        /// </summary>
        void IDataLoad.LoadById(object Id)
        {
            return;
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

        #endregion

        #region IDataLoad 成员


        /// <summary>
        /// The setter unboxes straight to Int32, so a boxed value of another type throws
        /// InvalidCastException and null throws NullReferenceException.
        /// </summary>
        object IDataLoad.CurrentId
        {
            get
            {
                return CurrentId;
            }
            set
            {
                CurrentId = (Int32)value;
            }
        }

        #endregion

        #region 操作提示信息
        /// <summary>
        /// Builds, in order: a headline with success and failure counts, a line break, one line per
        /// success, a break when any succeeded, then one line per failure.
        /// </summary>
        protected Object[] GetError() {
            ArrayList err = new ArrayList();
            String key = string.Empty;
            Int32 modid;
            MOProcessCLSData.MOCLSDataRow fRow;
            // The headline is added only when the last Save returned any row; both counts go into
            // the resource text.
            if (__succId.Count > 0 || __lostId.Count > 0)
            {
                if (__type == 1)
                    key = "U8.MOM.1013059";
                else if (__type == 2)
                    key = "U8.MOM.1013060";
                else if (__type == 3)
                    key = "U8.MOM.1013073";
                else if (__type == 4)
                    key = "U8.MOM.1013074";
                else if (__type == 5)
                    key = "U8.MOM.1013081";

                if (key.Length > 0)
                    err.Add(CResource.CreateResource(key, __succId.Count, __lostId.Count));
            }
            // This break is added even when there are no results.
            err.Add("\r\n");
            foreach (Int32 i in __succId)
            {
                modid = i;
                fRow = null;

                // Rows are found only for type 4; under other types fRow stays null and no per-row
                // line is written.
                if (__type == 4)
                    fRow = __mom.MOCLSData.FindByMoDId(modid);


                if (fRow != null)
                {
                    key = string.Empty;

                    if (__type == 1)
                        key = "U8.MOM.1013066";
                    else if (__type == 2)
                        key = "U8.MOM.1013068";
                    else if (__type == 3)
                        key = "U8.MOM.1013072";
                    else if (__type == 4)
                        key = "U8.MOM.1013075";
                    else if (__type == 5)
                        key = "U8.MOM.1013082";

                    if (key.Length > 0)
                        err.Add(CResource.CreateResource(key, fRow.MoCode, fRow.SortSeq));
                }
            }
            if (__succId.Count > 0)
                err.Add("\r\n");
            foreach (Int32 i in __lostId)
            {
                modid = i;
                fRow = null;
                if (__type == 4)
                    fRow = __mom.MOCLSData.FindByMoDId(modid);

                if (fRow != null)
                {
                    key = string.Empty;

                    // Safe lookup because Save adds every failed id to __lostId and __lostCnt
                    // together.
                    Int32 cnt = __lostCnt[modid];

                    // An error number below 1 chooses a separate key. Under type 4, ErrNo 0 gives
                    // U8.MOM.1013079 and ErrNo 3 gives U8.MOM.1013141; types 3 and 5 with a
                    // positive count produce no line.
                    if (__type == 1)
                        key = cnt < 1 ? "U8.MOM.1013079" : "U8.MOM.1013067";
                    else if (__type == 2)
                        key = cnt < 1 ? "U8.MOM.1013079" : "U8.MOM.1013069";
                    else if (__type == 3)
                        key = cnt < 1 ? "U8.MOM.1013079" : string.Empty;
                    else if (__type == 4)
                        key = cnt < 1 ? "U8.MOM.1013079" : "U8.MOM.1013141";
                    else if (__type == 5)
                        key = cnt < 1 ? "U8.MOM.1013083" : string.Empty;

                    if (key.Length > 0)
                        err.Add(CResource.CreateResource(key, fRow.MoCode, fRow.SortSeq));
                }
            }

            return err.ToArray();
        }

        #endregion
        /// <summary>
        /// 保存变更日志
        /// </summary>
        private void __SaveVariation()
        {
            // Holds the last logged MoCode, so successive successes of one order log once.
            // Successes with codes A, A, B, A still make three calls, because only adjacent
            // repeats are skipped.
            String strMo = string.Empty;
            // Logging runs when any one of the three change-log options is on.
            if (MParameters.Instance.Options.MoLogNAStatus ||
                MParameters.Instance.Options.MoLogFMStatus ||
                MParameters.Instance.Options.MoLogOPStatus)
            {
                foreach (Int32 i in __succId)
                { // 成功
                    MOProcessCLSData.MOCLSDataRow fRow = __mom.MOCLSData.FindByMoDId(i);
                    if (fRow != null)
                    {
                        if (strMo != fRow.MoCode)
                        {
                            strMo = fRow.MoCode;
                            // Each logged order gets the same fixed variation status, mode and the
                            // counts 1 and 1, keyed by the row's MoId and MoCode.
                            MOMExecutor.BFMomProcess_SaveVariation(fRow.MoId, strMo, EnumVariationStatus.计划数量变更,
                            EnumVariationMode.初次, 1, 1, this);
                        }
                    }
                }
            }
        }
    }
}
