/*
 * Assembles report-status data for a sample table and period, either for every firm or only for
 * the firms an operating firm may manage. RetrieveFirmReportStateList loads status rows from
 * ReportStateAccess, lists all firms from FirmSystem and merges the two with CompareData.AddTo.
 * The ByFirmCode overloads call it and keep only the rows whose ReportFirmCode is in the IN filter
 * built by GetCanManageFirmsFilter. The period and regulate lists page their rows by the system
 * lines-per-page setting and pick one of two queries depending on whether analysis applies.
 */
using System;
using System.Data;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessFacade
{
    public class ReportStateSystem:SystemBase
    {
        public ReportStateSystem(string AccConnStr):base(AccConnStr){}

        /// <summary>
        /// 检索公司报表状态。
        /// </summary>
        /// <param name="sampleID">样表编码。</param>
        /// <param name="strOperateFirmCode">操作的公司编码。</param>
        /// <param name="period">期间。</param>
        /// <returns>公司报表状态数据集。</returns>
        public ReportStateData RetrieveFirmReportStateListByFirmCode(string sampleID, string strOperateFirmCode, string period, int version)
        {
            // Stays empty and is returned as is when the operating firm manages no firms, so
            // callers get the ReportState schema with no rows.
            ReportStateData retData = new ReportStateData();
            ReportStateData AllReportStateData = new ReportStateData();

            AllReportStateData = RetrieveFirmReportStateList(sampleID, period, version);

            string strCanManageFirms = GetCanManageFirmsFilter(strOperateFirmCode);

            // An empty filter means the firm is not an applied root node and GetAllNodeByFirmCode
            // returned no rows, so nothing is visible.
            if (strCanManageFirms.Length == 0)
                return retData;

            DataView dv = new DataView(AllReportStateData.Tables["ReportState"]);
            // With a filter such as ReportFirmCode In ('A','B'), the view exposes only the rows
            // for those firms.
            dv.RowFilter = strCanManageFirms;

            foreach (DataRowView drv in dv)
            {
                // ImportRow copies each visible row, with its values and row state, into the
                // result's own ReportState table, which has the same schema because both sets are
                // ReportStateData.
                retData.Tables["ReportState"].ImportRow(drv.Row);
            }

            return retData;
        }

        /// <summary>
        /// 检索公司报表状态。
        /// </summary>
        /// <param name="sampleID">样表编码。</param>
        /// <param name="period">期间。</param>
        /// <param name="version">版本。</param>
        /// <returns>公司报表状态数据集。</returns>
        public ReportStateData RetrieveFirmReportStateList(string sampleID, string period, int version)
        {
            // Both checks throw through ApplicationAssert before any database access if sampleID
            // or period is null.
            ApplicationAssert.CheckCondition(sampleID != null, "样表编码不能为空！", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(period != null, "期间不能为空！", ApplicationAssert.LineNumber);
            ReportStateData retData = new ReportStateData();
            
            ReportFirmListData reportFirmListDataSet = new ReportFirmListData();



                // This table starts empty and receives one row per firm below; it is the firm side
                // of the merge.
                DataTable dtReportFirmList = reportFirmListDataSet.Tables["ReportFirmList"];																

                 ReportStateAccess acc = new ReportStateAccess(GetAccConnStr());
                 try
                 {
                     // Status rows for the sample, period and version are loaded here, and the
                     // finally block disposes the access object even when this call throws.
                     retData = acc.GetFirmReportStateList(sampleID, period, version);                                 
                 }
                 finally
                 {
                     if (acc != null) acc.Dispose();
                 }


                FirmData firmData = new FirmData();

                FirmSystem firmSystem = new FirmSystem(GetAccConnStr());
				
				// All firms are read, not only those that have status rows.
				firmData = firmSystem.GetAllFirms();				
				
				DataTable dtFirm = firmData.Tables["Company"];
				for(int i=0; i<dtFirm.Rows.Count;i++)
				{
					DataRow drReportFirmList = dtReportFirmList.NewRow();
				
					// The firm code and abbreviated name map from the Company table's cComCode and
					// cComAbbName columns onto the ReportFirmList columns.
					drReportFirmList["ReportFirmCode"]=dtFirm.Rows[i]["cComCode"];
					drReportFirmList["ReportFirmName"]=dtFirm.Rows[i]["cComAbbName"];
					
					dtReportFirmList.Rows.Add(drReportFirmList);
				}		


                // CompareData.AddTo combines the firm list with the status rows for the given
                // period, and its result is what callers receive.
                return CompareData.AddTo(reportFirmListDataSet, retData, period);


        }

        /// <summary>
        /// 获取操作公司管理的公司过滤器
        /// </summary>
        /// <param name="strFirmCode">操作公司</param>
        /// <returns>过滤器字符串</returns>
        private string GetCanManageFirmsFilter(string strFirmCode)
        {
            FirmData firmSortData = new FirmData();
            FirmSortSystem firmSortSystem = new FirmSortSystem(GetAccConnStr());

            // Fetches the nodes linked to the firm; their cComCode values form the rest of the IN
            // list.
            firmSortData = firmSortSystem.GetAllNodeByFirmCode(strFirmCode, false);

            string strFilter = string.Empty;

            // The operating firm's own code is included only when IsApplyedRootNodeByFirmCode is
            // true; otherwise only the fetched nodes count.
            if (firmSortSystem.IsApplyedRootNodeByFirmCode(strFirmCode))
            {
                strFilter = "('" + strFirmCode;
            }



            if (firmSortData.Tables[0].Rows.Count > 0)
            {
                if (strFilter.Length == 0)
                    strFilter = "('";
                else
                    strFilter += "','";

                // The first node code gets no separator of its own, because the opening quote or
                // the "','" separator was appended just above.
                strFilter += firmSortData.Tables[0].Rows[0]["cComCode"].ToString();

                if (firmSortData.Tables[0].Rows.Count > 1)
                {
                    for (int i = 1; i < firmSortData.Tables[0].Rows.Count; i++)
                    {
                        // Trace with root firm A and nodes B and C: "('A" becomes "('A','B" and
                        // then "('A','B','C", and the closing step below yields ReportFirmCode In
                        // ('A','B','C').
                        strFilter += "','" + firmSortData.Tables[0].Rows[i]["cComCode"];
                    }
                }
            }
                       
            if (strFilter.Length > 0)
            {
                strFilter += "')";
                // The closing quote, the parenthesis and the column prefix are added only when at
                // least one code was written, so an empty filter stays empty for the caller to
                // test.
                strFilter = "ReportFirmCode In " + strFilter;
            }

            return strFilter;
        }

        /// <summary>
        /// 检索公司报表状态。
        /// </summary>
        /// <param name="sampleID">样表编码。</param>
        /// <param name="strOperateFirmCode">操作的公司编码。</param>
        /// <param name="period">期间。</param>
        /// <param name="status">状态更改，1==未开始的不取出，0=全部</param>
        /// <returns>公司报表状态数据集。</returns>
        public ReportStateData RetrieveFirmReportStateListByFirmCode(string sampleID, string strOperateFirmCode, string period, string status, int version)
        {
            ReportStateData retData = new ReportStateData();
            ReportStateData AllReportStateData = new ReportStateData();

            // Calls the status-aware overload, so the status rule is applied before the firm
            // filter.
            AllReportStateData = RetrieveFirmReportStateList(sampleID, period, status, version);

            string strCanManageFirms = GetCanManageFirmsFilter(strOperateFirmCode);

            if (strCanManageFirms.Length == 0)
                return retData;

            DataView dv = new DataView(AllReportStateData.Tables["ReportState"]);
            dv.RowFilter = strCanManageFirms;

            foreach (DataRowView drv in dv)
            {
                retData.Tables["ReportState"].ImportRow(drv.Row);
            }

            return retData;
        }


        /// <summary>
        /// 检索公司报表状态。
        /// </summary>
        /// <param name="sampleID">样表编码。</param>
        /// <param name="period">期间。</param>
        /// <param name="version">版本。</param>
        /// <param name="status">状态更改，1==未开始的不取出，0=全部</param>
        /// <returns>公司报表状态数据集。</returns>
        public ReportStateData RetrieveFirmReportStateList(string sampleID,
                                                       string period,
                                                          string status,
                                                            int version)
        {
            //异常检查
            ApplicationAssert.CheckCondition(sampleID != null, "样表编码不能为空！", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(period != null, "期间不能为空！", ApplicationAssert.LineNumber);
            ReportStateData retData = new ReportStateData();
            // status must not be null because Equals is called on it; any value other than "0" is
            // handled by the data layer.
            if (status.Equals("0"))
            {
                ReportStateData retstateNull = new ReportStateData();
                // For "0" the full merged list is loaded, and every row whose State is not 0 is
                // removed, leaving only the State 0 rows.
                retstateNull = this.RetrieveFirmReportStateList(sampleID, period, version);
                for (int i = 0; i < retstateNull.Tables["ReportState"].Rows.Count; i++)
                {
                    if (System.Convert.ToInt32(retstateNull.Tables["ReportState"].Rows[i]["State"]) != 0)
                    {
                        retstateNull.Tables["ReportState"].Rows[i].Delete();
                    }
                }
                // Commits the deletions made in the loop before the set is returned.
                retstateNull.AcceptChanges();
                return retstateNull;
            }
            else
            {
                ReportStateAccess acc = new ReportStateAccess(GetAccConnStr());
                try
                {
                    // Other status values go to the four-argument GetFirmReportStateList overload
                    // as given.
                    retData = acc.GetFirmReportStateList(sampleID, period, status, version);
                }
                finally
                {
                    if (acc != null) acc.Dispose();
                }

                return retData;
            }
        }


        /// <summary>
        /// 检索具体一种公司报表状态
        /// </summary>
        /// <param name="reportFirmCode">填报公司编码</param>
        /// <param name="sampleID">样表编码</param>
        /// <param name="type">明细，科目，现金流量</param>
        /// <param name="isAnalyseFirm">是否启用填报分析</param>
        /// <param name="pageNo">第几页，从0开始</param>
        /// <param name="RowCount">总航数</param>
        /// <returns></returns>
        public ReportStateData RetrievePeriodReportStateList(string reportFirmCode, string sampleID,
            string type, bool isAnalyseFirm, int pageNo, ref int RowCount)
        {
            ApplicationAssert.CheckCondition(reportFirmCode != null, "填报公司编码不能为空！", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(sampleID != null, "样表编码不能为空！", ApplicationAssert.LineNumber);
            ReportStateData retData = new ReportStateData();

            SampleAttribData sampleAttribData = new SampleAttribData();
            bool isAnalyse = false;//是否启用分析	

            int anlyseInt = new SYDAFENSysParaSystem(GetAccConnStr()).LineNumPerPage;
            // Paging example: with 20 lines per page, pageNo 2 gives PageStart 40 and PageSize 20,
            // and pageNo counts from 0.
            int PageStart = pageNo * anlyseInt;
            int PageSize = anlyseInt;

           SampleAttribAccess sampleAttribAccess = new SampleAttribAccess(GetAccConnStr());
            try
            {
                // sampleID is parsed with int.Parse, so a non-numeric code throws FormatException
                // even after the null check; the access object is disposed either way.
                sampleAttribData = sampleAttribAccess.LoadSampleAttribByID(int.Parse(sampleID));
            }
            finally
            {
                if (sampleAttribAccess != null) sampleAttribAccess.Dispose();
            }
            // Any SampleAttrib row for the sample counts as analysis being enabled for it.
            if (sampleAttribData.Tables["SampleAttrib"].Rows.Count > 0)
            {
                isAnalyse = true;
            }

            // The analysis query runs only when the caller asks for analysis and the sample has
            // attribute rows; otherwise the plain query runs.
            if (isAnalyseFirm && isAnalyse)
            {
                ReportStateAccess acc = new ReportStateAccess(GetAccConnStr());
                try
                {
                    // Version 0 is passed here, and the access call sets RowCount through ref.
                    retData = acc.GetPeriodReportStateList(reportFirmCode, sampleID, isAnalyseFirm, 0,PageStart,PageSize, ref RowCount);
                }
                finally
                {
                    if (acc != null) acc.Dispose();
                }

                //类型转化
                for (int i = 0; i < retData.Tables["ReportState"].Rows.Count; i++)
                {
                    // TypeName is derived from TypeValue through CompareData.ConverPeriodToName,
                    // using the requested type, for each paged row.
                    retData.Tables["ReportState"].Rows[i]["TypeName"] = CompareData.ConverPeriodToName(SYDAFENString.ToString(retData.Tables["ReportState"].Rows[i]["TypeValue"]), type);
                }

                // Commits the filled TypeName values so the returned rows are not left in the
                // Modified state.
                retData.AcceptChanges();

                return retData;
            }
            else
            {
                ReportStateAccess acc = new ReportStateAccess(GetAccConnStr());
                try
                {
                    // This overload takes no analysis flag, and version is again 0.
                    retData = acc.GetPeriodReportStateList(reportFirmCode, sampleID, 0, PageStart, PageSize, ref RowCount);
                }
                finally
                {
                    if (acc != null) acc.Dispose();
                }

                //类型转化
                for (int i = 0; i < retData.Tables["ReportState"].Rows.Count; i++)
                {
                    retData.Tables["ReportState"].Rows[i]["TypeName"] = CompareData.ConverPeriodToName(SYDAFENString.ToString(retData.Tables["ReportState"].Rows[i]["TypeValue"]), type);
                }

                retData.AcceptChanges();
                return retData;
            }

        }

        /// <summary>		
        /// 检索具体一种公司报表状态
        /// </summary>
        /// <param name="reportFirmCode">填报公司编码</param>
        /// <param name="sampleID">样表编码</param>
        /// <param name="version">版本</param>
        /// <param name="type">明细，科目，现金流量</param>
        /// <param name="isAnalyseFirm">是否启用填报分析</param>
        /// <param name="pageNo">第几页，从0开始</param>
        /// <param name="RowCount">总航数</param>
        /// <returns></returns>
        public ReportStateData RetrieveRegulateReportStateList(string reportFirmCode, string sampleID, int version,
         string type, bool isAnalyseFirm, int pageNo, ref int RowCount)
        {
            ApplicationAssert.CheckCondition(reportFirmCode != null, "填报公司编码不能为空！", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(sampleID != null, "样表编码不能为空！", ApplicationAssert.LineNumber);
            ReportStateData retData = new ReportStateData();

            SampleAttribData sampleAttribData = new SampleAttribData();
            bool isAnalyse = false;//是否启用分析	

            // Uses the same paging as RetrievePeriodReportStateList: PageStart is pageNo times the
            // configured lines per page.
            int anlyseInt = new SYDAFENSysParaSystem(GetAccConnStr()).LineNumPerPage;
            int PageStart = pageNo * anlyseInt;
            int PageSize = anlyseInt;

            SampleAttribAccess sampleAttribAccess = new SampleAttribAccess(GetAccConnStr());
            try
            {
                sampleAttribData = sampleAttribAccess.LoadSampleAttribByID(int.Parse(sampleID));
            }
            finally
            {
                if (sampleAttribAccess != null) sampleAttribAccess.Dispose();
            }
            if (sampleAttribData.Tables["SampleAttrib"].Rows.Count > 0)
            {
                isAnalyse = true;
            }

            if (isAnalyseFirm && isAnalyse)
            {
                ReportStateAccess acc = new ReportStateAccess(GetAccConnStr());
                try
                {
                    // Identical to the period query except that the caller's version is passed
                    // instead of 0.
                    retData = acc.GetPeriodReportStateList(reportFirmCode, sampleID, isAnalyseFirm, version,PageStart,PageSize, ref RowCount);
                }
                finally
                {
                    if (acc != null) acc.Dispose();
                }

                //类型转化
                for (int i = 0; i < retData.Tables["ReportState"].Rows.Count; i++)
                {
                    retData.Tables["ReportState"].Rows[i]["TypeName"] = CompareData.ConverPeriodToName(SYDAFENString.ToString(retData.Tables["ReportState"].Rows[i]["TypeValue"]), type);
                }

                retData.AcceptChanges();

                return retData;
            }
            else
            {
                ReportStateAccess acc = new ReportStateAccess(GetAccConnStr());
                try
                {
                    // The non-analysis query also receives the caller's version.
                    retData = acc.GetPeriodReportStateList(reportFirmCode, sampleID, version, PageStart, PageSize, ref RowCount);
                }
                finally
                {
                    if (acc != null) acc.Dispose();
                }

                //类型转化
                for (int i = 0; i < retData.Tables["ReportState"].Rows.Count; i++)
                {
                    retData.Tables["ReportState"].Rows[i]["TypeName"] = CompareData.ConverPeriodToName(SYDAFENString.ToString(retData.Tables["ReportState"].Rows[i]["TypeValue"]), type);
                }

                retData.AcceptChanges();
                return retData;
            }

        }

        /// <summary>
        /// Lists report firms for the sample and period through ReportStateAccess, always with
        /// version 0, and the using block disposes the access object.
        /// </summary>
        public ReportFirmListData GetReportFirmList(string sampleID, string period)  
        {
            //异常检查
            ApplicationAssert.CheckCondition(sampleID != null, "样表编码不能为空！", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(period != null, "期间不能为空！", ApplicationAssert.LineNumber);

            ReportFirmListData reportFirmList = new ReportFirmListData();


            using (ReportStateAccess acc = new ReportStateAccess(GetAccConnStr()))
            {
                reportFirmList = acc.GetReportFirmList(sampleID, period, 0);
            }

            return reportFirmList;

        }

        /// <summary>
        /// 设置填报状态
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="surfaceID"></param>
        /// <param name="status"></param>
        /// <param name="stateStamp"></param>
        /// <returns></returns>
        public bool setState(string sampleID, string surfaceID, string status, string stateStamp)
        {
            //异常检查
            ApplicationAssert.CheckCondition(sampleID != null, "样表编码不能为空！", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(surfaceID != null, "封面ID不能为空！", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(status != null, "状态不能为空！", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(stateStamp != null, "时间戳不能为空！", ApplicationAssert.LineNumber);
            
            // All four arguments are non-null at this point, and the boolean comes straight from
            // StateOfReport.setState.
            StateOfReport state = new StateOfReport(GetAccConnStr());

            return state.setState(sampleID, surfaceID, status, stateStamp);
        }

	
	}
}
