/*
 * Loads forecast detail rows for preview and runs batch close, revert, delete and re-average
 * actions on the rows the user ticks. Filter values arrive as strings through the query properties
 * and are kept in typed fields. _ApplyQueryXmlSchema sends them back to the client as one head XML
 * row, and _LoadData packs them into a Hashtable for MPSExecutor.BFMps_MP02002. The returned
 * DataSet is held in ds and shared by the select-all handling, the detail row accessors and the
 * batch methods, so _LoadData must run before any of these. Each Pro method goes through Excute,
 * which collects rows whose selcol is "Y", passes them to a delegate that builds a parameter table
 * and calls a batch service, then tags the results with row descriptions and posts a summary
 * message.
 */
using System;
using System.Collections;
using System.Data;

using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;

using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;

using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// 预测预览
    /// </summary>
    public class MP02002 : SelsaRo.U8.WELNOREN.DP.DPQuery
    {
        /// <summary>
        /// Result of the last _LoadData. It is null before the first load and is set to null again
        /// at the start of each load.
        /// </summary>
        private DataSet ds;

        /// <summary>
        /// Lower date bound. It holds the default DateTime until set, and _LoadData replaces that
        /// default with the system minimum date.
        /// </summary>
        private DateTime __sDocDate;
        /// <summary>
        /// Active-row filter. It starts true, and setting a blank string restores true.
        /// </summary>
        private bool __eActiveFlag = true;

        /// <summary>
        /// Plan type that the default version lookup and the version check in sVersion both depend
        /// on.
        /// </summary>
        private EnumPlanType __mpsFlag = EnumPlanType.MPS;
        private string __version = string.Empty;
        private string __sFoCode = string.Empty;
        private string __eFoCode = string.Empty;
        /// <summary>
        /// Upper date bound, where DateTime.MinValue marks it as unset. Both the eDocDate getter
        /// and _LoadData turn that marker into the system maximum date.
        /// </summary>
        private DateTime __eDocDate = DateTime.MinValue;
        /// <summary>
        /// Select-all state. While it is set, freshly loaded rows get selcol "Y".
        /// </summary>
        private bool __prvSel;
        private string __sReasonCode = string.Empty;
        private string __eReasonCode = string.Empty;
        private string __sInventoryCode = string.Empty;
        private string __eInventoryCode = string.Empty;

        public MP02002()
            : base("MPS")
        {
        }
        #region query

        public string eActiveFlag
        {
            get
            {
                return _GetDisplayValue(__eActiveFlag);
            }
            set
            {
                // A blank string restores the default of true, and any other text is parsed by
                // _GetBoolValue.
                if (value.Length == 0)
                    __eActiveFlag = true;
                else
                    __eActiveFlag = _GetBoolValue(value);
            }
        }

        public string eMpsFlag
        {
            get
            {
                return _GetDisplayValue(__mpsFlag);
            }
            set
            {
                if (value.Length == 0)
                {
                    __mpsFlag = EnumPlanType.MPS;
                }
                // Re-setting the plan type that is already current returns here, so the chosen
                // version is kept.
                if (value.Equals(_GetDisplayValue(__mpsFlag)))
                    return;

                // A changed plan type clears the version through sVersion's setter, which then
                // fetches the default version for the new plan type.
                __mpsFlag = (EnumPlanType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumPlanType, value);
                sVersion = string.Empty;
            }
        }

        public string sVersion
        {
            // An empty version re-enters the setter's blank branch, so the default version for the
            // current plan type is fetched when the property is read. It stays empty if no default
            // exists.
            get
            {
                //预测版本必修项处理
                if (__version.Length == 0)
                    sVersion = string.Empty;
                return __version;
            }
            set
            {
                if (value.Length == 0)
                {
                    // Blank input selects the default version id for __mpsFlag. A negative id
                    // means there is no default, so the version is left empty.
                    int iVersionId = MPSExecutor.BFForecastVersion_GetDefaultIdByMpsFlag(__mpsFlag, this);
                    if (iVersionId < 0)
                    {
                        __version = string.Empty;
                        return;
                    }
                    __version = MPSExecutor.BFForecastVersion_GetVersionById(iVersionId, this);
                    return;
                }
                // A non-blank version is first checked as a reference and then looked up. If its
                // MpsFlag differs from the current plan type, a business exception is thrown and
                // __version keeps its old value.
                BRReferenceBEChecker.ForecastVersionCheck(value);
                ForecastVersionRefItem item = ForecastVersionRef.Instance[value];
                if (item.MpsFlag != __mpsFlag)
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015007"));

                __version = value;
            }
        }

        public string sFoCode
        {
            get { return __sFoCode; }
            set { __sFoCode = value; }
        }

        public string eFoCode
        {
            get { return __eFoCode; }
            set { __eFoCode = value; }
        }

        public string sDocDate
        {
            get
            {
                DateTime minDate = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                // A bound at or below the system minimum is reset to that minimum and shown as
                // blank, so the client sees no lower limit.
                if (__sDocDate == null || __sDocDate <= minDate)
                {
                    __sDocDate = minDate;
                    return string.Empty;
                }
                return __sDocDate.ToShortDateString();
            }
            set
            {
                // Text that Convert.ToDateTime cannot parse throws here rather than falling back
                // to the minimum date.
                DateTime minDate = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                // Blank or before the minimum means no lower bound.
                if (value == null || value.Trim().Equals(string.Empty)
                    || Convert.ToDateTime(value) < minDate)
                {
                    __sDocDate = minDate;
                    return;
                }
                __sDocDate = Convert.ToDateTime(value);
            }
        }

        public string eDocDate
        {
            get
            {
                DateTime maxDate = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
                // An unset bound, or one at or past the system maximum, is stored as the maximum
                // and shown as blank, meaning no upper limit.
                if (__eDocDate == DateTime.MinValue || __eDocDate >= maxDate)
                {
                    __eDocDate = maxDate;
                    return string.Empty;
                }
                return __eDocDate.ToShortDateString();
            }
            set
            {
                // As with sDocDate, text that Convert.ToDateTime cannot parse throws instead of
                // falling back.
                DateTime maxDate = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
                // Blank or beyond the maximum means no upper bound.
                if (value == null || value.Trim().Equals(string.Empty)
                    || Convert.ToDateTime(value) > maxDate)
                {
                    __eDocDate = maxDate;
                    return;
                }
                __eDocDate = Convert.ToDateTime(value);
            }
        }
        /// <summary>
        /// Exposed as "Y" or "N". The setter treats "true", "True", "Y" and "1" as on and any other
        /// value as off, then copies the new state into every loaded row.
        /// </summary>
        public string SelectAll
        {
            get
            {
                if (__prvSel == null)
                    __prvSel = false;
                if (__prvSel)
                    return "Y";
                return "N";
            }
            set
            {
                switch (value)
                {
                    case "true":
                    case "True":
                    case "Y":
                    case "1":
                        __prvSel = true;
                        break;
                    default:
                        __prvSel = false;
                        break;
                }
                prvSelChange();
            }
        }

        public string sReasonCode
        {
            get { return __sReasonCode; }
            set { __sReasonCode = value; }
        }

        public string eReasonCode
        {
            get { return __eReasonCode; }
            set { __eReasonCode = value; }
        }

        public string sInventoryCode
        {
            get { return __sInventoryCode; }
            set { __sInventoryCode = value; }
        }

        public string eInventoryCode
        {
            get { return __eInventoryCode; }
            set { __eInventoryCode = value; }
        }

        #endregion
        #region detail

        /// <summary>
        /// Row of the first table at the framework's current detail row index. ds must already be
        /// loaded.
        /// </summary>
        private DataRow __DetailRow
        {
            get { return ds.Tables[0].Rows[this._CurrentDetailPropertyRow]; }
        }

        /// <summary>
        /// A null selcol reads as empty, "Y" reads as "Y", and any other value reads as "N". Writes
        /// accept the same on-strings as SelectAll. Excute picks up only rows whose selcol is "Y".
        /// </summary>
        private string __detailselcol
        {
            get
            {
                if (__DetailRow.IsNull("selcol"))
                    return string.Empty;
                switch (__DetailRow["selcol"].ToString())
                {
                    case "Y":
                        return "Y";
                    default:
                        return "N";
                }
            }
            set
            {
                switch (value)
                {
                    case "true":
                    case "True":
                    case "Y":
                    case "1":
                        __DetailRow["selcol"] = "Y";
                        break;
                    default:
                        __DetailRow["selcol"] = "N";
                        break;
                }
            }
        }
        private int __index;
        private int __detailDIndex
        {
            get { return __index; }
            set { __index = value; }
        }
        #endregion
        #region 初始化

        /// <summary>
        /// Values are read through the property getters, so building this XML can also normalise
        /// state: sVersion may fetch the default version, and the date bounds may be reset to the
        /// system limits.
        /// </summary>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            schemaName = "MP02002Head";
            XmlDataCreator creator = new XmlDataCreator();
            creator.NewDataRow();
            creator.AddData("eActiveFlag", eActiveFlag);
            creator.AddData("eMpsFlag", eMpsFlag);
            creator.AddData("sVersion", sVersion);
            creator.AddData("sFoCode", sFoCode);
            creator.AddData("eFoCode", eFoCode);
            creator.AddData("sDocDate", sDocDate);
            creator.AddData("eDocDate", eDocDate);

            creator.AddData("SelectAll", SelectAll);
            creator.AddData("sReasonCode", sReasonCode);
            creator.AddData("eReasonCode", eReasonCode);
            creator.AddData("sInventoryCode", sInventoryCode);
            creator.AddData("eInventoryCode", eInventoryCode);

            creator.AddData("editprop", string.Empty);
            creator.EndDataRow();
            dataXml = creator.PushData();
            return true;
        }

        /// <summary>
        /// Replaces ds on every call. The version is read through sVersion so that a default
        /// version is used when none was chosen.
        /// </summary>
        protected override DataSet _LoadData()
        {
            ds = null;
            // Unset date bounds become the full system date range before the query is sent.
            if (__sDocDate == null || __sDocDate == DateTime.MinValue)
                __sDocDate = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;

            if (__eDocDate == null || __eDocDate == DateTime.MinValue)
                __eDocDate = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;

            Hashtable ht = new Hashtable();
            ht.Add("ActiveFlag", __eActiveFlag);
            // The plan type is sent to the service as a byte.
            ht.Add("MpsFlag", (byte)__mpsFlag);
            ht.Add("Version", sVersion);
            ht.Add("sFoCode", __sFoCode);
            ht.Add("eFoCode", __eFoCode);
            ht.Add("sDocDate", __sDocDate);
            ht.Add("eDocDate", __eDocDate);
            ht.Add("sReasonCode", __sReasonCode);
            ht.Add("eReasonCode", __eReasonCode);
            ht.Add("sInvCode", __sInventoryCode);
            ht.Add("eInvCode", __eInventoryCode);

            ds = MPSExecutor.BFMps_MP02002(ht, this);
            // For each row, selcol follows the select-all state and is an empty string rather than
            // "N" when off. ActiveFlag gets the display text of bActive, and the MpsFlg, AvgTyp
            // and Rounded codes are copied into the int columns MpsFlag, AvgType and AvgRounded.
            foreach (DataRow dr in ds.Tables["MP02002"].Rows)
            {
                if (__prvSel)
                    dr["selcol"] = "Y";
                else
                    dr["selcol"] = string.Empty;
                dr["ActiveFlag"] = _GetDisplayValue((Boolean)dr["bActive"]);
                dr["MpsFlag"] = Convert.ToInt32(dr["MpsFlg"]);
                dr["AvgType"] = Convert.ToInt32(dr["AvgTyp"]);
                dr["AvgRounded"] = Convert.ToInt32(dr["Rounded"]);
            }
            return ds;
        }

        #endregion
        #region save

        /// <summary>
        /// Nothing is saved from this preview, and the method returns -1.
        /// </summary>
        protected override int _Save()
        {
            return -1;
        }

        protected override void _UnDo()
        {
        }

        #endregion

        #region IDetailPortion 成员

        protected override void _Delete(int row)
        {
        }

        #endregion
        #region Process
        private delegate BatchProcessResult ExcuteProcess(ArrayList Rows);

        /// <summary>
        /// Runs one batch action on the ticked rows of table 0 and reports the outcome.
        /// </summary>
        private void Excute(ExcuteProcess process)
        {
            DataView dv = ds.Tables[0].DefaultView;
            // Rows are sent ordered by forecast id and then detail id. Only rows with selcol "Y"
            // pass the filter. Both settings stay on the table's default view after the call.
            dv.Sort = "ForecastId,ForecastDId";
            dv.RowFilter = "selcol='Y'";
            ArrayList Rows = new ArrayList();
            for (int i = 0; i < dv.Count; i++)
            {
                Rows.Add(dv[i].Row);
            }
            // If no row is ticked, a business exception is thrown before any service is called.
            if (Rows.Count == 0)
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1019998"));
            BatchProcessResult result = process(Rows);
            if (dv.Count > 0)
            {
                // Success and error keys are each matched back to their rows so the messages can
                // name the forecast. The summary resource receives the success count and the error
                // count.
                if (result.SuccessResult.Count > 0)
                    AddProcessResultKeyFlag(result.SuccessResult, Rows);
                if (result.ErrorResult.Count > 0)
                    AddProcessResultKeyFlag(result.ErrorResult, Rows);
                this._PushMessInfos(new object[] { result.Output() }, new CResource[] { CResource.CreateResource("U8.MPS.1015073", new object[] { result.SuccessResult.Count, result.ErrorResult.Count }) });
            }
        }
        /// <summary>
        /// For each result key, scans the rows for the first whose ForecastDId equals the key and
        /// attaches that row's description. A key with no matching row gets no flag. The cost is
        /// keys times rows.
        /// </summary>
        private void AddProcessResultKeyFlag(BatchProcessResult.ProcessResult aResultItem, ArrayList Rows)
        {
            object[] aKeys = aResultItem.Keys;
            foreach (object o in aKeys)
            {
                foreach (Object value in Rows)
                {
                    DataRow row = (DataRow)value;
                    if ((Int32)o == (Int32)row["ForecastDId"])
                    {
                        aResultItem.AddFlags(o, CreateMsg((Int32)o, row));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Joins FoCode, InvCode, StartDate and EndDate with commas, with the dates in short date
        /// form. The four columns must be non-null because of the direct casts.
        /// </summary>
        private string CreateMsg(int k, System.Data.DataRow dr)
        {
            string msg = (string)dr["FoCode"] + "," + (string)dr["InvCode"]
                   + "," + ((DateTime)dr["StartDate"]).ToShortDateString() + "," + ((DateTime)dr["EndDate"]).ToShortDateString();
            return msg;
        }

        /// <summary>
        /// Chooses the service that _ProActiveFlagChange calls. ProClose and ProRevert set it
        /// immediately before calling Excute.
        /// </summary>
        private bool bActive;
        public void ProClose()
        {
            bActive = false;
            Excute(new ExcuteProcess(_ProActiveFlagChange));
        }
        public void ProRevert()
        {
            bActive = true;
            Excute(new ExcuteProcess(_ProActiveFlagChange));
        }

        /// <summary>
        /// Calls the revert service when bActive is true and the close service otherwise.
        /// </summary>
        private BatchProcessResult _ProActiveFlagChange(ArrayList Rows)
        {
            DataSet ds = this.BuildBatchParas(Rows);
            BatchProcessResult result = null;
            if (bActive)
                result = MPSExecutor.BFForecastBatch_BatchRevert(ds, this);
            else
                result = MPSExecutor.BFForecastBatch_BatchClose(ds, this);
            return result;
        }

        public void ProDelete()
        {
            Excute(new ExcuteProcess(_ProDelete));
        }

        private BatchProcessResult _ProDelete(ArrayList Rows)
        {
            DataSet ds = this.BuildBatchParas(Rows);
            BatchProcessResult result = null;
            result = MPSExecutor.BFForecastBatch_BatchDelete(ds, this);
            return result;
        }

        public void ProReAverageFO()
        {
            Excute(new ExcuteProcess(_ProReAverageFO));
        }

        private BatchProcessResult _ProReAverageFO(ArrayList Rows)
        {
            DataSet ds = this.BuildBatchParas(Rows);
            BatchProcessResult result = null;
            result = MPSExecutor.BFForecastBatch_BatchReAverageFO(ds, this);
            return result;
        }

        /// <summary>
        /// Copies the selected rows into a "ForecastBatch" table. The source columns AvgTyp,
        /// bActive and Rounded are renamed to AvgType, ActiveFlag and AvgRounded, and Ufts is
        /// carried as a byte array. Each value must convert to its typed column.
        /// </summary>
        private DataSet BuildBatchParas(ArrayList Rows)
        {
            DataTable tbPara = new DataTable("ForecastBatch");
            tbPara.Columns.Add("ForecastID", typeof(Int32));
            tbPara.Columns.Add("ForecastDId", typeof(Int32));
            tbPara.Columns.Add("AvgType", typeof(byte));
            tbPara.Columns.Add("PartId", typeof(Int32));
            tbPara.Columns.Add("StartDate", typeof(DateTime));
            tbPara.Columns.Add("EndDate", typeof(DateTime));
            tbPara.Columns.Add("FQty", typeof(Decimal));
            tbPara.Columns.Add("ActiveFlag", typeof(bool));
            tbPara.Columns.Add("AvgRounded", typeof(byte));
            tbPara.Columns.Add("TBId", typeof(Int32));
            tbPara.Columns.Add("Ufts", typeof(byte[]));

            foreach (Object o in Rows)
            {
                DataRow row = (DataRow)o;
                DataRow dr = tbPara.NewRow();
                dr["ForecastID"] = row["ForecastID"];
                dr["ForecastDId"] = row["ForecastDId"];
                dr["AvgType"] = row["AvgTyp"];
                dr["PartId"] = row["PartId"];
                dr["StartDate"] = row["StartDate"];
                dr["EndDate"] = row["EndDate"];
                dr["FQty"] = row["FQty"];
                dr["ActiveFlag"] = row["bActive"];
                dr["AvgRounded"] = row["Rounded"];
                dr["TBId"] = row["TBId"];
                dr["Ufts"] = row["Ufts"];
                tbPara.Rows.Add(dr);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(tbPara);
            return ds;
        }

        #endregion

        #region 客户端相关事件

        /// <summary>
        /// Writes SelectAll's "Y" or "N" into every row of the loaded table, and does nothing
        /// before the first load. The filter in Excute treats "N" and the empty string from
        /// _LoadData the same way.
        /// </summary>
        private void prvSelChange()
        {
            string value = SelectAll;
            if (ds != null)
                foreach (System.Data.DataRow hr in ds.Tables["MP02002"].Rows)
                {
                    hr["selcol"] = value;
                }
        }
        #endregion
        #region ISupportQingMessage 成员

        /// <summary>
        /// Check errors from this object are shown as tips.
        /// </summary>
        protected override EnumDPInfoShowType _CheckErrorShowType
        {
            get { return EnumDPInfoShowType.tips; }
        }

        #endregion
    }
}
