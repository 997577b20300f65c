/*
 * Serves consolidation sort records for one sample. Most reads open a ConsolidateSortAccess in a
 * using block, using the connection string kept by SystemBase, and return its data set. Writes go
 * through the ConsolidateSort rule object instead. The two
 * GetConsolidateSortListBySampleAndFirmSort/FatherFirmCode methods combine two sources. They take
 * a father company's descendant codes from FirmSortSystem, build a DataView RowFilter of the form
 * FirmCode in (...), and copy the matching sort rows into a new ConsolidateSortData.
 * EscapeFilterValue doubles single quotes so that each code can sit inside a quoted literal of
 * that filter.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Resources;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;

namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// 合并排序设置业务逻辑类
    /// </summary>
    public class ConsolidateSortSystem : SystemBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="AccConnStr">连接字符串</param>
        public ConsolidateSortSystem(string AccConnStr)
            : base(AccConnStr)
        {
        }

        /// <summary>
        /// SampleID取ConsolidateSort表中相应数据
        /// </summary>
        /// <param name="firmCode">公司代码</param>
        /// <param name="sampleID">案例ID</param>
        /// <returns>ConsolidateSortData</returns>
        public ConsolidateSortData GetConsolidateSortListBySampleID(string firmCode, string sampleID)
        {
            ConsolidateSortData consolidateSortData = new ConsolidateSortData();

            // Each read opens its own ConsolidateSortAccess, and the using block disposes it after
            // the return value has been taken, so the returned data set outlives the access
            // object.
            using (ConsolidateSortAccess consolidateSortAccess = new ConsolidateSortAccess(GetAccConnStr()))
            {
                consolidateSortData =
                    consolidateSortAccess.GetConsolidateSortListBySampleID(firmCode, sampleID);

                return consolidateSortData;
            }
        }

        /// <summary>
        /// SampleID取ConsolidateSort表中相应数据(按合并级次)
        /// </summary>
        /// <param name="sampleID">案例ID</param>
        /// <returns>ConsolidateSortData</returns>
        public ConsolidateSortData GetConsolidateSortListBySampleID(int sampleID)
        {
            ConsolidateSortData consolidateSortData = new ConsolidateSortData();

            // Unlike the string overload, no firm code narrows this query; only the integer sample
            // ID is passed on to the data layer.
            using (ConsolidateSortAccess consolidateSortAccess = new ConsolidateSortAccess(GetAccConnStr()))
            {
                consolidateSortData =
                    consolidateSortAccess.GetConsolidateSortListBySampleID(sampleID);

                return consolidateSortData;
            }
        }

        /// <summary>
        /// 通过SampleID,FirmSortID取ConsolidateSort表中相应数据.
        /// </summary>
        /// <param name="strFirmSortID">级次ID</param>
        /// <param name="sampleID">案例ID</param>
        /// <returns>ConsolidateSortData</returns>
        public ConsolidateSortData GetConsolidateSortListBySampleAndFirmSort(int sampleID, string strFirmSortID)
        {
            ConsolidateSortData consolidateSortData = new ConsolidateSortData();

            using (ConsolidateSortAccess consolidateSortAccess = new ConsolidateSortAccess(GetAccConnStr()))
            {
                consolidateSortData =
                    consolidateSortAccess.GetConsolidateSortListBySampleAndFirmSort(sampleID, strFirmSortID);

                return consolidateSortData;
            }
        }

        /// <summary>
        /// 按firmSortID与父公司代码取合并排序表中相应数据.
        /// </summary>
        /// <param name="sampleID">案例ID</param>
        /// <param name="strFirmSortIDSelected">被选级次ID</param>
        /// <param name="strFatherFirmCode">父公司代码</param>
        /// <returns>ConsolidateSortData</returns>
        public ConsolidateSortData GetConsolidateSortListBySampleAndFirmSort(int sampleID, string strFirmSortIDSelected, string strFatherFirmCode)
        {
            // The result starts as an empty ConsolidateSortData and is filled only by ImportRow
            // below, so if no row passes the filter the caller gets an empty table rather than
            // null.
            ConsolidateSortData consolidateSortData = new ConsolidateSortData();
            ConsolidateSortData tmpConsolidateSortData;
            FirmSortData tmpFirmSortData;

            FirmSortSystem tmpFirmSortSystem = new FirmSortSystem(GetAccConnStr());
            // int.Parse throws FormatException when strFirmSortIDSelected is not an integer,
            // OverflowException when it is outside the Int32 range, and ArgumentNullException on
            // null. The rows that GetBranchNodes returns in table FirmSort supply the NodeCode
            // values for the filter.
            tmpFirmSortData = tmpFirmSortSystem.GetBranchNodes(int.Parse(strFirmSortIDSelected), 0, strFatherFirmCode);

            //取合并排序表中所有数据
            ConsolidateSortSystem tmpConsolidateSortSystem = new ConsolidateSortSystem(GetAccConnStr());
            // Loads every sort row of the sample at the selected level through a second
            // ConsolidateSortSystem instance; the restriction to the father and its branch codes
            // is applied afterwards in memory, not in the query.
            tmpConsolidateSortData = tmpConsolidateSortSystem.GetConsolidateSortListBySampleAndFirmSort(sampleID, strFirmSortIDSelected);

            //得到要抽取的合并排序范围字符串
            string strObjFirmCodeSelect = "('" + EscapeFilterValue(strFatherFirmCode);

            // The father code always opens the list, so the father's own rows match even when
            // GetBranchNodes returns no rows: with father A01 and no branch rows the filter is
            // FirmCode in ('A01').
            DataRowCollection drcFirmSortList = tmpFirmSortData.Tables["FirmSort"].Rows;
            
            // Trace: father A01 with node codes B01 and B02 builds ('A01','B01','B02'). The first
            // node is appended before the loop and the loop starts at 1, so together they add each
            // row once. A code such as O'K becomes O''K through EscapeFilterValue and stays inside
            // its literal.
            if (drcFirmSortList.Count > 0)
            {
                strObjFirmCodeSelect += "','" + EscapeFilterValue(drcFirmSortList[0]["NodeCode"]);

                for (int j = 1; j < drcFirmSortList.Count; j++)
                {
                    strObjFirmCodeSelect += "','" + EscapeFilterValue(drcFirmSortList[j]["NodeCode"]);
                }
            }

            strObjFirmCodeSelect += "')";
            
            // The result is DataView RowFilter syntax. A code that appears twice in the list does
            // not produce duplicate output rows, because the view lists each table row at most
            // once.
            strObjFirmCodeSelect = "FirmCode in " + strObjFirmCodeSelect;

            DataView dataViewConsolidateSortList = new DataView(tmpConsolidateSortData.Tables["ConsolidateSort"]);
            // Setting RowFilter leaves only matching rows in the view; an expression the filter
            // parser cannot read throws at this assignment.
            dataViewConsolidateSortList.RowFilter = strObjFirmCodeSelect;

            //从合并排序表中抽出需要数据
            foreach (DataRowView drvConsolidateSortRow in dataViewConsolidateSortList)
            {
                //导入行到篮子
                consolidateSortData.Tables["ConsolidateSort"].ImportRow(drvConsolidateSortRow.Row);
            }

            // ImportRow copies each row's values and RowState into the new object's own
            // ConsolidateSort table, so edits to the returned set do not touch
            // tmpConsolidateSortData.
            return consolidateSortData;

        }

        /// <summary>
        /// 按SampleID与父公司代码取合并排序表中相应数据.
        /// </summary>
        /// <param name="sampleID">案例ID</param>
        /// <param name="strFatherFirmCode">父公司代码</param>
        /// <returns>ConsolidateSortData</returns>
        public ConsolidateSortData GetConsolidateSortListBySampleAndFatherFirmCode(int sampleID, string strFatherFirmCode)
        {
            ConsolidateSortData consolidateSortData = new ConsolidateSortData();
            ConsolidateSortData tmpConsolidateSortData;
            // This follows the same steps as the overload above. Here the descendants come from
            // GetAllNodeByFirmCode(strFatherFirmCode, true) in table Company, with codes in
            // cComCode, and the sort rows are not limited to one level.
            FirmData tmpFirmData;

            FirmSortSystem tmpFirmSortSystem = new FirmSortSystem(GetAccConnStr());
            tmpFirmData = tmpFirmSortSystem.GetAllNodeByFirmCode(strFatherFirmCode,true);

            //取合并排序表中所有数据
            ConsolidateSortSystem tmpConsolidateSortSystem = new ConsolidateSortSystem(GetAccConnStr());
            // Uses the integer GetConsolidateSortListBySampleID overload, so rows of every level
            // of the sample are loaded before filtering.
            tmpConsolidateSortData = tmpConsolidateSortSystem.GetConsolidateSortListBySampleID(sampleID);

            //得到要抽取的合并排序范围字符串
            string strObjFirmCodeSelect = "('" + EscapeFilterValue(strFatherFirmCode);

            // As above, the father code leads the list and each escaped cComCode is appended after
            // it; an empty Company table leaves only the father code, as in FirmCode in ('A01').
            DataRowCollection drcFirmSortList = tmpFirmData.Tables["Company"].Rows;

            if (drcFirmSortList.Count > 0)
            {
                strObjFirmCodeSelect += "','" + EscapeFilterValue(drcFirmSortList[0]["cComCode"]);

                for (int j = 1; j < drcFirmSortList.Count; j++)
                {
                    strObjFirmCodeSelect += "','" + EscapeFilterValue(drcFirmSortList[j]["cComCode"]);
                }
            }

            strObjFirmCodeSelect += "')";

            strObjFirmCodeSelect = "FirmCode in " + strObjFirmCodeSelect;

            DataView dataViewConsolidateSortList = new DataView(tmpConsolidateSortData.Tables["ConsolidateSort"]);
            dataViewConsolidateSortList.RowFilter = strObjFirmCodeSelect;

            //从合并排序表中抽出需要数据
            foreach (DataRowView drvConsolidateSortRow in dataViewConsolidateSortList)
            {
                //导入行到篮子
                consolidateSortData.Tables["ConsolidateSort"].ImportRow(drvConsolidateSortRow.Row);
            }

            return consolidateSortData;

        }

        /// <summary>
        /// 根据sampleID取合并排序表中相应数据
        /// </summary>
        /// <param name="strSampleID">案例ID</param>
        /// <param name="sortID">合并排序ID</param>
        /// <returns>ConsolidateSortData</returns>
        public ConsolidateSortData GetConsolidateSortByID(string strSampleID, string sortID)
        {
            ConsolidateSortData sampleData = new ConsolidateSortData();

            using (ConsolidateSortAccess sampleAccess = new ConsolidateSortAccess(GetAccConnStr()))
            {
                // Both IDs are passed on as strings without parsing or range checks, so malformed
                // values reach ConsolidateSortAccess unchanged.
                sampleData = sampleAccess.GetConsolidateSortByID(strSampleID, sortID);
                return sampleData;
            }
        }

        /// <summary>
        /// 创建合并排序
        /// </summary>
        /// <param name="intSampleID">案例ID</param>
        /// <param name="sortData">合并排序</param>
        /// <returns></returns>
        public bool CreateConsolidateSort(int intSampleID, ConsolidateSortData sortData)
        {
            // Insert's boolean is returned as is; validation and the write itself happen inside
            // the ConsolidateSort rule object.
            ConsolidateSort consolidateSort = new ConsolidateSort(GetAccConnStr());
            return consolidateSort.Insert(intSampleID, sortData);
        }

        /// <summary>
        /// 根据sortID更新合并排序信息
        /// </summary>
        /// <param name="strSampleID">案例ID</param>
        /// <param name="sortData">合并排序类</param>
        /// <returns></returns>
        public bool UpdateConsolidateSort(string strSampleID, ConsolidateSortData sortData)
        {
            // Here the sample ID is a string, whereas CreateConsolidateSort takes an int; it is
            // handed on to ConsolidateSort.Update as received.
            ConsolidateSort strConsolidateSort = new ConsolidateSort(GetAccConnStr());
            return strConsolidateSort.Update(strSampleID, sortData);
        }

        /// <summary>
        /// 根据sortID删除合并排序
        /// </summary>
        /// <param name="firmCode">公司代码</param>
        /// <param name="sampleID">案例ID</param>
        /// <param name="sortID">合并排序ID</param>
        /// <param name="timeStamp">时间戳</param>
        /// <returns></returns>
        public bool DeleteConsolidateSortBySortID(string firmCode, string sampleID, string sortID, string timeStamp)
        {
            ConsolidateSort consolidateSort = new ConsolidateSort(GetAccConnStr());

            // The time stamp goes to Delete together with the IDs; how it is compared with the
            // stored row is decided inside ConsolidateSort.
            return consolidateSort.Delete(firmCode, sampleID, sortID, timeStamp);
        }

        /// <summary>
        /// 判断排序是否已经存在
        /// </summary>
        /// <param name="sampleID">案例ID</param>
        /// <param name="intFirmSortID">公司级次ID</param>
        /// <param name="sortName">排序名称</param>
        /// <param name="intSortID">被排序ID</param>
        /// <returns></returns>
        public ConsolidateSortData GetRepeatedConsolidateSortBySortName(int sampleID, int intFirmSortID, string sortName, int intSortID)
        {
            // Both duplicate checks return a data set rather than a boolean, so the caller decides
            // from its row count whether the name or firm code is already taken; intSortID is
            // forwarded along with the other keys.
            using (ConsolidateSortAccess consolidateSortAccess = new ConsolidateSortAccess(GetAccConnStr()))
            {
                return consolidateSortAccess.GetRepeatedConsolidateSortBySortName(sampleID, intFirmSortID, sortName, intSortID);
            }
        }

        /// <summary>
        /// 判断排序是否已经存在
        /// </summary>
        /// <param name="sampleID">案例ID</param>
        /// <param name="intFirmSortID">公司级次ID</param>
        /// <param name="strFirmCode">公司代码</param>
        /// <param name="intSortID">被排序ID</param>
        /// <returns></returns>
        public ConsolidateSortData GetRepeatedConsolidateSortByFirmCode(int sampleID, int intFirmSortID, string strFirmCode, int intSortID)
        {
            using (ConsolidateSortAccess consolidateSortAccess = new ConsolidateSortAccess(GetAccConnStr()))
            {
                return consolidateSortAccess.GetRepeatedConsolidateSortByFirmCode(sampleID, intFirmSortID, strFirmCode, intSortID);
            }
        }

        /// <summary>
        /// 根据排序名称查询合并排序信息
        /// </summary>
        /// <param name="sampleID">案例ID</param>
        /// <param name="intFirmSortID">公司级次ID</param>
        /// <param name="sortName">排序名称</param>
        /// <returns></returns>
        public ConsolidateSortData GetConsolidateSortBySortName(int sampleID, int intFirmSortID, string sortName)
        {
            using (ConsolidateSortAccess consolidateSortAccess = new ConsolidateSortAccess(GetAccConnStr()))
            {
                return consolidateSortAccess.GetConsolidateSortBySortName(sampleID, intFirmSortID, sortName);
            }
        }


        /// <summary>
        /// 按父公司代码查找相应数据
        /// </summary>
        /// <param name="sampleID">案例ID</param>
        /// <param name="intFirmSortID">公司级次ID</param>
        /// <param name="strFirmCode">公司代码</param>
        /// <returns></returns>
        public ConsolidateSortData GetConsolidateSortByFatherFirmCode(int sampleID, int intFirmSortID, string strFirmCode)
        {
            using (ConsolidateSortAccess consolidateSortAccess = new ConsolidateSortAccess(GetAccConnStr()))
            {
                return consolidateSortAccess.GetConsolidateSortByFatherFirmCode(sampleID, intFirmSortID, strFirmCode);
            }
        }

        /// <summary>
        /// 转义过滤表达式中的单引号
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>转义后的字符串</returns>
        private static string EscapeFilterValue(object value)
        {
            // Convert.ToString turns null or DBNull into an empty string, so a missing code adds
            // '' to the list instead of throwing. Doubling each ' is how a DataView filter literal
            // carries a quote character.
            return Convert.ToString(value).Replace("'", "''");
        }

    }
}
