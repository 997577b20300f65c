/*
 * Serves consolidation schemes, which are sets of firms whose report data is combined, and
 * computes their totals. Scheme lookups go through TotalAccess, and inserts and deletes go through
 * TotalRule. GetTotalDataByTotalID loads a scheme and collects its firm codes. GetExactTotalData
 * then pulls alias-to-value totals from ReportAccess and evaluates the sample's formulas with
 * Calc.CalcFormulaRecursive, using a SELECT user function backed by UserFuncCalcTotal, and the
 * result is returned as attribute XML. GetReportTotalData instead fetches per-firm rows, sums them
 * itself, evaluates formulas with Calc.CalcFormula and appends a summary row. Every data object is
 * built from the connection string given to the constructor.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;

using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.GenerateEliminationItem;

namespace SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// TotalSystem 的摘要说明。
	/// </summary>
	public class TotalSystem:SystemBase
	{
        /// <summary>
        /// Connection string handed to the base class and reused to build every access, rule and
        /// system object below; the formula overloads instead read it back through GetAccConnStr().
        /// </summary>
        private String mAccConnStr;

		public TotalSystem(string AccConnStr)
            : base(AccConnStr)
        {
            mAccConnStr = AccConnStr;
		}

        /// <summary>
        /// 根据纵横组合获取合并方案列表
        /// </summary>
        /// <param name="firmCode"></param>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        public TotalSortData GetTotalSortList(string firmCode, string sampleID)
        {
            // The using block disposes the access object after the result has been read.
            using (TotalAccess totalAccess = new TotalAccess(mAccConnStr))
            {
                return totalAccess.GetTotalSortList(firmCode, sampleID);
            }
        }

        /// <summary>
        /// 根据合并方案ID获得合并方案
        /// </summary>
        /// <param name="totalID"></param>
        /// <returns></returns>
        public TotalSortData GetTotalSortByID(string totalID)
        {
            using (TotalAccess totalAccess = new TotalAccess(mAccConnStr))
            {
                return totalAccess.GetTotalSortByID(totalID);
            }
        }

        /// <summary>
        /// 插入合并方案
        /// </summary>
        /// <param name="totalData"></param>
        /// <returns></returns>
        public bool InsertTotalSort(TotalSortData totalData)
        {
            TotalRule totalRule = new TotalRule(mAccConnStr);
            return totalRule.InsertTotalSort(totalData);
        }

        /// <summary>
        /// 根据合并方案ID删除合并方案
        /// </summary>
        /// <param name="totalID"></param>
        /// <returns></returns>
        public bool DeleteTotalSortByID(string totalID)
        {
            TotalRule totalRule = new TotalRule(mAccConnStr);
            return totalRule.DeleteTotalSortByID(totalID);
        }

        /// <summary>
        /// 获取汇总单位下拉列表选项内容（所有被操作单位）
        /// </summary>
        /// <param name="type">操作方式 =1 增加 =2 修改, =3 删除</param>
        /// <param name="sampleID">样表ID</param>
        /// <param name="firmCode">单位编码</param>
        /// <returns></returns>
        public FirmData GetSelectFirmRange(string type, string sampleID, string firmCode)
        {
            // The type, sampleID and firmCode arguments are not consulted, so the result is
            // whatever GetAllFirms returns, whatever operation is requested.
            FirmData firmData = new FirmData();
            FirmSystem firmSys = new FirmSystem(mAccConnStr);
            firmData = firmSys.GetAllFirms();
            return firmData;
        }

        /// <summary>
        /// 根据选中的合并方案，获取合并后的数据,由客户端只调用一次此方法得到填充数据
        /// </summary>
        /// <param name="totalSortID">合并方案ID</param>
        /// <param name="period">期间</param>
        /// <returns></returns>
        public string GetTotalDataByTotalID(string totalSortID, string period)
        {
            // The scheme must have at least one HB_TotalSort row, or Rows[0] throws; the sample ID
            // is taken from that first row.
            TotalSortData totalSortData = GetTotalSortByID(totalSortID);
            DataTable totalSortInfo = totalSortData.Tables["HB_TotalSort"];
            DataTable totalSortFirms = totalSortData.Tables["HB_TotalSortSon"];
            string sampleID = totalSortInfo.Rows[0]["SampleID"].ToString();
            // One firm code per HB_TotalSortSon row, kept in row order; an empty child table
            // yields an empty list that is still passed on.
            int firmCountNeedTotal = totalSortFirms.Rows.Count;
            string[] firmCodeList = new string[firmCountNeedTotal];

            for (int i = 0; i < firmCountNeedTotal; i++)
            {
                firmCodeList[i] = totalSortFirms.Rows[i]["FirmCode"].ToString();
            }

            // GetExactTotalData ignores this version argument and passes "" to ReportAccess
            // itself.
            StringDictionary totalData = GetExactTotalData(period, sampleID, firmCodeList, "");

            //将StringDictionary转化为XML字符串
            return StringDictionaryToAttrXml(totalData);
        }

        /// <summary>
        /// 将StringDictionary转化为XML字符串
        /// </summary>
        /// <param name="hashdata"></param>
        /// <returns></returns>
        private static string StringDictionaryToAttrXml(StringDictionary hashdata)
        {
            // Each non-empty entry becomes one SampleValue child of NewDataSet; an entry "a01" =
            // "12.5" yields <SampleValue Alias="A01" Value="12.5" />.
            System.Xml.XmlDocument outDoc = new System.Xml.XmlDocument();
            outDoc.LoadXml("<NewDataSet></NewDataSet>");
            System.Xml.XmlElement NewDataSetElement = outDoc.DocumentElement;

            // A null dictionary is rejected only after the empty document has been built.
            if (hashdata == null) throw new Exception("函数StringDictionaryToAttrXml的输入参数为null");
            foreach (DictionaryEntry de in hashdata)
            {
                // StringDictionary stores keys lowercased, so ToUpper gives uppercase aliases;
                // element order follows the dictionary's hash enumeration, not insertion order.
                string aliasItem = de.Key.ToString().ToUpper();
                string ValueItem = (string)de.Value;
                // Null and empty values are left out entirely rather than written as empty
                // attributes.
                if (ValueItem != null && "" != ValueItem)
                {
                    System.Xml.XmlElement SampleValueElement = outDoc.CreateElement("SampleValue");
                    SampleValueElement.SetAttribute("Alias", aliasItem);
                    SampleValueElement.SetAttribute("Value", ValueItem);
                    NewDataSetElement.AppendChild(SampleValueElement);
                }
            }
            return outDoc.InnerXml;
        }

        /// <summary>
        /// 获取合并后的数据
        /// </summary>
        /// <param name="period"></param>
        /// <param name="sampleID"></param>
        /// <param name="firmList"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private StringDictionary GetExactTotalData(string period, string sampleID, string[] firmList, string version)
        {
            StringDictionary originalDataHash;
            // ReportAccess returns raw values already combined across firmList and keyed by alias,
            // which is why the StringDictionary overload is the one called below.
            using (ReportAccess reportAccess = new ReportAccess(mAccConnStr))
            {
                //取得aliasss对应的originalDataHash
                originalDataHash = reportAccess.GetTotalDataHash(period, sampleID, firmList, "");
            }
            SampleFormulaData formulaData;
            DefineFormulaAccess accForm = new DefineFormulaAccess(mAccConnStr);
            using (accForm)
            {
                // Every formula defined for the sample is loaded, not just the ones touching the
                // fetched aliases.
                formulaData = accForm.GetFormulaBySampleID_Alias(sampleID);
            }
            try
            {
                return GetUpdateDataFromFormulaCalculas(originalDataHash, formulaData, sampleID, firmList, period);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 计算公式，得到取数具体数据，合计公式默认为SELECT合计值
        /// </summary>
        /// <param name="rawData">DataSet格式，内含有一列[DataSource]数据</param>
        /// <param name="formulaData">公式</param>
        /// <param name="sampleID">样表ID</param>
        /// <param name="firmList">单位列表</param>
        /// <param name="period">期间</param>
        /// <returns></returns>
        private StringDictionary GetUpdateDataFromFormulaCalculas(DataSet rawData, SampleFormulaData formulaData, string sampleID, string[] firmList, string period)
        {
            // Raw values come from the first row of the first table, keyed by column caption; a
            // missing row throws, and two captions differing only in case collide on Add because
            // keys are lowercased.
            StringDictionary originalDataHash = new StringDictionary();
            //原始数据
            for (int i = 0; i < rawData.Tables[0].Columns.Count; i++)
            {
                originalDataHash.Add(rawData.Tables[0].Columns[i].Caption, rawData.Tables[0].Rows[0][i].ToString());
            }

            //公式
            string[] formulaArray = new string[formulaData.Tables[0].Rows.Count];
            for (int i = 0; i < formulaData.Tables[0].Rows.Count; i++)
            {
                formulaArray[i] = formulaData.Tables[0].Rows[i]["Content"].ToString();
            }

            // FormulaClass receives the formula texts in row order, and its DicMultiply dictionary
            // is what gets evaluated.
            FormulaClass formulatemp = new FormulaClass(formulaArray);
            StringDictionary variableMultiply = formulatemp.DicMultiply;

            //自定义函数
            ICalc calcTotal = new UserFuncCalcTotal(this.GetAccConnStr(), sampleID, firmList, period);
            UserFuncCollection mUserFunColl = new UserFuncCollection();
            // The SELECT function is registered with true here, while GetReportTotalData registers
            // it with false.
            mUserFunColl.Add(new UserFuncSelect(calcTotal, true));

            return Calc.CalcFormulaRecursive(originalDataHash, variableMultiply, mUserFunColl);
        }

        /// <summary>
        /// 计算公式，得到取数具体数据，合计公式默认为SELECT合计值
        /// </summary>
        /// <param name="rawDataHash">哈希表格式，已组合为别名-数值</param>
        /// <param name="formulaData">公式</param>
        /// <param name="sampleID">样表ID</param>
        /// <param name="firmList">单位列表</param>
        /// <param name="period">期间</param>
        /// <returns></returns>
        private StringDictionary GetUpdateDataFromFormulaCalculas(StringDictionary rawDataHash, SampleFormulaData formulaData, string sampleID, string[] firmList, string period)
        {
            //公式
            string[] formulaArray = new string[formulaData.Tables[0].Rows.Count];
            // One formula text per row of the first formula table, read from its Content column.
            for (int i = 0; i < formulaData.Tables[0].Rows.Count; i++)
            {
                formulaArray[i] = formulaData.Tables[0].Rows[i]["Content"].ToString();
            }

            FormulaClass formulatemp = new FormulaClass(formulaArray);
            StringDictionary variableMultiply = formulatemp.DicMultiply;

            //自定义函数
            ICalc calcTotal = new UserFuncCalcTotal(this.GetAccConnStr(), sampleID, firmList, period);
            UserFuncCollection mUserFunColl = new UserFuncCollection();
            // The user function is bound to this call's sample, firms and period, so SELECT
            // results refer to the same firm set as rawDataHash.
            mUserFunColl.Add(new UserFuncSelect(calcTotal,true));

            // Recursive evaluation lets a formula use results of other formulas, not only the raw
            // values.
            StringDictionary returnData = Calc.CalcFormulaRecursive(rawDataHash, variableMultiply, mUserFunColl);

            return returnData;
        }

        /// <summary>
        /// 获得报表合并数据，代理调用
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="firmCodeArray"></param>
        /// <param name="aliasArray"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        public System.Data.DataSet GetReportTotalData(string sampleID, string[] sheetIDArray, string[] firmCodeArray, string[] aliasArray, string period)
        {
            //表合并数据
            DefineFormulaSystem accFormulaRules = new DefineFormulaSystem(mAccConnStr);
            SampleFormulaData formulaData = accFormulaRules.GetFormulaBySampleID_Alias(sampleID);
            // The analysis is driven by the aliases the caller asked for, producing the variables
            // to fetch (tempSum) and the formulas to evaluate (tempS).
            FormulaAnalyse myFormula = new FormulaAnalyse(aliasArray, formulaData.Tables["SampleFormula"], "Content");

            //AliasSum：取出公式中的变量aliasA+aliasB+..
            string[] tempSum = myFormula.GetVariable();
            //AliasS：公式右边所包含变量的aliasA-aliasB+..
            StringDictionary tempS = myFormula.GetFormula();

            //获得所有取数的科目,且保证顺序，aliasS型
            StringDictionary varyHash = new StringDictionary();
            // varyHashPartOfHead keeps only the caller's aliases and later decides which result
            // columns survive, while varyHash also gains formula-only variables; a duplicate alias
            // in aliasArray makes Add throw.
            StringDictionary varyHashPartOfHead = new StringDictionary();
            for (int i = 0; i < aliasArray.Length; i++)
            {
                varyHash.Add(aliasArray[i].ToString(), "1");
                varyHashPartOfHead.Add(aliasArray[i].ToString(), "1");
            }
            //对于不能从前端传到后台的部分，从公式中搜索，获得该部分的科目
            for (int i = 0; i < tempSum.Length; i++)
            {
                string varyName = tempSum[i].ToString();
                // Skipping existing keys means a formula variable that the caller already
                // requested is fetched once.
                if (!varyHash.ContainsKey(varyName))
                {
                    varyHash.Add(varyName, "1");
                }
            }
            //转化为aliasS的string[]
            string[] varyNameArray = new string[varyHash.Count];
            // Keys come out lowercased and in the dictionary's enumeration order, and this array
            // is the column list requested from ReportAccess.
            varyHash.Keys.CopyTo(varyNameArray, 0);//转化为aliasS的string[]

            //获得SheetId
            string[] tempSheetIDArray = GetSheetIDArray(sampleID);
            //获得所有公式科目取数
            DataSet exactData = new DataSet();
            using (ReportAccess accReport = new ReportAccess(mAccConnStr))
            {
                // One row per firm comes back, with a column for every alias in varyNameArray.
                exactData = accReport.GetSimpleDate(sampleID, firmCodeArray, varyNameArray, period, new string[] { "0" });
            }

            //aliasS-->生成哈希表 每个科目的单位累计数
            StringDictionary rawdataHash = new StringDictionary();
            // Each formula variable is summed down all firm rows; values 100 and 250 for one alias
            // give rawdataHash[alias] = "350".
            for (int i = 0; i < tempSum.Length; i++)
            {
                string varyAlias = tempSum[i].ToString();
                Decimal varySum = 0.0m;
                for (int j = 0; j < exactData.Tables[0].Rows.Count; j++)
                {
                    varySum = varySum + SYDAFENString.GetDecimal(SYDAFENString.ToString(exactData.Tables[0].Rows[j][varyAlias]));
                }
                //转化为aliasS的string[]的累计值
                rawdataHash.Add(varyAlias, varySum.ToString());
            }
            //公式取数
            UserFuncCollection mUserFunColl = new UserFuncCollection();
            // This is the same SELECT mechanism as the scheme path, but bound to the caller's firm
            // array and flagged false.
            mUserFunColl.Add(new UserFuncSelect(new UserFuncCalcTotal(mAccConnStr, sampleID, firmCodeArray, period), false));
            // Unlike the scheme path, formulas are evaluated in a single pass with CalcFormula.
            StringDictionary returnData = Calc.CalcFormula(rawdataHash, tempS, mUserFunColl);

            //公式数据为空的allSheet列去掉
            DataTable dt = exactData.Tables[0];
            int colCount = dt.Columns.Count;
            // Walking backwards keeps RemoveAt from shifting unvisited columns; the loop stops
            // before index 2, so the first two columns always stay. Only columns fetched solely
            // for formulas are dropped, and the ContainsKey match ignores case.
            for (int i = colCount - 1; i > 1; i--)
            {
                string varyAlias = dt.Columns[i].ColumnName;
                if (!varyHashPartOfHead.ContainsKey(varyAlias))
                {
                    dt.Columns.RemoveAt(i);
                }
            }
            //添加记录汇总数据
            DataRow drTTemp = dt.NewRow();
            // The first two columns hold labels, so the summary row writes its caption into both.
            drTTemp[0] = "汇总数";
            drTTemp[1] = "汇总数";
            for (int i = 2; i < dt.Columns.Count; i++)
            {
                string strAlias = dt.Columns[i].ColumnName;
                // Columns with no computed value keep the new row's default; an empty computed
                // string is stored as DBNull.
                if (returnData.ContainsKey(strAlias))
                {
                    if (returnData[strAlias].ToString() == "") drTTemp[i] = DBNull.Value;
                    else drTTemp[i] = SYDAFENString.ToString(returnData[strAlias]);
                }
            }
            //增加操作公式合并后的rawdata
            dt.Rows.Add(drTTemp);
            // The returned DataSet is the one from ReportAccess, trimmed of formula-only columns
            // and carrying the summary row.
            return exactData;
        }


        /// <summary>
        /// Builds an alias-to-text map for one row, skipping the first two label columns; using the
        /// indexer means a repeated alias keeps the last value instead of throwing.
        /// </summary>
        private StringDictionary GetAliasAndValueDictionaryByReportData(DataTable reportTable, int row)
        {
            StringDictionary aliasAndValue = new StringDictionary();
            int cols = reportTable.Columns.Count;
            string alias = "";
            string value = "";
            for (int i = 2; i < cols; i++)
            {
                alias = reportTable.Columns[i].ColumnName;
                value = reportTable.Rows[row][i].ToString();
                aliasAndValue[alias] = value;//为了修改时可以覆盖，而不抛异常，用”[]“；用Add时抛异常。
            }
            return aliasAndValue;
        }

        /// <summary>
        /// 根据样表ID得到该样表所有sheetID的数组
        /// </summary>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        private string[] GetSheetIDArray(string sampleID)
        {
            SampleEditData sampleEditData = new SampleEditData();
            string sheetIDStrinByAComma = "";
            SampleEditAccess sampleEditAcc = new SampleEditAccess(GetAccConnStr());
            using (sampleEditAcc)
            {
                // The sample ID string is converted to an integer before the sheet definitions are
                // loaded.
                sampleEditData = sampleEditAcc.GetSampleEditData(SYDAFENString.ToInt(sampleID));
            }
            for (int i = 0; i < sampleEditData.Tables["SheetAttrib"].Rows.Count; i++)
            {
                // Builds a comma-joined list of SheetAttribID values; IDs 3 and 5 produce "3,5,".
                sheetIDStrinByAComma = sheetIDStrinByAComma + SYDAFENString.ToString(sampleEditData.Tables["SheetAttrib"].Rows[i]["SheetAttribID"]) + ",";
            }
            // Dropping the trailing comma turns "3,5," into "3,5", which Split returns as
            // {"3","5"}; with no SheetAttrib rows the string is empty and Remove throws
            // ArgumentOutOfRangeException.
            sheetIDStrinByAComma = sheetIDStrinByAComma.Remove(sheetIDStrinByAComma.Length - 1, 1);//去掉最后那个,
            return sheetIDStrinByAComma.Split(Convert.ToChar(","));
        }
	}
}
