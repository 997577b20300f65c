/*
 * Static helpers that reconcile two data sets row by row on a key, mark or add rows according to
 * whether the key is found, and turn period strings into Chinese display names. The reconcile
 * methods change the passed-in data in place and return one of their arguments, or null in one
 * case of ListSelectRData, rather than a copy. Keys are compared as text after
 * SYDAFENString.ToString inside nested loops, so cost grows with the product of the two row
 * counts. ListSelectRData and SetDataState throw a CommonException built from DataLengthIsWrong
 * when the full set has fewer rows than the partial one.
 */
using System;
using System.Data;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary>
    /// Summary description for CompareData.
    /// </summary>
    public class CompareData
    {
        /// <summary>
        /// Error number handed to CommonException.FindErrorByNumber when the full set is shorter
        /// than the partial one.
        /// </summary>
        private const long DataLengthIsWrong = 2;
        #region 时间枚举变量
        /// <summary>
        /// Suffixes appended by ConverPeriodToName: year, first and second half year, the four
        /// quarters, month and day.
        /// </summary>
        private const string YEAR = "年";
        private const string UPHERFYEAR = "上半年";
        private const string DOWNHERFYEAR = "下半年";
        private const string ASEASON = "一季度";
        private const string BSEASON = "二季度";
        private const string CSEASON = "三季度";
        private const string DSEASON = "四季度";
        private const string MONTH = "月";
        private const string DAY = "日";
        #endregion

        public CompareData()
        {
        }

        /// <summary>
        /// Returns the rows of AllData's first table whose key, at position index, matches no row
        /// of PartData, by removing the matches from AllData itself. If PartData is empty it
        /// returns PartData, not AllData; if AllData is empty it returns AllData. Example: keys A,
        /// B, C, D in AllData and B, D in PartData leave A and C.
        /// </summary>
        public static DataBase ListSelectRData(DataBase AllData, DataBase PartData, int index)
        {
            DataBase returnData = new DataBase();
            // PartData is checked first, so when both are empty the caller gets PartData.
            if (PartData.Tables[0].Rows.Count == 0)
            {
                return PartData;
            }
            if (AllData.Tables[0].Rows.Count == 0)
            {
                return AllData;
            }
            int AllLen = AllData.Tables[0].Rows.Count;
            int PartLen = PartData.Tables[0].Rows.Count;
            if (AllLen < PartLen)
            {
                CommonException commonEx = new CommonException();
                commonEx.FindErrorByNumber(DataLengthIsWrong);
                throw commonEx;
            }
            else if (AllLen == PartLen)
            {
                // Equal counts are taken to mean every row matches, so null is returned without
                // comparing any keys.
                returnData = null;
            }
            else
            {
                for (int i = 0; i < PartLen; i++)
                {
                    for (int j = 0; j < AllLen; j++)
                    {
                        DataRow partRow = PartData.Tables[0].Rows[i];
                        DataRow allRow = AllData.Tables[0].Rows[j];
                        // index is a zero-based position in ItemArray, so it must be valid in both
                        // tables and refer to the same field in each.
                        string partKeyValue = SYDAFENString.ToString(partRow.ItemArray[index]);
                        string allKeyValue = SYDAFENString.ToString(allRow.ItemArray[index]);
                        if (partKeyValue.Equals(allKeyValue))
                        {
                            // Rows.Remove takes the row out of the collection at once and shifts
                            // later rows down; decrementing AllLen keeps the inner loop in range,
                            // and the break means each PartData row removes at most one AllData
                            // row.
                            AllData.Tables[0].Rows.Remove(allRow);
                            AllLen--;
                            break;
                        }
                    }
                }
                returnData = AllData;
            }
            return returnData;
        }
        /// <summary>
        /// Builds a display name from a period string whose first four characters are the year and
        /// which splits on '-' into year, month and day. Type Y gives the year plus 年; H and S test
        /// the text after the fifth character; M and D join the split parts with 月 and 日. An
        /// unknown type returns an empty string. Example: a period ending in -04-01 with type S
        /// gives the four year digits followed by 年二季度.
        /// </summary>
        public static string ConverPeriodToName(string period, string type)
        {
            string periodName = "";
            if (type == "Y")
            {
                periodName = period.Substring(0, 4) + YEAR;
            }
            else if (type == "H")
            {
                // Substring(5) throws ArgumentOutOfRangeException when period is shorter than five
                // characters; any tail other than exactly 01-01, including one with a time part,
                // falls into the second half year.
                if (period.Substring(5).Equals("01-01"))
                    periodName = period.Substring(0, 4) + YEAR + UPHERFYEAR;
                else
                    periodName = period.Substring(0, 4) + YEAR + DOWNHERFYEAR;
            }
            else if (type == "S")
            {
                if (period.Substring(5).Equals("01-01"))
                    periodName = period.Substring(0, 4) + YEAR + ASEASON;
                else if (period.Substring(5).Equals("04-01"))
                    periodName = period.Substring(0, 4) + YEAR + BSEASON;
                else if (period.Substring(5).Equals("07-01"))
                    periodName = period.Substring(0, 4) + YEAR + CSEASON;
                else if (period.Substring(5).Equals("10-01"))
                    periodName = period.Substring(0, 4) + YEAR + DSEASON;
            }
            else if (type == "M")
            {
                string[] strYMD = period.Split(Convert.ToChar("-"));
                // Month and day keep their digits as written, so 03 stays 03; a period with too
                // few '-' parts throws IndexOutOfRangeException. For type S, a date that is not
                // one of the four quarter starts leaves the name empty.
                periodName = strYMD[0] + YEAR + strYMD[1] + MONTH;
            }
            else if (type == "D")
            {
                string[] strYMD = period.Split(Convert.ToChar("-"));
                periodName = strYMD[0] + YEAR + strYMD[1] + MONTH + strYMD[2] + DAY;
            }
            return periodName;
        }

		#region 会计报表采集错误现象及处理
		/**************************以下是**上报填补报功能所使用的函数**************************/
		public static DataBase SetDataState(DataBase AllData,DataBase PartData,int index)
		{
			// Writes Y into the State column of each AllData row whose key at position index
			// appears in PartData, and N otherwise, then returns AllData. An empty PartData
			// returns AllData with State untouched. Example: AllData keys A, B, C with PartData
			// key B gives N, Y, N.
			DataBase returnData=new DataBase(); 
			if(PartData.Tables[0].Rows.Count==0)
			{
				return AllData;
			}
			if(AllData.Tables[0].Rows.Count==0)
			{
				return AllData;
			}
			
			int AllLen=AllData.Tables[0].Rows.Count;
			int PartLen=PartData.Tables[0].Rows.Count;
			if(AllLen<PartLen)
			{
				CommonException commonEx=new CommonException();
				commonEx.FindErrorByNumber(DataLengthIsWrong);
				throw commonEx;
			}
			else if(AllLen==PartLen)
			{
				// Equal row counts mark every row Y without comparing keys.
				for(int i=0;i<AllLen;i++)
				{
					AllData.Tables[0].Rows[i]["State"]="Y";
				}
				returnData=AllData;
			}
			else
			{
				for(int i=0;i<AllLen;i++)
				{
					bool flag=false;

					for(int j=0;j<PartLen;j++)
					{
						DataRow partRow=PartData.Tables[0].Rows[j];
						DataRow allRow=AllData.Tables[0].Rows[i];
						string partKeyValue=SYDAFENString.ToString(partRow.ItemArray[index]);
						string allKeyValue=SYDAFENString.ToString(allRow.ItemArray[index]);
						if(partKeyValue.Equals(allKeyValue))
						{
							flag=true;
							break;
						}
					}
					if(flag)
					{
						AllData.Tables[0].Rows[i]["State"]="Y";
					}
					else
					{
						AllData.Tables[0].Rows[i]["State"]="N";
					}
				}
				returnData=AllData;
			}
			return returnData;
		}

		/// <summary>
		/// Makes sure PartData's ReportState table has a row for every firm code in AllData's
		/// ReportFirmList table, appending missing firms with SurfaceID, State and STimeStamp set
		/// to 0, and returns PartData. Counts come from each set's first table while rows are read
		/// by table name, so those must be the same tables. If AllData is empty, PartData is
		/// returned unchanged.
		/// </summary>
		public static ReportStateData AddTo(ReportFirmListData AllData,ReportStateData PartData,string period)
		{
			ReportStateData returnData=new ReportStateData(); 
			int AllLen=AllData.Tables[0].Rows.Count;
			int PartLen=PartData.Tables[0].Rows.Count;

			if(AllLen==0) //如果全部计划指标数据为零，则和部分指标计划数据完全一致
			{ 
				returnData=PartData;
			}
			else
			{
				if (PartLen==0) //部分指标计划数据为零时，添加一行
				{
					for(int allni=0;allni<AllLen;allni++)
					{
						DataRow allrow=AllData.Tables["ReportFirmList"].Rows[allni];

						// With no existing rows, TypeValue comes from the period argument;
						// AcceptChanges after each add leaves the new rows Unchanged rather than
						// Added.
						DataRow add=PartData.Tables["ReportState"].NewRow();
						add["TypeValue"]=period;
						add["SurfaceID"]="0";
						add["ReportFirmCode"]=SYDAFENString.ToString(allrow["ReportFirmCode"]);
						add["ReportFirmName"]=SYDAFENString.ToString(allrow["ReportFirmName"]);
						add["State"]="0";
						add["STimeStamp"]="0";

						PartData.Tables["ReportState"].Rows.Add(add);
						PartData.AcceptChanges();
						returnData=PartData;
					}
				}
				else //否则，判断完全指标计划和部分指标计划项目，如果没有找到，则部分指标计划增加一行
				{
					for(int i=0;i<AllLen;i++)
					{
						// PartLen was read before the loop, so rows appended here are never
						// scanned; a firm code listed twice in AllData and absent from PartData is
						// therefore appended twice.
						for(int j=0;j<PartLen;j++)
						{
							DataRow partrow=PartData.Tables["ReportState"].Rows[j]; 
							DataRow allrow=AllData.Tables["ReportFirmList"].Rows[i];

							string partKey=SYDAFENString.ToString(partrow["ReportFirmCode"]);
							string allKey=SYDAFENString.ToString(allrow["ReportFirmCode"]);

							if(partKey.Equals(allKey))
							{
								break;
							}

							// Reaching the last original row without a break means no match, so
							// the firm is appended with TypeValue copied from that last row, not
							// from period.
							if (j==PartLen-1)
							{
								DataRow add=PartData.Tables["ReportState"].NewRow();
								add["TypeValue"]=SYDAFENString.ToString(partrow["TypeValue"]);
								add["SurfaceID"]="0";
								add["ReportFirmCode"]=SYDAFENString.ToString(allrow["ReportFirmCode"]);
								add["ReportFirmName"]=SYDAFENString.ToString(allrow["ReportFirmName"]);
								add["State"]="0";
								add["STimeStamp"]="0";

								PartData.Tables["ReportState"].Rows.Add(add);
							}
						}
					}
					// One AcceptChanges after the loop marks every appended row Unchanged.
					PartData.AcceptChanges();
					returnData=PartData;
				}
			}

			return returnData;
		}
	
		#endregion

        /// <summary>
        /// 将全部科目全部科目和就绪科目比较，将合格的科目进行标记
        /// </summary>
        /// <param name="allCIData">全部科目</param>
        /// <param name="readyCIData">就绪科目</param>
        /// <returns>添加了状态的全部科目</returns>
        public static ConsolidateItemData SetConsolidateItemState(ConsolidateItemData allCIData, ConsolidateItemData readyCIData)
        {
            // Both tables must be named ConsolidateItem and carry a Status column. Example: full
            // codes 1, 2, 3 and ready codes 2, 4 give 1 A, 2 C, 3 A, plus a copy of 4 appended
            // with D; readyCIData is left holding only its unmatched rows, marked D.
            int allCIRowCount = allCIData.Tables["ConsolidateItem"].Rows.Count;
            int readyCIRowCount = readyCIData.Tables["ConsolidateItem"].Rows.Count;

            for (int i = 0; i < allCIRowCount; i++)
            {
                bool haveFound = false;
                for (int j = 0; j < readyCIRowCount; j++)
                {
                    // 如果找到则改变全部科目为 C（保持原样）并从未处理科目中移掉
                    string readyItemCode = SYDAFENString.ToString(readyCIData.Tables["ConsolidateItem"].Rows[j]["ConsolidateItemCode"]);
                    string allItemCode = SYDAFENString.ToString(allCIData.Tables["ConsolidateItem"].Rows[i]["ConsolidateItemCode"]);
                    if (readyItemCode == allItemCode)
                    {
                        allCIData.Tables["ConsolidateItem"].Rows[i]["Status"] = "C"; // 设置状态为 C
                        allCIData.AcceptChanges();

                        // Delete followed by AcceptChanges takes the row out of the collection, so
                        // later ready rows shift down one place and the decremented count keeps
                        // both loops inside the smaller table; each ready row can match at most
                        // one full row.
                        readyCIData.Tables["ConsolidateItem"].Rows[j].Delete(); //删除该行
                        readyCIData.AcceptChanges();

                        readyCIRowCount--;
                        haveFound = true;
                        break;
                    }
                }
                if (!haveFound) // 没找到则状态改为 A
                {
                    allCIData.Tables["ConsolidateItem"].Rows[i]["Status"] = "A"; // 设置状态为 A
                    allCIData.AcceptChanges();
                    haveFound = false;
                }
            }
            // 将剩余的未处理科目状态设为 D 并移到全部科目表对象中
            for (int j = 0; j < readyCIRowCount; j++)
            {
                // By now only the unmatched ready rows remain, at indexes 0 to readyCIRowCount -
                // 1.
                readyCIData.Tables["ConsolidateItem"].Rows[j]["Status"] = "D"; // 设置状态为 D：表示该项将被删除
                readyCIData.AcceptChanges();

                DataRow readyRow = readyCIData.Tables["ConsolidateItem"].Rows[j];
                // A new row is built because a DataRow cannot be added to a second table; the nine
                // copied columns must exist in both tables.
                DataRow allRow = allCIData.Tables["ConsolidateItem"].NewRow();
                allRow["ConsolidateItemID"] = readyRow["ConsolidateItemID"];
                allRow["ConsolidateItemCode"] = readyRow["ConsolidateItemCode"];
                allRow["ConsolidateItemName"] = readyRow["ConsolidateItemName"];
                allRow["SystemName"] = readyRow["SystemName"];
                allRow["ConsolidateItemType"] = readyRow["ConsolidateItemType"];
                allRow["TypeName"] = readyRow["TypeName"];
                allRow["IsInclude"] = readyRow["IsInclude"];
                allRow["RateName"] = readyRow["RateName"];
                allRow["Status"] = readyRow["Status"];

                allCIData.Tables["ConsolidateItem"].Rows.Add(allRow);
                allCIData.AcceptChanges();
            }
            return allCIData;
        }

        /// <summary>
        /// 将全部成员单位和就绪成员单位比较，将合格的单位进行标记
        /// </summary>
        /// <param name="allFirmData">全部成员单位</param>
        /// <param name="readyFirmData">就绪成员单位</param>
        /// <returns>添加了状态的全部成员单位</returns>
        public static ReportFirmListData SetFirmState(ReportFirmListData allFirmData, ReportFirmListData readyFirmData)
        {
            // Uses the same three-way marking as SetConsolidateItemState, matched on
            // ReportFirmCode in the ReportFirmList tables and written to State; appended D rows
            // copy only code, name and state.
            int allCIRowCount = allFirmData.Tables["ReportFirmList"].Rows.Count;
            int readyCIRowCount = readyFirmData.Tables["ReportFirmList"].Rows.Count;
            try
            {
                for (int i = 0; i < allCIRowCount; i++)
                {
                    bool haveFound = false;
                    for (int j = 0; j < readyCIRowCount; j++)
                    {
                        // 如果找到则改变全部单位为 C（保持原样）并从未处理单位中移掉
                        string readyFirmCode = SYDAFENString.ToString(readyFirmData.Tables["ReportFirmList"].Rows[j]["ReportFirmCode"]);
                        string allFirmCode = SYDAFENString.ToString(allFirmData.Tables["ReportFirmList"].Rows[i]["ReportFirmCode"]);
                        if (readyFirmCode == allFirmCode)
                        {
                            allFirmData.Tables["ReportFirmList"].Rows[i]["State"] = "C"; // 设置状态为 C
                            allFirmData.AcceptChanges();

                            readyFirmData.Tables["ReportFirmList"].Rows[j].Delete(); //删除该行
                            readyFirmData.AcceptChanges();

                            readyCIRowCount--;
                            haveFound = true;
                            break;
                        }
                    }
                    if (!haveFound) // 没找到则状态改为 A
                    {
                        allFirmData.Tables["ReportFirmList"].Rows[i]["State"] = "A"; // 设置状态为 A
                        allFirmData.AcceptChanges();
                        haveFound = false;
                    }
                }
            }
            catch (Exception e)
            {
                String exceString = e.Message;
            }
            // 将剩余的未处理单位状态设为 D 并移到全部单位表对象中
            for (int j = 0; j < readyCIRowCount; j++)
            {
                readyFirmData.Tables["ReportFirmList"].Rows[j]["State"] = "D"; // 设置状态为 D：表示该项将被删除
                readyFirmData.AcceptChanges();

                DataRow readyRow = readyFirmData.Tables["ReportFirmList"].Rows[j];
                DataRow allRow = allFirmData.Tables["ReportFirmList"].NewRow();
                allRow["ReportFirmCode"] = readyRow["ReportFirmCode"];
                allRow["ReportFirmName"] = readyRow["ReportFirmName"];
                allRow["State"] = readyRow["State"];

                allFirmData.Tables["ReportFirmList"].Rows.Add(allRow);
                allFirmData.AcceptChanges();
            }
            return allFirmData;
        }
    }
}
