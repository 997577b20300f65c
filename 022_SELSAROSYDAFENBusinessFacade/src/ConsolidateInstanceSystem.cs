/*
 * Gives the layer above one entry point for consolidation instance records in the account-set
 * database whose connection string the base class holds. Reads and change checks open a
 * ConsolidateInstanceAccess in a using block for each call and return its result directly.
 * Creation and deletion go through the ConsolidateInstance business rule object instead. The two
 * state-list methods first load a firm's branch nodes through FirmSortSystem, join the chosen node
 * codes into one string separated by the three characters ',' and skip the query when that string
 * stays empty. The paged self-state methods turn a page number into a start row using the
 * lines-per-page system parameter.
 */
namespace SELSARO.SYDAFEN.BusinessFacade
{
	#region using
	using System;
	using System.Data.SqlClient;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.DataAccess;
	using SELSARO.SYDAFEN.BusinessRules;
	using SELSARO.SYDAFEN.Common.Enum;
    using SELSARO.SYDAFEN.Common.Util;
    #endregion
	/// <summary>
	/// ConsolidateInstanceSystem 的摘要说明。
	/// </summary>
	public class ConsolidateInstanceSystem : SystemBase
	{		
		/// <summary>
		/// 初始化一个新的实例。
		/// </summary>
		/// <param name="AccConnStr">账套数据库连结</param>
		public ConsolidateInstanceSystem(string AccConnStr):base(AccConnStr)
		{
		
		}
		/// <summary>
		/// 通过实例编号查询实例信息。
		/// </summary>
		/// <param name="strSampleID">样表编号</param>
		/// <param name="instanceID">实例编码</param>
		/// <returns>返回结果</returns>
		public ConsolidateInstanceData GetConsolidateInstanceByID(string strSampleID,string instanceID)
		{
			ConsolidateInstanceData consolidateInstance = new ConsolidateInstanceData();
            using (ConsolidateInstanceAccess access = new ConsolidateInstanceAccess(GetAccConnStr()))
			{
				// The return sits inside the using block, so the access object is disposed after
				// its result is taken; no field keeps it between calls.
				return access.GetConsolidateInstanceByID(strSampleID,instanceID);
			}
		}

        /// <summary>
        /// Same pattern as the lookup by ID but keyed on sample and sort ID; whatever the access
        /// layer returns is handed back unchanged.
        /// </summary>
        public ConsolidateInstanceData GetConsolidateInstanceListBySortID(string strSampleID, string sortID)
        {
            using (ConsolidateInstanceAccess access = new ConsolidateInstanceAccess(GetAccConnStr()))
            {
                return access.GetConsolidateInstanceListBySortID(strSampleID, sortID);
            }
        }

		/// <summary>
		/// 创建实例。
		/// </summary>
		/// <param name="strSampleID">样表编号</param>
		/// <param name="instanceData">创建的实例数据</param>
		/// <returns>返回结果</returns>
       public bool CreateConsolidataInstance(string strSampleID, ConsolidateInstanceData instanceData)
        { 
            // Creation is delegated to the business rules layer, which gets the same connection
            // string; its boolean result is returned as-is, and the rule object is not wrapped in
            // a using block.
            ConsolidateInstance consolidateInstance = new ConsolidateInstance(GetAccConnStr());
            return consolidateInstance.Insert( strSampleID, instanceData);
        } 

        /// <summary>
        /// 删除指定实例信息
        /// </summary>
        /// <param name="firmCode">所属机构编码</param>
        /// <param name="sampleID">样表编码</param>
        /// <param name="sortID">机构层次ID</param>
        /// <param name="instanceID">实例编码</param>
        /// <param name="period">期间</param>
        /// <param name="timeStamp">时间戳</param>
        /// <returns>返回结果</returns>
        public bool DeleteConsolidateInstance(string firmCode, string sampleID, string sortID, string instanceID, string period, string timeStamp)
        {
            // All six values, including the time stamp string, go unchanged to the business rule's
            // Delete; no checks are made at this level.
            ConsolidateInstance consolidateInstance = new ConsolidateInstance(GetAccConnStr());
            return consolidateInstance.Delete(firmCode, sampleID, sortID, instanceID, period, timeStamp);
        }

        /// <summary>
        /// 判断指定的实例是否增加或删除了实例
        /// </summary>
        /// <param name="firmCode">所属机构编码</param>
        /// <param name="sampleID">样表编码</param>
        /// <param name="instanceID">实例编码</param>
        /// <returns>如果增加或删除了实例返回InstanceStatus.InstanceDeleted，如果修改了实例返回InstanceStatus.InstanceModified，否则返回InstanceEnum.InstanceStatus.None</returns>
        public InstanceEnum.InstanceStatus IsChangeInstance(string firmCode, string sampleID, string instanceID)
        {
            using (ConsolidateInstanceAccess access = new ConsolidateInstanceAccess(GetAccConnStr()))
            {
                // The status value comes straight from the access layer; this method adds no logic
                // of its own.
                return access.IsChangeInstance(firmCode, sampleID, instanceID);
            }
        }

        /// <summary>
        /// 通过样表编号、机构层次和期间查询实例列表
        /// </summary>
        /// <param name="sampleID">样表编号</param>
        /// <param name="sortID">机构层次ID</param>
        /// <param name="period">期间</param>
        /// <returns>实例列表</returns>
        public ConsolidateInstanceData GetConsolidateInstanceByPeriod(string sampleID, string sortID, string period)
        {
            using (ConsolidateInstanceAccess access = new ConsolidateInstanceAccess(GetAccConnStr()))
            {
                return access.GetConsolidateInstanceByPeriod(sampleID, sortID, period);
            }
        }

        /// <summary>
        /// 通过样表编号和所属机构编码查询指定单位的实例列表
        /// </summary>
        /// <param name="firmCode">所属机构编码</param>
        /// <param name="sampleID">样表编号</param>
        /// <param name="firmSortID">机构层次</param>
        /// <returns>返回指定单位的实例状态列表</returns>
        public ReportStateData GetConsolidateInstanceStateList(string firmCode, int sampleID, int firmSortID, string period)
        {
            // Collects the codes of the nodes under firmCode, leaving out firmCode itself.
            // Example: if GetBranchNodes returns rows with NodeCode A, B and C and firmCode is A,
            // row 0 is skipped. Row 1 gives B with no separator because the string is still empty,
            // and row 2 appends ',' and then C, giving B','C with no outer quotes.
            string strSonFirmCode = string.Empty;
            FirmSortData firmData = new FirmSortData();
            int intCount = 0;
            FirmSortSystem firmSys = new FirmSortSystem(GetAccConnStr());
            // The 0 argument is passed as given; the result must hold a table named FirmSort with
            // a NodeCode column, since the lines below index it by those names.
            firmData = firmSys.GetBranchNodes(firmSortID, 0, firmCode);
            intCount = firmData.Tables["FirmSort"].Rows.Count;
            if (intCount > 0)
            {
                // Row 0 is handled before the loop so that the string starts without a separator.
                if (!firmCode.Equals(firmData.Tables["FirmSort"].Rows[0]["NodeCode"].ToString()))
                {
                    strSonFirmCode = firmData.Tables["FirmSort"].Rows[0]["NodeCode"].ToString();
                }
                for (int i = 1; i < intCount; i++)
                {
                    if (!firmCode.Equals(firmData.Tables["FirmSort"].Rows[i]["NodeCode"].ToString()))
                    {
                        // A separator is added only once a code is already in the string, so a
                        // skipped first row does not leave a leading ','.
                        if (strSonFirmCode != "")
                        {
                            strSonFirmCode += "','";
                        }
                        strSonFirmCode += firmData.Tables["FirmSort"].Rows[i]["NodeCode"];
                    }
                }
            }
            // When no child codes were found (no rows, or only firmCode's own row), an empty
            // ReportStateData is returned without calling the access layer.
            if (strSonFirmCode.Equals(string.Empty)) return new ReportStateData();

            using (ConsolidateInstanceAccess statusAccess = new ConsolidateInstanceAccess(GetAccConnStr()))
            {
                return statusAccess.GetConsolidateInstanceStateList(sampleID, firmSortID, period, strSonFirmCode);
            }
        }

        /// <summary>
        /// 通过样表编号和所属机构编码查询指定单位的实例列表
        /// </summary>
        /// <param name="firmCode">所属机构编码</param>
        /// <param name="sampleID">样表编号</param>
        /// <param name="firmSortID">机构层次</param>
        /// <returns>返回指定单位的实例状态列表</returns>
        public ReportStateData GetConsolidateInstanceStateListWithRoot(string firmCode, int sampleID, int firmSortID, string period)
        {
            // Builds the same joined code string as GetConsolidateInstanceStateList, but may keep
            // firmCode's own node: a row is dropped only when its NodeCode equals firmCode and its
            // NodeProperty is not R. Example: if firmCode A sits on a row with NodeProperty R and
            // has a child B, the result is A','B; if A's row has any other NodeProperty, the
            // result is just B.
            string strSonFirmCode = string.Empty;
            FirmSortData firmData = new FirmSortData();
            int intCount = 0;
            FirmSortSystem firmSys = new FirmSortSystem(GetAccConnStr());
            firmData = firmSys.GetBranchNodes(firmSortID, 0, firmCode);
            intCount = firmData.Tables["FirmSort"].Rows.Count;
            if (intCount > 0)
            {
                if (!(firmCode.Equals(firmData.Tables["FirmSort"].Rows[0]["NodeCode"].ToString()) && !"R".Equals(firmData.Tables["FirmSort"].Rows[0]["NodeProperty"].ToString())))
                {
                    strSonFirmCode = firmData.Tables["FirmSort"].Rows[0]["NodeCode"].ToString();
                }
                for (int i = 1; i < intCount; i++)
                {
                    if (!(firmCode.Equals(firmData.Tables["FirmSort"].Rows[i]["NodeCode"].ToString()) && !"R".Equals(firmData.Tables["FirmSort"].Rows[i]["NodeProperty"].ToString())))
                    {
                        if (strSonFirmCode != "")
                        {
                            strSonFirmCode += "','";
                        }
                        strSonFirmCode += firmData.Tables["FirmSort"].Rows[i]["NodeCode"];
                    }
                }
            }
            // Same empty-result shortcut as the variant without the root.
            if (strSonFirmCode.Equals(string.Empty)) return new ReportStateData();

            using (ConsolidateInstanceAccess statusAccess = new ConsolidateInstanceAccess(GetAccConnStr()))
            {
                // Both state-list variants end in the same access call; they differ only in which
                // codes the string carries.
                return statusAccess.GetConsolidateInstanceStateList(sampleID, firmSortID, period, strSonFirmCode);
            }
        }



        /// <summary>
        /// 获取集团自身实例状态表
        /// </summary>
        /// <param name="firmCode">所属机构编码</param>
        /// <returns>返回指定单位的实例状态列表</returns>
        public ReportStateData GetSelfConsolidateInstanceStateList(string firmCode, int sampleID, int pageNo, ref int RowCount)
        {
            // A new parameter object is built on each call to supply the page size.
            SYDAFENSysParaSystem sydafenSystem = new SYDAFENSysParaSystem(this.GetAccConnStr());
            // Pages are counted from zero: with 20 lines per page, pageNo 0 starts at row 0 and
            // pageNo 2 starts at row 40.
            int startRow = pageNo * sydafenSystem.LineNumPerPage;
            int pageRowNum = sydafenSystem.LineNumPerPage;
            using (ConsolidateInstanceAccess statusAccess = new ConsolidateInstanceAccess(GetAccConnStr()))
            {

                // RowCount is passed by ref so the access layer can hand a total row count back to
                // the caller along with the page.
                return statusAccess.GetSelfConsolidateInstanceStateList(firmCode, sampleID, startRow, pageRowNum, ref RowCount);

            }
        }
        /// <summary>
        /// 获取机构层次下自身抵消样表实例状态表
        /// </summary>
        /// <param name="firmCode">所属机构编码</param>
        /// <returns>返回指定单位的实例状态列表</returns>
        public ReportStateData GetSelfConsolidateInstanceStateList(string firmCode, int sampleID, int intFirmSortID, int pageNo, ref int RowCount)
        {
            // Same paging arithmetic as the overload above, with the firm sort ID also passed on
            // to the access layer.
            SYDAFENSysParaSystem sydafenSystem = new SYDAFENSysParaSystem(this.GetAccConnStr());
            int startRow = pageNo * sydafenSystem.LineNumPerPage;
            int pageRowNum = sydafenSystem.LineNumPerPage;
            using (ConsolidateInstanceAccess statusAccess = new ConsolidateInstanceAccess(GetAccConnStr()))
            {

                return statusAccess.GetSelfConsolidateInstanceStateList(firmCode, sampleID, intFirmSortID, startRow, pageRowNum, ref RowCount);

            }
        }

    }//End of ConsolidateInstanceSystem

}
