/*
 * Runs index searches over a sample's report data, either comparing values by index, time or firm
 * or summing them by sort in a consolidated search, and saves or loads the search settings. Each
 * public search method checks the sample ID, chooses which aliases to query, records
 * alias-to-expression pairs for formulas with "/" or "*" in a StringDictionary passed by ref, and
 * fetches rows through ReportAccess. The three index searches then pass the DataSet to a private
 * final step. That step may fold single-firm rows into firm-sort rows, builds an XML <Total>
 * string returned through the ref totalString, and re-evaluates the recorded expressions row by
 * row through Calc with a UserFuncCalcTotal bound to each row's firms and period. Index result
 * tables keep firm code, firm name and period in columns 0 to 2 and values from column 3 on. The
 * save and update methods refuse a repeated search table name before writing a parameter row built
 * from the parameter object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Resources;
using System.Data;

using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data; 
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework; 

namespace SELSARO.SYDAFEN.BusinessRules
{
    /// <summary>
    /// Keeps no per-search state besides the resource manager; each call opens and disposes its own
    /// data-access objects with GetAccConnStr(), so calls do not depend on one another.
    /// </summary>
    public class IndexSearches : RuleBase
    {
        #region 成员变量

        /// <summary>
        /// Used only to look up localized messages, such as the empty-sample error raised by the
        /// search methods and the repeated-name text returned by the save and update methods.
        /// </summary>
        System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        #endregion 成员变量

        #region 构造函数

        /// <summary>
        /// The connection string goes straight to RuleBase; nothing else is prepared here.
        /// </summary>
        public IndexSearches(string AccConnStr)
            : base(AccConnStr)
        {
        }

        #endregion 构造函数

        /// 按指标查寻
        public DataSet GetIndexSearchesByIndexReslultData(string sampleID, SearchesTypeEnum.IndexSearchesParaInfo para, string[] periodArray, string[] sheetIDArray,
            string[,] indexAliasArray, string[] firmCodeArray, ref string totalString)
        {
            // Rejects a sample ID that SYDAFENString.ToInt does not turn into a positive number,
            // raising the localized message; the other three search entry points make the same
            // check.
            ApplicationAssert.CheckCondition(
             SYDAFENString.ToInt(sampleID) > 0,
             resMgr.GetString("Error.SampleIDIsNullError"),
             ApplicationAssert.LineNumber);

            DataSet resultData = new DataSet();
            // Only the first row of indexAliasArray drives this search. When that index has type
            // "C" and total flag "N" and firms are spread one by one, nothing is queried and the
            // returned DataSet has no tables, so callers cannot read Tables[0] from it.
            if (indexAliasArray[0, 1] == "C" && indexAliasArray[0, 2] == "N" && para.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm) return resultData;

            StringDictionary MultiIndexAndExpression = new StringDictionary();
            // Adds at most one alias-to-expression pair to MultiIndexAndExpression; when a pair is
            // added, the returned aliases are that formula's variables instead of the index
            // itself.
            String[] analyseAliasArray = GetRightIndexAliasArrayForSearchesWhenSearchesByIndex(para, indexAliasArray, ref MultiIndexAndExpression);
            // For firm-sort search types this returns a new array of single firm codes; for other
            // types it returns firmCodeArray itself, and the reference comparison further down
            // depends on that.
            String[] analyseFirmCodeArray = GetFirmCodeArrayBySearchesType(para.IndexSearchesType, firmCodeArray);
            String[] hasPeriodArray;

            using(ReportAccess ra = new ReportAccess(GetAccConnStr()))
            {
                // Asks which periods between TimeArray[0,0] and TimeArray[1,0] have report data
                // for the firms. Only these periods are queried, and the same list later drives
                // the sort sums and the period totals.
                hasPeriodArray = ra.GetHasReportDataPeriodArrayByFirmAndPeriod
                    (para.SampleID.ToString(), GetFirmCodeArrayBySearchesType(para.IndexSearchesType, firmCodeArray)
                    , para.TimeArray[0, 0], para.TimeArray[1, 0]);
                // With no period holding data, the table-less DataSet is returned before any query
                // result exists.
                if (hasPeriodArray.Length > 0)
                    resultData = ra.GetIndexReusltData(sampleID, hasPeriodArray, sheetIDArray, analyseAliasArray
                        , analyseFirmCodeArray, GetAccessOperateType(para.IndexSearchesType));
                else
                    return resultData;
            }
            // Tables[0] is read without a check, so GetIndexReusltData has to return at least one
            // table even when no rows match.
            if (resultData.Tables[0].Rows.Count > 0)
            {
                // This compares references, not contents: it is true exactly when
                // GetFirmCodeArrayBySearchesType built a new array, that is for the firm-sort
                // search types. In that case the single-firm rows are summed into one row per firm
                // sort and period.
                if (analyseFirmCodeArray != firmCodeArray)
                    resultData = GetSearchesFirmSortSumDataByResultData
                        (resultData, para.FirmSortArray, hasPeriodArray);

                // Runs after the optional sort summing, so the totals and the recalculation work
                // on firm-sort rows whenever sorts are in use.
                resultData = GetSearchesByIndexFinallyResultData
                    (resultData, para, MultiIndexAndExpression, indexAliasArray, hasPeriodArray, ref totalString);
            }
            return resultData;

        }

        /// <summary>
        /// Chooses the aliases to query for an index search from the first alias row only. Example:
        /// alias R whose formula is "A/B", with an axis total of "Y", returns the variables
        /// FormulaAnalyseEx extracts from that formula and records R -&gt; "A/B". The ratio can
        /// then be evaluated later from those components. The same alias with formula "A+B" is
        /// queried as R itself.
        /// </summary>
        private string[] GetRightIndexAliasArrayForSearchesWhenSearchesByIndex
            (SearchesTypeEnum.IndexSearchesParaInfo para, string[,] indexAliasArray
            , ref StringDictionary MultiIndexAndExpression)
        {
            string[] result;
            string aliasName = indexAliasArray[0, 0];
            string indexType = indexAliasArray[0, 1];
            string isTotal = indexAliasArray[0, 2];
            string[] analyseAliasArray = new string[] { aliasName };

            // A non-total type "C" index in firm-sort mode is queried as itself, and no formula is
            // loaded.
            if (indexType == "C" && isTotal == "N" && para.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort)
            {
                result = analyseAliasArray;
            }
            else
            {
                SampleFormulaData sampleFormulaData = new SampleFormulaData();
                using(DefineFormulaAccess dfa = new DefineFormulaAccess(GetAccConnStr()))
                {
                    // Loads the sample's formula table, which is handed to FormulaAnalyseEx with
                    // the column name "Content" to resolve the requested alias.
                    sampleFormulaData = dfa.GetFormulaBySampleID_Alias(SYDAFENString.ToString(para.SampleID));
                }
                FormulaAnalyseEx fa = new FormulaAnalyseEx(analyseAliasArray, sampleFormulaData.Tables["SampleFormula"], "Content");
                String[] variableArray = fa.GetVariable();
                StringDictionary formulaDictionary = fa.GetFormula();
                // StringDictionary returns null for a missing key, so the alias needs an entry in
                // the formula dictionary before IndexOf is called on the expression.
                string thisIndexExpression = formulaDictionary[aliasName];

                bool judgeTotal = false;
                if (para.XAxesIsTotal == "Y" || para.YAxesIsTotal == "Y") judgeTotal = true;

                bool judgeCalc = false;
                // IndexOf(...) > 0 ignores an operator at position 0; only a "/" or "*" after the
                // first character marks the formula for recalculation.
                if (thisIndexExpression.IndexOf("/") > 0 || thisIndexExpression.IndexOf("*") > 0) judgeCalc = true;

                if (judgeCalc)
                {
                    // Taken together, the condition holds when either axis is totalled or firms
                    // are spread one by one. Only firm-sort mode without totals keeps the alias
                    // itself.
                    if (judgeTotal
                        || (!judgeTotal && para.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm))
                    {
                        result = variableArray;
                        // StringDictionary.Add throws on a duplicate key. The caller passes in a
                        // freshly created dictionary and this is the only Add, so at most one
                        // entry can be added.
                        MultiIndexAndExpression.Add(aliasName, thisIndexExpression);
                    }
                    else result = analyseAliasArray;
                }
                else result = analyseAliasArray;
            }

            return result;
        }

        /// 删除公式中指标并计算公式
        private DataSet GetSearchesByIndexFinallyResultData(DataSet data
            , SearchesTypeEnum.IndexSearchesParaInfo para, StringDictionary MultiIndexAndExpression
            , string[,] indexAliasArray, string[] periodArray, ref string totalString)
        {
            // Only the first alias row is used here, which is the same alias that was chosen for
            // the query.
            string aliasName = indexAliasArray[0, 0];
            string indexType = indexAliasArray[0, 1];
            string isTotal = indexAliasArray[0, 2];

            //取排序后的公司数组 用于计算合计和算公式

            String[,] totalFirmCodeArray;
            // Firm sorts take precedence over plain firm codes. Column 0 of each row is a code
            // that may join several single firm codes with "+".
            if (para.FirmSortArray == null) totalFirmCodeArray = para.FirmCodeArray;
            else totalFirmCodeArray = para.FirmSortArray;

            String[] allFirmCodeArray;
            String allFirmCodeString = "";
            for (int i = 0; i < totalFirmCodeArray.GetLength(0); i++)
            {
                if (allFirmCodeString == "")
                    allFirmCodeString = totalFirmCodeArray[i, 0];
                else
                    allFirmCodeString = allFirmCodeString + "+" + totalFirmCodeArray[i, 0];
            }
            // Joining with "+" and splitting again flattens sort codes into single firm codes.
            // Example: rows "A+B" and "C" give "A+B+C" and then {A, B, C}. With no rows the string
            // stays empty, and Split yields a single empty entry.
            allFirmCodeArray = allFirmCodeString.Split("+".ToCharArray());

            // Totals are built before the recalculation, so they read the component columns that
            // are still present in data.
            totalString = GetTotalXmlWhenSearchesByIndex(data, SYDAFENString.ToString(para.SampleID), para.IndexSearchesType, MultiIndexAndExpression,
                aliasName, indexType, isTotal, periodArray, allFirmCodeArray, totalFirmCodeArray, para.XAxesIsTotal, para.YAxesIsTotal);

            // Recalculation happens only when an expression was recorded. Otherwise the queried
            // columns are returned as they are.
            if (MultiIndexAndExpression.Count > 0)
            {
                string[] indexExpression = new string[1];
                indexExpression[0] = MultiIndexAndExpression[aliasName];
                // The returned table replaces the component columns: it holds firm code, firm
                // name, period and one column named after the expression text, not after the
                // alias.
                data = GetFinalRightAliasValueAfterCalculateWhenSearchesByIndex(data,
                    SYDAFENString.ToString(para.SampleID), indexExpression);
            }

            return data;
        }

        /// <summary>
        /// Evaluates each expression once per row. The input's columns from 3 on are component
        /// values keyed by column name, and blanks count as 0. Example: columns A = "10" and B = ""
        /// evaluate "A/B" with A = 10 and B = 0.
        /// </summary>
        private DataSet GetFinalRightAliasValueAfterCalculateWhenSearchesByIndex(DataSet data
            , string sampleID, string[] aliasExpression)
        {
            string val;
            // One-element array that is reused for every row and holds the current row's firm code
            // for the user-function calculator.
            string[] strCheckFirmCode = new string[1];

            DataSet dataSet = new DataSet();
            DataTable resultTable = new DataTable("SampledData");
            DataColumnCollection col = resultTable.Columns;
            col.Add("FirmCode", typeof(string));
            col.Add("FirmName", typeof(string));
            col.Add("Period", typeof(string));

            // indexValue is reused across rows. Every row has the same columns, so each key is
            // overwritten on every row and no value carries over from an earlier row.
            StringDictionary indexValue = new StringDictionary();
            StringDictionary indexCalcedValue = new StringDictionary();

            for (int i = 0; i < aliasExpression.Length; i++)
            {
                // Output columns are named by the expression strings, and the results of
                // CalcExpression are read back under those same strings.
                col.Add(aliasExpression[i], typeof(string));
            }

            for (int i = 0; i < data.Tables[0].Rows.Count; i++)
            {
                DataRow resultRow = data.Tables[0].Rows[i];

                DataRow newRow = resultTable.NewRow();
                newRow[0] = resultRow[0];
                newRow[1] = resultRow[1];
                newRow[2] = resultRow[2];

                for (int j = 3; j < data.Tables[0].Columns.Count; j++)
                {
                    val = SYDAFENString.ToString(resultRow[j]);
                    if (val == "") val = "0";

                    if (indexValue.ContainsKey(data.Tables[0].Columns[j].ColumnName))
                        indexValue[data.Tables[0].Columns[j].ColumnName] = val;
                    else
                        indexValue.Add(data.Tables[0].Columns[j].ColumnName, val);
                }

                //根据满足的Formula计算
                strCheckFirmCode[0] = SYDAFENString.ToString(newRow[0]);
                // A new calculator is made for each row so that its user functions see only this
                // row's firm and its period from column 2.
                ICalc userFuncCalcTotal = new UserFuncCalcTotal(GetAccConnStr(), sampleID, strCheckFirmCode, SYDAFENString.ToString(newRow[2]));
                UserFuncCollection userFuncCollection = new UserFuncCollection();
                userFuncCollection.Add(new UserFuncSelect(userFuncCalcTotal, true));
                // StringDictionary keys ignore letter case, so column names and expression keys
                // match whatever their case.
                indexCalcedValue = Calc.CalcExpression(indexValue, aliasExpression, userFuncCollection);

                for (int j = 0; j < aliasExpression.Length; j++)
                {
                    // j + 3 skips the three key columns copied above.
                    newRow[j + 3] = indexCalcedValue[aliasExpression[j]];
                }

                resultTable.Rows.Add(newRow);
            }
            dataSet.Tables.Add(resultTable);
            return dataSet;
        }

        /// 按时间对比查寻结果集获取操作
        public DataSet GetIndexSearchesByTimeReslultData(string sampleID
            , SearchesTypeEnum.IndexSearchesParaInfo para, string[] periodArray
             , string[] sheetIDArray, string[,] indexAliasArray, string[] firmCodeArray, ref string totalString)
        {
            ApplicationAssert.CheckCondition(
             SYDAFENString.ToInt(sampleID) > 0,
             resMgr.GetString("Error.SampleIDIsNullError"),
             ApplicationAssert.LineNumber);

            DataSet resultData = new DataSet();

            //根据轴是否加总确定分析指标查询什么样的指标
            bool judgeIsTotalIndex = false;
            // The enum name is compared as text. The index-total flag is set when the axis holding
            // firms or firm sorts is the one marked for totals, for example ByTimeXFirmYIndex with
            // XAxesIsTotal "Y".
            string searchType = para.IndexSearchesType.ToString();
            if (((searchType == "ByTimeXFirmYIndex" || searchType == "ByTimeXFirmSortYIndex") && para.XAxesIsTotal == "Y")
                || ((searchType == "ByTimeXIndexYFirm" || searchType == "ByTimeXIndexYFirmSort") && para.YAxesIsTotal == "Y"))
                judgeIsTotalIndex = true;
            StringDictionary MultiIndexAndExpression = new StringDictionary();
            String[] analyseAliasArray = GetRightIndexAliasArrayForSearchesWhenSearchesByFirmOrTime
                (para, judgeIsTotalIndex, indexAliasArray, ref MultiIndexAndExpression);
            // An empty alias list ends the search with a table-less DataSet. This happens, for
            // example, when every requested index is a non-total type "C" index under ByFirm.
            if (analyseAliasArray.Length == 0) return resultData;

            String[] analyseFirmCodeArray;
            analyseFirmCodeArray = GetFirmCodeArrayBySearchesType(para.IndexSearchesType, firmCodeArray);
            bool isFirmSum = false;
            // Reference inequality again marks the firm-sort search types, whose rows need summing
            // per sort.
            if (analyseFirmCodeArray != firmCodeArray) isFirmSum = true;

            String[] hasPeriodArray;
            using(ReportAccess ra = new ReportAccess(GetAccConnStr()))
            {
                // Start and end are both TimeArray[0,0], so this only checks whether that one
                // period has data.
                hasPeriodArray = ra.GetHasReportDataPeriodArrayByFirmAndPeriod(para.SampleID.ToString()
                    , GetFirmCodeArrayBySearchesType(para.IndexSearchesType, firmCodeArray)
                    , para.TimeArray[0, 0], para.TimeArray[0, 0]);

                // The query runs only when exactly that period came back. It then passes the
                // periodArray parameter, not hasPeriodArray, to GetIndexReusltData.
                if (hasPeriodArray.Length == 1 && hasPeriodArray[0] == para.TimeArray[0, 0])
                    resultData = ra.GetIndexReusltData(sampleID, periodArray, sheetIDArray, analyseAliasArray
                        , analyseFirmCodeArray, GetAccessOperateType(para.IndexSearchesType));
                else
                    return resultData;
            }

            if (resultData.Tables[0].Rows.Count > 0)
            {
                resultData = GetSearchesByTimeFinallyResultData
                    (resultData, para, MultiIndexAndExpression
                    , judgeIsTotalIndex, isFirmSum, indexAliasArray, periodArray
                    , analyseFirmCodeArray, ref totalString);
            }

            return resultData;

        }

        /// 获取在对比查寻中以时间做对比点最终所需数据
        private DataSet GetSearchesByTimeFinallyResultData(DataSet data
            , SearchesTypeEnum.IndexSearchesParaInfo para
            , StringDictionary MultiIndexAndExpression
            , bool bIsTotal
            , bool isFirmSum
            , string[,] indexAliasArray, string[] periodArray
            , string[] singleFirmCodeArray, ref string totalString)
        {
            //排序
            if (isFirmSum)
                data = GetSearchesFirmSortSumDataByResultData
                    (data, para.FirmSortArray, periodArray);

            // The calculator is bound to all single firm codes in the search and to the one
            // compared period. It is used only for the totals.
            ICalc UserFuncCalcTotal = new UserFuncCalcTotal
                (GetAccConnStr(), SYDAFENString.ToString(para.SampleID), singleFirmCodeArray
                 , para.TimeArray[0, 0]);

            UserFuncCollection funcs = new UserFuncCollection();
            funcs.Add(new UserFuncSelect(UserFuncCalcTotal, true));

            //计算合计
            totalString = GetTotalXmlWhenSearchesByTime(data, funcs, para.IndexSearchesType, MultiIndexAndExpression
                , bIsTotal, indexAliasArray, para.XAxesIsTotal, para.YAxesIsTotal);

            if (MultiIndexAndExpression.Count > 0)
            {
                // The rows are recalculated when firms are spread one by one, or when firm sorts
                // are used and index totals apply. Otherwise the queried values are returned
                // unchanged.
                if (para.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm //同表分类明细不加总时指标计算该复杂指标
                    || (para.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort && bIsTotal) //同表分类加总时并且指标是简单可加总！
                                                                                                      //那么久计算
                    )
                    data = GetFinalRightAliasValueAfterCalculateWhenSearchesByTime
                        (para, data, indexAliasArray, MultiIndexAndExpression);
            }

            return data;
        }

        /// 根据公式计算
        private DataSet GetFinalRightAliasValueAfterCalculateWhenSearchesByTime
            (SearchesTypeEnum.IndexSearchesParaInfo para, DataSet data
            , string[,] indexArray
            , StringDictionary MultiIndexAndExpression)
        {
            string val;
            string[] strCheckFirmCode;

            DataSet dataSet = new DataSet();
            DataTable resultTable = new DataTable("SampledData");
            DataColumnCollection col = resultTable.Columns;

            col.Add("FirmCode", typeof(string));
            col.Add("FirmName", typeof(string));
            col.Add("Period", typeof(string));

            StringDictionary indexValue = new StringDictionary();
            StringDictionary indexCalcedValue = new StringDictionary();

            // Output columns follow indexArray in request order, so the table has the requested
            // aliases as columns rather than the aliases that were queried.
            for (int i = 0; i < indexArray.GetLength(0); i++)
            {
                col.Add(indexArray[i, 0], typeof(string));
            }

            for (int i = 0; i < data.Tables[0].Rows.Count; i++)
            {
                DataRow resultRow = data.Tables[0].Rows[i];

                DataRow newRow = resultTable.NewRow();
                newRow[0] = resultRow[0];
                newRow[1] = resultRow[1];
                newRow[2] = resultRow[2];

                // A firm-sort row carries a "+"-joined code. Splitting it gives the calculator
                // every single firm of that sort, for example "A+B" becomes {A, B}.
                strCheckFirmCode = SYDAFENString.ToString(resultRow[0]).Split("+".ToCharArray());

                for (int j = 3; j < data.Tables[0].Columns.Count; j++)
                {
                    val = SYDAFENString.ToString(resultRow[j]);
                    if (val == "") val = "0";

                    if (indexValue.ContainsKey(data.Tables[0].Columns[j].ColumnName))
                        indexValue[data.Tables[0].Columns[j].ColumnName] = val;
                    else
                        indexValue.Add(data.Tables[0].Columns[j].ColumnName, val);
                }

                //根据满足的Formula计算
                ICalc userFuncCalcTotal = new UserFuncCalcTotal(GetAccConnStr(), SYDAFENString.ToString(para.SampleID), strCheckFirmCode, SYDAFENString.ToString(newRow[2]));
                UserFuncCollection funcs = new UserFuncCollection();
                funcs.Add(new UserFuncSelect(userFuncCalcTotal, true));
                // The results are looked up by alias below, one entry for each recorded
                // expression.
                indexCalcedValue = Calc.CalcFormula(indexValue, MultiIndexAndExpression, funcs);

                for (int j = 0; j < indexArray.GetLength(0); j++)
                {
                    // For each alias, a non-total type "C" index under ByFirm shows "-". Otherwise
                    // a calculated value wins over the raw queried value, and an alias found in
                    // neither gets an empty string.
                    if (indexArray[j, 1] == "C" && indexArray[j, 2] == "N"
                        && para.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm)
                        newRow[j + 3] = "-";

                    else if (indexCalcedValue.ContainsKey(indexArray[j, 0]))
                        newRow[j + 3] = indexCalcedValue[indexArray[j, 0]];

                    else if (indexValue.ContainsKey(indexArray[j, 0]))
                        newRow[j + 3] = indexValue[indexArray[j, 0]];

                    else newRow[j + 3] = "";
                }
                resultTable.Rows.Add(newRow);
            }
            dataSet.Tables.Add(resultTable);

            return dataSet;
        }

        /// 按公司对比查寻结果集获取操作
        public DataSet GetIndexSearchesByFirmReslultData(string sampleID
            , SearchesTypeEnum.IndexSearchesParaInfo para, string[] periodArray
            , string[] sheetIDArray, string[,] indexAliasArray, string[] firmCodeArray, ref string totalString)
        {
            ApplicationAssert.CheckCondition(
             SYDAFENString.ToInt(sampleID) > 0,
             resMgr.GetString("Error.SampleIDIsNullError"),
             ApplicationAssert.LineNumber);

            DataSet resultData = new DataSet();
            //根据轴是否加总确定分析指标查询什么样的指标
            bool judgeIsTotalIndex = false;
            // Index totals apply when the time axis is the one marked for totals, for example
            // ByFirmXIndexYTime with YAxesIsTotal "Y".
            string searchType = para.IndexSearchesType.ToString();
            if (((searchType == "ByFirmSortXIndexYTime" || searchType == "ByFirmXIndexYTime") && para.YAxesIsTotal == "Y")
                || ((searchType == "ByFirmSortXTimeYIndex" || searchType == "ByFirmXTimeYIndex") && para.XAxesIsTotal == "Y"))
                judgeIsTotalIndex = true;

            StringDictionary MultiIndexAndExpression = new StringDictionary();
            string[] analyseAliasArray = GetRightIndexAliasArrayForSearchesWhenSearchesByFirmOrTime
                (para, judgeIsTotalIndex, indexAliasArray, ref MultiIndexAndExpression);
            if (analyseAliasArray.Length == 0) return resultData;

            string[] analyseFirmCodeArray = GetFirmCodeArrayBySearchesType
                (para.IndexSearchesType, firmCodeArray);

            string[] hasPeriodArray;
            using(ReportAccess ra = new ReportAccess(GetAccConnStr()))
            {
                // Unlike the time search, the whole range from TimeArray[0,0] to TimeArray[1,0] is
                // checked, and only the periods that have data are queried.
                hasPeriodArray = ra.GetHasReportDataPeriodArrayByFirmAndPeriod
                    (para.SampleID.ToString(), analyseFirmCodeArray
                    , para.TimeArray[0, 0], para.TimeArray[1, 0]);

                if (hasPeriodArray.Length > 0)
                    resultData = ra.GetIndexReusltData(sampleID, hasPeriodArray
                        , sheetIDArray, analyseAliasArray, analyseFirmCodeArray, GetAccessOperateType(para.IndexSearchesType));
                else
                    return resultData;
            }
            if (resultData.Tables[0].Rows.Count > 0)
                resultData = GetSearchesByFirmFinallyResultData
                    (resultData, para, MultiIndexAndExpression
                    , judgeIsTotalIndex, indexAliasArray, analyseFirmCodeArray
                    , firmCodeArray, hasPeriodArray, ref totalString);

            return resultData;

        }

        /// 获取在对比查寻中以公司做对比点最终所需数据
        private DataSet GetSearchesByFirmFinallyResultData(DataSet data
            , SearchesTypeEnum.IndexSearchesParaInfo para
            , StringDictionary MultiIndexAndExpression
            , bool judgeIsTotal
            , string[,] indexAliasArray
            , string[] singleFirmCodeArray
            , string[] firmCodeArray
            , string[] periodArray, ref string totalString)
        {
            // Rows are summed into firm sorts only in ByFirm spread mode, and only when
            // GetFirmCodeArrayBySearchesType returned a different array instance. The sorts are
            // taken from FirmSortArray.
            if (para.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm
                && singleFirmCodeArray != firmCodeArray)
                data = GetSearchesFirmSortSumDataByResultData
                    (data, para.FirmSortArray, periodArray);

            //生成动态变量得构造
            ICalc UserFuncCalcTotal = new UserFuncCalcTotal
                (GetAccConnStr(), SYDAFENString.ToString(para.SampleID)
                , singleFirmCodeArray, periodArray);

            // This calculator covers every analysed firm and every period that has data, matching
            // the span of the totals built next.
            UserFuncCollection funcs = new UserFuncCollection();
            funcs.Add(new UserFuncSelect(UserFuncCalcTotal, true));

            //计算加总行
            totalString = GetTotalXmlWhenSearchesByFirm(data, funcs, para, MultiIndexAndExpression
                , judgeIsTotal, indexAliasArray, para.XAxesIsTotal, para.YAxesIsTotal);

            // Same recalculation rule as in the time search: ByFirm mode, or firm sorts with index
            // totals.
            if (MultiIndexAndExpression.Count > 0)
            {
                if (para.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm //同表分类明细不加总时指标计算该复杂指标
                    || (para.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort && judgeIsTotal) //同表分类加总时并且指标是简单可加总！
                                                                                                          //那么久计算
                    )
                    data = GetFinalRightAliasValueAfterCalculateWhenSearchesByFirm
                        (data, para, para.FirmSpreadType, indexAliasArray, MultiIndexAndExpression);
            }

            return data;
        }

        /// 获取在对比查寻中以公司做对比点经过公式计算后所需数据
        private DataSet GetFinalRightAliasValueAfterCalculateWhenSearchesByFirm(DataSet data
            , SearchesTypeEnum.IndexSearchesParaInfo para
            , SearchesTypeEnum.FirmSpreadTypeEnum type
            , string[,] indexAliasArray
            , StringDictionary MultiIndexAndExpression)
        {
            // Same row-by-row rebuild as the time variant, except that the spread type is passed
            // in instead of read from para.
            string name, val;
            string[] strCheckFirmCode;

            DataSet dataSet = new DataSet();
            DataTable resultTable = new DataTable("SampledData");

            DataColumnCollection col = resultTable.Columns;
            col.Add("FirmCode", typeof(string));
            col.Add("FirmName", typeof(string));
            col.Add("Period", typeof(string));
            StringDictionary indexValue = new StringDictionary();
            StringDictionary indexCalcedValue = new StringDictionary();

            for (int i = 0; i < indexAliasArray.GetLength(0); i++)
            {
                name = indexAliasArray[i, 0];
                col.Add(name, typeof(string));
            }

            for (int i = 0; i < data.Tables[0].Rows.Count; i++)
            {
                DataRow resultRow = data.Tables[0].Rows[i];

                DataRow newRow = resultTable.NewRow();
                newRow[0] = resultRow[0];
                newRow[1] = resultRow[1];
                newRow[2] = resultRow[2];

                for (int j = 3; j < data.Tables[0].Columns.Count; j++)
                {
                    val = SYDAFENString.ToString(resultRow[j]);
                    if (val == "") val = "0";

                    if (indexValue.ContainsKey(data.Tables[0].Columns[j].ColumnName))
                        indexValue[data.Tables[0].Columns[j].ColumnName] = val;
                    else
                        indexValue.Add(data.Tables[0].Columns[j].ColumnName, val);
                }

                //根据满足的Formula计算
                strCheckFirmCode = SYDAFENString.ToString(resultRow[0]).Split("+".ToCharArray());
                ICalc userFuncCalcTotal = new UserFuncCalcTotal(GetAccConnStr(), SYDAFENString.ToString(para.SampleID), strCheckFirmCode, SYDAFENString.ToString(newRow[2]));
                UserFuncCollection funcs = new UserFuncCollection();
                funcs.Add(new UserFuncSelect(userFuncCalcTotal, true));
                indexCalcedValue = Calc.CalcFormula(indexValue, MultiIndexAndExpression, funcs);

                for (int j = 0; j < indexAliasArray.GetLength(0); j++)
                {
                    if (indexAliasArray[j, 1] == "C" && indexAliasArray[j, 2] == "N"
                        && type == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm)
                        newRow[j + 3] = "-";

                    else if (indexCalcedValue.ContainsKey(indexAliasArray[j, 0]))
                        newRow[j + 3] = indexCalcedValue[indexAliasArray[j, 0]];

                    else if (indexValue.ContainsKey(indexAliasArray[j, 0]))
                        newRow[j + 3] = indexValue[indexAliasArray[j, 0]];

                    else newRow[j + 3] = "";
                }

                resultTable.Rows.Add(newRow);
            }
            dataSet.Tables.Add(resultTable);

            return dataSet;
        }

        /// 增加指标查询的加总
        private string GetTotalXmlWhenSearchesByIndex(DataSet data
            , string sampleID
            , SearchesTypeEnum.IndexSearchesTypeEnum type
            , StringDictionary MultiIndexAndExpression
            , string indexAlias
            , string indexType, string isTotal
            , string[] periodArray
            , string[] singleFirmCodeArray
            , string[,] firmCodeArray
            , string XAxeTotal, string YAxeTotal)
        {
            // && binds tighter than ||, so no total XML is built when neither axis is totalled, or
            // when the index is a non-total type "C" index.
            if (XAxeTotal == "N" && YAxeTotal == "N" || indexType == "C" && isTotal == "N") return "";
            // The marker "Formula" is returned when no expression was recorded, because there is
            // no expression to evaluate on summed values.
            if (MultiIndexAndExpression.Count < 1) return "Formula";
            // From here on, indexAlias holds the expression text, which is also the key that
            // CalcExpression results are read under.
            indexAlias = MultiIndexAndExpression[indexAlias];

            XmlDocument xmlDom = new XmlDocument();
            // The result has the shape <Total><XTotal>…</XTotal><YTotal>…</YTotal></Total>. Each
            // part holds Firm or Period elements with KeyName and KeyValue attributes, and an axis
            // that is not totalled leaves its element empty.
            xmlDom.LoadXml("<Total></Total>");

            XmlElement xEl1 = xmlDom.CreateElement("XTotal");
            XmlElement xEl2 = xmlDom.CreateElement("YTotal");

            XmlNode xNode1 = xmlDom.DocumentElement.AppendChild(xEl1);
            XmlNode xNode2 = xmlDom.DocumentElement.AppendChild(xEl2);

            DataTable table = data.Tables[0];
            // With firms on the X axis, the X total lists one value per period, summed over firms,
            // and the Y total lists one value per firm, summed over periods. For the other types
            // the two are swapped.
            if (type == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmSortYTime
                || type == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmYTime)
            {
                if (XAxeTotal == "Y")
                    xmlDom = GetFirmTotalByPeriodWhenSearchesByIndex
                        (table, sampleID, periodArray, singleFirmCodeArray, xmlDom, xNode1, indexAlias);
                if (YAxeTotal == "Y")
                    xmlDom = GetPeriodTotalByFirmWhenSearchesByIndex
                        (table, sampleID, periodArray, firmCodeArray, xmlDom, xNode2, indexAlias);
            }
            else
            {
                if (XAxeTotal == "Y")
                    xmlDom = GetPeriodTotalByFirmWhenSearchesByIndex
                        (table, sampleID, periodArray, firmCodeArray, xmlDom, xNode1, indexAlias);
                if (YAxeTotal == "Y")
                    xmlDom = GetFirmTotalByPeriodWhenSearchesByIndex
                        (table, sampleID, periodArray, singleFirmCodeArray, xmlDom, xNode2, indexAlias);
            }

            return xmlDom.InnerXml;
        }

        /// <summary>
        /// Writes one Firm element for each firm code in column 0 of firmCodeArray that has rows.
        /// Each value column is summed over that firm's rows across all periods, then the
        /// expression is evaluated on the sums. Example: firm A with column X values 10 and 5 in
        /// two periods gives X = 15 before evaluation. Firms without rows get no element.
        /// </summary>
        private XmlDocument GetPeriodTotalByFirmWhenSearchesByIndex
            (DataTable table, string sampleID, string[] periodArray
            , string[,] firmCodeArray, XmlDocument xmlDom, XmlNode Node, string aliasExpression)
        {
            decimal sum = 0;
            string strFirmCode;
            string[] strCheckFirmCode;
            StringDictionary indexValue = new StringDictionary();
            // Columns 0 to 2 are keys, and every remaining column is a component that gets summed.
            string[] aliasArrayValue = new string[table.Columns.Count - 3];
            for (int i = 0; i < aliasArrayValue.Length; i++)
            {
                aliasArrayValue[i] = SYDAFENString.ToString(table.Columns[3 + i].ColumnName);
                indexValue.Add(aliasArrayValue[i], "");
            }

            StringDictionary indexCalcedValue = new StringDictionary();

            DataView dv = table.DefaultView;
            for (int i = 0; i < firmCodeArray.GetLength(0); i++)
            {
                strFirmCode = SYDAFENString.ToString(firmCodeArray[i, 0]);

                // FindRows searches on the Sort column. DefaultView belongs to the table, and the
                // period variant re-sorts the same view by Period, so the sort is set again before
                // each search.
                dv.Sort = "FirmCode";
                DataRowView[] dr1 = dv.FindRows(strFirmCode);

                if (dr1.Length > 0)
                {
                    //取得该公司该时间下指标之和
                    for (int j = 0; j < aliasArrayValue.Length; j++)
                    {
                        sum = 0;
                        for (int k = 0; k < dr1.Length; k++)
                        {
                            sum = sum + SYDAFENString.GetDecimal(SYDAFENString.ToString(dr1[k].Row[3 + j]));
                        }
                        indexValue[aliasArrayValue[j]] = SYDAFENString.ToString(sum);
                    }

                    //计算公式并发送至XML
                    strCheckFirmCode = strFirmCode.Split("+".ToCharArray());
                    ICalc userFuncCalcTotal = new UserFuncCalcTotal(GetAccConnStr(), sampleID, strCheckFirmCode, periodArray);
                    UserFuncCollection funcs = new UserFuncCollection();
                    funcs.Add(new UserFuncSelect(userFuncCalcTotal, true));
                    indexCalcedValue = Calc.CalcExpression(indexValue, new string[] { aliasExpression }, funcs);

                    xmlDom = GetTotalXmlNodeString(xmlDom, Node, "Firm", strFirmCode, indexCalcedValue[aliasExpression]);
                }
            }
            return xmlDom;
        }

        /// 获取同表分类查询所需XML的加总
        private XmlDocument GetFirmTotalByPeriodWhenSearchesByIndex
            (DataTable table, string sampleID
            , string[] periodArray, string[] singleFirmCodeArray
            , XmlDocument xmlDom, XmlNode Node, string aliasExpression)
        {
            // Unlike the firm variant, every period in periodArray gets a Period element. A period
            // with no rows still gets one, with every sum at 0.
            decimal sum = 0;
            string strPeriod;
            StringDictionary indexValue = new StringDictionary();
            string[] aliasArrayValue = new string[table.Columns.Count - 3];
            for (int i = 0; i < aliasArrayValue.Length; i++)
            {
                aliasArrayValue[i] = SYDAFENString.ToString(table.Columns[3 + i].ColumnName);
                indexValue.Add(aliasArrayValue[i], "");
            }
            StringDictionary indexCalcedValue = new StringDictionary();

            DataView dv = table.DefaultView;
            for (int i = 0; i < periodArray.Length; i++)
            {
                strPeriod = periodArray[i];

                dv.Sort = "Period";
                DataRowView[] dr1 = dv.FindRows(strPeriod);

                //取得该公司该时间下指标之和
                for (int j = 0; j < aliasArrayValue.Length; j++)
                {
                    sum = 0;
                    for (int k = 0; k < dr1.Length; k++)
                    {
                        sum = sum + SYDAFENString.GetDecimal(SYDAFENString.ToString(dr1[k].Row[3 + j]));
                    }
                    indexValue[aliasArrayValue[j]] = SYDAFENString.ToString(sum);
                }

                //计算公式并发送至XML
                ICalc userFuncCalcTotal = new UserFuncCalcTotal(GetAccConnStr(), sampleID, singleFirmCodeArray, strPeriod);
                // The calculator is bound to all single firm codes and to just this period.
                UserFuncCollection funcs = new UserFuncCollection();
                funcs.Add(new UserFuncSelect(userFuncCalcTotal, true));
                indexCalcedValue = Calc.CalcExpression(indexValue, new string[] { aliasExpression }, funcs);

                xmlDom = GetTotalXmlNodeString(xmlDom, Node, "Period", strPeriod, indexCalcedValue[aliasExpression]);
            }
            return xmlDom;
        }

        /// 增加时间查询的加总
        private string GetTotalXmlWhenSearchesByTime
            (DataSet data
            , UserFuncCollection funcs
            , SearchesTypeEnum.IndexSearchesTypeEnum type
            , StringDictionary MultiIndexAndExpression
            , bool bIsTotal
            , string[,] indexAliasArray
            , string XAxeTotal
            , string YAxeTotal)
        {
            // Index elements are placed directly under <Total>. Real sums are computed only when
            // expressions were recorded and index totals apply. Otherwise each alias gets "-" if
            // it is a non-total type "C" index, or the marker "Formula".
            XmlDocument xmlDom = new XmlDocument();
            xmlDom.LoadXml("<Total></Total>");
            XmlNode indexNode = xmlDom.DocumentElement;
            DataTable table = data.Tables[0];
            if (MultiIndexAndExpression.Count > 0 && bIsTotal == true)
                xmlDom = GetIndexTotalByFirmWhenSearchesByTime(table, funcs
                    , MultiIndexAndExpression, indexAliasArray, xmlDom, indexNode);
            else
            {
                string aliasName, val;
                for (int i = 0; i < indexAliasArray.GetLength(0); i++)
                {
                    aliasName = indexAliasArray[i, 0];
                    if (indexAliasArray[i, 1] == "C" && indexAliasArray[i, 2] == "N")
                        val = "-";
                    else
                        val = "Formula";
                    xmlDom = GetTotalXmlNodeString(xmlDom, indexNode, "Index", aliasName, val);
                }
            }

            return xmlDom.InnerXml;
        }

        /// 获取按时间对比去添加指标加总SimpleXml的Diff
        private XmlDocument GetIndexTotalByFirmWhenSearchesByTime
            (DataTable table, UserFuncCollection funcs
            , StringDictionary MultiIndexAndExpression
            , string[,] indexAliasArray
            , XmlDocument xmlDom, XmlNode Node)
        {
            // Sums every value column over all rows, treating blanks as 0. For example, values 3,
            // "" and 4 give 7, which is stored as text for the calculation.
            decimal sum = 0;
            string aliasName, val;
            StringDictionary indexValue = new StringDictionary();
            for (int i = 3; i < table.Columns.Count; i++)
            {
                aliasName = SYDAFENString.ToString(table.Columns[i].ColumnName);
                sum = 0;
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    val = SYDAFENString.ToString(table.Rows[j][i]);
                    if (val == "") val = "0";
                    sum = sum + SYDAFENString.GetDecimal(val);
                }

                if (indexValue.ContainsKey(aliasName)) indexValue[aliasName] = sum.ToString();
                else indexValue.Add(aliasName, sum.ToString());
            }

            StringDictionary indexCalcedValue = Calc.CalcFormula(indexValue, MultiIndexAndExpression, funcs);
            // Here the raw sum is checked before the calculated value. The firm and consolidated
            // variants check the calculated value first.
            for (int i = 0; i < indexAliasArray.GetLength(0); i++)
            {
                aliasName = indexAliasArray[i, 0];
                if (indexAliasArray[i, 1] == "C" && indexAliasArray[i, 2] == "N")
                    val = "-";
                else if (indexValue.ContainsKey(aliasName))
                    val = indexValue[aliasName];
                else if (indexCalcedValue.ContainsKey(aliasName))
                    val = indexCalcedValue[aliasName];
                else val = "";
                xmlDom = GetTotalXmlNodeString(xmlDom, Node, "Index", aliasName, val);
            }

            return xmlDom;
        }

        /// 增加公司查询的加总
        private string GetTotalXmlWhenSearchesByFirm
            (DataSet data, UserFuncCollection funcs
            , SearchesTypeEnum.IndexSearchesParaInfo para
            , StringDictionary MultiIndexAndExpression
            , bool judgeIsTotal
            , string[,] indexAliasArray
            , string XAxeTotal, string YAxeTotal)
        {
            // Same shape and fallback as the time variant; only the helper that computes real
            // totals differs.
            XmlDocument xmlDom = new XmlDocument();
            xmlDom.LoadXml("<Total></Total>");
            XmlNode indexNode = xmlDom.DocumentElement;
            DataTable table = data.Tables[0];
            if (MultiIndexAndExpression.Count > 0 && judgeIsTotal == true)
                xmlDom = GetIndexTotalByTimeWhenSearchesByFirm(table, funcs
                    , MultiIndexAndExpression, indexAliasArray, xmlDom, indexNode);
            else
            {
                string aliasName, val;
                for (int i = 0; i < indexAliasArray.GetLength(0); i++)
                {
                    aliasName = indexAliasArray[i, 0];
                    if (indexAliasArray[i, 1] == "C" && indexAliasArray[i, 2] == "N")
                        val = "-";
                    else
                        val = "Formula";
                    xmlDom = GetTotalXmlNodeString
                        (xmlDom, indexNode, "Index", aliasName, val);
                }
            }

            return xmlDom.InnerXml;
        }

        private XmlDocument GetIndexTotalByTimeWhenSearchesByFirm(DataTable table
            , UserFuncCollection funcs
            , StringDictionary MultiIndexAndExpression
            , string[,] indexAliasArray
            , XmlDocument xmlDom, XmlNode Node)
        {
            decimal sum = 0;
            string aliasName, val;

            StringDictionary indexValue = new StringDictionary();
            for (int i = 3; i < table.Columns.Count; i++)
            {
                aliasName = SYDAFENString.ToString(table.Columns[i].ColumnName);
                sum = 0;
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    val = SYDAFENString.ToString(table.Rows[j][i]);
                    if (val == "") val = "0";
                    sum = sum + SYDAFENString.GetDecimal(val);
                }

                if (indexValue.ContainsKey(aliasName)) indexValue[aliasName] = sum.ToString();
                else indexValue.Add(aliasName, sum.ToString());
            }

            StringDictionary indexCalcedValue
                = Calc.CalcFormula(indexValue, MultiIndexAndExpression, funcs);
            // A calculated value takes precedence over the raw column sum for the same alias, and
            // an alias with neither is written with an empty value.
            for (int i = 0; i < indexAliasArray.GetLength(0); i++)
            {
                aliasName = indexAliasArray[i, 0];
                if (indexAliasArray[i, 1] == "C" && indexAliasArray[i, 2] == "N")
                    val = "-";
                else if (indexCalcedValue.ContainsKey(aliasName))
                    val = indexCalcedValue[aliasName];
                else if (indexValue.ContainsKey(aliasName))
                    val = indexValue[aliasName];
                else
                    val = "";
                xmlDom = GetTotalXmlNodeString(xmlDom, Node, "Index", aliasName, val);
            }

            return xmlDom;
        }

        /// 获取同表分类查询的Data
        private DataSet GetSearchesFirmSortSumDataByResultData
            (DataSet data, string[,] firmArray, string[] periodArray)
        {
            // Rebuilds the result as one row per firm sort and period by summing the single-firm
            // rows of the sort's members. Example: sort "A+B" in period P1, with A's values "10&2"
            // and B's "5&3", yields 15 and 5. A member with no row for that period adds nothing.
            string firmCode, singleFirmCode, period;
            string strResultData = "";
            string[] strHasResultData;
            string[] tempValue;
            //finally compute sum
            decimal sum = 0;
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable("SampleData");
            // Copy followed by Clear keeps the source table's schema and name with no rows. The
            // DataTable created on the line before is replaced by this copy.
            table = data.Tables[0].Copy();
            table.Clear();
            //querydata
            StringDictionary HasResultDataFirmAndPeriodValue
                = GetHasResultDataFirmAndPeriodValue(data);
            //sum
            int index = data.Tables[0].Columns.Count - 3;

            // The lookup built above maps "firmCode&period" to the row's values joined by "&", and
            // index is the number of value columns.
            for (int i = 0; i < firmArray.GetLength(0); i++)
            {
                firmCode = firmArray[i, 0];
                for (int j = 0; j < periodArray.Length; j++)
                {
                    period = periodArray[j];
                    DataRow newRow = table.NewRow();
                    newRow[0] = firmCode;
                    newRow[1] = firmArray[i, 1];
                    newRow[2] = period;
                    // A blank or null sort code gets "0" in every value column, and
                    // FilterResultData then removes that row.
                    if (firmCode != "" && firmCode != null)
                    {
                        strHasResultData = firmCode.Split("+".ToCharArray());
                        for (int k = 0; k < strHasResultData.Length; k++)
                        {
                            singleFirmCode = strHasResultData[k];
                            if (HasResultDataFirmAndPeriodValue.ContainsKey(singleFirmCode + "&" + period))
                            {
                                strResultData = HasResultDataFirmAndPeriodValue[singleFirmCode + "&" + period];
                                if (strResultData != "")
                                {
                                    tempValue = strResultData.Split("&".ToCharArray());
                                    for (int l = 0; l < index; l++)
                                    {
                                        // The running total is read back from the row, so each
                                        // member's value adds to it. tempValue[l] lines up with
                                        // column 3 + l because both follow the same column order.
                                        sum = SYDAFENString.GetDecimal(SYDAFENString.ToString(newRow[3 + l]));
                                        sum = sum + SYDAFENString.GetDecimal(SYDAFENString.ToString(tempValue[l]));
                                        newRow[3 + l] = SYDAFENString.ToString(sum);
                                    }
                                }
                            }
                        }
                    }
                    else
                        for (int m = 0; m < index; m++)
                        {
                            newRow[3 + m] = "0";
                        }

                    table.Rows.Add(newRow);
                    //添加行于指标
                }
            }
            dataSet.Tables.Add(table);

            //删除全返回为0的行
            dataSet = FilterResultData(dataSet);

            //返回查询table
            return dataSet;
        }

        /// <summary>
        /// Removes rows whose value cells from column 3 on are all "" or "0". The comparison is
        /// textual, so "0.00" counts as a value and keeps the row. Row indices are collected as
        /// "+i" text and removed from last to first so that earlier indices stay valid. Example:
        /// empty rows 1 and 3 give "1+3" and are removed as 3, then 1. The DataSet passed in is
        /// changed and returned.
        /// </summary>
        private DataSet FilterResultData(DataSet data)
        {
            bool judge = false;
            string tempVal = "";
            string removeVal = "";
            DataTable table = data.Tables[0];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                judge = false;
                for (int j = 3; j < table.Columns.Count; j++)
                {
                    tempVal = SYDAFENString.ToString(table.Rows[i][j]);
                    if (tempVal != "" && tempVal != "0")
                    {
                        judge = true;
                        break;
                    }
                }
                if (judge == false)
                {
                    removeVal = removeVal + "+" + i.ToString();
                }
            }
            if (removeVal != "")
            {
                removeVal = removeVal.Substring(1);
                string[] removeValArray = removeVal.Split("+".ToCharArray());
                int len = removeValArray.Length - 1;
                for (int k = len; k > -1; k--)
                {
                    table.Rows.RemoveAt(int.Parse(removeValArray[k]));
                }
            }
            return data;
        }

        /// <summary>
        /// Appends &lt;nodeName KeyName="…" KeyValue="…"/&gt; under TotalNode and returns the same
        /// document, so callers that reassign xmlDom keep referring to one object.
        /// </summary>
        private static XmlDocument GetTotalXmlNodeString
            (XmlDocument xmlDom, XmlNode TotalNode
            , string nodeName, string keyName, string keyValue)
        {
            XmlNode xSubNode = xmlDom.CreateElement(nodeName);
            XmlAttribute xSubNodeAttributeFirst = xmlDom.CreateAttribute("KeyName");
            XmlAttribute xSubNodeAttributeLast = xmlDom.CreateAttribute("KeyValue");

            xSubNodeAttributeFirst.Value = keyName;
            xSubNodeAttributeLast.Value = keyValue;

            xSubNode.Attributes.Append(xSubNodeAttributeFirst);
            xSubNode.Attributes.Append(xSubNodeAttributeLast);

            TotalNode.AppendChild(xSubNode);
            return xmlDom;
        }

        /// 获取应该被搜索的指标
        /// 如果某段公式中含有指标比率需要被指标删除即现实公式指标分开
        private string[] GetRightIndexAliasArrayForSearchesWhenSearchesByFirmOrTime
            (SearchesTypeEnum.IndexSearchesParaInfo para
            , bool bIsTotal
            , string[,] indexAliasArray
            , ref StringDictionary MultiIndexAndExpression)
        {
            // Chooses the aliases to query for firm and time comparisons. ByFirm drops non-total
            // type "C" indexes and repeated names; other modes keep every alias. Formulas are
            // loaded only when firm sorts are totalled or firms are spread one by one.
            string[] result;
            string[] analyseAliasArray;
            if (para.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm)//同表查询时同时存在可加总指标及复杂公式有关指标包括该复杂公式时
                analyseAliasArray = GetIndexAliasArrayExceptNotTotalComplexIndex(indexAliasArray);
            else
                analyseAliasArray = GetIndexAliasArrayJustOne(indexAliasArray);
            //如果在比较不同公司包括不同小类时不加总不能计算不加总合计
            if (para.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirmSort
                && bIsTotal == false)
                return analyseAliasArray;

            if (analyseAliasArray.Length == 0) return analyseAliasArray;

            string aliasName, indexType, isTotal;
            SampleFormulaData sampleFormulaData;

            using(DefineFormulaAccess dfa = new DefineFormulaAccess(GetAccConnStr()))
            {
                sampleFormulaData = dfa.GetFormulaBySampleID_Alias(SYDAFENString.ToString(para.SampleID));
            }
            FormulaAnalyseEx fa = new FormulaAnalyseEx(analyseAliasArray, sampleFormulaData.Tables["SampleFormula"], "Content");
            String[] variableArray = fa.GetVariable();
            StringDictionary formulaDictionary = fa.GetFormula();
            bool judgeCalc = false;
            string formulaExpression = "";

            //构造中间数组
            StringDictionary tempIndexAliasArray = new StringDictionary();
            // The keys are the variable names. Add throws on a repeated key, so variableArray must
            // not name the same variable twice.
            for (int i = 0; i < variableArray.Length; i++)
            {
                tempIndexAliasArray.Add(variableArray[i], variableArray[i]);
            }
            //填充中间数组含计算公式指标则放在    MultiIndexAndExpression中
            //否则放在tempIndexAliasArray中
            for (int i = 0; i < indexAliasArray.GetLength(0); i++)
            {
                aliasName = indexAliasArray[i, 0];
                indexType = indexAliasArray[i, 1];
                isTotal = indexAliasArray[i, 2];

                if (formulaDictionary.ContainsKey(aliasName))
                    formulaExpression = formulaDictionary[aliasName];
                else formulaExpression = "";

                if (formulaExpression != "")
                {
                    if (formulaExpression.IndexOf("/") > 0 || formulaExpression.IndexOf("*") > 0)
                        judgeCalc = true;
                    else judgeCalc = false;

                    // An alias is recalculated only when its formula has "/" or "*" after the
                    // first character, its total flag is "Y", and either totals apply or firms are
                    // spread one by one. Otherwise it is queried directly. Example: R = "A/B" with
                    // flag "Y" under ByFirm records R -> "A/B", and the query fetches the
                    // variables instead of R.
                    if (judgeCalc && isTotal == "Y" && (bIsTotal || para.FirmSpreadType == SearchesTypeEnum.FirmSpreadTypeEnum.ByFirm))
                        MultiIndexAndExpression.Add(aliasName, formulaExpression);
                    else
                    {
                        if (tempIndexAliasArray.ContainsKey(aliasName)) tempIndexAliasArray[aliasName] = aliasName;
                        else tempIndexAliasArray.Add(aliasName, aliasName);
                    }
                }
            }

            if (MultiIndexAndExpression.Count < 1) return analyseAliasArray; //不存在公式则直接返回，不用后续比较计算

            //首先添加中间数组中的指标
            result = new string[tempIndexAliasArray.Count];
            // The result follows the dictionary's enumeration order, not the request order. The
            // names come from Values, so their letter case is kept.
            tempIndexAliasArray.Values.CopyTo(result, 0);

            return result;
        }

        /// 删除数据中重复的指标
        private string[] GetIndexAliasArrayExceptNotTotalComplexIndex(string[,] indexAliasArray)
        {
            // Keeps every alias that is not a non-total type "C" index, once each. This writes
            // into the caller's array: every repeat of an alias after its first occurrence has its
            // name set to "", and later steps that read indexAliasArray see that empty name.
            StringDictionary IndexAliasArray = new StringDictionary();

            //排除非可加总指标
            for (int i = 0; i < indexAliasArray.GetLength(0); i++)
            {
                if (indexAliasArray[i, 1] == "C" && indexAliasArray[i, 2] == "N")
                {
                }
                else
                {
                    if (IndexAliasArray.ContainsKey(indexAliasArray[i, 0]))
                    {
                        IndexAliasArray[indexAliasArray[i, 0]] = indexAliasArray[i, 0];
                        indexAliasArray[i, 0] = ""; //删除原始的
                    }
                    else
                    {
                        IndexAliasArray.Add(indexAliasArray[i, 0], indexAliasArray[i, 0]);
                    }
                }
            }

            String[] aryAnalyseAlias = new string[IndexAliasArray.Count];
            IndexAliasArray.GetEnumerator().Reset();
            IndexAliasArray.Values.CopyTo(aryAnalyseAlias, 0);

            // The second pass puts the names back in request order of first occurrence,
            // overwriting the dictionary order copied above. Example: A, R (type "C", flag "N"),
            // A, D gives [A, D].
            int k = 0;
            for (int i = 0; i < indexAliasArray.GetLength(0); i++)
            {
                foreach (DictionaryEntry de in IndexAliasArray)
                {
                    if (de.Value.ToString().Equals(indexAliasArray[i, 0].ToString())
                        && (!(indexAliasArray[i, 1] == "C" && indexAliasArray[i, 2] == "N")))
                    {
                        aryAnalyseAlias[k] = de.Value.ToString();
                        k++;
                    }
                }
            }

            return aryAnalyseAlias;
        }

        private string[] GetIndexAliasArrayJustOne(string[,] indexAliasArray)
        {
            // Returns every alias name in request order, keeping repeats and indexes of every
            // type.
            string[] aryAnalyseAlias = new string[indexAliasArray.GetLength(0)];

            for (int i = 0; i < indexAliasArray.GetLength(0); i++)
            {
                aryAnalyseAlias[i] = indexAliasArray[i, 0];
            }
            return aryAnalyseAlias;
        }

        private string[] GetFirmCodeArrayBySearchesType
            (SearchesTypeEnum.IndexSearchesTypeEnum indexSearchesType
            , string[] firmDataArray)
        {
            #region 检查查询类型使得取单个公司查询

            string[] result;
            string tempFirmCode = "";
            string oper_Symbol = "+";
            char[] single_CharArray = oper_Symbol.ToCharArray();
            // For the ByFirmSort search types only the first entry is used, split on "+" into
            // single firm codes.
            if (indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmSortXIndexYTime
                || indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmSortXTimeYIndex)
            {
                result = firmDataArray[0].Split(single_CharArray);
            }
            else if (indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmSortYTime
                || indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXTimeYFirmSort
                || indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXFirmSortYIndex
                || indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXIndexYFirmSort
                )
            {
                // The other firm-sort types join all entries and split the result, which flattens
                // them: ["A+B", "C"] becomes [A, B, C].
                for (int i = 0; i < firmDataArray.Length; i++)
                {
                    if (tempFirmCode == "")
                        tempFirmCode = firmDataArray[i];
                    else
                        tempFirmCode = tempFirmCode + "+" + firmDataArray[i];
                }
                result = tempFirmCode.Split(single_CharArray);
            }
            else result = firmDataArray;
            #endregion

            // Non-sort types get back the very same array instance. Callers compare references
            // with != to detect a firm-sort search.
            return result;
        }

        /// 根据最后得到的指标处理最终的指标
        private string[] GetIndexAliasArrayForFinalSearchesWhenSearchesByTimeOrFirm
            (string[] analyseAliasArray
            , string[,] indexAliasArray
            , StringDictionary formulaDictionary
            , ref StringDictionary IndexAndIndexExpression)
        {
            // Appends plain aliases after analyseAliasArray and records aliases that need an
            // expression in IndexAndIndexExpression. Type "C" indexes with flag "N" are always
            // appended as plain aliases.
            string[] result;
            string mergeIndex = "";
            string aliasName, indexType, isTotal;
            for (int i = 0; i < indexAliasArray.GetLength(0); i++)
            {
                aliasName = indexAliasArray[i, 0];
                indexType = indexAliasArray[i, 1];
                isTotal = indexAliasArray[i, 2];

                if (indexType == "C")
                {
                    if (isTotal == "N") mergeIndex = mergeIndex + "&" + aliasName;
                    else
                    {
                        string tmpFormula = aliasName;

                        //获取表达式内所有模块化的公式.

                        System.Text.RegularExpressions.Regex r = new Regex("N([0-9]+)");
                        // In a type "C" total alias, each "N" followed by digits is replaced by
                        // its formula in brackets. With N1 -> "A/B" and N2 -> "C", "N1+N2" becomes
                        // "(A/B)+(C)", which contains "/" and is therefore recorded.
                        MatchCollection mc = r.Matches(aliasName);

                        for (int j = 0; j < mc.Count; j++)
                        {
                            tmpFormula = tmpFormula.Replace(mc[j].ToString(), "(" + formulaDictionary[mc[j].ToString()] + ")");
                        }

                        //判断是否含除法或者乘法.
                        if (tmpFormula.IndexOf("/") > 0 || tmpFormula.IndexOf("*") > 0)
                            IndexAndIndexExpression.Add(aliasName, tmpFormula);
                        else mergeIndex = mergeIndex + "&" + aliasName;
                    }
                }
                else
                {
                    // Indexes of other types are recorded when their formula differs from the
                    // alias name itself.
                    string val = formulaDictionary[aliasName];
                    if (val != aliasName)
                        IndexAndIndexExpression.Add(aliasName, val);
                }
            }

            if (mergeIndex != "")
            {
                // Drops the leading "&" so that Split returns no empty first entry.
                mergeIndex = mergeIndex.Remove(0, 1);
                string[] addIndex = mergeIndex.Split("&".ToCharArray());
                int index = addIndex.Length + analyseAliasArray.Length;
                result = new string[index];

                analyseAliasArray.CopyTo(result, 0);
                addIndex.CopyTo(result, analyseAliasArray.Length);
            }
            else result = analyseAliasArray;

            return result;
        }

        /// 获取执行搜索操作类型
        /// 查询类型
        public String GetAccessOperateType(SearchesTypeEnum.IndexSearchesTypeEnum indexSearchesType)
        {
            // Maps the search type to the operation code passed to
            // ReportAccess.GetIndexReusltData: "1" for the four firm-based types, "2" for the four
            // index-based types and "3" for every other type.
            if (indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmSortXIndexYTime
                || indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmSortXTimeYIndex
                || indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmXTimeYIndex
                || indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmXIndexYTime
                ) return "1";
            else
            {
                if (indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmSortYTime
                    || indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXTimeYFirmSort
                    || indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXTimeYFirm
                    || indexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmYTime
                    ) return "2";
                else return "3";
            }
        }

        /// 获取同表分类查询对应实际公司已存在的Period数据
        private StringDictionary GetHasResultDataFirmAndPeriodValue(DataSet data)
        {
            // Builds a map from "firm&period" to "v1&v2&…" using each row's value columns.
            // Example: a row for firm A in period P1 with values 10 and 2 gives key "A&P1" and
            // value "10&2". Add throws on a repeated firm and period, so the input needs one row
            // per pair, and keys ignore letter case.
            StringDictionary queryDataResultValue = new StringDictionary();

            string firmCode, period;
            string tempAddValue = "";
            DataTable table = data.Tables[0];
            int Count = table.Columns.Count - 3;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                firmCode = SYDAFENString.ToString(table.Rows[i][0]);
                period = SYDAFENString.ToString(table.Rows[i][2]);
                for (int j = 3; j < Count + 3; j++)
                {
                    if (j == 3)
                        tempAddValue = SYDAFENString.ToString(table.Rows[i][j]);
                    else
                        tempAddValue = tempAddValue + "&" + SYDAFENString.ToString(table.Rows[i][j]);
                }
                queryDataResultValue.Add(firmCode + "&" + period, tempAddValue);
            }

            return queryDataResultValue;
        }

        #region 组合求和

        /// 组合求和数据查询
        /// 样本号
        /// 查询参数对象
        /// 期间数组
        /// 指标别名数组
        /// 版本与排序名称对应字典
        /// 版本数组
        /// 返回合计字符串
        public DataSet GetConsolidateSearchesReslultData
            (string sampleID, SearchesTypeEnum.ConsolidateSearchesParaInfo para
            , string[] periodArray, string[,] indexAliasArray, StringDictionary VersionToSortNameDic
            , string[] versionArray, ref string totalString)
        {
            ApplicationAssert.CheckCondition
                (SYDAFENString.ToInt(sampleID) > 0
                , resMgr.GetString("Error.SampleIDIsNullError")
                , ApplicationAssert.LineNumber);

            DataSet resultData = new DataSet();
            bool isTotal = false;
            // Totals apply when the axis that does not carry the indexes is the one marked for
            // totals, for example BySpanSortXSortYIndex with XAxesIsTotal "Y".
            string searTyp = para.ConsolidateSearchesType.ToString();
            if ((searTyp == "BySameSortXTimeYIndex" && para.XAxesIsTotal == "Y")
                || (searTyp == "BySameSortXIndexYTime" && para.YAxesIsTotal == "Y")
                || (searTyp == "BySpanSortXSortYIndex" && para.XAxesIsTotal == "Y")
                || (searTyp == "BySpanSortXIndexYSort" && para.YAxesIsTotal == "Y"))
                isTotal = true;

            StringDictionary MultiIndexAndExpression = new StringDictionary();
            string[] analyseAliasArray = GetRightIndexAliasArrayForConSearches(para, isTotal
                , indexAliasArray, ref MultiIndexAndExpression);
            if (analyseAliasArray.Length == 0) return resultData;

            using(ReportAccess ra = new ReportAccess(GetAccConnStr()))
            {
                // Queries consolidated data for the single firm code in para.FirmCode, with each
                // version mapped to a sort name through VersionToSortNameDic.
                resultData = ra.GetConsolidateIndexReusltData(sampleID, periodArray, versionArray, analyseAliasArray
                    , para.FirmCode, VersionToSortNameDic);
            }
            // Only the first column of SortIDArray holds the IDs; non-numeric entries convert
            // through SYDAFENString.ToInt.
            int[] sortIDArray = new int[para.SortIDArray.GetLength(0)];
            for (int i = 0; i < sortIDArray.Length; i++)
            {
                sortIDArray[i] = SYDAFENString.ToInt(para.SortIDArray[i, 0]);
            }

            // Recorded expressions feed only the total string. The rows are returned as queried,
            // without the per-row recalculation that the index searches perform.
            if (resultData.Tables[0].Rows.Count > 0)
                totalString = GetConsolidateSearchesTotalString(resultData, para, MultiIndexAndExpression
                    , isTotal, indexAliasArray, sortIDArray);

            return resultData;
        }

        /// 获取组合求和查询总计XML
        /// 原始数据结果集
        /// 查询参数
        /// 计算后的查询指标
        /// 是否是总计
        /// 指标别名数组
        /// 排序ID
        private string GetConsolidateSearchesTotalString
            (DataSet data
            , SearchesTypeEnum.ConsolidateSearchesParaInfo para
            , StringDictionary MultiIndexAndExpression, bool isTotal
            , string[,] indexAliasArray, int[] sortIDArray)
        {
            //构造加总传入XML
            XmlDocument xmlDom = new XmlDocument();
            xmlDom.LoadXml("<Total></Total>");
            XmlNode indexNode = xmlDom.DocumentElement;
            DataTable table = data.Tables[0];
            // Real totals are computed only when expressions were recorded and totals apply.
            // Otherwise each alias gets "-" or the marker "Formula", as in the index searches.
            if (MultiIndexAndExpression.Count > 0 && isTotal == true)
                xmlDom = GetIndexTotalByTimeOrSort(para.SampleID, table, MultiIndexAndExpression
                    , indexAliasArray, sortIDArray, xmlDom, indexNode);
            else
            {
                string aliasName, val;
                for (int i = 0; i < indexAliasArray.GetLength(0); i++)
                {
                    aliasName = indexAliasArray[i, 0];
                    if (indexAliasArray[i, 1] == "C" && indexAliasArray[i, 2] == "N")
                        val = "-";
                    else
                        val = "Formula";
                    xmlDom = GetTotalXmlNodeString(xmlDom, indexNode, "Index", aliasName, val);
                }
            }

            return xmlDom.InnerXml;
        }

        /// 获取能被搜索的指标
        /// 查询参数
        /// 是否总计
        /// 指标别名数组
        /// 计算公式字典
        private string[] GetRightIndexAliasArrayForConSearches
            (SearchesTypeEnum.ConsolidateSearchesParaInfo para, bool isTotal
            , string[,] indexAliasArray, ref StringDictionary MultiIndexAndExpression)
        {
            // Unlike the firm and time variant, every alias that has a formula stays in the query
            // even when its expression is recorded, so both the alias and its variables are
            // fetched.
            string[] result;
            string[] analyseAliasArray = GetIndexAliasArrayJustOne(indexAliasArray);

            if (isTotal == false || analyseAliasArray.Length == 0) return analyseAliasArray;

            string aliasName, indexType, isTotal2;
            SampleFormulaData sampleFormulaData;

            using(DefineFormulaAccess dfa = new DefineFormulaAccess(GetAccConnStr()))
            {
                sampleFormulaData = dfa.GetFormulaBySampleID_Alias(SYDAFENString.ToString(para.SampleID));
            }
            FormulaAnalyseEx fa = new FormulaAnalyseEx(analyseAliasArray, sampleFormulaData.Tables["SampleFormula"], "Content");
            String[] variableArray = fa.GetVariable();
            StringDictionary formulaDictionary = fa.GetFormula();
            bool judgeCalc = false;
            string formulaExpression = "";

            //构造中间数组
            StringDictionary tempIndexAliasArray = new StringDictionary();
            for (int i = 0; i < variableArray.Length; i++)
            {
                tempIndexAliasArray.Add(variableArray[i], variableArray[i]);
            }
            //填充中间数组含计算公式指标则放在    MultiIndexAndExpression中
            //否则放在tempIndexAliasArray中
            for (int i = 0; i < indexAliasArray.GetLength(0); i++)
            {
                aliasName = indexAliasArray[i, 0];
                indexType = indexAliasArray[i, 1];
                isTotal2 = indexAliasArray[i, 2];

                if (formulaDictionary.ContainsKey(aliasName))
                    formulaExpression = formulaDictionary[aliasName];
                else formulaExpression = "";

                if (formulaExpression != "")
                {
                    if (formulaExpression.IndexOf("/") > 0 || formulaExpression.IndexOf("*") > 0)
                        judgeCalc = true;
                    else judgeCalc = false;

                    // A ratio formula is recorded only for aliases whose total flag is "Y".
                    // Reaching this point already means totals apply.
                    if (judgeCalc && isTotal2 == "Y")
                        MultiIndexAndExpression.Add(aliasName, formulaExpression);

                    if (!tempIndexAliasArray.ContainsKey(aliasName))
                        tempIndexAliasArray.Add(aliasName, aliasName);
                }
            }

            //不存在公式则直接返回，不用后续比较计算
            if (MultiIndexAndExpression.Count < 1) return analyseAliasArray;
            //首先添加中间数组中的指标
            result = new string[tempIndexAliasArray.Count];
            tempIndexAliasArray.Values.CopyTo(result, 0);

            return result;
        }

        /// 取公式里面的指标（应用该指标）计算出来数据
        /// 查询库名
        /// 查询结果集
        /// 排序ID
        /// 计算公式字典
        private XmlDocument GetIndexTotalByTimeOrSort(int sampleID, DataTable table
            , StringDictionary MultiIndexAndExpression
            , string[,] indexAliasArray, int[] sortIDArray, XmlDocument xmlDom, XmlNode Node)
        {
            // Consolidated rows use a different layout: column 0 is read as the period, and the
            // value columns run from index 2 up to, but not including, the last column.
            decimal sum = 0;
            string aliasName, val;

            StringDictionary indexValue = new StringDictionary();
            for (int i = 2; i < table.Columns.Count - 1; i++)
            {
                aliasName = SYDAFENString.ToString(table.Columns[i].ColumnName);
                sum = 0;
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    val = SYDAFENString.ToString(table.Rows[j][i]);
                    if (val == "") val = "0";
                    sum = sum + SYDAFENString.GetDecimal(val);
                }

                if (indexValue.ContainsKey(aliasName)) indexValue[aliasName] = sum.ToString();
                else indexValue.Add(aliasName, sum.ToString());
            }

            // Holds one period per row, with repeats, for the consolidation calculator.
            string[] tempPerArr = new string[table.Rows.Count];
            for (int i = 0; i < tempPerArr.Length; i++)
            {
                tempPerArr[i] = SYDAFENString.ToString(table.Rows[i][0]);
            }
            // The calculator is bound to the sort IDs, those periods and the Consolidation
            // version.
            ICalc userFuncCalcTotal = new UserFuncCalcConsolidation(GetAccConnStr(), SYDAFENString.ToString(sampleID)
                , sortIDArray, tempPerArr, VersionEnum.Consolidation);
            UserFuncCollection funcs = new UserFuncCollection();
            funcs.Add(new UserFuncSelect(userFuncCalcTotal, true));

            StringDictionary indexCalcedValue = Calc.CalcFormula(indexValue, MultiIndexAndExpression, funcs);
            for (int i = 0; i < indexAliasArray.GetLength(0); i++)
            {
                aliasName = indexAliasArray[i, 0];
                if (indexAliasArray[i, 1] == "C" && indexAliasArray[i, 2] == "N")
                    val = "-";
                else if (indexCalcedValue.ContainsKey(aliasName))
                    val = indexCalcedValue[aliasName];
                else if (indexValue.ContainsKey(aliasName))
                    val = indexValue[aliasName];
                else
                    val = "";
                xmlDom = GetTotalXmlNodeString(xmlDom, Node, "Index", aliasName, val);
            }

            return xmlDom;
        }
        #endregion 组合求和

        #region 保存指标查询参数

        /// 保存组合求和查询参数
        /// 查询参数对象
        public string SaveConsolidateSearchesPara(SearchesTypeEnum.ConsolidateSearchesParaInfo para)
        {
            string result = "false";
            // Returns either the localized repeated-name message or the creator's result as text,
            // so callers must tell the two apart by content. Parameter type 1 and ID 0 mean a new
            // consolidated parameter.
            if (IsSearchesTableNameRepeated(para.SearchesTableName, 1, 0, para.SampleID))
            {
                return resMgr.GetString("IndexSearches.SearchesTableNameRepeated");
            }
            else
            {
                IndexSearchesParaData data = BuildConsolidateSearchesParaDataByParaInfo(para);
                using(IndexSearchesParaAccess isa = new IndexSearchesParaAccess(GetAccConnStr()))
                {
                    result = isa.CreateIndexSearchesPara(data).ToString();
                }
                return result;
            }
        }

        /// 修改组合求和查询参数
        /// 查询参数对象
        /// 指标查询参数ID
        public string UpdateConsolidateSearchesPara(SearchesTypeEnum.ConsolidateSearchesParaInfo para, int intIndexSearchesParaID)
        {
            string result = "false";
            if (IsSearchesTableNameRepeated(para.SearchesTableName, 1, intIndexSearchesParaID, para.SampleID))
            {
                return resMgr.GetString("IndexSearches.SearchesTableNameRepeated");
            }
            else
            {
                IndexSearchesParaData data = BuildConsolidateSearchesParaDataByParaInfo(para);
                // The ID is written into the built row so that the update targets the existing
                // record.
                data.Tables["IndexSearchPara"].Rows[0]["IndexSearchesParaID"] = intIndexSearchesParaID;
                using(IndexSearchesParaAccess isa = new IndexSearchesParaAccess(GetAccConnStr()))
                {
                    result = isa.UpdateIndexSearchesPara(data).ToString();
                }

                return result;
            }
        }

        /// 保存指标查询参数信息
        /// 指标查询参数对象
        public string SaveIndexSearchesPara(SearchesTypeEnum.IndexSearchesParaInfo para)
        {
            string result = "false";
            // Parameter type 0 marks index-search parameters; ID 0 is passed because no record
            // exists yet.
            if (IsSearchesTableNameRepeated(para.SearchesTableName, 0, 0, para.SampleID))
            {
                return resMgr.GetString("IndexSearches.SearchesTableNameRepeated");
            }
            else
            {
                IndexSearchesParaData data = BuildIndexSearchesParaDataByParaInfo(para);
                using(IndexSearchesParaAccess isa = new IndexSearchesParaAccess(GetAccConnStr()))
                {
                    result = isa.CreateIndexSearchesPara(data).ToString();
                }
                return result;
            }
        }

        /// 更新指标查询参数信息
        /// 指标查询参数对象
        /// 指标查询参数ID
        public string UpdateIndexSearchesPara(SearchesTypeEnum.IndexSearchesParaInfo para, int intIndexSearchesParaID)
        {
            string result = "false";
            // The record's own ID is passed along with type 0 for the name check.
            if (IsSearchesTableNameRepeated(para.SearchesTableName, 0, intIndexSearchesParaID, para.SampleID))
            {
                return resMgr.GetString("IndexSearches.SearchesTableNameRepeated");
            }
            else
            {
                IndexSearchesParaData data = BuildIndexSearchesParaDataByParaInfo(para);
                data.Tables["IndexSearchPara"].Rows[0]["IndexSearchesParaID"] = intIndexSearchesParaID;
                using(IndexSearchesParaAccess isa = new IndexSearchesParaAccess(GetAccConnStr()))
                {
                    result = isa.UpdateIndexSearchesPara(data).ToString();
                }

                return result;
            }
        }

        /// 检查查询名称是否重复
        /// 样本号
        public bool IsSearchesTableNameRepeated(string strSearchesTableName, int intParaType, int intIndexSearchesParaID
            , int intSampleID)
        {
            // intParaType is 0 for index searches and 1 for consolidated ones, matching the
            // ParaType the builders write. The save methods pass ID 0, and the update methods pass
            // the record's own ID.
            bool result = false;
            using(IndexSearchesParaAccess isa = new IndexSearchesParaAccess(GetAccConnStr()))
            {
                result = isa.IsSearchesTableNameRepeated(strSearchesTableName, intParaType, intIndexSearchesParaID, intSampleID);
            }
            return result;
        }

        /// 获取指标查询参数
        /// 指标查询参数ID
        public IndexSearchesParaData GetIndexSearchesParaDataByID(int intIndexSearchesParID)
        {
            IndexSearchesParaData dataSet = new IndexSearchesParaData();
            using(IndexSearchesParaAccess item = new IndexSearchesParaAccess(GetAccConnStr()))
            {

                dataSet = item.GetIndexSearchesParaDataByID(intIndexSearchesParID);
            }
            return dataSet;
        }

        /// 取指标保存参数
        /// 公司代码
        /// 参数类型 0指标查询 1组合求和
        public IndexSearchesParaData GetIndexSearchesParaListByFirmCode(string strFirmCode, int intParaType
            , ref int intRowCount, int intPageNo, int intLineNumPerPage)
        {
            // The paging values go straight to the access layer, and intRowCount is passed on by
            // reference.
            IndexSearchesParaAccess item = new IndexSearchesParaAccess(GetAccConnStr());
            return item.GetIndexSearchesParaListByFirmCode(strFirmCode, intParaType, ref intRowCount, intPageNo, intLineNumPerPage);
        }

        /// 构造指标查询参数数据集
        /// 指标查询参数对象
        private IndexSearchesParaData BuildIndexSearchesParaDataByParaInfo(SearchesTypeEnum.IndexSearchesParaInfo para)
        {
            IndexSearchesParaData dataSet = new IndexSearchesParaData();
            DataRow dr = dataSet.Tables["IndexSearchPara"].NewRow();
            dr["ParaType"] = 0; //指标查询
            dr["AnalyType"] = para.AnalyType;
            // The two axis flags are stored as two characters; for example, "Y" and "N" give "YN".
            dr["AxesIsTotal"] = para.XAxesIsTotal + para.YAxesIsTotal;
            dr["FirmSpreadType"] = para.FirmSpreadType;
            dr["FirmCode"] = para.FirmCodeList;
            dr["IndexID"] = para.IndexIDList;
            dr["FirmSort"] = para.FirmSortIDList;
            dr["IndexSearchesType"] = para.IndexSearchesType;
            dr["SampleID"] = para.SampleID;
            dr["SampleType"] = para.SampleType;
            dr["SampleName"] = para.SampleName;
            dr["SearchesTableName"] = para.SearchesTableName;
            dr["SearchesTypeName"] = para.SearchesTypeName;

            // Index-search parameters always store "0" here, while consolidated parameters store
            // para.FirmSortID.
            dr["FirmSortID"] = "0";

            if (para.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmSortXIndexYTime
                || para.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmSortXTimeYIndex
                || para.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmXTimeYIndex
                || para.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmXIndexYTime
                || para.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmSortYTime
                || para.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXTimeYFirmSort
                || para.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXTimeYFirm
                || para.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmYTime
                )
            {
                // For firm and index types, column 0 of every TimeArray row is joined with "|",
                // for example "P1|P2|P3".
                dr["TimeRange"] = para.TimeArray[0, 0].ToString();
                for (int i = 1; i < para.TimeArray.GetLength(0); i++)
                {
                    dr["TimeRange"] += "|" + para.TimeArray[i, 0].ToString();
                }
            }
            else if (para.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXFirmSortYIndex
                || para.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXIndexYFirmSort
                || para.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXIndexYFirm
                || para.IndexSearchesType == SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXFirmYIndex
                )
            {
                // Time types store only the first row's two columns joined by ",". Types in
                // neither list leave TimeRange unset.
                dr["TimeRange"] = para.TimeArray[0, 0].ToString() + "," + para.TimeArray[0, 1].ToString();
            }
            dataSet.Tables["IndexSearchPara"].Rows.Add(dr);
            return dataSet;
        }

        /// 构造组合求和查询参数数据集
        /// 组合求和查询参数对象
        private IndexSearchesParaData BuildConsolidateSearchesParaDataByParaInfo(SearchesTypeEnum.ConsolidateSearchesParaInfo para)
        {
            IndexSearchesParaData dataSet = new IndexSearchesParaData();
            DataRow dr = dataSet.Tables["IndexSearchPara"].NewRow();
            // Consolidated parameters store FirmSpreadType as "" and build TimeRange by joining
            // the two entries of the one-dimensional TimeArray with ",".
            dr["ParaType"] = 1;                         //组合求和
            dr["AnalyType"] = para.AnalyType;
            dr["AxesIsTotal"] = para.XAxesIsTotal + para.YAxesIsTotal;
            dr["FirmSpreadType"] = "";
            dr["FirmCode"] = para.FirmCode;
            dr["IndexID"] = para.IndexIDList;
            dr["FirmSort"] = para.SortIDList;
            dr["IndexSearchesType"] = para.ConsolidateSearchesType;
            dr["SampleID"] = para.SampleID;
            dr["SampleType"] = para.SampleType;
            dr["SampleName"] = para.SampleName;
            dr["SearchesTableName"] = para.SearchesTableName;
            dr["SearchesTypeName"] = para.SearchesTypeName;
            dr["TimeRange"] = para.TimeArray[0].ToString() + "," + para.TimeArray[1].ToString();
            dr["FirmSortID"] = para.FirmSortID;
            dataSet.Tables["IndexSearchPara"].Rows.Add(dr);
            return dataSet;
        }
        #endregion 保存指标查询参数
    }
}
