/*
 * Backs a material-requirement query screen. The client sets head criteria through the string
 * properties, and the framework then calls _LoadData to fetch matching parts from the MPS service.
 * The detail properties edit sales-order fields on the current result row. Plan type (MpsFlag),
 * plan code and plan project are kept consistent: changing the type picks a default plan code, and
 * SetRefItem loads the matching project. Setting sCode and eCode to the same item code can derive
 * all three from that item. GetEntryData records the current detail row and packs the parameters
 * that drill-down screens such as MP04003_Detail read back.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// 物料需求查询类
    /// </summary>
    public class MP04003 : DPQuery
    {
        #region 成员变量
        /// <summary>
        /// Result set from the last _LoadData. Its first table backs the detail properties and the
        /// drill-down view, so both need a load first.
        /// </summary>
        private DataSet __ds;
        /// <summary>
        /// Plan project belonging to the selected plan code, or null. Its ProjectId is sent as the
        /// project filter, with -1 when it is not valid.
        /// </summary>
        private MpsPlanProjectRefItem _ProjectItem;
        /// <summary>
        /// Selected plan code; SetRefItem only stores one whose PlanType equals __mpsFlag.
        /// </summary>
        private PlanCodeRefItem _PlanCodeItem;
        private EnumPlanType __mpsFlag = EnumPlanType.SalePlan;
        private string __sCode = string.Empty;
        private string __eCode = string.Empty;
        private string __sInvAddCode = "";
        private string __eInvAddCode = "";
        private string __sInvName = "";
        private string __eInvName = "";
        private string __sInvStd = "";
        private string __eInvStd = "";
        /// <summary>
        /// Selected time bucket; it is null whenever the query type is MP or no code was given.
        /// </summary>
        private TimeBucketRefItem tbItem;
        private EnumMpsScheduleQueryType __selType = EnumMpsScheduleQueryType.MP;
        private EnumScheduleVersion _version = EnumScheduleVersion.SCH;
        /// <summary>
        /// Cached row for _irow, so repeated property reads on the same row skip the table lookup.
        /// </summary>
        private DataRow _detailrow;
        public string _splanner = string.Empty;
        public string _eplanner = string.Empty;
        #endregion

        #region 构造函数
        public MP04003()
            : base("MPS")
        {
        }
        #endregion

        #region 属性

        /// <summary>
        /// Plan type on the head. The getter returns its display text; the setter maps "1" to
        /// ProductPlan and any other string to SalePlan.
        /// </summary>
        public string MpsFlag
        {
            get
            {
                if (object.Equals(__mpsFlag, null))
                {
                    __mpsFlag = EnumPlanType.SalePlan;
                }
                return _GetDisplayValue(__mpsFlag);
            }
            set
            {
                if (value == "1")
                {
                    __mpsFlag = EnumPlanType.ProductPlan;
                }
                else
                {
                    __mpsFlag = EnumPlanType.SalePlan;
                }
                // When the current plan code is missing or belongs to the other type, the server's
                // default plan code for the new type is used instead. If there is none (id 0 or
                // less), plan code and project are both cleared, so no mismatched pair is left
                // behind.
                if (!BASBEValidater.IsValidPlanCode(_PlanCodeItem) || __mpsFlag != _PlanCodeItem.PlanType)
                {
                    int PlanCodeId = MPSExecutor.BFPlanCode_GetDefaultIdByPlanType(__mpsFlag, this);
                    if (PlanCodeId > 0)
                    {
                        SetRefItem(PlanCodeId);
                    }
                    else
                    {
                        _PlanCodeItem = null;
                        _ProjectItem = null;
                    }
                }
            }
        }
        /// <summary>
        /// Setting either bound reruns SetQueryConditionByInvCode, which only acts once both bounds
        /// hold the same code.
        /// </summary>
        public string sCode
        {
            get { return __sCode; }
            set
            {
                __sCode = value;
                SetQueryConditionByInvCode();
            }
        }
        public string eCode
        {
            get { return __eCode; }
            set
            {
                __eCode = value;
                SetQueryConditionByInvCode();
            }
        }
        /// <summary>
        /// This and the remaining range bounds are stored as given. They only reach the service in
        /// _LoadData and are not written into the head XML.
        /// </summary>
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
        /// "2" selects TB and any other string selects MP. TbCode's setter depends on this value,
        /// so selType has to be set before TbCode.
        /// </summary>
        public string selType
        {
            get
            {
                if (object.Equals(__selType, null))
                {
                    __selType = EnumMpsScheduleQueryType.MP;
                }
                return this._GetDisplayValue(__selType);
            }
            set
            {
                if (value == "2")
                {
                    __selType = EnumMpsScheduleQueryType.TB;
                }
                else
                {
                    __selType = EnumMpsScheduleQueryType.MP;
                }
            }

        }

        /// <summary>
        /// 时段编码
        /// </summary>
        public string TbCode
        {
            get
            {
                if (tbItem == null)
                {
                    return string.Empty;

                }
                else
                {

                    return tbItem.TbCode;

                }
            }
            // With type MP or an empty code, the bucket is cleared and the value ignored.
            // Otherwise the code is resolved to an id, and an unknown code (id 0 or less) raises a
            // UIP exception carrying the code.
            set
            {
                if (__selType == EnumMpsScheduleQueryType.MP || value == string.Empty)
                {
                    tbItem = null;
                    return;
                }
                int tbId = MPSExecutor.BFTimeBucket_GetTbIdByCode(value, this);
                if (tbId <= 0)
                {
                    string ecode = @"U8.MPS.1015002";
                    object[] args = { value };
                    throw new SelsaRo.U8.Framework.Exceptions.UIP.UIPException(CResource.CreateResource(ecode, args));
                }
                tbItem = TimeBucketRef.Instance[tbId];
            }
        }

        /// <summary>
        /// 时段描述
        /// </summary>
        public string TbDesc
        {
            get
            {
                if (tbItem == null)
                {
                    return string.Empty;

                }
                else
                {

                    return tbItem.Description;

                }
            }
        }

        /// <summary>
        /// "2" selects the backup schedule BAK and anything else the current schedule SCH.
        /// _LoadData, _SetCustInfo and the drill-down all read this choice.
        /// </summary>
        public string Version
        {
            get
            {
                if (object.Equals(_version, null))
                {
                    _version = EnumScheduleVersion.SCH;
                }
                return _GetDisplayValue(_version);
            }
            set
            {
                if (value == "2")
                {
                    _version = EnumScheduleVersion.BAK;
                }
                else
                {
                    _version = EnumScheduleVersion.SCH;
                }
            }
        }

        public string PlanCode
        {
            get
            {
                if (object.Equals(_PlanCodeItem, null))
                {
                    return string.Empty;
                }
                return _PlanCodeItem.PlanCode;
            }
            // An empty code clears only the plan code; the project reference and plan type keep
            // their values. A non-empty code must resolve to an id above 0, and SetRefItem then
            // rejects it unless its type matches MpsFlag, so MpsFlag has to be set first.
            set
            {
                if (value.Length == 0)
                {
                    _PlanCodeItem = null;
                    return;
                }
                int PlanCodeId = MPSExecutor.BFPlanCode_GetIdByCode(value, this);
                if (PlanCodeId <= 0)
                {
                    string ecode = @"U8.MPS.1015080";
                    object[] args = { value };
                    throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(CResource.CreateResource(ecode, args));
                }
                SetRefItem(PlanCodeId);
            }
        }
        public string PlanDesc
        {
            get
            {
                // Description and type stay empty until a valid plan code is set.
                if (!BASBEValidater.IsValidPlanCode(_PlanCodeItem))
                {
                    return string.Empty;
                }
                return _PlanCodeItem.Description;
            }
        }
        public string PlanType
        {
            get
            {
                if (!BASBEValidater.IsValidPlanCode(_PlanCodeItem))
                {
                    return string.Empty;
                }
                return _PlanCodeItem.PlanType.ToString();
            }
        }
        /// <summary>
        /// Returns empty text without a valid plan code, and the display of false when there is a
        /// plan code but no valid project. Otherwise it returns the project's own active flag.
        /// </summary>
        public string ActiveFlag
        {
            get
            {
                if (!BASBEValidater.IsValidPlanCode(_PlanCodeItem))
                {
                    return string.Empty;
                }
                if (!BASBEValidater.IsValidMpsPlanProject(_ProjectItem))
                {
                    return _GetDisplayValue(false);
                }
                return _GetDisplayValue(_ProjectItem.ActiveFlag);
            }
        }

        public string sPlanner
        {
            get { return _splanner; }
            set { _splanner = value; }
        }

        public string ePlanner
        {
            get { return _eplanner; }
            set { _eplanner = value; }
        }

        #region Detail属性
        /// <summary>
        /// Row of the first result table at the framework's current detail row. _irow remembers the
        /// last index, so a read on a different row fetches that row again. _LoadData resets _irow
        /// to -1, so the cache never survives a reload.
        /// </summary>
        DataRow _dsRow
        {
            get
            {
                if (this._CurrentDetailPropertyRow == __ds.Tables[0].Rows.Count)
                {
                    _irow = this._CurrentDetailPropertyRow;
                    _detailrow = __ds.Tables[0].Rows[_irow];
                    return _detailrow;
                }
                if (_irow == this._CurrentDetailPropertyRow)
                {
                    return _detailrow;
                }
                _irow = this._CurrentDetailPropertyRow;
                _detailrow = __ds.Tables[0].Rows[_irow];
                return _detailrow;
            }
        }

        /// <summary>
        /// -1 means no row is cached.
        /// </summary>
        private int _irow = -1;

        /// <summary>
        /// The selection column has no editable content: reads give an empty string and writes are
        /// ignored.
        /// </summary>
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
        private string __detailsSoType
        {
            get
            {
                return _dsRow["sSoType"].ToString();
            }
            // Setting the same text again changes nothing. Otherwise the display text is converted
            // to its EnumMoSoType and both forms are stored. Order code, line id, line number and
            // customer are cleared, since they belonged to the previous type.
            set
            {
                if (_dsRow["sSoType"].ToString().Equals(value))
                {
                    return;
                }
                EnumMoSoType soType = (EnumMoSoType)_GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumMoSoType, value);
                
                _dsRow["sSoType"] = value;
                _dsRow["SoType"] = (byte)soType;
                _dsRow["SoCode"] = string.Empty;
                _dsRow["SoDId"] = 0;
                _dsRow["sSoSeq"] = "";
                _dsRow["SoSeq"] = 0;
                _dsRow["CusCode"] = string.Empty;
                _dsRow["CusName"] = string.Empty;
               
            }
        }
        private string __detailSoCode
        {
            get
            {
                if (_dsRow.IsNull("SoCode"))
                {
                    return string.Empty;
                }
                return _dsRow["SoCode"].ToString();
            }
            // An empty code clears the order link and customer. Otherwise the code is written
            // first because _SetCustInfo reads it from the row. If validation raises a business
            // exception, the previous code is put back and the exception passed on.
            set
            {
                if (_dsRow["SoCode"].ToString().Equals(value))
                {
                    return;
                }
                string oldVal = string.Empty;
                if (!_dsRow.IsNull("SoCode"))
                {
                    oldVal = _dsRow["SoCode"].ToString();
                }
                if (value == string.Empty)
                {
                    _dsRow["SoCode"] = string.Empty;
                    _dsRow["SoDId"] = 0;
                    _dsRow["CusCode"] = string.Empty;
                    _dsRow["CusName"] = string.Empty;
                    return;
                }
                _dsRow["SoCode"] = value;
                try
                {
                    _SetCustInfo();
                }
                catch (UFBusinessException be)
                {
                    _dsRow["SoCode"] = oldVal;
                    throw be;
                }
            }
        }
        private string __detailsSoSeq
        {
            get
            {
                return _dsRow["sSoSeq"].ToString();
            }
            // A non-empty value is parsed with Convert.ToInt32 before anything is written, so
            // non-numeric text throws with the row untouched. On a business exception from
            // _SetCustInfo the old number is restored: an old "3" with a rejected "5" gives back
            // "3" and 3, and with no old number both revert to empty and 0.
            set
            {
                if (_dsRow["sSoSeq"].ToString().Equals(value))
                {
                    return;
                }
                // -1 marks that there was no previous line number.
                int oldseq = -1;
                if (!_dsRow.IsNull("sSoSeq") && !_dsRow["sSoSeq"].ToString().Equals(string.Empty))
                {
                    oldseq = System.Convert.ToInt32(_dsRow["sSoSeq"]);
                }
                if (value == string.Empty)
                {
                    _dsRow["SoDId"] = 0;
                    _dsRow["SoSeq"] = 0;
                    _dsRow["sSoSeq"] = string.Empty;
                }
                else
                {
                    int seq = Convert.ToInt32(value);
                    _dsRow["sSoSeq"] = value;
                    _dsRow["SoSeq"] = seq;
                }
                try
                {
                    _SetCustInfo();
                }
                catch (UFBusinessException be)
                {
                    _dsRow["sSoSeq"] = oldseq < 0 ? string.Empty : oldseq.ToString();
                    _dsRow["SoSeq"] = oldseq < 0 ? 0 : oldseq;
                    throw be;

                }


            }
        }
        /// <summary>
        /// Customer fields are read-only here; _SetCustInfo and the order-type setter fill them.
        /// </summary>
        private string __detailCusCode
        {
            get
            {

                return _dsRow["CusCode"].ToString();

            }
        }
        private string __detailCusName
        {
            get
            {
                return _dsRow["CusName"].ToString();
            }

        }
        /// <summary>
        /// Read-only Police value; Schedule_DetailPartQuery compares it with "PE" and "LP" to
        /// decide which order line id it sends.
        /// </summary>
        private string __detailPolice
        {
            get
            {
                return _dsRow["Police"].ToString();
            }
        }

        #endregion
        #endregion

        #region 方法

        /// <summary>
        /// 将声明式属性集传入客户端，客户端将根据内容生成界面
        /// </summary>
        /// <param name="schemaName">架构名称</param>
        /// <param name="dataXml">需求Schema生成的Xml数据</param>
        /// <returns>返回成功 是true 否则false</returns>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            // Builds a single head row named MP04003Head from the property getters, so plan and
            // time-bucket fields appear as display text. The add-code, name, spec and planner
            // ranges are not included.
            schemaName = "MP04003Head";

            XmlDataCreator creator = new XmlDataCreator();

            creator.NewDataRow();

            creator.AddData("MpsFlag", MpsFlag);

            creator.AddData("sCode", sCode);
            creator.AddData("eCode", eCode);

            creator.AddData("selType", selType);
            creator.AddData("TbCode", TbCode);
            creator.AddData("TbDesc", TbDesc);
            creator.AddData("Version", Version);
            creator.AddData("PlanCode", PlanCode);
            creator.AddData("PlanDesc", PlanDesc);
            creator.AddData("ActiveFlag", ActiveFlag);
            creator.AddData("PlanType", PlanType);
            creator.AddData("editprop", string.Empty);

            creator.EndDataRow();

            dataXml = creator.PushData();

            return true;

        }

        /// <summary>
        /// 获取查询结果集
        /// </summary>
        /// <returns>返回查询结果集</returns>
        protected override DataSet _LoadData()
        {
            // Resets the row cache, since the table is replaced below.
            _irow = -1;
            if (__eCode.Equals(string.Empty))
            {
                __eCode = string.Empty;
            }

            // Criteria go to the service by key; a missing or invalid project is sent as projectid
            // -1.
            Hashtable ht = new Hashtable();
            ht.Add("mpsFlag", __mpsFlag);
            ht.Add("sCode", __sCode);
            ht.Add("eCode", __eCode);
            ht.Add("sInvAddCode", __sInvAddCode);
            ht.Add("eInvAddCode", __eInvAddCode);
            ht.Add("sInvName", __sInvName);
            ht.Add("eInvName", __eInvName);
            ht.Add("sInvStd", __sInvStd);
            ht.Add("eInvStd", __eInvStd);
            ht.Add("version", _version);
            ht.Add("sPlanner", _splanner);
            ht.Add("ePlanner", _eplanner);
            if (!BASBEValidater.IsValidMpsPlanProject(_ProjectItem))
            {
                ht.Add("projectid", -1);
            }
            else
            {
                ht.Add("projectid", _ProjectItem.ProjectId);
            }

            __ds = MPSExecutor.BFMps_MP04003GetPartIds(ht, this);
            DataTable dt = __ds.Tables["MP04003"];
            // Display columns that the service result does not carry are added before the rows are
            // filled. The raw InvAttr, iRounded and iMerge columns are kept beside them.
            dt.Columns.Add("CusCode", typeof(string));
            dt.Columns.Add("CusName", typeof(string));
            dt.Columns.Add("InvAtt", typeof(string));
            dt.Columns.Add("Rounded", typeof(string));
            dt.Columns.Add("Merge", typeof(string));
            dt.Columns.Add("sSoType", typeof(string));
            dt.Columns.Add("sSoSeq", typeof(string));
            dt.Columns.Add("selcol", typeof(string));
            int iTemp;
            foreach (DataRow dr in __ds.Tables["MP04003"].Rows)
            {
                iTemp = System.Convert.ToInt32(dr["InvAttr"]);
                dr["InvAtt"] = _GetDisplayValue((EnumPartType)iTemp);
                // iRounded and iMerge hold integers where any nonzero value counts as true, so 1
                // displays as true and 0 as false.
                iTemp = System.Convert.ToInt32(dr["iRounded"]);
                dr["Rounded"] = _GetDisplayValue(System.Convert.ToBoolean(iTemp));
                iTemp = System.Convert.ToInt32(dr["iMerge"]);
                dr["Merge"] = _GetDisplayValue(System.Convert.ToBoolean(iTemp));
                // Every loaded row starts with order type None and no order selected; the type is
                // then chosen through the detail properties.
                EnumMoSoType soType = EnumMoSoType.None;
                dr["SoType"] = (byte)soType;
                dr["sSoType"] = _GetDisplayValue(soType);
                dr["selcol"] = string.Empty;
            }
            return __ds;
        }

        /// <summary>
        ///刷新当前订单
        /// </summary>
        public void ReSet()
        {
            // Asks the MRP service to refresh online orders for this context; no local state
            // changes.
            MRPExecutor.BFMrpProcess_RefreshOnlineOrder(this);
        }

        /// <summary>
        ///保存,客户端调用保存界面后调用 
        /// </summary> 
        protected override int _Save()
        {
            // Nothing is persisted here: save returns 0, and undo and delete do nothing.
            return 0;
        }

        protected override void _UnDo()
        {
        }

        protected override void _Delete(int row)
        {
        }
        /// <summary>
        /// Fills customer code, name and order line id for the current row from its order type,
        /// code and line number. It returns quietly while the code, line number or type is
        /// incomplete, so partial entry is allowed. It throws a business exception when the order
        /// header or line does not exist, or when the line is absent from the chosen schedule
        /// version and project.
        /// </summary>
        private void _SetCustInfo()
        {
            if (_dsRow.IsNull("SoCode"))
            {
                return;
            }
            int iTemp;
            EnumMoSoType type = (EnumMoSoType)(Byte)_dsRow["SoType"];
            string code = _dsRow["SoCode"].ToString();
            if (code.Equals(string.Empty))
            {
                return;
            }
            bool exist = false;
            int seq;
            Hashtable ht = new Hashtable();
            SalesOrderRefItem soitem;
            TrdSalesOrderRefItem ssoitem;
            // Only SO and TrdSo orders are checked; any other type, including None, leaves the row
            // as it is.
            switch (type)
            {
                case EnumMoSoType.SO:
                    // Header lookup by code; an id below 1 means no such order exists.
                    iTemp = BASExecutor.BFSalesOrder_GetHIdByCode(code, this);

                    if (iTemp < 1)
                    {
                        string ecode = "U8.MOM.1013007";
                        object[] args = { code };
                        throw new UFBusinessException(CResource.CreateResource(ecode, args));
                    }
                    if (_dsRow.IsNull("sSoSeq"))
                    {
                        return;
                    }
                    // A missing or non-positive line number stops here, before any line lookup.
                    seq = (int)_dsRow["SoSeq"];
                    if (seq <= 0 || code.Equals(string.Empty))
                    {
                        return;
                    }
                    // The line is looked up by order code and line number, not by id.
                    soitem = SalesOrderRef.Instance[code, seq];
                    if (!BASBEValidater.IsValidSalesOrder(soitem))
                    {
                        string ecode = "U8.MOM.1013055";
                        object[] args = { seq };
                        throw new UFBusinessException(CResource.CreateResource(ecode, args));
                    }
                    // The line must also appear in the schedule of the selected version and
                    // project, with -1 sent when there is no project.
                    ht.Add("Version", _version);
                    ht.Add("SoType", (byte)EnumMoSoType.SO);
                    ht.Add("SoDId", soitem.SoDId);
                    ht.Add("ProjectId", BASBEValidater.IsValidMpsPlanProject(_ProjectItem) ? _ProjectItem.ProjectId : -1);
                    exist = MPSExecutor.BFMps_MP04003IsSoExist(ht, this);
                    if (!exist)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015066"));
                    }
                    _dsRow["CusCode"] = (soitem.CustomCode);
                    if (!soitem.IsPropertyNull("CustomName"))
                    {
                        _dsRow["CusName"] = (soitem.CustomName);
                    }
                    else
                    {
                        _dsRow["CusName"] = string.Empty;
                    }
                    // SoDId keeps the order line id that the drill-down later sends.
                    _dsRow["SoDId"] = soitem.SoDId;
                    break;
                case EnumMoSoType.TrdSo:
                    // Follows the same steps as the sales-order case, using the TrdSo lookups and
                    // messages.
                    iTemp = BASExecutor.BFExOrder_GetHIdByCode(code, this);
                    if (iTemp < 1)
                    {
                        string ecode = "U8.MOM.1013062";
                        object[] args = { code };
                        throw new UFBusinessException(CResource.CreateResource(ecode, args));
                    }
                    if (_dsRow.IsNull("sSoSeq"))
                    {
                        return;
                    }
                    seq = System.Convert.ToInt32(_dsRow["SoSeq"]);
                    if (seq <= 0 || code.Equals(string.Empty))
                    {
                        return;
                    }
                    ssoitem = TrdSalesOrderRef.Instance[code, seq];
                    if (!BASBEValidater.IsValidTrdSalesOrder(ssoitem))
                    {
                        string ecode = "U8.MOM.1013063";
                        object[] args = { code, seq };
                        throw new UFBusinessException(CResource.CreateResource(ecode, args));
                    }
                    ht.Add("Version", _version);
                    ht.Add("SoType", (byte)EnumMoSoType.TrdSo);
                    ht.Add("SoDId", ssoitem.SoDId);
                    ht.Add("ProjectId", BASBEValidater.IsValidMpsPlanProject(_ProjectItem) ? _ProjectItem.ProjectId : -1);
                    exist = MPSExecutor.BFMps_MP04003IsSoExist(ht, this);
                    if (!exist)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015066"));
                    }
                    _dsRow["CusCode"] = (ssoitem.CustomCode);
                    if (ssoitem.CustomName != null)
                    {
                        _dsRow["CusName"] = (ssoitem.CustomName);
                    }
                    else
                    {
                        _dsRow["CusName"] = string.Empty;
                    }
                    _dsRow["SoDId"] = ssoitem.SoDId;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// For a positive id, stores the plan code and looks up its plan project, which becomes
        /// null when none exists; an id of 0 or less does nothing. A plan code whose type differs
        /// from __mpsFlag raises a business exception and leaves both references unchanged.
        /// </summary>
        private void SetRefItem(int PlanCodeId)
        {
            if (PlanCodeId > 0)
            {
                PlanCodeRefItem item = PlanCodeRef.Instance[PlanCodeId, false];
                if (item.PlanType != __mpsFlag)
                {
                    throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(CResource.CreateResource("U8.MPS.1015081"));
                }

                _PlanCodeItem = item;
                int PlanProjectId = MPSExecutor.BFPlanProject_GetIdByPlanCodeId(PlanCodeId, this);
                if (PlanProjectId > 0)
                {
                    _ProjectItem = MpsPlanProjectRef.Instance[PlanProjectId, false];
                }
                else
                {
                    _ProjectItem = null;
                }
            }
        }


        /// <summary>
        /// Records the row for the drill-down, then packs parameters by entry type. "PlanProject"
        /// gives the project, "Detail" and "Total" give the schedule query schema, and any other
        /// type returns an empty table.
        /// </summary>
        public override System.Collections.Hashtable GetEntryData(string entryType, int row)
        {
            this._CurrentDetailPropertyRow = row;
            Hashtable ht = new Hashtable();

            if (entryType == "PlanProject")
            {
                ReadyPlanProjectParas(ht);
            }

            if ((entryType == "Detail") || (entryType == "Total"))
            {
                ReadySchParas(ht);
            }

            return ht;

        }

        /// <summary>
        /// 准备计划方案参数并检查
        /// </summary>
        /// <param name="paraHt">参数数据结构</param>
        private void ReadyPlanProjectParas(Hashtable paraHt)
        {
            paraHt.Add("ProjectItem", _ProjectItem);
            CheckerHelper.CheckEntryProjectParas(paraHt);
        }

        /// <summary>
        /// 腾挪计划里整个汇总或整个明细显示时，需要参数生成相应的查询Schema,再组织相应的sql语句
        /// </summary>
        private void ReadySchParas(Hashtable paraHt)
        {
            // The drill-down receives the result table's DefaultView with the current row index,
            // so the index is read against the view's order. Schedule_DetailPartQuery takes the
            // row back out the same way.
            ScheduleQuery.ParaSchema.TotalQueryParaSchema pSchema = new ScheduleQuery.ParaSchema.TotalQueryParaSchema();
            pSchema.ProjectItem = this._ProjectItem;
            pSchema.AboveDetailData = this.__ds.Tables[0].DefaultView;
            pSchema.AboveDetailCurrentRowIndex = this._CurrentDetailPropertyRow;
            pSchema.Version = this._version;
            pSchema.TimeBucketItem = tbItem;
            pSchema.DataSortMgr = this.DataSortMgr;

            Hashtable ht = pSchema.GetHashPara();
            foreach (object v in ht.Keys)
            {
                paraHt.Add(v, ht[v]);
            }

            // Checks the gathered parameters before they are returned to the client.
            CheckerHelper.CheckEntrySchPartQuery(paraHt);
        }

        #endregion

        #region 项目编码输入不为空的情况下查询时，需要将定位方案类型编码设置为输入的那个计划类型
        /// <summary>
        /// 根据料品信息设置是销售还是生产
        /// </summary>
        private void SetQueryConditionByInvCode()
        {
            // Acts only when no plan code is chosen and both bounds name the same item. For
            // example, sCode "A01" with eCode "A01" applies, while "A01" to "A09" changes nothing.
            if (this.PlanCode != string.Empty)
            {
                return;
            }
            if (this.sCode == string.Empty
                || this.eCode == string.Empty
                || !this.sCode.Equals(eCode))
            {
                return;
            }
            // The item's own MPS flag picks product or sale plan, and version and query type are
            // reset to SCH and MP.
            InventoryRefItem item = InventoryRef.Instance[this.sCode];
            if ((int)item.MpsFlag == (int)EnumPlanType.ProductPlan)
            {
                this.__mpsFlag = EnumPlanType.ProductPlan;
            }
            else
            {
                this.__mpsFlag = EnumPlanType.SalePlan;
            }

            this._version = EnumScheduleVersion.SCH;
            this.__selType = EnumMpsScheduleQueryType.MP;
            // The active plan project for that type supplies the plan code. With none, only the
            // project is cleared and the plan code stays empty.
            int projectId = MPSExecutor.BFPlanProject_GetIdByActiveFlag(this.__mpsFlag, this);
            if (projectId <= 0)
            {
                this._ProjectItem = null;
                return;
            }
            this._ProjectItem = MpsPlanProjectRef.Instance[projectId];
            this.SetRefItem(this._ProjectItem.PlanCodeId);
        }
        #endregion
    }
}
