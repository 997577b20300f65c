/*
 * Reads, saves and looks up the period of consolidated report data for a consolidating firm,
 * report category and scheme. Reads and period lookups go through ReportAccess with a version tag
 * formed as "-" plus the category ID. Saves are handed to the Consolidation rules object.
 * GetConsolidateReportData gets the sheet IDs from the scheme through GetSheetIDArray, blanks zero
 * cells, and returns the data set as attribute XML.
 */
namespace SELSARO.SYDAFEN.BusinessFacade
{
    using System;
    using System.Data;
    using SELSARO.SYDAFEN.BusinessRules;
    using SELSARO.SYDAFEN.Common.Util;
    using SELSARO.SYDAFEN.DataAccess;

    /// <summary>
    /// 报表业务组件
    /// </summary>
    public class ReportFirstConsolidateDataSystem : SystemBase
    {
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="AccConnStr"></param>
        public ReportFirstConsolidateDataSystem(string AccConnStr) : base(AccConnStr)
        {
        }
        /// <summary>
        /// 获取合并报表数据
        /// </summary>
        /// <param name="dealFirmCode">合并主体单位ID</param>
        /// <param name="categoryID">报表类型ID</param>
        /// <param name="sampleID">方案ID</param>
        /// <returns></returns>
        public string GetConsolidateReportData(string dealFirmCode, string categoryID, string sampleID)
        {
            //<方案></方案>
            string[] sheetIDArray = this.GetSheetIDArray(sampleID);

            //列标识
            string[] strIDs = { "N1", "N2" };

            //列类型标志
            string strVersion = "-" + categoryID;

            // The column tags N1 and N2 and the version tag, for example "-3" for category "3",
            // choose which consolidated columns are read.
            using (ReportAccess reportAccess = new ReportAccess(this.GetAccConnStr()))
            {
                DataSet ds = reportAccess.GetConsolidateData(dealFirmCode, "", sampleID, sheetIDArray, strIDs, strVersion);
                //默认为空表（计算公式将结果为0的单元格设为Null）
                for (int tableIndex = 0; tableIndex < ds.Tables.Count; tableIndex++)
                {
                    for (int colIndex = 0; colIndex < ds.Tables[tableIndex].Columns.Count; colIndex++)
                    {
                        // An empty table gets one blank row, so row 0 exists for the zero check
                        // and the XML still holds a row. A table with no columns never enters this
                        // loop and stays empty.
                        if (0 == ds.Tables[tableIndex].Rows.Count)
                        {
                            ds.Tables[tableIndex].Rows.Add(ds.Tables[tableIndex].NewRow());
                        }
                        // Only the first row is examined. Any non-null cell equal to 0 there
                        // becomes DBNull, so it shows as blank.
                        if (ds.Tables[tableIndex].Rows[0][colIndex] != DBNull.Value && Convert.ToDecimal(ds.Tables[tableIndex].Rows[0][colIndex]) == System.Convert.ToDecimal(0))
                        {
                            ds.Tables[tableIndex].Rows[0][colIndex] = DBNull.Value;
                        }
                    }
                }
                return CommonFunction.DataSetToAttrXml(ds);
            }
        }

        /// <summary>
        /// 
        /// 获取第一条表间逻辑关系对应的期间
        /// </summary>
        /// <param name="dealFirmCode">合并主体单位ID</param>
        /// <param name="categoryID">报表类型ID</param>
        /// <param name="sampleID">方案ID</param>
        /// <returns></returns>
        public string GetFirstPeriodByConsolidateSort(string dealFirmCode, string categoryID, string sampleID)
        {
            //列类型标志
            string strVersion = "-" + categoryID;

            // Uses the same version tag as GetConsolidateReportData, but reads no sheet list.
            using (ReportAccess reportAccess = new ReportAccess(this.GetAccConnStr()))
            {
                return reportAccess.GetPeriodByVersion(dealFirmCode, sampleID, strVersion);
            }
        }



        /// <summary>
        /// 保存合并表数据
        /// </summary>
        /// <param name="xmlDataSet">合并表数据XML</param>
        /// <param name="categoryID">报表类型ID</param>
        /// <param name="sampleID">方案ID</param>
        /// <param name="period">期间</param>
        /// <param name="dealFirmCode">合并主体单位ID</param>
        public bool UpdateConsolidateReportData(string xmlDataSet, string categoryID, string sampleID, string period, string dealFirmCode)
        {
            //XML解析为合并数据表
            Consolidation consolidation = new Consolidation(this.GetAccConnStr());
            // The XML is passed unchanged to the Consolidation rules object, and its result is
            // returned.
            return consolidation.UpdateConsolidateReportData(xmlDataSet, categoryID, sampleID, period, dealFirmCode);
        }

        /// <summary>
        /// 获取工作表ID数组
        /// </summary>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        private string[] GetSheetIDArray(string sampleID)
        {
            SYDAFEN.Common.Data.SampleEditData sampleData = new SYDAFEN.Common.Data.SampleEditData();
            string SheetAttribIDs = "";
            using (SampleEditAccess sampleEditAccess = new SampleEditAccess(this.GetAccConnStr()))
            {
                // A sample ID that is not a number goes through SYDAFENString.ToInt before the
                // lookup.
                sampleData = sampleEditAccess.GetSampleEditData(SYDAFENString.ToInt(sampleID));
            }

            // Joins every SheetAttribID with a trailing comma. For example, IDs 5 and 7 give
            // "5,7,".
            for (int index = 0; index < sampleData.Tables["SheetAttrib"].Rows.Count; index++)
            {
                SheetAttribIDs += SYDAFENString.ToString(sampleData.Tables["SheetAttrib"].Rows[index]["SheetAttribID"]) + ",";
            }
            // Drops the last comma, so "5,7," becomes "5,7" and splits into ["5","7"]. With no
            // SheetAttrib rows the string is empty, and Remove(-1, 1) throws
            // ArgumentOutOfRangeException.
            SheetAttribIDs = SheetAttribIDs.Remove(SheetAttribIDs.Length - 1, 1);

            //<方案></方案>
            return SheetAttribIDs.Split(System.Convert.ToChar(","));
        }

    }
}
