#region Summary
//名    称：BalanceAccess.cs
//说  明：借贷方往来余额不平查询
#endregion

#region 命名空间

using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
#endregion

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// 名称：SELSARO.SYDAFEN.DataAccess.BalanceAccess
	/// 描    述：往来余额不平查询
	/// </summary>
	public class BalanceAccess : AccessBase
	{
		#region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="AccConnStr">数据库连接字符串</param>
		public BalanceAccess(string AccConnStr) : base(AccConnStr) 
		{
			adapter = new SqlDataAdapter();
			// The mapping renames the adapter's default result table "Table" to "Balance", the
			// table name the rest of this class reads from.
			adapter.TableMappings.Add("Table", "Balance");
		}
		#endregion

        #region 成员变量

		public const string RELATION_NAME="@RelationName";  
		public const string SELFFIRM_NAME="@SelfFirmName";
		public const string OTHERFIRM_NAME="@OtherFirmName";
		public const string ITEM_NAME="@ItemName";
		public const string DEBTOR_MONEY="@DebtorMoney";
		public const string LENDER_MONEY="@LenderMoney";
		public const string BALANCE_MONEY="@BalanceMoney";
		public const string RELATIONID_LIST="@RelationID_List";
		public const string FirmCode_LIST="@FirmCodeList";
		public const string SAMPLE_ID="@SampleID";
		/// <summary>
		/// PERIOD is written into the query text of GeAllBalanceData and is also the name its value
		/// is bound under, so the two always match.
		/// </summary>
		public const string PERIOD="@TypeValue";
		public const string ISBALANCE="@IsBalance";
		/// <summary>
		/// Released only by Dispose; GeAllBalanceData declares a local adapter with the same name,
		/// so its queries never touch this field.
		/// </summary>
		private SqlDataAdapter adapter = null;
		//连接企业子库失败
		private const long ConnectionPrivateDbError = 2052;
		#endregion

        #region 资源释放
		/// <summary> 
		/// 释放资源
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(true);
		}

        /// <summary> 
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// Releases the connection first, then the command, then the adapter; setting adapter
			// to null makes a second call skip every step.
			if(disposing)
			{
				if(adapter != null)
				{
					if(adapter.SelectCommand != null)
					{
						if(adapter.SelectCommand.Connection != null)
						{
							adapter.SelectCommand.Connection.Dispose();
						}
						adapter.SelectCommand.Dispose();
					}
					adapter.Dispose();
					adapter = null;
				}
			}
		}
		#endregion

		#region 往来余额不平数据查询
        /// <summary>
        /// 往来余额不平数据查询
        /// </summary>
        /// <param name="debtorItemCode">债权科目代码</param>
        /// <param name="debtorItemName">债权科目名称</param>
        /// <param name="lenderItemCode">债务科目代码</param>
        /// <param name="lenderItemName">债务科目名称</param>
        /// <param name="firmCodeList">企业代码</param>
        /// <param name="sampleID">样本库ID</param>
        /// <param name="period">周期</param>
        /// <param name="isBalance">余额不平是否显示?"1":"0"</param>
        /// <param name="balanceDeal">余额处理</param>
        /// <param name="strIsSelf">是否囊括本身</param>
        /// <param name="priorityFirmCode">制定优先对象企业代码</param>
        /// <returns>往来余额不平数据</returns>
		public BalanceData Balance(string debtorItemCode,string debtorItemName,string lenderItemCode,string lenderItemName,string firmCodeList,string sampleID,string period,string isBalance,string balanceDeal,string strIsSelf,string priorityFirmCode)
		{
            // Once priorityFlag is set, the priority firm's own amount is used for both adjusted
            // values wherever that firm takes part in a pair, and balanceDeal is ignored for that
            // pair.
            bool priorityFlag = false;

            //优先企业
            if(!SYDAFENString.IsNull(priorityFirmCode))
                priorityFlag = true; 

			
			
			// balance collects the result rows and relies on BalanceData's own table schema for
			// the columns written below; the empty set created for balanceData is replaced by the
			// query result on the next call.
			BalanceData balanceData=new BalanceData();
			BalanceData balance=new BalanceData();

            // Each fetched row is one firm's trade toward another firm on either the debtor or the
            // lender item.
            balanceData = GeAllBalanceData(debtorItemCode, lenderItemCode, firmCodeList, sampleID, period, strIsSelf);
				
			// The row count is read again on every pass because the inner loop deletes mirror
			// rows. Each pass builds one pair of new rows: tempDr for the debtor side and tempDr2
			// for the lender side.
			for(int k=0;k<balanceData.Tables["Balance"].Rows.Count;k++)
			{
				// flag marks a row on the debtor item, whose amount goes to drMoney; a lender-item
				// row goes to tempDrMoney2. For example, row k A→B on the debtor item for 100
				// gives flag true and drMoney 100.
				bool flag=false;
				if(SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["ItemCode"]).Equals(debtorItemCode))
						flag=true;
				// NewRow only creates detached rows; they join the result table only if the filter
				// further down adds them.
				DataRow tempDr=balance.Tables[0].NewRow();
				DataRow tempDr2 = balance.Tables[0].NewRow();

				decimal drMoney=0;
				decimal tempDrMoney2=0;
				
				if(flag)
				{
					if(!SYDAFENString.IsNull(SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["DebtorMoney"])))
					{
						drMoney=decimal.Parse(SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["DebtorMoney"]));
					}
				}
				else
				{
					if(!SYDAFENString.IsNull(SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["DebtorMoney"])))
					{
						tempDrMoney2=decimal.Parse(SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["DebtorMoney"]));
					}
				}

				// Only the first mirror row is used, because of the break. In the example above, a
				// row B→A on the lender item for 80 sets tempDrMoney2 to 80, and its names fill
				// tempDr2.
				for(int q=0;q<balanceData.Tables["Balance"].Rows.Count;q++)
				{
					//往来余额数据在企业和科目两方面都互为逆反
					if(SYDAFENString.ToString(balanceData.Tables["Balance"].Rows[q]["OtherFirmCode"]).Equals(SYDAFENString.ToString(balanceData.Tables["Balance"].Rows[k]["SelfFirmCode"])) && SYDAFENString.ToString(balanceData.Tables["Balance"].Rows[q]["SelfFirmCode"]).Equals(SYDAFENString.ToString(balanceData.Tables["Balance"].Rows[k]["OtherFirmCode"])) && !SYDAFENString.ToString(balanceData.Tables["Balance"].Rows[q]["ItemCode"]).Equals(SYDAFENString.ToString(balanceData.Tables["Balance"].Rows[k]["ItemCode"])))
					{
						// When row k is on the lender item, the mirror is the debtor side, so it
						// fills tempDr and drMoney instead.
						if(!flag)
						{
							tempDr["SelfFirmName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[q]["SelfFirmName"]);
							tempDr["OtherFirmName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[q]["OtherFirmName"]);
							tempDr["ItemName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[q]["ItemName"]);
							//债权科目
							if(!SYDAFENString.IsNull(SYDAFENString.ToString(balanceData.Tables[0].Rows[q]["DebtorMoney"])))
							{
								drMoney=decimal.Parse(SYDAFENString.ToString(balanceData.Tables[0].Rows[q]["DebtorMoney"]));
							}
						}
						else
						{
							tempDr2["SelfFirmName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[q]["SelfFirmName"]);
							tempDr2["OtherFirmName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[q]["OtherFirmName"]);
							tempDr2["ItemName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[q]["ItemName"]);
							//债务科目
							if(!SYDAFENString.IsNull(SYDAFENString.ToString(balanceData.Tables[0].Rows[q]["DebtorMoney"])))
							{
								tempDrMoney2=decimal.Parse(SYDAFENString.ToString(balanceData.Tables[0].Rows[q]["DebtorMoney"]));
							}						
						}
							
						// The mirror row is deleted and accepted so it leaves the table and is not
						// paired again as an outer row. Rows after it shift down; when it lay before
						// the outer row, the outer index steps back with them.
						balanceData.Tables[0].Rows[q].Delete();
						balanceData.AcceptChanges();
						if(q < k) k--;
						break;
					}
				}

				//如债务科目无数据则职Name用债权科目名称显示,反之则用债务名称显示
				if(flag && SYDAFENString.IsNull(SYDAFENString.ToString(tempDr2["OtherFirmName"])))
				{
					//对方企业
					tempDr2["SelfFirmName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["OtherFirmName"]);
					//本级企业
					tempDr2["OtherFirmName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["SelfFirmName"]);
					//债务科目
					tempDr2["ItemName"]=lenderItemName;
					
				}
				else if(!flag && SYDAFENString.IsNull(SYDAFENString.ToString(tempDr["OtherFirmName"]))) 
				{
					// With no mirror found, the debtor row takes row k's firms swapped and the
					// debtorItemName argument, and drMoney stays 0.
					tempDr["SelfFirmName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["OtherFirmName"]);
					tempDr["OtherFirmName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["SelfFirmName"]);
					tempDr["ItemName"]=debtorItemName;
				}


				// Pairs where both amounts are 0, including pairs where both amounts are empty,
				// produce no output rows.
				if(!(tempDrMoney2==drMoney && drMoney==0))
				{
						
					decimal diffMoney=0;//余额

					//求得本级和对方企业的余额
					diffMoney = drMoney - tempDrMoney2;
					// A priority firm overrides balanceDeal: its own side's amount is used for
					// both adjusted values. The comparison is against the firm codes of the
					// outer row, taken for the side each new row stands for.
					string lenderFirmCode = SYDAFENString.ToString(balanceData.Tables[0].Rows[k][flag ? "OtherFirmCode" : "SelfFirmCode"]);
					string debtorFirmCode = SYDAFENString.ToString(balanceData.Tables[0].Rows[k][flag ? "SelfFirmCode" : "OtherFirmCode"]);
					// With row k A→B on the debtor item, lenderFirmCode is B. A priority firm of B
					// gives both values tempDrMoney2 (80), and a priority firm of A gives drMoney
					// (100).
					if(priorityFlag && (priorityFirmCode.Equals(lenderFirmCode) || priorityFirmCode.Equals(debtorFirmCode)))
					{
						//优先企业为对方时
						if(priorityFirmCode.Equals(lenderFirmCode))
						{
							tempDr2["LenderData"] = tempDrMoney2;
							tempDr["DebtorData"] = tempDrMoney2;
						}
						//优先企业对本级时
						else
						{
							tempDr2["LenderData"] = drMoney;
							tempDr["DebtorData"] = drMoney;
						} 
					}
					else
					{
						// With 100 and 80: "G" gives 100, "S" gives 80, "D" and "N" give drMoney
						// (100), "L" gives tempDrMoney2 (80), and "A" gives 90 (100 plus 81 would
						// give 90.5, since the division is decimal). Any other code leaves
						// LenderData and DebtorData unassigned.
						if(balanceDeal == "G")
						{
							if(drMoney > tempDrMoney2)
							{
								//债务科目的大金额
								tempDr2["LenderData"] = drMoney;
								//债权科目的大金额
								tempDr["DebtorData"] = drMoney;
							}
							else
							{
								tempDr2["LenderData"] = tempDrMoney2;
								tempDr["DebtorData"] = tempDrMoney2;
							}
						}
						else if (balanceDeal == "S")
						{
							if(drMoney < tempDrMoney2)
							{
								//债务科目的小金额
								tempDr2["LenderData"] = drMoney;
								//债权科目的小金额
								tempDr["DebtorData"] = drMoney;
							}
							else
							{
								tempDr2["LenderData"] = tempDrMoney2;
								tempDr["DebtorData"] = tempDrMoney2;
							}
						}
							//本级
						else if (balanceDeal == "D")
						{

							//债务科目的本级金额
							tempDr2["LenderData"] = drMoney;
							//债权科目的本级金额
							tempDr["DebtorData"] = drMoney;
						}
							//对方
						else if(balanceDeal == "L")
						{

							//债务科目的对方金额
							tempDr2["LenderData"] = tempDrMoney2;
							//债权科目的对方金额
							tempDr["DebtorData"] = tempDrMoney2;
						}
							//平均
						else if(balanceDeal == "A")
						{
							//债务科目的平均金额
							tempDr2["LenderData"] = (drMoney + tempDrMoney2) / 2;
							//债权科目的平均金额
							tempDr["DebtorData"] = (drMoney + tempDrMoney2) / 2;
						}
							//不处理
						else if(balanceDeal == "N")
						{
							//债务科目的本级金额
							tempDr2["LenderData"] = drMoney;
							//债权科目的本级金额
							tempDr["DebtorData"] = drMoney;
						}
					}


					//若余额小于0，则使相反数
					if(diffMoney < 0)
					{
						// The difference is kept as an absolute value, so 80 − 100 = −20 is stored
						// as 20.
						diffMoney = 0 - diffMoney;
					}

					//差额
					tempDr["BalanceMoney"]=diffMoney;
					// Both rows of a pair carry the same difference.
					tempDr2["BalanceMoney"]=diffMoney;
					
					// Row k's names go to the row for its own side, while the other row keeps the
					// names from the mirror or from the fallback. DebtorMoney is always set on
					// tempDr, and LenderMoney always on tempDr2.
					if(flag)
					{
						//债权科目名称(本级)
						tempDr["SelfFirmName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["SelfFirmName"]);
						//债务科目名称(对方)
						tempDr["OtherFirmName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["OtherFirmName"]);
						//科目名称
						tempDr["ItemName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["ItemName"]);
						//债权金额
						tempDr["DebtorMoney"]=drMoney;
						//债务金额
						tempDr2["LenderMoney"]=tempDrMoney2;;
					}
					else
					{
						//本级企业
						tempDr2["SelfFirmName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["SelfFirmName"]);
						//对方企业
						tempDr2["OtherFirmName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["OtherFirmName"]);
						//科目名称
						tempDr2["ItemName"]=SYDAFENString.ToString(balanceData.Tables[0].Rows[k]["ItemName"]);
						//债权科目本级
						tempDr2["LenderMoney"]=tempDrMoney2;
						tempDr["DebtorMoney"]=drMoney;
					}
					// isBalance "1" keeps only balanced pairs and "0" keeps only unbalanced ones.
					// "A" keeps all pairs, except that with balanceDeal "N" unbalanced pairs are
					// dropped. Any other value adds nothing. Rows are always added as a
					// debtor-then-lender pair.
					if((diffMoney == 0 && isBalance.Equals("1")) || (isBalance.Equals("0") && diffMoney != 0))
					{
						balance.Tables[0].Rows.Add(tempDr);
						balance.Tables[0].Rows.Add(tempDr2);

						balance.AcceptChanges();
					}
					//全部
					else if(isBalance.Equals("A"))
					{
						if(!(balanceDeal == "N" && diffMoney != 0))
						{
							balance.Tables[0].Rows.Add(tempDr);
							balance.Tables[0].Rows.Add(tempDr2);

							balance.AcceptChanges();
						}
					}          
					
				}
				
				
			}//end 外层循环
			// The result is empty when no row matched or when every pair was filtered out.
			return balance;
		}
		#endregion


		#region 获得往来余额不平数据
        /// <summary>
        /// 获得往来余额不平数据
        /// </summary>
        /// <param name="debtorItemCode">债权科目代码</param>
        /// <param name="lenderItemCode">债务科目代码</param>
        /// <param name="firmCodeList">企业代码</param>
        /// <param name="sampleID">样本库ID</param>
        /// <param name="period">周期</param>
        /// <param name="strIsSelf">是否囊括本身</param>
		/// <returns></returns>
		private BalanceData GeAllBalanceData(string debtorItemCode,string lenderItemCode,string firmCodeList,string sampleID,string period,string strIsSelf)
		{
			BalanceData balanceData=new BalanceData();
			string tempFirmCodeList = firmCodeList;
			
			string[] tempArray;
			int tempI;
			char tempC = Convert.ToChar(",");

			// A null firmCodeList throws here. "F1,F2,F3" becomes
			// "@FirmCode0,@FirmCode1,@FirmCode2", and the loop at binding time fills the values by
			// the same index. An empty list still yields one placeholder, bound to "".
			tempArray = tempFirmCodeList.Split(tempC);

			firmCodeList = "@FirmCode0";
			for(tempI = 1; tempI<tempArray.Length;tempI++)
			{
				firmCodeList = firmCodeList + ",@FirmCode" + tempI;
			}
			string balanceSql;
			
			// This local adapter hides the field of the same name, so each call creates and
			// releases its own adapter.
			SqlDataAdapter adapter=null;
			
			// Only the exact value "T" selects rows where either firm is in the list. Any other
			// value requires both firms to be in the list, and a null strIsSelf throws.
			if(strIsSelf.Equals("T"))
			{
				balanceSql=
					"SELECT \n"+
					"\tTrade_"+sampleID+".OtherFirmCode, \n"+
					"\tTrade_"+sampleID+".OtherFirmName, \n"+
					"\tTrade_"+sampleID+".SelfFirmCode, \n"+
					"\tTrade_"+sampleID+".SelfFirmName, \n"+
					"\tConsolidateItem.ConsolidateItemName as ItemName, \n"+
					"\tConsolidateItem.ConsolidateItemCode as ItemCode, \n"+
					"\tTrade_"+sampleID+" .TradeValue as DebtorMoney\n"+
					"FROM Trade_"+sampleID+" \n"+
					"\tINNER JOIN Surface_"+sampleID+"  ON Trade_"+sampleID+".SurfaceID = Surface_"+sampleID+".SurfaceID \n"+
					"\tINNER JOIN ConsolidateItem ON \n"+
					"\t\tTrade_"+sampleID+".ItemCode = ConsolidateItem.ConsolidateItemCode\n"+
					"WHERE ((Trade_"+sampleID+".SelfFirmCode IN ("+firmCodeList+")) OR (Trade_"+sampleID+".OtherFirmCode IN ("+firmCodeList+"))) AND (Surface_"+sampleID+".TypeValue = "+PERIOD+")\n"+
					" AND (Trade_"+sampleID+".ItemCode in ( @DebtorItemCode,@LenderItemCode))\n"+
					"\tORDER BY Trade_"+sampleID+".SelfFirmName, Trade_"+sampleID+".OtherFirmName\n";
			}
			else
			{
				balanceSql=
					"SELECT \n"+
					"\tTrade_"+sampleID+".OtherFirmCode, \n"+
					"\tTrade_"+sampleID+".OtherFirmName, \n"+
					"\tTrade_"+sampleID+".SelfFirmCode, \n"+
					"\tTrade_"+sampleID+".SelfFirmName, \n"+
					"\tConsolidateItem.ConsolidateItemName as ItemName, \n"+
					"\tConsolidateItem.ConsolidateItemCode as ItemCode, \n"+
					"\tTrade_"+sampleID+" .TradeValue as DebtorMoney\n"+
					"FROM Trade_"+sampleID+" \n"+
					"\tINNER JOIN Surface_"+sampleID+"  ON Trade_"+sampleID+".SurfaceID = Surface_"+sampleID+".SurfaceID \n"+
					"\tINNER JOIN ConsolidateItem ON \n"+
					"\t\tTrade_"+sampleID+".ItemCode = ConsolidateItem.ConsolidateItemCode\n"+
					"WHERE (Trade_"+sampleID+".SelfFirmCode IN ("+firmCodeList+")) AND (Trade_"+sampleID+".OtherFirmCode IN ("+firmCodeList+")) AND (Surface_"+sampleID+".TypeValue = "+PERIOD+")\n"+
					" AND (Trade_"+sampleID+".ItemCode in ( @DebtorItemCode,@LenderItemCode))\n"+
					"\tORDER BY Trade_"+sampleID+".SelfFirmName, Trade_"+sampleID+".OtherFirmName\n";
			}

			try
			{
				// sampleID serves both as the table-name suffix and, parsed as an int, as the key
				// for the sub-database connection. A parse failure, or the exception from
				// GetPrivateConn, is caught below and re-wrapped with only its message.
				adapter=new SqlDataAdapter(balanceSql,this.GetPrivateConn(int.Parse(sampleID)));
				for(tempI = 0; tempI<tempArray.Length;tempI++)
				{
					adapter.SelectCommand.Parameters.AddWithValue("@FirmCode" + tempI, tempArray[tempI]);
				}
				// Null period and item codes are bound as empty strings, so they match only rows
				// holding empty values.
				adapter.SelectCommand.Parameters.AddWithValue(PERIOD, period ?? string.Empty);
				adapter.SelectCommand.Parameters.AddWithValue("@DebtorItemCode", debtorItemCode ?? string.Empty);
				adapter.SelectCommand.Parameters.AddWithValue("@LenderItemCode", lenderItemCode ?? string.Empty);
				// Fill opens the closed connection itself and closes it again, appending the rows
				// to the "Balance" table.
				adapter.Fill(balanceData,"Balance");
			}
			catch (Exception e)
			{
				// The exception object is built and thrown, so a failed query reaches the caller.
				CommonException  newE = new CommonException();
				newE.ErrorCause  = e.Message;
				throw newE;
			}
			finally
			{
				// This runs on success and on failure alike, releasing the connection, command and
				// adapter in that order.
				if (adapter != null)
				{
					if (adapter.SelectCommand != null)
					{
						if (adapter.SelectCommand.Connection != null)
						{
							adapter.SelectCommand.Connection.Dispose();
						}
						adapter.SelectCommand.Dispose();
					}
					adapter.Dispose();
					adapter = null;
				}
			}
			return balanceData;

		}

        #endregion

		#region 获得子库连接
        /// <summary>
        /// 获得子库连接
        /// </summary>
        /// <param name="sampleID">样本库ID</param>
        /// <returns></returns>
		private SqlConnection GetPrivateConn(int sampleID)
		{
			string privateConnString;
			SqlConnection privateConn;
			try
			{
				// The account connection string is used to look up the per-sample connection
				// string; the lookup object is disposed as soon as the string is read.
				using (DBConnString privateDb = new DBConnString(GetAccConnStr()))
				{
					privateConnString = privateDb.GetPrivateCnnStrBySampleID(sampleID);
				}
				    
				privateConn = new SqlConnection (privateConnString);
			}
			catch (Exception)
			{
				// Any lookup or construction failure is reported under the single code
				// ConnectionPrivateDbError.
				CommonException ex = new CommonException(ConnectionPrivateDbError);
				throw ex;
			}
			// The connection is returned unopened, and the caller is responsible for disposing it.
			return privateConn;
		}
		#endregion
	}	
}
