/*
 * Saves a filled-in report for a sample as one cover (Surface) row plus per-sheet content tables,
 * all inside a COM+ transaction. For consolidation samples it also saves trade, sell, ready-rate
 * and invest data. Insert and Update follow the same path: check the sample type, loop-check
 * incoming invest data against the period's stored invest data, write the cover, copy its
 * SurfaceID into every content row, then insert the content and the extras. The two
 * SaveConsolidateData overloads delete stored data for the listed versions, reshape the input into
 * one table per sheet, write one cover per input row and then the content. Every access object is
 * built from the string stored by SetAccConnStr.
 */
using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.GenerateEliminationItem;
using SELSARO.SYDAFEN.SystemFramework;
namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// Requires a COM+ transaction. Methods marked AutoComplete vote to commit when they return
	/// normally and to abort when they throw, and ContextUtil.SetAbort forces an abort even on a
	/// normal return.
	/// </summary>
	[Transaction(TransactionOption.Required)]
	public class Report:ServicedComponent
	{
        /// <summary>
        /// 取得访问信息
        /// </summary>
        /// <returns></returns>
        public string GetAccConnStr() {
            return AccConnStr;
        }
        /// <summary>
        /// 设置访问信息
        /// </summary>
        /// <param name="AccConnStr1"></param>
        public void SetAccConnStr(string AccConnStr1)
        {
            AccConnStr = AccConnStr1;
        }
		/// <summary>
		/// Connection string handed to every access object this class creates; it stays empty until
		/// SetAccConnStr assigns it.
		/// </summary>
		private string AccConnStr = "";
		/// <summary>
		/// COM+ activates serviced components through a public parameterless constructor, so no
		/// state is set here.
		/// </summary>
		public Report()
		{
		}

        /// <summary>
        /// 填报时保存数据
        /// </summary>
        /// <param name="ds">Dataset数据</param>
        /// <param name="tradeXml"></param>
        /// <param name="sellXml"></param>
        /// <param name="investXml"></param>
        /// <returns>-1表示存储失败，返回正常则为表封面的主键ID</returns>
        [AutoComplete]
        public string Insert(DataSet ds,string sampleID,SurfaceData surfaceData,
            TradeData tradeXml,SellData sellXml,InvestData investXml,ReadyRateData readyRateXml)
        {
            // Require a non-null data set whose first table has rows, and a cover set whose
            // Surface table has at least one row; later code reads row 0 of both without further
            // checks.
            ApplicationAssert.CheckCondition(ds != null, "样表数据不允许为空", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(ds.Tables[0].Rows.Count > 0, "样表数据不允许为空", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(surfaceData != null, "样表封面数据不允许为空", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(surfaceData.Tables["Surface"].Rows.Count > 0, "样表封面数据不允许为空", ApplicationAssert.LineNumber);
            bool reValue = false;
            // Doubles as the return value: it stays "-1" if the cover insert fails, and is
            // otherwise overwritten with the new cover's SurfaceID.
            string reFalseValue = "-1";
            //判断是否是合并样表
            bool ifConsolidationSample = false;
            // Period of the report, read from the first cover row; it is only used to look up
            // invest data already stored for this sample and period.
            string periodValue = surfaceData.Tables[0].Rows[0]["TypeValue"].ToString();
            using (SampleAttribAccess sampleAttribAccess = new SampleAttribAccess(GetAccConnStr()))
            {
                ifConsolidationSample = sampleAttribAccess.IsConsolidationSample(SYDAFENString.ToInt(sampleID));
            }
            //如果样表是合并样表，对其权益 投资数据进行合法性检验
            if (ifConsolidationSample)
            {
                // The loop check runs only when invest rows were sent. For consolidation samples,
                // investXml and the other three data sets must be non-null, because their first
                // tables are read directly.
                if (investXml.Tables[0].Rows.Count!=0)
                {
                    InvestData stockData = new InvestData();

                    using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
                    {

                        // Stored invest data for the same sample and period, fetched with the
                        // fixed argument "A", is the baseline that the new rows are checked
                        // against.
                        stockData = reportAccess.GetPeriodInvestData(sampleID, periodValue, "A");
                    }
                    LoopArithmatic arithmatic = new LoopArithmatic(GetAccConnStr());
                    ArrayList loopColligation = new ArrayList();
                    loopColligation = arithmatic.HasInvestLoop(investXml, stockData);
                    // A non-empty list means HasInvestLoop found loops. The method then returns
                    // "-1," followed by GetErrorMsg's text, before anything has been written.
                    if (loopColligation.Count != 0)
                    {
                        return "-1," + arithmatic.GetErrorMsg(loopColligation);
                    }
                }

            }

            using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
            {
                // After a successful insert the code reads SurfaceID and STimeStamp from this same
                // cover row, so it depends on InsertSurfaceData writing those values back into
                // surfaceData.
                reValue = reportAccess.InsertSurfaceData(surfaceData, sampleID);
            }

            if (reValue)
            {
                
                // From here on reFalseValue holds the new SurfaceID, for example "42", and that
                // value is stamped into every content row.
                reFalseValue = surfaceData.Tables[0].Rows[0]["SurfaceID"].ToString();
                
                for (int j = 0; j < ds.Tables.Count; j++)
                {
                    // DataColumnCollection.Add throws DuplicateNameException when a table already
                    // has a column of that name, so incoming tables must not yet carry SurfaceID,
                    // ModeType or ModeID.
                    ds.Tables[j].Columns.Add("SurfaceID", typeof(System.String));
                    ds.Tables[j].Columns.Add("ModeType", typeof(System.String));
                    ds.Tables[j].Columns.Add("ModeID", typeof(System.String));
                    for (int i = 0; i < ds.Tables[j].Rows.Count; i++)
                    {
                        ds.Tables[j].Rows[i]["SurfaceID"] = reFalseValue;
                        // Every content row gets ModeType "1" and a ModeID equal to its SurfaceID.
                        ds.Tables[j].Rows[i]["ModeType"] = "1";
                        ds.Tables[j].Rows[i]["ModeID"] = reFalseValue;
                        
                    }
                }
                
                if (ifConsolidationSample)
                {
                    // The consolidation data sets must already define a SurfaceID column in their
                    // first table; each row is linked here to the new cover.
                    for (int i = 0; i < tradeXml.Tables[0].Rows.Count; i++)
                    {
                        tradeXml.Tables[0].Rows[i]["SurfaceID"] = reFalseValue;
                    }
                    for (int i = 0; i < sellXml.Tables[0].Rows.Count; i++)
                    {
                        sellXml.Tables[0].Rows[i]["SurfaceID"] = reFalseValue;
                    }
                    for (int i = 0; i < investXml.Tables[0].Rows.Count; i++)
                    {
                        investXml.Tables[0].Rows[i]["SurfaceID"] = reFalseValue;
                    }
                    for (int i = 0; i < readyRateXml.Tables[0].Rows.Count; i++)
                    {
                        readyRateXml.Tables[0].Rows[i]["SurfaceID"] = reFalseValue;
                    }    
                }
                
            }
            else
            {
                // The cover insert reported failure, so "-1" is returned and no content is
                // written.
                return reFalseValue;
            }
            using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
            {
                // Content tables are written only after the cover exists and every row carries its
                // SurfaceID.
                reValue = reportAccess.InsertSampleData(ds, sampleID); 
            }
            if (reValue && ifConsolidationSample)
            {
                // The consolidation extras are written only if the content insert succeeded.
                reValue = InsertConsolidationData(sampleID, tradeXml, sellXml, readyRateXml, investXml);
            }
            // Success returns the SurfaceID and the cover timestamp joined by a comma; for
            // example, SurfaceID 42 with timestamp T gives "42,T". A result starting with "-1"
            // means failure.
            if (reValue)
                return reFalseValue+","+SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["STimeStamp"]);
            else
            {
                // A content or consolidation insert failed after the cover row was written.
                // SetAbort makes the transaction roll that row back even though the method returns
                // normally, which AutoComplete alone would commit.
                ContextUtil.SetAbort();
                return "-1";
            }
        }

        
        /// <summary>
        /// Rewrites an existing report: the same loop check as Insert, then the cover is updated,
        /// the content stored under its SurfaceID is deleted, and the content (plus, for
        /// consolidation samples, the extras) is reinserted. Returns only the cover timestamp on
        /// success, "-1" on failure, or "-1,&lt;message&gt;" when an invest loop is found. Only ds
        /// is asserted; surfaceData must still hold a first row with TypeValue, SurfaceID and
        /// STimeStamp.
        /// </summary>
        [AutoComplete]
        public string Update(DataSet ds, TradeData tradeXml, SellData sellXml, 
            InvestData investXml, ReadyRateData readyRateXml, string sampleID, SurfaceData surfaceData)
        {
            ApplicationAssert.CheckCondition(ds != null, "样表数据不允许为空", ApplicationAssert.LineNumber);
            bool reValue =false;
            //判断是否是合并样表
            bool ifConsolidationSample = false;
            string periodValue = surfaceData.Tables[0].Rows[0]["TypeValue"].ToString();
            using (SampleAttribAccess sampleAttribAccess = new SampleAttribAccess(GetAccConnStr()))
            {
                ifConsolidationSample = sampleAttribAccess.IsConsolidationSample(SYDAFENString.ToInt(sampleID));
            }
            //如果样表是合并样表，对其权益 投资数据进行合法性检验
            if (ifConsolidationSample)
            {
                if (investXml.Tables[0].Rows.Count != 0)
                {
                    InvestData stockData = new InvestData();

                    using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
                    {

                        stockData = reportAccess.GetPeriodInvestData(sampleID, periodValue, "A");
                    }
                    LoopArithmatic arithmatic = new LoopArithmatic(GetAccConnStr());
                    ArrayList loopColligation = new ArrayList();
                    loopColligation = arithmatic.HasInvestLoop(investXml, stockData);
                    if (loopColligation.Count != 0)
                    {
                        return "-1," + arithmatic.GetErrorMsg(loopColligation);
                    }
                }

            }


            using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
            {
                // Each later step runs only if the previous one returned true, so a failed cover
                // update leaves the stored content untouched.
                reValue = reportAccess.UpdateSurfaceData(surfaceData, sampleID);
            }
            if(reValue)
            {
                using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
                {
                    // Content stored under this sample and SurfaceID is removed, so the
                    // InsertSampleData call below writes the new rows in its place.
                    reValue = reportAccess.DeleteContentData(
                        sampleID, SYDAFENString.ToString(surfaceData.Tables[0].Rows[0]["SurfaceID"]));
                }
            }

            if(reValue)
            {
                // Unlike Insert, the SurfaceID is not generated here; it is taken from the
                // incoming cover row.
                string SetSurfaceID = SYDAFENString.ToString(surfaceData.Tables[0].Rows[0]["SurfaceID"]);
                for (int j = 0; j < ds.Tables.Count; j++)
                {
                    // As in Insert, none of the three columns may already exist in the incoming
                    // tables.
                    ds.Tables[j].Columns.Add("SurfaceID", typeof(System.String));
                    ds.Tables[j].Columns.Add("ModeType", typeof(System.String));
                    ds.Tables[j].Columns.Add("ModeID", typeof(System.String));
                    for (int i = 0; i < ds.Tables[j].Rows.Count; i++)
                    {
                        ds.Tables[j].Rows[i]["SurfaceID"] = SetSurfaceID;
                        ds.Tables[j].Rows[i]["ModeType"] = "1";
                        ds.Tables[j].Rows[i]["ModeID"] = SetSurfaceID;

                    }
                }


                if (ifConsolidationSample)
                {
                    for (int i = 0; i < tradeXml.Tables[0].Rows.Count; i++)
                    {
                        tradeXml.Tables[0].Rows[i]["SurfaceID"] = SetSurfaceID;
                    }
                    for (int i = 0; i < sellXml.Tables[0].Rows.Count; i++)
                    {
                        sellXml.Tables[0].Rows[i]["SurfaceID"] = SetSurfaceID;
                    }
                    for (int i = 0; i < investXml.Tables[0].Rows.Count; i++)
                    {
                        investXml.Tables[0].Rows[i]["SurfaceID"] = SetSurfaceID;
                    }
                    for (int i = 0; i < readyRateXml.Tables[0].Rows.Count; i++)
                    {
                        readyRateXml.Tables[0].Rows[i]["SurfaceID"] = SetSurfaceID;
                    }    
                }
            }

            if(reValue)
            {
                using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
                {
                     reValue = reportAccess.InsertSampleData(ds, sampleID);
                }
                if (reValue && ifConsolidationSample)
                {
                    reValue = InsertConsolidationData(sampleID, tradeXml, sellXml, readyRateXml, investXml);
                }
            }
            // Success returns only the timestamp, without the SurfaceID prefix that Insert adds.
            if(reValue)
                return SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["STimeStamp"]);
            else
                return "-1";
        }

        /// <summary>
        /// Inserts the trade, sell, ready-rate and invest data of a consolidation sample, each
        /// through its own ReportAccess. After the first failure the later inserts are skipped and
        /// false is returned.
        /// </summary>
        private bool InsertConsolidationData(string sampleID, TradeData tradeXml, SellData sellXml,
            ReadyRateData readyRateXml, InvestData investXml)
        {
            bool reValue;
            using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
            {
                reValue = reportAccess.InsertTradeData(sampleID, tradeXml);
            }
            using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
            {
                // A ReportAccess is still created and disposed for each step, even when the &&
                // skips its insert call.
                reValue = reValue && reportAccess.InsertSellData(sampleID, sellXml);
            }
            using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
            {
                reValue = reValue && reportAccess.InsertReadyRateData(sampleID, readyRateXml);
            }
            using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
            {
                reValue = reValue && reportAccess.InsertInvestData(sampleID, investXml);
            }
            return reValue;
        }

        /// <summary>
        /// 保存合并数据
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="ds"></param>
        /// <param name="operatorID"></param>
        /// <param name="dealFirmCode"></param>
        /// <param name="reportFirmCode"></param>
        /// <param name="reportFirmName"></param>
        /// <param name="period"></param>
        /// <param name="workData"></param>
        /// <param name="instanceID"></param>
        /// <returns></returns>
        [AutoComplete]
        public bool SaveConsolidateData(string sampleID, DataSet ds,string operatorID,
            string dealFirmCode, string reportFirmCode,string reportFirmName,
            string period, string instanceID, ConsolidateWorkParaData workData)
        {
            // At least one input row is required; each row of the first table carries its own
            // Version and becomes one cover row below.
            ApplicationAssert.CheckCondition(ds != null, "样表数据不允许为空", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(ds.Tables[0].Rows.Count > 0, "样表数据不允许为空", ApplicationAssert.LineNumber);
            bool reValue = false;
            string setSurface = "";
            string versionStr = "";

            //对SurfaceTable的版本进行还原
            for(int i = 0; i < ds.Tables[0].Rows.Count;i++)
            {
                // Builds a comma list of the rows' versions. For example, versions 1 and 2 give
                // "1,2,", which becomes "1,2" once the trailing comma is removed. With no rows,
                // Remove(-1, 1) would throw ArgumentOutOfRangeException.
                versionStr += SYDAFENString.ToString(ds.Tables[0].Rows[i]["Version"]) + ",";              
            }
            versionStr = versionStr.Remove(versionStr.Length - 1, 1);
            using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
            {
                // int.Parse throws FormatException for a non-numeric instanceID. A positive value
                // such as "5" deletes through DeleteConsData by dealFirmCode, while "0" or a
                // negative value deletes through DeleteRegulateData by reportFirmCode.
                if (int.Parse(instanceID) > 0)
                {
                    //delete data
                    reValue = reportAccess.DeleteConsData(dealFirmCode, sampleID, period, versionStr);

                }
                else
                {
                    //delete data
                    reValue = reportAccess.DeleteRegulateData(reportFirmCode, sampleID, period, versionStr);
                }

            }
            if (reValue)
            {
                //将ds转变为合并报表需要的Dataset形式
                DataSet dsConsolidateRequest = new DataSet();
                // Returns one table per sheet with one row per input row, in the same order, so
                // row i of every table belongs to input row i and receives that row's SurfaceID
                // below.
                dsConsolidateRequest = DealConsolidateData(sampleID, ds);

                string sign = "";
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // A fresh cover per input row: operator, firm codes and name, period, an empty
                    // note and that row's Version.
                    SurfaceData surfaceData = new SurfaceData();
                    DataRow reValueRow = surfaceData.Tables["Surface"].NewRow();
                    reValueRow["OperatorID"] = operatorID;
                    reValueRow["SDealFirmCode"] = dealFirmCode;
                    reValueRow["ReportFirmCode"] = reportFirmCode;
                    reValueRow["ReportFirmName"] = reportFirmName;
                    reValueRow["TypeValue"] = period;
                    reValueRow["ReportNote"] = "";
                    reValueRow["Version"] = SYDAFENString.ToString(ds.Tables[0].Rows[i]["Version"]);
                    surfaceData.Tables["Surface"].Rows.Add(reValueRow);

                    using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
                    {
                        reValue = reportAccess.InsertSurfaceData(surfaceData, sampleID);
                    }
                    if (reValue)
                    {
                        for (int j = 0; j < dsConsolidateRequest.Tables.Count; j++)
                        {
                            // Copies the new SurfaceID into row i of every sheet table; the
                            // SurfaceID of the version "1" cover is also kept in setSurface.
                            sign = surfaceData.Tables[0].Rows[0]["SurfaceID"].ToString();
                            dsConsolidateRequest.Tables[j].Rows[i]["SurfaceID"] = sign;
                            if (surfaceData.Tables[0].Rows[0]["Version"].ToString() == "1")
                            {
                                setSurface = sign;
                            }
                        }
                    }
                    else
                    {
                        // The first failed cover insert ends the method with false, skipping the
                        // covers for later rows and the content insert.
                        return reValue;
                    }
                }
                using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
                {
                    // All sheet tables are written in one call, after every cover exists.
                    reValue = reportAccess.InsertSampleData(dsConsolidateRequest, sampleID);
                }
                
                // Runs only for a positive instanceID: mark the instance as consolidated, update
                // it from workData, then store workData's parameters, each step requiring the
                // previous one to succeed.
                if (reValue && int.Parse(instanceID) > 0)
                {
                    using (ConsolidateInstanceAccess consInstanceAccess =
                        new ConsolidateInstanceAccess(GetAccConnStr()))
                    {
                        reValue = consInstanceAccess.SetIFConsolidateStatus(sampleID, instanceID);

                        if (reValue)
                        {
                            reValue = consInstanceAccess.UpdateConsolidateInstance(workData);
                        }
                    }
                    if (reValue)
                    {
                        using (ConsolidateWorkParaAccess workParaAccess =
                            new ConsolidateWorkParaAccess(this.GetAccConnStr()))
                        {
                            // The result of InsertWorkPara is not checked, so the return value
                            // reflects only the steps before it.
                            workParaAccess.InsertWorkPara(workData);

                        }
                    }
                }

            }
            return reValue;
        }

        /// <summary>
        /// 保存合并数据(保存报表共性方案的数据)
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="ds"></param>
        /// <param name="sortID"></param>
        /// <param name="dealFirmCode"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        [AutoComplete]
        public bool SaveConsolidateData(string sampleID, DataSet ds, string sortID,
            string dealFirmCode, string period)
        {
            ApplicationAssert.CheckCondition(ds != null, "样表数据不允许为空", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(ds.Tables[0].Rows.Count > 0, "样表数据不允许为空", ApplicationAssert.LineNumber);
            bool reValue = false;
            string versionStr = "";

            //对SurfaceTable的版本进行还原
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Each version is wrapped in single quotes with embedded quotes doubled, the form
                // of a SQL string literal. For example, versions 1 and a'b give "'1','a''b'" once
                // the next line removes the trailing comma.
                versionStr += "'" + SYDAFENString.ToString(ds.Tables[0].Rows[i]["Version"]).Replace("'", "''") + "',";
            }
            versionStr = versionStr.Remove(versionStr.Length - 1, 1);
            using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
            {
               
               // This delete receives only the sample and the version list; no firm code or period
               // is passed.
               reValue = reportAccess.DeleteConsData(sampleID, versionStr);
            }

            if (reValue)
            {
                //将ds转变为合并报表需要的Dataset形式
                DataSet dsConsolidateRequest = new DataSet();
                // Same shape as DealConsolidateData, but alias columns missing from the input are
                // set to DBNull instead of being read.
                dsConsolidateRequest = DealConsolidateDataForConsolidateReport(sampleID, ds);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    SurfaceData surfaceData = new SurfaceData();
                    string setSurfaceID = "";
                    DataRow reValueRow = surfaceData.Tables["Surface"].NewRow();
                    // Covers here carry only the firm code, period and version; no operator or
                    // report firm fields are set.
                    reValueRow["SDealFirmCode"] = dealFirmCode;
                    reValueRow["TypeValue"] = period;
                   reValueRow["Version"] = SYDAFENString.ToString(ds.Tables[0].Rows[i]["Version"]); ;
                    surfaceData.Tables["Surface"].Rows.Add(reValueRow);

                    using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
                    {
                        reValue = reportAccess.InsertSurfaceData(surfaceData, sampleID);
                    }
                    if (reValue)
                    {
                        for (int j = 0; j < dsConsolidateRequest.Tables.Count; j++)
                        {
                            setSurfaceID = surfaceData.Tables[0].Rows[0]["SurfaceID"].ToString();
                            // Row i of every sheet table receives the SurfaceID of the cover just
                            // written for input row i.
                            dsConsolidateRequest.Tables[j].Rows[i]["SurfaceID"] = setSurfaceID;

                        }
                    }
                    else
                    {
                        return reValue;
                    }
                }

                using (ReportAccess reportAccess = new ReportAccess(GetAccConnStr()))
                {
                    reValue = reportAccess.InsertSampleData(dsConsolidateRequest, sampleID);
                }
                ConsolidateSortData sortData = new ConsolidateSortData();
                //保存为生成第一张报表
                
                using (ConsolidateSortAccess consSortAccess =
                    new ConsolidateSortAccess(GetAccConnStr()))
                {
                    // The sort record is loaded even if the content insert failed. The result is
                    // true only when that insert succeeded, a ConsolidateSort row exists and the
                    // update setting HasReportFirstData to true succeeds; a missing sort row
                    // yields false even though covers and content were written.
                    sortData = consSortAccess.GetConsolidateSortByID(sampleID, sortID);
                    if (reValue && sortData.Tables["ConsolidateSort"].Rows.Count > 0)
                    {
                        sortData.Tables["ConsolidateSort"].Rows[0]["HasReportFirstData"] = true;
                        reValue = consSortAccess.UpdateConsolidateSort(sampleID, sortData);
                    }
                    else
                        reValue = false;
                }
            }
            return reValue;
        }

        /// <summary>
        /// Builds an empty DataSet shaped like the consolidation sample's sheets: one table per
        /// SheetAttribID, named "Content_&lt;sampleID&gt;_&lt;SheetAttribID&gt;", starting with a
        /// SurfaceID column followed by one column per alias SName. For example, sampleID 7 with
        /// alias rows (3, Cash), (3, Debt) and (4, Sales) gives Content_7_3 [SurfaceID, Cash, Debt]
        /// and Content_7_4 [SurfaceID, Sales].
        /// </summary>
        private DataSet GetRelationAliasSheetID(string sampleID)
        {
            SampleEditData sampleEditData = new SampleEditData();
            DataSet reValue = new DataSet();
            string sheetID = "";
            using (SampleEditAccess access = new SampleEditAccess(GetAccConnStr()))
            {
                sampleEditData = access.GetConsolidationSampleEditData(SYDAFENString.ToInt(sampleID));
            }
            for (int i = 0; i < sampleEditData.Tables["SampleAlias"].Rows.Count; i++)
            {
                // A new table starts only when SheetAttribID differs from the previous alias row,
                // so aliases must arrive grouped by sheet. A sheet that reappears later would be
                // added twice, and DataTableCollection.Add throws DuplicateNameException.
                if (sheetID != SYDAFENString.ToString(sampleEditData.Tables["SampleAlias"].Rows[i]["SheetAttribID"]))
                {
                    reValue.Tables.Add("Content_" + sampleID + "_" + SYDAFENString.ToString(sampleEditData.Tables["SampleAlias"].Rows[i]["SheetAttribID"]));
                    sheetID = SYDAFENString.ToString(sampleEditData.Tables["SampleAlias"].Rows[i]["SheetAttribID"]);
                    reValue.Tables["Content_" + sampleID + "_" + sheetID].Columns.Add("SurfaceID", typeof(System.String));
                }
                // A duplicate SName within one sheet would likewise throw on Columns.Add.
                reValue.Tables["Content_" + sampleID + "_" + sheetID].Columns.Add(SYDAFENString.ToString(sampleEditData.Tables["SampleAlias"].Rows[i]["SName"]));
            }
            reValue.AcceptChanges();
            return reValue;
        }


        /// <summary>
        /// 将ds转换为合并需要的数据形式
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private DataSet DealConsolidateData(string sampleID, DataSet ds)
        {
            DataSet reValueDs = new DataSet();
            reValueDs = GetRelationAliasSheetID(sampleID);
            // One empty row per input row is added to every table first, so index k below
            // addresses the same input row in each table.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                for (int j = 0; j < reValueDs.Tables.Count; j++)
                {
                    DataRow reValueRow = reValueDs.Tables[j].NewRow();
                    reValueDs.Tables[j].Rows.Add(reValueRow);
                }
            }
            for (int i = 0; i < reValueDs.Tables.Count; i++)
            {
                for (int j = 0; j < reValueDs.Tables[i].Columns.Count; j++)
                {
                    for (int k = 0; k < ds.Tables[0].Rows.Count; k++)
                    {
                        // SurfaceID is skipped because the caller fills it after writing covers.
                        // Every other column is copied by name from input row k, so ds.Tables[0]
                        // must contain each alias column, or the indexer throws ArgumentException.
                        if(reValueDs.Tables[i].Columns[j].ColumnName != "SurfaceID")
                        reValueDs.Tables[i].Rows[k][reValueDs.Tables[i].Columns[j].ColumnName] =
                                ds.Tables[0].Rows[k][reValueDs.Tables[i].Columns[j].ColumnName];
                    }
                }
            }
            return reValueDs;
        }

        /// <summary>
        /// 将ds转换为合并需要的数据形式
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private DataSet DealConsolidateDataForConsolidateReport(string sampleID, DataSet ds)
        {
            DataSet reValueDs = new DataSet();
            reValueDs = GetRelationAliasSheetID(sampleID);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                for (int j = 0; j < reValueDs.Tables.Count; j++)
                {
                    DataRow reValueRow = reValueDs.Tables[j].NewRow();
                    reValueDs.Tables[j].Rows.Add(reValueRow);
                }
            }
            for (int i = 0; i < reValueDs.Tables.Count; i++)
            {
                for (int j = 0; j < reValueDs.Tables[i].Columns.Count; j++)
                {
                    for (int k = 0; k < ds.Tables[0].Rows.Count; k++)
                    {
                        if (reValueDs.Tables[i].Columns[j].ColumnName != "SurfaceID")
                        {
                            // Columns.Contains guards the copy, so an alias with no matching input
                            // column gets DBNull in every row.
                            if (ds.Tables[0].Columns.Contains(reValueDs.Tables[i].Columns[j].ColumnName))
                            {
                                reValueDs.Tables[i].Rows[k][reValueDs.Tables[i].Columns[j].ColumnName] =
                                    ds.Tables[0].Rows[k][reValueDs.Tables[i].Columns[j].ColumnName];
                            }
                            else
                            {
                                reValueDs.Tables[i].Rows[k][reValueDs.Tables[i].Columns[j].ColumnName] =
                                    System.Convert.DBNull;
                            }
                        }
                    }
                }
            }
            return reValueDs;
        }

        public bool Delete(string sampleID,string surfaceID)
        {
            return true;
        }
	}
}
