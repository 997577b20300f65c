/*
 * Builds the inputs for two kinds of saved report query, index searches and consolidated-report
 * searches, and passes them to the IndexSearches data layer. For an index search, the query type
 * decides which firm codes and periods are taken from the condition object. An operation code
 * returned by the data layer then picks one of three result builders. For a consolidated search,
 * each selected sort ID becomes a version string paired with a display name before the query runs.
 * Saved conditions are read back from one stored row and rebuilt into the same condition objects,
 * with stored ID lists resolved into code/name arrays through firm, sort and index lookups.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Resources;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.DataAccess;
using IndexSearchesParaInfo = SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesParaInfo;
using ConsolidateSearchesParaInfo = SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.ConsolidateSearchesParaInfo;
using IndexSearchesTypeEnum = SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum.IndexSearchesTypeEnum;

namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// Facade over the search data layer. Its only fields are the resource manager and the page
    /// size, so no per-query state carries over between calls, and most public methods create a
    /// fresh helper from the connection string held by SystemBase.
    /// </summary>
    public class IndexSearchesSystem : SystemBase
    {
        /// <summary>
        /// Source of the localized error texts, looked up by key when the sample ID or a parameter
        /// check fails.
        /// </summary>
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Rows per page for the saved-condition list, passed through on every list request.
        /// </summary>
        private int nLineNumPerPage;

        public IndexSearchesSystem(string AccConnStr) : base(AccConnStr)
        {
            // The system parameters are read once here, so the page size stays fixed for the
            // lifetime of this instance; a changed setting only applies to a new instance.
            SYDAFENSysParaSystem system = new SYDAFENSysParaSystem(GetAccConnStr());
            nLineNumPerPage = system.LineNumPerPage;
        }

        /// <summary>
        /// 根据用户给定的条件获取指标查询的结果集
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="para">指标查询的查询条件</param>
        /// <param name="totalString">合计行的文字说明</param>
        /// <returns></returns>
        public DataSet GetIndexSearchesReslultData(string sampleID, IndexSearchesParaInfo para, ref string totalString)
        {
            // The guard requires sampleID to convert to a positive integer: "12" passes, while "0"
            // fails the condition, before any other work is done.
            ApplicationAssert.CheckCondition(SYDAFENString.ToInt(sampleID) > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
            // This result decides between running the query and throwing a CommonException with
            // the parameter-missing message in the else branch.
            bool isSampleIDExisted = SYDAFENString.IsInt(sampleID);
            DataSet ds = new DataSet();//定义用于返回的DataSet类型的变量并实例化
            string[] firmCodeArray;
            string[] periodArray;
            string[,] indexArray;
            string[] sheetIDArray = para.SheetIDArray;
            string strAccessOperType;
            // With neither firm codes nor firm sorts supplied there is nothing to group by, so an
            // empty DataSet is returned before the data layer is created.
            if (para.FirmCodeArray == null && para.FirmSortArray == null) return ds;
            IndexSearches indexSearches = new IndexSearches(GetAccConnStr());
            // The data layer maps the query type to an operation code. "1" sends the arrays to the
            // by-firm builder, "2" to the by-index builder, and any other value to the by-time
            // builder. All three builders receive the same arguments.
            strAccessOperType = indexSearches.GetAccessOperateType(para.IndexSearchesType);
            if (isSampleIDExisted)
            {
                // Both helpers flatten the two-dimensional condition arrays into one-dimensional
                // lists according to IndexSearchesType. Either helper may return null for a type
                // that none of its branches cover.
                firmCodeArray = GetFirmCodeArrayBySearchesType(para);
                periodArray = GetPeriodArrayBySearchesType(para);
                indexArray = para.IndexArray;
                if (strAccessOperType == "1")
                {
                    ds = indexSearches.GetIndexSearchesByFirmReslultData(sampleID, para, periodArray, sheetIDArray, indexArray, firmCodeArray, ref totalString);
                }
                else if (strAccessOperType == "2")
                {
                    ds = indexSearches.GetIndexSearchesByIndexReslultData(sampleID, para, periodArray, sheetIDArray, indexArray, firmCodeArray, ref totalString);

                }
                else
                {
                    ds = indexSearches.GetIndexSearchesByTimeReslultData(sampleID, para, periodArray, sheetIDArray, indexArray, firmCodeArray, ref totalString);
                }
            }
            else
            {
                // Reached only when sampleID is not an integer; ErrorCause carries the localized
                // text to the caller.
                CommonException commonException = new CommonException();
                commonException.ErrorCause = resMgr.GetString("Error.ParaIsNull");
                throw commonException;
            }
            return ds;
        }

        /// <summary>
        /// 根据查询类型，获取对应的时期数组
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        private string[] GetPeriodArrayBySearchesType(IndexSearchesParaInfo para)
        {
            string[] periodArray;
            // Time-axis and firm-axis types use every stored time entry as a period. With
            // TimeArray shaped [2,1], as GetIndexSearchesParaInfoByID rebuilds it, Length is 2 and
            // the result holds the start and end entries, e.g. {"a","b"}. Length counts every
            // cell, so this loop expects TimeArray to have a single column.
            if (para.IndexSearchesType == IndexSearchesTypeEnum.ByFirmSortXTimeYIndex ||
                para.IndexSearchesType == IndexSearchesTypeEnum.ByFirmSortXIndexYTime ||
                para.IndexSearchesType == IndexSearchesTypeEnum.ByFirmXTimeYIndex ||
                para.IndexSearchesType == IndexSearchesTypeEnum.ByFirmXIndexYTime ||
                para.IndexSearchesType == IndexSearchesTypeEnum.ByTimeXIndexYFirmSort ||
                para.IndexSearchesType == IndexSearchesTypeEnum.ByTimeXFirmSortYIndex ||
                para.IndexSearchesType == IndexSearchesTypeEnum.ByTimeXIndexYFirm ||
                para.IndexSearchesType == IndexSearchesTypeEnum.ByTimeXFirmYIndex)
            {
                string[,] timeArray = para.TimeArray;
                periodArray = new string[timeArray.Length];
                for (int i = 0; i < timeArray.Length; i++)
                {
                    periodArray[i] = timeArray[i, 0];
                }
            }
            else
            {
                // Index-axis types query one period only. Just the first cell of the [1,2] array
                // is used, and its second cell never reaches the data layer. A type outside both
                // groups gets null.
                if (para.IndexSearchesType == IndexSearchesTypeEnum.ByIndexXTimeYFirmSort ||
                    para.IndexSearchesType == IndexSearchesTypeEnum.ByIndexXFirmSortYTime ||
                    para.IndexSearchesType == IndexSearchesTypeEnum.ByIndexXTimeYFirm ||
                    para.IndexSearchesType == IndexSearchesTypeEnum.ByIndexXFirmYTime)

                {
                    periodArray = new string[1];
                    string[,] timeArray = para.TimeArray;
                    periodArray[0] = timeArray[0, 0];
                }
                else
                    periodArray = null;
            }
            return periodArray;
        }

        /// <summary>
        /// 根据查询类型，获取对应的机构数组
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        private string[] GetFirmCodeArrayBySearchesType(IndexSearchesParaInfo para)
        {
            string[] firmCodeArray;
            // When the firm axis is a single firm sort or a single firm, only the code in column 0
            // of the first row is used; the other rows and the name column are ignored.
            if (para.IndexSearchesType == IndexSearchesTypeEnum.ByFirmSortXTimeYIndex ||
                para.IndexSearchesType == IndexSearchesTypeEnum.ByFirmSortXIndexYTime)
            {
                firmCodeArray = new string[1];
                string[,] firmSortArray = para.FirmSortArray;
                firmCodeArray[0] = firmSortArray[0, 0];
            }
            else
            {
                if (para.IndexSearchesType == IndexSearchesTypeEnum.ByFirmXTimeYIndex ||
                    para.IndexSearchesType == IndexSearchesTypeEnum.ByFirmXIndexYTime)
                {
                    firmCodeArray = new string[1];
                    string[,] firmCodeArray1 = para.FirmCodeArray;
                    firmCodeArray[0] = firmCodeArray1[0, 0];
                }
                else
                {
                    // Types that spread firm sorts along an axis keep every row. The arrays are
                    // [n,2] of code and name, so Length/2 is the row count: three rows give Length
                    // 6 and three codes.
                    if (para.IndexSearchesType == IndexSearchesTypeEnum.ByTimeXIndexYFirmSort ||
                        para.IndexSearchesType == IndexSearchesTypeEnum.ByTimeXFirmSortYIndex ||
                        para.IndexSearchesType == IndexSearchesTypeEnum.ByIndexXTimeYFirmSort ||
                        para.IndexSearchesType == IndexSearchesTypeEnum.ByIndexXFirmSortYTime)
                    {
                        string[,] firmSortArray = para.FirmSortArray;
                        firmCodeArray = new string[firmSortArray.Length / 2];
                        for (int i = 0; i < firmSortArray.Length / 2; i++)
                        {
                            firmCodeArray[i] = firmSortArray[i, 0];
                        }
                    }
                    else
                    {
                        // Same row-by-row extraction as above, but it reads plain firm codes from
                        // FirmCodeArray instead of FirmSortArray.
                        if (para.IndexSearchesType == IndexSearchesTypeEnum.ByTimeXIndexYFirm ||
                            para.IndexSearchesType == IndexSearchesTypeEnum.ByTimeXFirmYIndex ||
                            para.IndexSearchesType == IndexSearchesTypeEnum.ByIndexXTimeYFirm ||
                            para.IndexSearchesType == IndexSearchesTypeEnum.ByIndexXFirmYTime)
                        {
                            string[,] firmCodeArray1 = para.FirmCodeArray;
                            firmCodeArray = new string[firmCodeArray1.Length / 2];
                            for (int i = 0; i < firmCodeArray1.Length / 2; i++)
                            {
                                firmCodeArray[i] = firmCodeArray1[i, 0];
                            }
                        }
                        else
                        {
                            // Null for any other query type; the caller passes it on unchanged to
                            // the data layer.
                            firmCodeArray = null;
                        }
                    }
                }
            }
            return firmCodeArray;
        }

        /// <summary>
        /// 根据用户给定的条件获取合并报表查询的结果集
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="para">合并报表查询的查询条件</param>
        /// <param name="totalString">合计行的文字说明</param>
        /// <returns></returns>
        public DataSet GetConsolidateSearchesReslultData(string sampleID, ConsolidateSearchesParaInfo para, ref string totalString)
        {
            // Same positive-integer guard as the index search, with the same localized message.
            ApplicationAssert.CheckCondition(SYDAFENString.ToInt(sampleID) > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
            bool isSampleIDExisted = SYDAFENString.IsInt(sampleID);
            DataSet ds = new DataSet();//定义用于返回的DataSet类型的变量并实例化
            string[] periodArray;//查询的时期集合
            string[,] indexArray;//查询的指标集合
            // Filled by GetVersionByConsolidateSortID so that the data layer can label each
            // version's result with the report name the user chose.
            StringDictionary VersionToSortNameDic = new StringDictionary();//保存版本到自定义合并报表名字典集
            string[] versionArray;//查询的版本集合
            // Unlike the index search, the stored time list and the index array are passed on as
            // they are, with no reshaping by query type.
            periodArray = para.TimeArray;
            indexArray = para.IndexArray;
            //根据版本ID查询的列表获取字典集的版本集

            versionArray = GetVersionByConsolidateSortID(para.SortIDArray, ref VersionToSortNameDic);

            IndexSearches indexSearches = new IndexSearches(GetAccConnStr());
            // versionArray and the dictionary come from the same rows, so each version in the
            // array has a matching dictionary entry.
            ds = indexSearches.GetConsolidateSearchesReslultData(sampleID, para, periodArray, indexArray, VersionToSortNameDic, versionArray, ref totalString);
            return ds;
        }

        /// <summary>
        /// 根据当前版本获取对应的查询版本ID和对应的合并报表显示名称
        /// </summary>
        /// <param name="conSortIDArray">当前版本</param>
        /// <param name="VersionToSortNameDic">出参为版本到自定义合并报表名字典集</param>
        /// <returns>查询的版本ID数组</returns>
        private string[] GetVersionByConsolidateSortID(string[,] conSortIDArray, ref StringDictionary VersionToSortNameDic)
        {
            string version = "";
            int consolidateSortID;
            string consolidateSortName = "";
            // Each row of conSortIDArray is [sortID, sortName], the shape GetConsolidateSortArray
            // produces. The output has one version per row, in the same order.
            string[] versionArray = new string[conSortIDArray.GetLength(0)];

            for (int i = 0; i < conSortIDArray.GetLength(0); i++)
            {
                consolidateSortID = SYDAFENString.ToInt(conSortIDArray[i, 0]);
                consolidateSortName = conSortIDArray[i, 1];
                // The sort ID is converted to a version string by VersionHelper under the
                // consolidation kind, whose enum value is parsed from its name.
                version = VersionHelper.GetVersion(consolidateSortID, (VersionEnum)Enum.Parse(typeof(VersionEnum), "Consolidation"));

                versionArray[i] = version;
                // StringDictionary.Add throws ArgumentException when the key is already present,
                // so two rows that yield the same version string abort the whole query.
                // StringDictionary keys are also compared without regard to case.
                VersionToSortNameDic.Add(version, consolidateSortName);
            }
            return versionArray;
        }

        /// <summary>
        /// 通过样本ID查询知用于显示机构名称列表的数据集
        /// </summary>
        /// <param name="sampleID">样本ID</param>
        /// <param name="firmCode"></param>
        /// <returns>用于显示机构名称列表的数据集</returns>
        public FirmData GetFirmExactDataBySampleID(int sampleID, string firmCode)
        {
            FirmData ds = new FirmData();
            FirmSystem firm = new FirmSystem(GetAccConnStr());

            // GetSelectedFirmSortArray reads the Company table of this FirmSystem.GetAllFirms
            // result to build its list of firm codes.
            ds = firm.GetAllFirms();
            return ds;
        }

        /// <summary>
        /// 通过样本ID查询所包含的表的ID列表，即去掉权限控制
        /// </summary>
        /// <param name="sampleID">样本ID</param>
        /// <returns>表的ID列表</returns>
        public string[] GetSheetIDArray(int sampleID)
        {
            SampleEditSystem sampleEdit = new SampleEditSystem(GetAccConnStr());
            SampleEditData ds = sampleEdit.GetSampleEditData(sampleID);
            // Every row of the SheetAttrib table in the sample's edit data becomes one entry, in
            // table order, converted with SYDAFENString.ToString.
            int allSheetNumber = ds.Tables["SheetAttrib"].Rows.Count;
            string[] allSheetIDArray = new string[allSheetNumber];
            for (int i = 0; i < allSheetNumber; i++)
            {
                allSheetIDArray[i] = SYDAFENString.ToString(ds.Tables["SheetAttrib"].Rows[i]["SheetAttribID"]);
            }
            return allSheetIDArray;
        }

        /// <summary>
        /// 根据机构树上用户选择的机构树节点ID得到机构树节点的信息
        /// </summary>
        /// <param name="nodeIDString">所要获得的节点信息的ID字符串</param>
        /// <param name="firmCode">机构代码</param>
        /// <param name="sampleID">样本ID</param>
        /// <returns>dsSelectedFirmSort用于指标查询界面上的机构、主体列表的数据集</returns>
        public string[,] GetSelectedFirmSortArray(string nodeIDString, int sampleID, string firmCode)
        {
            string appIDStr = "";
            string exceptAppID;

            FirmData ds = GetFirmExactDataBySampleID(sampleID, firmCode);
            DataTable tableFirm = ds.Tables["Company"];
            //将所有可见机构的ID组合在一起，其间用“，”分开
            for (int i = 0; i < tableFirm.Rows.Count; i++)
            {
                // Firm codes A and B give ",A,B" here and ",A,B," once the trailing comma is added
                // below, so every code is enclosed by commas on both sides.
                exceptAppID = SYDAFENString.ToString(tableFirm.Rows[i]["cComCode"]);
                appIDStr = appIDStr + "," + exceptAppID;

            }
            //末尾添加一个“，”符号，来支持下面的存储过程的调用
            appIDStr = appIDStr + ",";
            FirmSortSystem firz = new FirmSortSystem(GetAccConnStr());
            // Each returned row is [marker/code, name]. A null result means nothing was resolved,
            // and the method returns null at once.
            string[,] dsFirmSort = firz.GetAllApplyedChildEntityByIDList(nodeIDString, appIDStr);//得到在机构树上用户能选择的机构与主体
            if (dsFirmSort == null) return null;
            string treeNodeIDIndex = "";//用于记录那种类型的节点
            // Indices of rows with a non-empty column 0 are joined with "+". If rows 0 and 2
            // qualify, this gives "+0+2", which is trimmed to "0+2" and split into {"0","2"}.
            for (int i = 0; i < dsFirmSort.GetLength(0); i++)
            {
                if (dsFirmSort[i, 0] != "") //0为可访问标记
                    treeNodeIDIndex = treeNodeIDIndex + "+" + i;//将能访问的节点存储下来，并以“+”间隔
            }
            if (treeNodeIDIndex != "") //如果能访问的节点信息不为空的话
            {
                treeNodeIDIndex = treeNodeIDIndex.Substring(1);//去掉开头多余出来的一个“+”
                string[] treeNodeIDStringArray = treeNodeIDIndex.Split('+');
                // Both columns of each kept row are copied in their original order, so the result
                // is a compact [k,2] array of code and name.
                string[,] firmSortArray = new string[treeNodeIDStringArray.Length, 2];//用于存储选择的机构树节点的机构代码及其机构树节点名称
                for (int i = 0; i < treeNodeIDStringArray.Length; i++)//将选择的机构节点信息取出来，组合起来，放包装成的数据集中
                {
                    firmSortArray[i, 0] = dsFirmSort[int.Parse(treeNodeIDStringArray[i]), 0];
                    firmSortArray[i, 1] = dsFirmSort[int.Parse(treeNodeIDStringArray[i]), 1];
                }
                return firmSortArray;
            }
            return null;//如果没有能访问的机构树节点，那么返回值为null
        }

        /// <summary>
        /// 存储指标查询的条件
        /// </summary>
        /// <param name="para">包装指标查询条件的结构体</param>
        /// <returns>成功保存的ID</returns>
        public string SaveIndexSearchesPara(IndexSearchesParaInfo para)
        {
            string result;
            IndexSearches indexSearches = new IndexSearches(GetAccConnStr());
            // Straight pass-through to IndexSearches; the returned string is whatever ID the data
            // layer reports. The update and consolidated variants below follow the same pattern.
            result = indexSearches.SaveIndexSearchesPara(para);
            return result;
        }

        /// <summary>
        /// 更新指标查询的条件
        /// </summary>
        /// <param name="para">包装指标查询条件的结构体</param>
        /// <param name="intIndexSearchesParaID">被更新的指标查询条件的ID</param>
        /// <returns>成功保存的ID</returns>
        public string UpdateIndexSearchesPara(IndexSearchesParaInfo para, int intIndexSearchesParaID)
        {
            string result;
            IndexSearches indexSearches = new IndexSearches(GetAccConnStr());
            result = indexSearches.UpdateIndexSearchesPara(para, intIndexSearchesParaID);
            return result;
        }

        /// <summary>
        /// 存储合并报表查询的条件
        /// </summary>
        /// <param name="para">包装合并报表查询条件的结构体</param>
        /// <returns>成功保存的ID</returns>
        public string SaveConsolidateSearchesPara(ConsolidateSearchesParaInfo para)
        {
            string result;
            IndexSearches indexSearches = new IndexSearches(GetAccConnStr());
            result = indexSearches.SaveConsolidateSearchesPara(para);
            return result;
        }

        /// <summary>
        /// 更新合并报表查询的条件
        /// </summary>
        /// <param name="para">包装合并报表查询条件的结构体</param>
        /// <param name="intIndexSearchesParaID">被更新的合并报表查询条件的ID</param>
        /// <returns>成功保存的ID</returns>
        public string UpdateConsolidateSearchesPara(ConsolidateSearchesParaInfo para, int intIndexSearchesParaID)
        {
            string result;
            IndexSearches indexSearches = new IndexSearches(GetAccConnStr());
            result = indexSearches.UpdateConsolidateSearchesPara(para, intIndexSearchesParaID);
            return result;
        }

        /// <summary>
        /// 根据传入的指标、合并类查询条件ID删除指定的查询条件
        /// </summary>
        /// <param name="intIndexSearchesParaID">指标、合并报表查询条件ID</param>
        /// <returns>删除指定查询条件的结果</returns>
        public Boolean DeleteIndexSearchesParaByID(int intIndexSearchesParaID)
        {
            bool results;
            IndexSearchesParaAccess access = new IndexSearchesParaAccess(GetAccConnStr());
            // Goes directly to IndexSearchesParaAccess instead of through IndexSearches. The same
            // ID space covers both index and consolidated conditions.
            results = access.DeleteIndexSearchesParaByID(intIndexSearchesParaID);
            return results;
        }

        /// <summary>
        /// 根据传入的指标、合并类查询条件ID获得指定查询条件的信息
        /// </summary>
        /// <param name="intIndexSearchesParaID">指标、合并报表查询条件ID</param>
        /// <returns>返回指定查询条件的信息</returns>
        public IndexSearchesParaData GetIndexSearchesParaDataByID(int intIndexSearchesParaID)
        {
            IndexSearches indexSearches = new IndexSearches(GetAccConnStr());
            return indexSearches.GetIndexSearchesParaDataByID(intIndexSearchesParaID);
        }

        /// <summary>
        /// 根据传入的当前登陆机构代码和查询条令的类型获得当前机构的指标、合并类查询条件的信息
        /// </summary>
        /// <param name="strFirmCode">当前登陆机构代码</param>
        /// <param name="intParaType">指定查询的查询条件类型，即指标查询条件还是合并报表查询条件</param>
        /// <param name="intRowCount">用于反应记录条数的出参</param>
        /// <param name="intPageNo">用于反应页数的出参</param>
        /// <returns>当前机构的指标、合并类查询条件的信息</returns>
        public IndexSearchesParaData GetIndexSearchesParaListByFirmCode(String strFirmCode, int intParaType, ref int intRowCount, int intPageNo)
        {
            IndexSearches indexSearches = new IndexSearches(GetAccConnStr());
            // The page size comes from nLineNumPerPage. intRowCount is passed by ref so that the
            // data layer can set the total.
            return indexSearches.GetIndexSearchesParaListByFirmCode(strFirmCode, intParaType, ref intRowCount, intPageNo, nLineNumPerPage);
        }

        /// <summary>
        /// 根据用户给定的条件获取指标查询的结果集
        /// </summary>
        /// <param name="intIndexSearchesParaID">指标查询条件的ID</param>
        /// <returns>指标查询的结果集DataSet类型</returns>
        public DataSet GetIndexSearchesReslultDataByParaID(int intIndexSearchesParaID)
        {
            IndexSearchesParaData ds = new IndexSearchesParaData();
            return ds;
        }

        /// <summary>
        /// 通过ID获取指标查询条件
        /// </summary>
        /// <param name="intIndexSearchesParID">指标查询条件ID</param>
        /// <param name="strFirmCode">机构代码</param>
        /// <returns>IndexSearchesParaInfo类型的指标查询条件</returns>
        public IndexSearchesParaInfo GetIndexSearchesParaInfoByID(int intIndexSearchesParID, string strFirmCode)
        {
            IndexSearchesParaData ds = new IndexSearchesParaData();
            // The access object is disposed right after the read, before the row is mapped into
            // the condition object.
            using (IndexSearchesParaAccess access = new IndexSearchesParaAccess(GetAccConnStr()))
            {
                ds = access.GetIndexSearchesParaDataByID(intIndexSearchesParID);
            }

            // Only the first row of the first table is used. An ID with no stored row makes this
            // indexer throw.
            DataRow row = ds.Tables[0].Rows[0];
            IndexSearchesParaInfo info;
            info = new IndexSearchesParaInfo();
            info.SampleID = SYDAFENString.ToInt(row["SampleID"]);
            info.SampleName = SYDAFENString.ToString(row["SampleName"]);
            info.FirmSpreadType = SearchesTypeEnum.GetFirmSpreadTypeEnumByStringValue(SYDAFENString.ToString(row["FirmSpreadType"]));
            info.IndexSearchesType = SearchesTypeEnum.GetIndexSearchesTypeEnumByStringValue(SYDAFENString.ToString(row["IndexSearchesType"]));
            info.SampleType = SYDAFENString.ToString(row["SampleType"]);
            info.SearchesTableName = SYDAFENString.ToString(row["SearchesTableName"]);
            info.SearchesTypeName = SYDAFENString.ToString(row["SearchesTypeName"]);
            // AxesIsTotal holds one flag character per axis: "YN" gives X "Y" and Y "N". A value
            // shorter than two characters throws here.
            info.XAxesIsTotal = SYDAFENString.ToString(row["AxesIsTotal"].ToString().ToCharArray()[0].ToString());
            info.YAxesIsTotal = SYDAFENString.ToString(row["AxesIsTotal"].ToString().ToCharArray()[1].ToString());
            info.AnalyType = SearchesTypeEnum.GetAnalyTypeEnumByStringValue(SYDAFENString.ToString(row["AnalyType"]));
            // Sheet IDs come from the full sample definition, not from the stored row.
            info.SheetIDArray = GetSheetIDArray(info.SampleID);
            info.IndexIDList = SYDAFENString.ToString(row["IndexID"]);
            // IndexID is a comma-separated list of alias&kind items, which GetIndexArray decodes
            // against the sample's defined indexes.
            info.IndexArray = GetIndexArray(info.SampleID, info.IndexIDList);
            info.FirmCodeList = SYDAFENString.ToString(row["FirmCode"]);
            info.FirmSortIDList = SYDAFENString.ToString(row["FirmSort"]);
            // The firm sort list is resolved against the firm tree, and only the nodes that
            // GetSelectedFirmSortArray keeps survive. An empty list leaves FirmSortArray unset.
            if (info.FirmSortIDList.Length > 0)
                info.FirmSortArray = GetSelectedFirmSortArray(info.FirmSortIDList, info.SampleID, strFirmCode);
            if (info.FirmCodeList.Length > 0)
            {
                // The firm code list is resolved into code and short-name pairs through
                // FirmAccess. If no firms match, FirmCodeArray stays unset, and
                // GetIndexSearchesReslultData later returns an empty result if FirmSortArray is
                // also null.
                FirmData ts = new FirmAccess(GetAccConnStr()).GetFirmsByCodeList(info.FirmCodeList);
                int noOfFirms = ts.Tables[0].Rows.Count;
                if (noOfFirms > 0)
                {
                    string[,] firmCodeArray = new string[noOfFirms, 2];//用于保存选择的机构的代码及其名称
                    for (int i = 0; i < noOfFirms; i++)
                    {
                        firmCodeArray[i, 0] = ts.Tables[0].Rows[i]["cComCode"].ToString();
                        firmCodeArray[i, 1] = ts.Tables[0].Rows[i]["cComAbbName"].ToString();
                    }
                    info.FirmCodeArray = firmCodeArray;
                }
            }
            // For time-axis and firm-axis types, TimeRange is stored as "start|end" and rebuilt as
            // a [2,1] column, which GetPeriodArrayBySearchesType reads back as two periods. A
            // value without "|" throws on the second index.
            if (info.IndexSearchesType == IndexSearchesTypeEnum.ByFirmSortXTimeYIndex ||
                info.IndexSearchesType == IndexSearchesTypeEnum.ByFirmSortXIndexYTime ||
                info.IndexSearchesType == IndexSearchesTypeEnum.ByFirmXTimeYIndex ||
                info.IndexSearchesType == IndexSearchesTypeEnum.ByFirmXIndexYTime ||
                info.IndexSearchesType == IndexSearchesTypeEnum.ByTimeXIndexYFirmSort ||
                info.IndexSearchesType == IndexSearchesTypeEnum.ByTimeXFirmSortYIndex ||
                info.IndexSearchesType == IndexSearchesTypeEnum.ByTimeXIndexYFirm ||
                info.IndexSearchesType == IndexSearchesTypeEnum.ByTimeXFirmYIndex)
            {
                string[] timeRangeArray = SYDAFENString.ToString(row["TimeRange"]).Split(Convert.ToChar("|"));
                info.TimeArray = new string[2, 1];
                info.TimeArray[0, 0] = timeRangeArray[0];
                info.TimeArray[1, 0] = timeRangeArray[1];
            }
            else
            {
                if (info.IndexSearchesType == IndexSearchesTypeEnum.ByIndexXTimeYFirmSort ||
                    info.IndexSearchesType == IndexSearchesTypeEnum.ByIndexXFirmSortYTime ||
                    info.IndexSearchesType == IndexSearchesTypeEnum.ByIndexXTimeYFirm ||
                    info.IndexSearchesType == IndexSearchesTypeEnum.ByIndexXFirmYTime)
                {
                    // Index-axis types store TimeRange as "a,b" and rebuild it as the single row
                    // [1,2]. Any other type leaves TimeArray unset.
                    info.TimeArray = new string[1, 2];
                    info.TimeArray[0, 0] = row["TimeRange"].ToString().Split(Convert.ToChar(","))[0];
                    info.TimeArray[0, 1] = row["TimeRange"].ToString().Split(Convert.ToChar(","))[1];
                }
            }
            return info;
        }

        /// <summary>
        /// 通过ID获取合并报表查询条件
        /// </summary>
        /// <param name="intIndexSearchesParID">合并报表查询条件ID</param>
        /// <param name="strFirmCode">机构代码</param>
        /// <param name="strFirmSortID">自定义合并报表分类ID</param>
        /// <returns>IndexSearchesParaInfo类型的合并报表查询条件</returns>
        public ConsolidateSearchesParaInfo GetConsolidateSearchesParaInfoByID(int intIndexSearchesParID, string strFirmCode, string strFirmSortID)
        {
            // Same single-row read as GetIndexSearchesParaInfoByID, here mapped to the
            // consolidated condition type; an ID with no row throws at the Rows[0] access.
            IndexSearchesParaData ds = new IndexSearchesParaData();
            using (IndexSearchesParaAccess access = new IndexSearchesParaAccess(GetAccConnStr()))
            {
                ds = access.GetIndexSearchesParaDataByID(intIndexSearchesParID);
            }
            DataRow row = ds.Tables[0].Rows[0];
            ConsolidateSearchesParaInfo info;
            info = new ConsolidateSearchesParaInfo();
            info.SampleID = SYDAFENString.ToInt(row["SampleID"]);
            info.SampleName = SYDAFENString.ToString(row["SampleName"]);
            // The consolidated search type is stored in the same IndexSearchesType column used by
            // index searches.
            info.ConsolidateSearchesType = SearchesTypeEnum.GetConsolidateSearchesTypeEnumByStringValue(
                SYDAFENString.ToString(row["IndexSearchesType"]));
            info.SampleType = SYDAFENString.ToString(row["SampleType"]);
            info.SearchesTableName = SYDAFENString.ToString(row["SearchesTableName"]);
            info.SearchesTypeName = SYDAFENString.ToString(row["SearchesTypeName"]);
            // Same two-character axis flag decoding as for index searches: the first character is
            // X, the second is Y.
            info.XAxesIsTotal = SYDAFENString.ToString(row["AxesIsTotal"].ToString().ToCharArray()[0].ToString());
            info.YAxesIsTotal = SYDAFENString.ToString(row["AxesIsTotal"].ToString().ToCharArray()[1].ToString());
            info.AnalyType = SearchesTypeEnum.GetAnalyTypeEnumByStringValue(SYDAFENString.ToString(row["AnalyType"]));
            info.IndexIDList = SYDAFENString.ToString(row["IndexID"]);
            info.IndexArray = GetIndexArray(info.SampleID, info.IndexIDList);
            info.FirmCode = SYDAFENString.ToString(row["FirmCode"]);
            info.SortIDList = SYDAFENString.ToString(row["FirmSort"]);
            // TimeRange is split on commas into a plain list, which
            // GetConsolidateSearchesReslultData passes on directly as the periods.
            info.TimeArray = SYDAFENString.ToString(row["TimeRange"]).Split(Convert.ToChar(","));
            // strFirmSortID decides which sort list the stored IDs are matched against. The result
            // is the [id,name] array that GetVersionByConsolidateSortID expects.
            info.SortIDArray = GetConsolidateSortArray(info.SampleID, info.SortIDList, strFirmSortID);
            return info;
        }

        /// <summary>
        /// 获得某样本下的指标数组
        /// </summary>
        /// <param name="intSampleID">样本ID</param>
        /// <param name="strIndexIDList">指标列表</param>
        /// <returns>指标数组</returns>
        public string[,] GetIndexArray(int intSampleID, string strIndexIDList)
        {
            // Items look like "alias&B" or "alias&C". Each item needs an '&', or reading index 1
            // below throws.
            string[] strIndexIDArray = strIndexIDList.Split(Convert.ToChar(","));
            IndexDefineSystem indexSys = new IndexDefineSystem(GetAccConnStr());
            IndexData ids = new IndexData();
            // Loads the sample's defined indexes, whose BasicIndex and ComplexIndex tables are
            // filtered below.
            ids = indexSys.GetDefinedIndexDataBySampleID(intSampleID, "all");
            string strBasicIndexID = string.Empty;
            string strComplexIndexID = string.Empty;
            for (int i = 0; i < strIndexIDArray.GetLength(0); i++)
            {
                String[] strIndexIDArrayXY = strIndexIDArray[i].Split("&".ToCharArray());
                // Aliases are quoted and comma-joined per kind: "a&B,b&C,c&B" gives "'a','c'" for
                // basic and "'b'" for complex. Items with any other kind letter are dropped.
                if (strIndexIDArrayXY[1] == "B")
                {
                    if (strBasicIndexID != string.Empty)
                        strBasicIndexID += ",";
                    strBasicIndexID += "'" + strIndexIDArray[i].Split("&".ToCharArray())[0] + "'";
                }
                if (strIndexIDArrayXY[1] == "C")
                {
                    if (strComplexIndexID != string.Empty)
                        strComplexIndexID += ",";
                    strComplexIndexID += "'" + strIndexIDArray[i].Split("&".ToCharArray())[0] + "'";
                }
            }

            DataView dvBasicIndex = new DataView();
            DataView dvComplexIndex = new DataView();
            int count = 0;
            // A filter is built only for a kind that had items. count adds up the rows the views
            // actually match, so an alias not defined for the sample drops out of the result.
            if (strBasicIndexID != string.Empty)
            {
                strBasicIndexID = "BasicIndexAlias IN (" + strBasicIndexID + ")";
                dvBasicIndex = FilterData(ids.Tables["BasicIndex"], strBasicIndexID);
                count = dvBasicIndex.Count;
            }
            if (strComplexIndexID != string.Empty)
            {
                strComplexIndexID = "ComplexIndexAlias in (" + strComplexIndexID + ")";
                dvComplexIndex = FilterData(ids.Tables["ComplexIndex"], strComplexIndexID);
                count += dvComplexIndex.Count;
            }
            // Each result row is [alias, kind, total flag, name]; basic rows come first, then
            // complex rows.
            string[,] indexArray = new string[count, 4];
            int indexCount = 0;
            foreach (DataRowView iv in dvBasicIndex)
            {
                indexArray[indexCount, 0] = iv.Row["BasicIndexAlias"].ToString();
                indexArray[indexCount, 1] = "B";
                indexArray[indexCount, 2] = "Y";
                indexArray[indexCount, 3] = iv.Row["BasicIndexName"].ToString();
                indexCount++;
            }
            foreach (DataRowView iv in dvComplexIndex)
            {
                indexArray[indexCount, 0] = iv.Row["ComplexIndexAlias"].ToString();
                indexArray[indexCount, 1] = "C";
                indexArray[indexCount, 2] = iv.Row["IsTotal"].ToString();
                indexArray[indexCount, 3] = iv.Row["ComplexIndexName"].ToString();
                indexCount++;
            }
            return indexArray;
        }

        /// <summary>
        /// 根据传入的合并报表的ID列表字符串和用户机构代码以及样本ID，返回所有选择合并报表的ID、报表名称和合并报表描述的信息
        /// </summary>
        /// <param name="intSampleID">样本ID</param>
        /// <param name="strSortIDList">合并报表的ID列表</param>
        /// <param name="strFirmSortID">用户机构代码</param>
        /// <returns>所有选择合并报表的ID、报表名称和合并报表描述的信息</returns>
        public string[,] GetConsolidateSortArray(int intSampleID, string strSortIDList, string strFirmSortID)
        {
            ConsolidateSortSystem consolidateSystem = new ConsolidateSortSystem(GetAccConnStr());
            ConsolidateSortData consolidateSort = new ConsolidateSortData();
            // strFirmSortID must parse as an integer. A positive value limits the list to that
            // firm sort; zero or a negative value uses every sort of the sample.
            if (int.Parse(strFirmSortID) > 0)
                consolidateSort = consolidateSystem.GetConsolidateSortListBySampleAndFirmSort(intSampleID, strFirmSortID);
            else
                consolidateSort = consolidateSystem.GetConsolidateSortListBySampleID(intSampleID);
            DataView dvConSort = new DataView();//dvConSort用于过滤出选择的合并报表名称
            int consolidateCount = 0;
            // IDs are inserted unquoted, so the stored list must already be comma-separated
            // numeric IDs such as "3,7".
            strSortIDList = "ID IN (" + strSortIDList + ")";
            dvConSort = FilterData(consolidateSort.Tables["ConsolidateSort"], strSortIDList);
            consolidateCount = dvConSort.Count;
            // Only sorts present in the chosen list appear, in view order, as [ID, SortName].
            string[,] consolidateArray = new string[consolidateCount, 2];
            int consolidateIndex = 0;
            foreach (DataRowView dv in dvConSort)
            {
                consolidateArray[consolidateIndex, 0] = dv.Row["ID"].ToString();
                consolidateArray[consolidateIndex, 1] = dv.Row["SortName"].ToString();
                consolidateIndex++;
            }
            return consolidateArray;
        }

        /// <summary>
        /// 采用DataView过滤dt中的符合条件Filter的行
        /// <param name="dt">原始表</param>
        /// <param name="Filter">查询条件</param>
        /// </summary>
        /// <returns></returns>
        internal DataView FilterData(DataTable dt, string Filter)
        {
            // The view filters the table's rows in place. RowFilter uses DataColumn expression
            // syntax, so the IN lists that callers build must be valid expressions.
            DataView dv = new DataView(dt);
            dv.RowFilter = Filter;
            return dv;
        }
    }
}
