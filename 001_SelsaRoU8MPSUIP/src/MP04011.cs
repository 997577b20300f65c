/*
 * Holds the conditions for a schedule total summary query: from/to bounds for code, inventory add
 * code, name, spec and planner, plus a plan type, a schedule version, a time bucket and a plan
 * code that also resolves a plan project. LoadConditionData packs these into a Hashtable, fetches
 * the matching parts through MPSExecutor and keeps the result in _QueryData. LoadDataByPartId, or
 * LoadById, then looks up one part in that result and passes it, with project, time bucket and
 * version, to InitEntryData. LoadConditionData must therefore run first, or no part can be loaded.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DP.ToADO;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.MPS.UIP.ScheduleQuery;
using SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema;

namespace SelsaRo.U8.MPS.UIP
{
	public class MP04011 : Schedule_TotalSummaryQuery,IBillCommand
	{
        /// <summary>
        /// Range bounds start as empty strings and are sent to the query unchanged when never set.
        /// </summary>
        string __sInvAddCode = "";
        string __eInvAddCode = "";
        string __sInvName = "";
        string __eInvName = "";
        string __sInvStd = "";
        string __eInvStd = "";
		 /// <summary>
		 /// Until a setter runs, the plan type is ProduationPlan and the version is Retail.
		 /// </summary>
		 EnumPlanType __mpsFlag = EnumPlanType.ProduationPlan;
        SelsaRo.U8.WELNOREN.Common.EnumScheduleVersion _version = SelsaRo.U8.WELNOREN.Common.EnumScheduleVersion.Retail;

        string __sCode = string.Empty;
        string __eCode = string.Empty;

		public string sInvAddCode
        {
            get { return __sInvAddCode; }
            set { __sInvAddCode = value; }
        }

        public string eInvAddCode
        {
            get { return __eInvAddCode; }
            set { __eInvAddCode = value; }
        }

        public string sInvName
        {
            get { return __sInvName; }
            set { __sInvName = value; }
        }

        public string eInvName
        {
            get { return __eInvName; }
            set { __eInvName = value; }
        }

        public string sInvStd
        {
            get { return __sInvStd; }
            set { __sInvStd = value; }
        }

        public string eInvStd
        {
            get { return __eInvStd; }
            set { __eInvStd = value; }
        }

        /// <summary>
        /// The setter maps "1" to MaterialPlan and any other value to ProduationPlan; the getter
        /// returns the display text from _GetDisplayValue.
        /// </summary>
        public string MpsFlag
        {
            get
            {
                if (Object.Equals(__mpsFlag, null)) { __mpsFlag = EnumPlanType.ProduationPlan; }
                return _GetDisplayValue(__mpsFlag);
            }
            set
            {
                if (value == "1") 
                {  
                    __mpsFlag = EnumPlanType.MaterialPlan; 
                }
                else 
                {  
                    __mpsFlag = EnumPlanType.ProduationPlan; 
                }
            }
        }

        /// <summary>
        /// The getter gives an empty string unless the stored item passes IsValidTimeBucket; the
        /// setter clears it on an empty string, otherwise checks the code with TimeBucketCheck
        /// before the lookup.
        /// </summary>
        public string TbCode
        {
            get
            {
                if (BASBEValidater.IsValidTimeBucket(_TbItem))
                {
                    return _TbItem.TbCode;
                }
                return string.Empty;
            }
            set
            {
                if(value == string.Empty)
                {
                    _TbItem = null;
                }
                else
                {
                    BRReferenceBEChecker.TimeBucketCheck(value);
                    _TbItem = TimeBucketRef.Instance[value];
                }
            }
        }

        /// <summary>
        /// The setter maps "2" to Factory and any other value to Retail.
        /// </summary>
        public string Version
        {
            get
            {
                if (Object.Equals(_version, null))
                {
                    _version = EnumScheduleVersion.Retail;
                }
                return _GetDisplayValue(_version);
            }
            set
            {
                if (value == "2")
                {
                    _version = EnumScheduleVersion.Factory;
                }
                else
                {
                    _version = EnumScheduleVersion.Retail;
                }
            }
        }

        public string PlanCode
        {
            get
            {
                if (BASBEValidater.IsValidPlanCode(_PlanCodeItem))
                {
                    return _PlanCodeItem.PlanCode;
                }
                return string.Empty;
            }
            set
            {
                // Clearing the plan code also clears the project, so ProjectId becomes empty and
                // LoadConditionData sends projectid -1.
                if (value == string.Empty)
                {
                    _ProjectItem = null;
                    _PlanCodeItem = null;
                    return;
                }
                BRReferenceBEChecker.PlanCodeCheck(value);
                _PlanCodeItem = PlanCodeRef.Instance[value];
                // The project is looked up from the plan code's id; a result of zero or less
                // leaves no project attached.
                int iPid = MPSExecutor.BFPlanProject_GetIdByPlanCodeId(_PlanCodeItem.PlanCodeId, this);
                if (iPid > 0)
                {
                    _ProjectItem = MpsPlanProjectRef.Instance[iPid, false];
                }
                else
                {
                    _ProjectItem = null;
                }
            }
        }

        private SelsaRo.U8.BAS.BE.TimeBucketRefItem _TbItem;
        private SelsaRo.U8.BAS.BE.PlanCodeRefItem _PlanCodeItem;

        /// <summary>
        /// The string form of the project id, or an empty string when no valid project is held;
        /// GetDetailListParasHt passes this string on.
        /// </summary>
        public override string ProjectId
        {
            get
            {
                if (BASBEValidater.IsValidMpsPlanProject(_ProjectItem))
                {
                    return _ProjectItem.ProjectId.ToString();
                }

                return string.Empty;
            }
        }

        private SelsaRo.U8.BAS.BE.MpsPlanProjectRefItem _ProjectItem;

        public string sCode
        {
            get { return __sCode; }
            set { __sCode = value; }
        }

        public string eCode
        {
            get { return __eCode; }
            set { __eCode = value; }
        }

        /// <summary>
        /// The public field and the sPlanner property share one value, so either one sets the bound
        /// sent by LoadConditionData.
        /// </summary>
        public string _splanner = string.Empty;
        public string sPlanner
        {
            get { return _splanner; }
            set { _splanner = value; }
        }

        public string _eplanner = string.Empty;
        public string ePlanner
        {
            get { return _eplanner; }
            set { _eplanner = value; }
        }

        public void ReSet()
        {
            MRPExecutor.BFMrpProcess_RefreshOnlineOrder(this);
        }

        /// <summary>
        /// Runs the query again on each call and turns the first result table into XML; it returns
        /// an empty string when the query gives no DataSet or no tables.
        /// </summary>
        public string GetQueryXML()
        {
            DataSet ds = LoadConditionData();
            if (ds == null || ds.Tables.Count <= 0)
            {
                return string.Empty;
            }
            // LoadConditionData returns _QueryData itself, so this is the table that was just
            // checked.
            return ToRecordSet.DataTableToXml(_QueryData.Tables[0], true);
        }

        DataSet _QueryData;

        public DataSet LoadConditionData()
        {
            Hashtable ht = new Hashtable();
            ht.Add("mpsFlag", __mpsFlag);
            ht.Add("version", _version);
            ht.Add("sCode", __sCode);
            ht.Add("eCode", __eCode);
            ht.Add("sInvAddCode", __sInvAddCode);
            ht.Add("eInvAddCode", __eInvAddCode);
            ht.Add("sInvName", __sInvName);
            ht.Add("eInvName", __eInvName);
            ht.Add("sInvStd", __sInvStd);
            ht.Add("eInvStd", __eInvStd);
            ht.Add("sPlanner", _splanner);
            ht.Add("ePlanner", _eplanner);

            // Without a valid project the query gets projectid -1 instead of a real id.
            if (!BASBEValidater.IsValidMpsPlanProject(_ProjectItem))
            {
                ht.Add("projectid", -1);
            }
            else
            {
                ht.Add("projectid", _ProjectItem.ProjectId);
            }

            _QueryData = MPSExecutor.BFMps_MP04003GetPartIds(ht, this);

            // The selcol column is added only when there is exactly one table and it does not have
            // the column yet; DataColumnCollection.Add throws on a duplicate name, so repeated
            // loads rely on this check.
            if (_QueryData != null && _QueryData.Tables.Count == 1 && !_QueryData.Tables[0].Columns.Contains("selcol"))
            {
                _QueryData.Tables[0].Columns.Add("selcol", typeof(string));
            }

            return _QueryData;
        }

        int _currentPart;
        /// <summary>
        /// A linear search of the first query table: the first row whose PartId equals the argument
        /// gives its index and the table's DefaultView to the parameter schema. If _QueryData is
        /// null or no row matches, nothing is loaded and the entry data stays as it was.
        /// </summary>
        public void LoadDataByPartId(int PartId)
        {
            _currentPart = PartId;

            Hashtable ht;
            TotalQueryParaSchema paraSchema = new TotalQueryParaSchema();
            paraSchema.ProjectItem = _ProjectItem;
            paraSchema.TimeBucketItem = _TbItem;
            paraSchema.Version = _version;
            if (_QueryData != null)
            {
                for (int i = 0; i < _QueryData.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = _QueryData.Tables[0].Rows[i];
                    // The PartId column must hold boxed int values, since this unboxing cast
                    // throws for any other type.
                    if (PartId == (int)dr["PartId"])
                    {
                        paraSchema.AboveDetailCurrentRowIndex = i;
                        paraSchema.AboveDetailData = _QueryData.Tables[0].DefaultView;
                        paraSchema.AboveHeadRow = null;
                        ht = paraSchema.GetHashPara();
                        InitEntryData(ht);
                        return;
                    }
                }
            }
        }

        //根据需求单子表行索引传递查询需求来源的参数
        public Hashtable GetDetailListParasHt()
        {
            // ProjectId goes in as a string, empty when there is no project; the part and detail
            // values come from inherited members.
            Hashtable ht = new Hashtable();

            ht.Add("ProjectId", ProjectId);
            ht.Add("PartId", PartId);
            ht.Add("SoType", __detailDSoType);
            ht.Add("SoDId", __detailDSoDId);
            ht.Add("StartDate", __detailDSDate);
            ht.Add("EndDate", __detailDEDate);

            return ht;
        }

        public override void LoadById(object Id)
        {
            // Convert.ToInt32 throws on an id that is not numeric, so no part is looked up then.
            LoadDataByPartId(Convert.ToInt32(Id));
        }

        #region IBillCommand 成员

        SelsaRo.U8.WELNOREN.DP.IDataLoad IBillCommand.DataLoader
        {
            // The command's data loader is this query object itself.
            get { return this; }
        }

        /// <summary>
        /// Delete, edit, new and undo do nothing, and Save always returns 0.
        /// </summary>
        void IBillCommand.Delete() { }

        void IBillCommand.DeleteDetail(int row) { }

        void IBillCommand.Edit() { }

        void IBillCommand.New() { }

        int IBillCommand.Save() { return 0; }

        void IBillCommand.Undo() { }

        #endregion
    }
}
