/*
 * Query form for sales order lines in planning. Header properties hold order-number ranges, plan
 * type, time bucket, order kind, data version and the selected plan code with its plan project.
 * _LoadData passes the raw field values in a hashtable to the MPS service and adds an empty selcol
 * value to each returned row. SetRefItem keeps plan type and plan code matched: it rejects a plan
 * code of the other type and looks up the plan project for it. GetEntryData passes the project,
 * and for drill-down the loaded rows with the current row, to the next form. Save, undo and delete
 * do nothing.
 */
using System;
using System.Data;
using System.Collections;

using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.Common;
using WELNORENException= SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// 销售订单 的摘要说明
    /// </summary>
    public class MP04002 : DPQuery
    {
        #region private fields
        /// <summary>
        /// Plan project of the selected plan code, or null when none exists, in which case
        /// _LoadData sends -1 as projectId.
        /// </summary>
        private BAS.BE.MpsPlanProjectRefItem _ProjectItem;
        /// <summary>
        /// 规划方案
        /// </summary>
        private SelsaRo.U8.BAS.BE.PlanCodeRefItem _PlanCodeItem;
        /// <summary>
        /// Plan type that filters the query and must equal the selected plan code's type; it starts
        /// as MRP, matching the default plan code the constructor looks up.
        /// </summary>
        private EnumPlanType __mpsFlag = EnumPlanType._MRP;
        /// <summary>
        /// Last loaded result; ReadySchParas reads its first table, so detail and total entry
        /// expect _LoadData to have run.
        /// </summary>
        private DataSet __sch;
        /// <summary>
        /// Plan type that was in effect at the last load, recorded by _LoadData.
        /// </summary>
        private EnumPlanType _entrympsFlag = EnumPlanType._MRP;
        private string __sSoCode = string.Empty;
        private string __eSoCode = string.Empty;
        private string __sExCode = string.Empty;
        private string __eExCode = string.Empty;
        /// <summary>
        /// Query kind; while it is _PureSONo, the TbCode setter blanks the bucket code.
        /// </summary>
        private EnumMpsScheduleQueryType  __selType = EnumMpsScheduleQueryType._PureSONo;
        private string __tbCode = string.Empty;
        private EnumSoType _sotype = EnumSoType._MPS;
        private EnumScheduleVersion _version = EnumScheduleVersion._Input;
        /// <summary>
        /// Time-bucket item; TbCode and TbDesc read empty unless it passes the validity check.
        /// </summary>
        private BAS.BE.TimeBucketRefItem _tbItem;
        #endregion
		public MP04002()
            : base(  "MPS"  )
        {
            // Preselects the default MRP plan code; when the lookup returns zero or less, no plan
            // code or project is set.
            int planCodeId = MPSExecutor.BFPlanCode_GetDefaultIdByPlanType(EnumPlanType._MRP, this);
            if (planCodeId > 0)
                SetRefItem(planCodeId);
        }
		#region
	    /// <summary>
        /// 规划类型
        /// </summary>
		public string  MpsFlag
		{
			get
            {
                return _GetDisplayValue(__mpsFlag);
            }
            set
            {
                // Only "1" means MPS; any other value, including null, means MRP.
                if(value == "1")
                {
                    __mpsFlag = EnumPlanType._MPS;
                }
                else
                {
                    __mpsFlag=EnumPlanType._MRP;
                }

                // When no plan code is held or the type changed, the default plan code of the new
                // type is loaded. If there is none, plan code and project are both cleared, so a
                // plan of the old type is not kept.
                if (_PlanCodeItem == null || __mpsFlag != _PlanCodeItem.PlanType)
                {
                    int planCodeId = MPSExecutor.BFPlanCode_GetDefaultIdByPlanType(__mpsFlag, this);
                    if (planCodeId > 0)
                    {
                        SetRefItem(planCodeId);
                        return;
                    }
                    _PlanCodeItem = null;
                    _ProjectItem = null;
                }
            }
		}
		/// <summary>
		/// 起始销售订单号
		/// </summary>
		public string  sSoCode
		{
            get { return __sSoCode; }
            set { __sSoCode = value; }
		}
		/// <summary>
		/// 终止销售订单号
		/// </summary>
		public string  eSoCode
		{
            get { return __eSoCode; }
            set { __eSoCode = value; }
		}
		/// <summary>
		/// 起始外厂订单号
		/// </summary>
		public string  sExCode
		{
            get { return __sExCode; }
            set { __sExCode = value; }
		}
		/// <summary>
		/// 终止外厂订单号
		/// </summary>
		public string  eExCode
		{
            get { return __eExCode; }
            set { __eExCode = value; }
		}
		/// <summary>
		/// 查询类型
		/// </summary>
		public string  selType
		{
            get
            {
                return _GetDisplayValue(__selType);
            }
            set
            {
                // Only "2" selects the time-bucket query; anything else is the pure order-number
                // query.
                if (value == "2")
                {
                    __selType = EnumMpsScheduleQueryType._SoTimeBucket;
                }
                else
                {
                    __selType = EnumMpsScheduleQueryType._PureSONo;
                }
            }
		}
		/// <summary>
		/// 指定时区
		/// </summary>
		public string  TbCode
		{
            get
            {
                if (!BAS.BE.BASBEValidater.IsValidTimeBucket(_tbItem))
                    return string.Empty;
                return __tbCode;
            }
            set
            {
                // In pure order-number mode the code is blanked and _tbItem is left as it was, so
                // the result depends on selType having been set first.
                if (__selType == EnumMpsScheduleQueryType._PureSONo)
                {
                    __tbCode = string.Empty;
                    return;
                }

                BAS.BE.TimeBucketRefItem tbItem
                  = BAS.BE.TimeBucketRef.Instance[value];
                // An invalid lookup clears _tbItem, then the reference check runs on the raw
                // value; if it does not throw, the code and the looked-up item are both stored.
                if (!BAS.BE.BASBEValidater.IsValidTimeBucket(tbItem))
                {
                    _tbItem = null;
                }

                WELNOREN.BR.BRReferenceBEChecker.TimeBucketCheck(value);

                __tbCode = value;
                _tbItem = tbItem;
            }
		}
		/// <summary>
		/// 时区说明
		/// </summary>
		public string TbDesc
		{
            get
            {
                if (!BAS.BE.BASBEValidater.IsValidTimeBucket(_tbItem))
                    return string.Empty;
                return _tbItem.Description;
            }
		}
		/// <summary>
		/// 订单性质
		/// </summary>
		public string SoType
		{
            get
            {
                // Only _MRP maps to the MRP display item; _MPS and _None both display as the MPS
                // order kind.
                EnumMPSoType item = EnumMPSoType._MPSo;
                switch (_sotype)
                {
                    case EnumSoType._MRP:
                        item = EnumMPSoType._MRPo;
                        break;
                }
                return _GetDisplayValue(item);
         }
            set
            {
                // "3" means MRP orders, "2" means MPS orders, and anything else gives _None, which
                // the getter still shows as MPS.
                if (value == "3")
                {
                    _sotype = EnumSoType._MRP;
                    return;
                }
                if (value == "2")
                {
                    _sotype = EnumSoType._MPS;
                    return;
                }
                _sotype = EnumSoType._None;
         }
		}
		/// <summary>
		/// 数据来源
		/// </summary>
        public string Version
        {
            get
            {
                if (object.Equals(_version, null))
                {
                    _version = EnumScheduleVersion._Input;
                }
                return _GetDisplayValue(_version);
            }
            set
            {
                // "2" selects the updated version; any other value selects input data.
                if (value == "2")
                {
                    _version = EnumScheduleVersion._update;
                    return;
                }
                _version = EnumScheduleVersion._Input;
                return;
            }
		}

        #region 置灰属性，实际为查询SoCode的计划方案属性
        /// <summary>
        /// 规划方案编码
        /// </summary>
        public string PlanCode
        {
            get
            {
                return _PlanCodeItem == null ?
                    string.Empty : _PlanCodeItem.PlanCode ;
                
            }
            set
            {
                // Empty text clears the plan code but leaves _ProjectItem as it was. Otherwise the
                // code is checked, then resolved to an id for SetRefItem, which throws if the plan
                // type differs from MpsFlag.
                if (value.Length == 0)
                {
                    _PlanCodeItem = null;
                    return;
                }
                WELNOREN.BR.BRReferenceBEChecker.PlanCodeCheck(value);
                SetRefItem(BAS.BE.PlanCodeRef.Instance[value].PlanCodeId);
            }
        }
        /// <summary>
        /// 规划方案说明
        /// </summary>
        public string PlanDesc
        {
            get
            {
                return _PlanCodeItem == null ?
                    string.Empty : _PlanCodeItem.Description;
            }
        }
        ///<summary>
        ///规划类型
        ///</summary>
        public string PlanType
        {
            get
            {
                // The enum name from ToString is returned, not a display value as in the other
                // properties.
                return _PlanCodeItem == null ?
                    string.Empty : _PlanCodeItem.PlanType.ToString();
            }
        }
        /// <summary>
        /// 选用计划方案是否为激活方案
        /// </summary>        
        public string ActiveFlag
        {
            
            get
            {
                // No plan code reads as empty; a plan code without a project displays as inactive.
                if (_PlanCodeItem == null)
                    return string.Empty;
                if (this._ProjectItem == null)
                    return _GetDisplayValue(false);
                else
                    return _GetDisplayValue(_ProjectItem.ActiveFlag);
            }
        }

        #endregion
        private string __detailselcol
        {
            get
            {
                return string.Empty;
            }
            set
            {
               
            }
        }
		#endregion
		#region implement of method
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            // Builds the one header row from the display getters, so TbCode and TbDesc are written
            // empty while the bucket item is invalid.
            schemaName = "MP04002Head";
            XmlDataCreator mstCreator = new XmlDataCreator();
            mstCreator.NewDataRow();
            mstCreator.AddData("MpsFlag", MpsFlag);
            mstCreator.AddData("sSoCode", sSoCode);
            mstCreator.AddData("eSoCode", eSoCode);
            mstCreator.AddData("selType", selType);
            mstCreator.AddData("TbCode", TbCode);
            mstCreator.AddData("TbDesc", TbDesc);
            mstCreator.AddData("SoType", SoType);
            mstCreator.AddData("Version", Version);
            mstCreator.AddData("PlanCode", PlanCode);
            mstCreator.AddData("PlanDesc", PlanDesc);
            mstCreator.AddData("ActiveFlag", ActiveFlag);
            mstCreator.AddData("PlanType", PlanType);
            mstCreator.AddData("editprop", string.Empty);
            mstCreator.EndDataRow();
            dataXml = mstCreator.PushData();

            return true;
        }
        protected override DataSet _LoadData()
        {
            // The service receives raw enum and field values rather than display strings, and
            // projectId falls back to -1 when no project is selected.
            Hashtable sMPara1 = new Hashtable();
            sMPara1.Add("mpsFlag", __mpsFlag);
            sMPara1.Add("sSoCode", __sSoCode);
            sMPara1.Add("eSoCode", __eSoCode);
            sMPara1.Add("sExCode", __sExCode);
            sMPara1.Add("eExCode", __eExCode);
            sMPara1.Add("SoType", _sotype);
            sMPara1.Add("version", _version);
            if (_ProjectItem == null)
            {
                sMPara1.Add("projectId", -1);
            }
            else
            {

                sMPara1.Add("projectId", _ProjectItem.ProjectId);
            }          
            __sch = MPSExecutor.BFMps_MP04002GetSODs(sMPara1 , this);
           
            // Adds a selcol column when the result lacks one and blanks it on every row of the
            // first table.
            if( !__sch.Tables[0].Columns.Contains( "selcol" ) )
                __sch.Tables[0].Columns.Add( "selcol" );

            foreach (DataRow dr in __sch.Tables[0].Rows)
                dr["selcol"] = string.Empty;

            // Records which plan type the loaded rows belong to.
            _entrympsFlag = __mpsFlag;
            return __sch;
        }

		#region 重新计算MrpOnlineOrder表数据
		public void ReSet()
		{
            // Asks the MRP service to recompute the online order data; this form's rows are not
            // reloaded by the call.
            MRPExecutor.BFMrpProcess_RefreshOnlineOrder(this);
		}
        #endregion

        protected override int _Save()
        {
            // The form only queries: save reports 0, and undo and delete have no effect.
            return 0;
        }

        protected override void _UnDo()
        {
        }

        protected override void _Delete(int row)
        {
        }
        #endregion
        /// <summary>
        /// 设置规划方案及关联方案实体
        /// </summary>
        /// <param name="PlanCodeId"></param>
        private void SetRefItem(int PlanCodeId)
        {
            // Ids of zero or less are ignored, and the current plan code and project stay as they
            // are.
            if (PlanCodeId <= 0)
                return;
            BAS.BE.PlanCodeRefItem planCodeItem = BAS.BE.PlanCodeRef.Instance[PlanCodeId, false];
            // The plan code must be of the current MpsFlag type, otherwise a business exception is
            // thrown before any field changes.
            if (planCodeItem.PlanType != __mpsFlag)
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                    SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.MPS.1015081"));
            _PlanCodeItem = planCodeItem;

            // The project is looked up by plan code id; a non-positive result clears _ProjectItem.
            int pId = MPSExecutor.BFPlanProject_GetIdByPlanCodeId(PlanCodeId, this);
            if (pId > 0)
            {
                _ProjectItem = BAS.BE.MpsPlanProjectRef.Instance[pId, false];
                return;
            }
            _ProjectItem = null;
        }
        public override Hashtable GetEntryData(string entryType, int row)
        {
           // Stores the row as the current detail row, then fills parameters by entry type.
           // PlanProject passes the project, checked by CheckEntryProjectParas; Detail and Total
           // pass query parameters for the row. Any other type returns an empty table.
           _CurrentDetailPropertyRow=row ;
            Hashtable paraHt = new Hashtable();
            if (entryType == "PlanProject")
            {
                ReadyPlanProjectParas(paraHt);
            }
            if (entryType == "Detail" || entryType == "Total")
            {
                ReadySchParas(paraHt,row);
            }

            return paraHt;
        }
        private void ReadyPlanProjectParas(Hashtable paraHt)
        {
            paraHt.Add("ProjectItem", this._ProjectItem);
            CheckerHelper.CheckEntryProjectParas(paraHt);
        }
        private void ReadySchParas(Hashtable paraHt, int Row)
        {
            // Collects the project, the default view of the loaded rows with the row index, the
            // version, the bucket item and the sort manager. The schema's hashtable is then copied
            // into paraHt.
            ScheduleQuery.ParaSchema.TotalQueryParaSchema paraSchema = new ScheduleQuery.ParaSchema.TotalQueryParaSchema();
            paraSchema.ProjectItem = this._ProjectItem;
            paraSchema.AboveDetailData = __sch.Tables[0].DefaultView;
            paraSchema.AboveDetailCurrentRowIndex = Row;
            paraSchema.Version = _version;
            paraSchema.TimeBucketItem = _tbItem;
            paraSchema.DataSortMgr = DataSortMgr;
            Hashtable ht = paraSchema.GetHashPara();
            foreach (object key in ht.Keys)
            {
                paraHt.Add(key,ht[key]);
            }
        }
    }
}
