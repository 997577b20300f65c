/*
 * Saves and loads the fetch templates of a report through FetchTempletAccess, using the copy of
 * the connection string kept in mAccConnStr. Saving reads the template rows from XML, sets every
 * row to the given report ID and reports the outcome as the string "true", "false" or "exception".
 */
using System;
using System.IO;

using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;

using SELSARO.SYDAFEN.Common.Data;


namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// Summary description for FetchTempleteSystem.
    /// </summary>
    public class FetchTempleteSystem:SystemBase
    {
        /// <summary>
        /// Same connection string the base class holds; both methods use this copy.
        /// </summary>
        string mAccConnStr;
        public FetchTempleteSystem(string AccConnStr) : base(AccConnStr)
        {
            mAccConnStr=AccConnStr;        
        }
		
        #region 保存取数模板
        /// <summary>
        /// 保存取数模板
        /// </summary>
        /// <param name="sampleID">报表ID</param>
        /// <param name="templeteXml">取数模板的数据集</param>
        /// <returns>操作是否成功</returns>
        /// 
        public string SaveFetchTemplete(string sampleID, string templeteXml)
        {
            FetchTempleteData ftd=new FetchTempleteData();
            StringReader reader=new StringReader(templeteXml);
            ftd.ReadXml(reader);

            int ftdRowCount=ftd.Tables["HB_FetchTemplete"].Rows.Count;
            if(ftdRowCount > 0)
            {
                // Every row takes the sampleID argument, overriding any SampleID in the XML; rows
                // arriving with SampleID 7 and saved under "12" are stored under 12.
                for(int i=0;i<ftdRowCount;i++)
                {
                    ftd.Tables["HB_FetchTemplete"].Rows[i]["SampleID"]=sampleID;
                }
            }
            reader.Close();

            bool isNoError;
            try 
            {
                using(FetchTempletAccess fta = new FetchTempletAccess(mAccConnStr))
                {
                    isNoError = fta.SaveFetchTemplet(sampleID,ftd);
                }
            }
            catch(Exception) 
            {
                // Only failures during the save become "exception"; errors from ReadXml above are
                // not caught and reach the caller.
                return "exception";
            }
            return (isNoError != false) ? "true" : "false";
        }
        #endregion	
    
        #region 获取取数模板记录
        /// <summary>
        /// 获取取数模板记录
        /// </summary>
        /// <param name="sampleID">报表ID</param>
        /// <returns>取数模板记录</returns>
        public FetchTempleteData GetFetchTempleteData(string sampleID)
        {
            using(FetchTempletAccess fta = new FetchTempletAccess(mAccConnStr))
            {
                // sampleID is passed through, and the access object is disposed once the data has
                // been returned.
                return fta.GetFetchTempleData(sampleID);
            }
        }
        #endregion
        
    }
}
