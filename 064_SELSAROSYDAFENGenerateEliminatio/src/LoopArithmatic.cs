/*
 * Checks new investment relations against an existing set for two conflicts: a loop, where
 * positive holdings followed down from the new investee lead back to the new investor, and an
 * excess, where holdings in one investee from different investors sum above 1. HasInvestLoop tests
 * each new row for a loop first and for excess only if there is no loop. A row with neither
 * conflict is merged into the existing set. GetLoopRoute and CreateErrorReport rebuild a loop's
 * path, and GetErrorMsg turns one reported conflict into text.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.DataAccess;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.GenerateEliminationItem
{
	public class LoopArithmatic
	{
		/// <summary>
		/// Marks the middle entry of each conflict triple from HasInvestLoop and picks the heading
		/// in GetErrorMsg.
		/// </summary>
		public enum ConflictType{Loop=0,Excess=1};

		/// <summary>
		/// Resource keys for the CommonException messages raised for a null or empty new set and
		/// for a null existing set.
		/// </summary>
		private const string NEWINVESTRELATEERROR = "NewInvestRelateError";
		private const string OLDINVESTRELATEERROR = "OldInvestRelateError";
		private EliminationArithmatic arith;
		private string AccConnStr="";
		private ResourceManager rm=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		public LoopArithmatic(string AccConnStr)
		{
			this.AccConnStr=AccConnStr;
			arith = new EliminationArithmatic(AccConnStr);
		}
		//p投资数据设置中是否存在循环的情况
		public ArrayList HasInvestLoop(InvestData insertData, InvestData existData)
		{
			// Returns a flat list of triples, one per conflicting row: the new row, its
			// ConflictType, then the existing rows involved. An empty list means every row was
			// accepted.
			if(insertData == null || insertData.Tables["Invest"].Rows.Count == 0)
			{
				CommonException exc = new CommonException();
				exc.ErrorCause = rm.GetString(NEWINVESTRELATEERROR);
				throw exc;
			}

			// A new set that compresses to nothing returns an empty list before existData is
			// checked for null.
			insertData = arith.CompressInvestData(insertData);
			if(insertData.Tables["Invest"].Rows.Count == 0)
				return new ArrayList();
			if(existData == null)
			{
				CommonException exc = new CommonException();
				exc.ErrorCause = rm.GetString(OLDINVESTRELATEERROR);
				throw exc;
			}
			existData = arith.CompressInvestData(existData);

			ArrayList conflictInfo = new ArrayList();
			DataRowCollection rows= insertData.Tables["Invest"].Rows;

			// Rows run in order and accepted ones join existData, so new rows F1→F2 then F2→F1
			// make the second a loop against the first.
			foreach(DataRow newRow in rows)
			{
				ArrayList loopFirmSet = GetExistLoop(newRow,existData); 
				if(loopFirmSet != null)
				{
					conflictInfo.Add(newRow);
					conflictInfo.Add(ConflictType.Loop);
					conflictInfo.Add(CreateErrorReport(existData,newRow));
				}
				else
				{
					ArrayList ExcessInvestSet = GetExcessInvestSet(newRow,existData);
					if(ExcessInvestSet != null)
					{
						conflictInfo.Add(newRow);
						conflictInfo.Add(ConflictType.Excess);
						conflictInfo.Add(ExcessInvestSet);
					}
					else
					{
						AddToDataSet(existData,newRow);
					}
				}
			}
			return conflictInfo;
		}

		//判断是否存在这样的循环集:
		//			投资集                   
		//  F1-->F2   F1-->F10      
		//  F2-->F3   F10-->F8       
		//  F3-->F4   F8-->F4
		//  判断是否存在循环的基本原则是:
		//     新增一条投资关系: 如: F4-->F1 50%
		//                         这样的一条新的投资关系在现有投资集里查找是否有以F1开头，且投资关系不为0的投资关系
		//						  如果没有则此投资关系不构成循环，这条投资关系可以添加到投资集里
		//						  如果有，则以这些投资关系的被投资单位为起点，继续向下查找，直到找到GetMaxLong条以内的
		//						  投资关系没有以F4为被投资单位的投资关系为止。
		//						 （在还没有"合并抵消工作目录表中报表级次")“参与合并级次”的情况下此项处理比较容易，但是
		//						  这样做显得浪费，所以学习SQLSERVER中xp_findRoute的原理，用某种数据结构集中保存此信息，
		//						  避免以后重复查找。
		//		Route: 始投资集
		//	井字型投资关系的起点查找不成功，此时只能从最近的投资关系查找
		//	if(大于投资级次) // 不构成循环
		//  if(没有构成环路，但有持股重合)
		//	if(等于投资级次投资关系的被投资单位等于投资关系的被投资企业)// 构成环路

		private ArrayList GetExistLoop(DataRow insertRow,InvestData existData)
		{
			// A zero or negative share cannot close a loop. Otherwise the search runs level by
			// level from the new investee's positive holdings, looking for a relation whose
			// investee is the new investor. Example: existing F1→F2, F2→F3, F3→F4 with new F4→F1
			// gives levels F1→F2, F2→F3, F3→F4, and the last one matches.
			if(arith.ConvertToDecimal(insertRow["InvestShare"])<=0)
				return null;
			//  1.以向下控股方式判断
			string insertSelfFirmCode = (string)insertRow["SelfFirmCode"];
			string insertOtherFirmCode = (string)insertRow["OtherFirmCode"];
			ArrayList conflictFirmSet = new ArrayList();
			DataView dv = new DataView(existData.Tables["Invest"]);
			dv.RowFilter = "SelfFirmCode='" + insertOtherFirmCode.ToString()+"' and InvestShare>0";
			if(dv.Count == 0)// 目标单位不等于视图中的任何一个起始单位
				return null;
			GetConflictFirmSet(insertRow,dv, conflictFirmSet);
			if(conflictFirmSet.Count != 0)
				return conflictFirmSet;
			DataView newDv = GetNextInvestRela(dv,existData);
			// Stops when a level has no positive relations; only the first matching level is
			// returned.
			while(newDv.Count != 0)
			{
				GetConflictFirmSet(insertRow,newDv, conflictFirmSet);
				if(conflictFirmSet.Count != 0)
				{
					return conflictFirmSet;
				}
				newDv = GetNextInvestRela(newDv,existData);
			}
			return null;//没有发现冲突
		}

		private void GetConflictFirmSet(DataRow insertRow,DataView dv, ArrayList ConflictFirmSet)
		{
			// Collects view rows whose investee is the new relation's investor. A non-positive row
			// is deleted through the view, which deletes it in the underlying table.
			string insertSelfFirmCode = (string)insertRow["SelfFirmCode"];
			decimal selfInvestShare = arith.ConvertToDecimal(insertRow["InvestShare"]);
			for(int i=0;i<dv.Count;i++)
			{
				decimal share = arith.ConvertToDecimal(dv[i]["InvestShare"]);
				if(share<=0)
				{
					dv.Delete(i);
					continue;
				}
				if(insertSelfFirmCode == (string)dv[i]["OtherFirmCode"])
				{
					ConflictFirmSet.Add(dv[i]);
				}
			}
		}
		//过滤掉0和与目标单位不符合的投资关系，掉到下层投资关系
		private DataView GetNextInvestRela(DataView dv,InvestData data)
		{
			// Reads dv[0], so callers pass only non-empty views. For F2→F3 and F2→F5 the filter is
			// (SelfFirmCode = 'F3' or SelfFirmCode='F5') and InvestShare>0.
			string filter = "(SelfFirmCode = '"+(string)dv[0]["OtherFirmCode"];
			for(int i=1;i<dv.Count;i++)
			{
				filter += "' or SelfFirmCode='"+((string)dv[i]["OtherFirmCode"]).ToString();
			}
			filter += "') and InvestShare>0";
			DataView newDv = new DataView(data.Tables["Invest"]);
			newDv.RowFilter = filter;
			return newDv;
		}

		//从已经存在的投资关系中根据目标单位来判断是否构成相同的控股,F1-->F2-40%,F1-->F3-->F2(60%) 这是一种冲突
		//   1.先找到以目标单位为目标的投资关系
		//   2.以这些投资关系的起始单位为目标的投资关系判断和是否到达100%
		//      1. F1-->F2-40%,F1-->F2A-->F2(60%) 尽管都是F1投F2，但还是有差异，有最后投资的重点法人不同
		//      2. 此时矛盾的增加与合并无关，合并只取持股大的那一个
		private ArrayList GetExcessInvestSet(DataRow insertRow, InvestData existData)
		{
			// Adds the new share to every existing share in the same investee from other
			// investors; a row from the same investor is left out. Shares are fractions: new F1→F2
			// 0.4 plus existing F3→F2 0.7 gives 1.1, an excess, while exactly 1 passes.
			DataView dv = new DataView(existData.Tables["Invest"]);
			dv.RowFilter = "OtherFirmCode='"+((string)insertRow["OtherFirmCode"]).ToString()+"' and SelfFirmCode<>'"+((string)insertRow["SelfFirmCode"]).ToString()+"'";
			decimal sum = arith.ConvertToDecimal(insertRow["InvestShare"]);
			ArrayList conflictFirmSet = new ArrayList();
			foreach(DataRowView drv in dv)
			{
				sum += arith.ConvertToDecimal(drv["InvestShare"]);
				conflictFirmSet.Add(drv);
			}
			if(sum>1)
				return conflictFirmSet;
			else
				return null;
		}


		private void AddToDataSet(DataSet existData,DataRow newRow)
		{
			DataTable tbl = existData.Tables["Invest"];
			string rowFilter = "OtherFirmCode='"+((string)newRow["OtherFirmCode"]).ToString()+"' and SelfFirmCode='"+((string)newRow["SelfFirmCode"])+"'";
			DataView dv = new DataView(tbl);
			dv.RowFilter = rowFilter;
			// Imports only when the investor and investee pair is absent, so an existing pair
			// keeps its share.
			if(dv.Count==0)
			{
				tbl.ImportRow(newRow);
			}
		}
		//如果存在循环，则设法从investData找出这个循环
		private ArrayList CreateErrorReport(InvestData investData,DataRow insertRow)
		{
			ArrayList loopFirmRow = new ArrayList();

			EliminationArithmatic.Route route =GetLoopRoute(insertRow,investData);
			// Index 0 is the new relation itself, so only later items are looked up, by pair, in
			// the view sorted on both columns.
			for(int i =1;i<route.Count;i++)
			{
				investData.Tables["Invest"].DefaultView.Sort = "SelfFirmCode,OtherFirmCode";
				int index = investData.Tables["Invest"].DefaultView.Find(new object[]{((EliminationArithmatic.InvestItem)route[i]).selfFirmCode,((EliminationArithmatic.InvestItem)route[i]).OtherFirmCode});
				loopFirmRow.Add(investData.Tables["Invest"].DefaultView[index]);
			}
			return loopFirmRow;
		}

		//route={{f3,f1},{f4,3},{f2,f4},{f1,2}}
		//stack={{20405},{201051}}
		//获取这种情况下结果route={f3,f1}{f1,f2}
		//而EliminationArithmatic.GetRoute的情况是： 
		//	F1-->F2-->F3 { F1,F2},{F2,F3}
		//、F1-->F2-->F3-->F4 { F1.f2},{f2,f3},{f3,f4}
		//获取环路的方式
		//   1.判断新增路径是否存在： 如果有则构成循环
		//   2.如果不构成循环，则查找下层的所有路径，如果有新增路径在下层中存在，且此方式
		//     得到的路径是最长的，则表示构成了循环
		//   3.以JoinFirmInfo和InvestData中的全集为基础如果再找不到则表示不构成循环
		//     从数学角度讲，有新增路径的连锁不构成循环
		private EliminationArithmatic.Route GetLoopRoute(DataRow inserRow, InvestData data)
		{
			// Depth-first search over a stack of routes that start with the new relation. Each
			// popped route is extended by every relation GetSonNode yields for its last item. The
			// first extension whose investee is the route's first investor is returned; the others
			// are pushed. Null means no loop was found.
			EliminationArithmatic.OrderStack stack = new EliminationArithmatic.OrderStack();
			//以抵消分类为基础的投资关系集
			EliminationArithmatic.Route route = new EliminationArithmatic.Route();
			EliminationArithmatic.InvestItem item = new EliminationArithmatic.InvestItem();
			item.selfFirmCode = (string)inserRow["SelfFirmCode"];
			item.OtherFirmCode=(string)inserRow["OtherFirmCode"];
			route.Add(item);
			stack.Push(route);
			while(stack.Count != 0)
			{
				route = stack.Pop();//得到栈顶的root
				item = (EliminationArithmatic.InvestItem)route[route.Count-1];
				DataRowView[] drvSet = arith.GetSonNode(item,data);
				if(drvSet.Length == 0)
				{
					continue;//此路已到尽头
				}
				foreach(DataRowView drv in drvSet)
				{
					if(IsExistLoop(drv,route))
					{
						EliminationArithmatic.Route loopRoute = route.Clone();
						EliminationArithmatic.InvestItem investItem = new EliminationArithmatic.InvestItem();
						investItem.selfFirmCode = (string)drv["SelfFirmCode"];
						investItem.OtherFirmCode = (string)drv["OtherFirmCode"];
						loopRoute.Add(investItem);
						return loopRoute;
					}
					else
					{
						EliminationArithmatic.Route loopRoute = route.Clone();
						EliminationArithmatic.InvestItem investItem = new EliminationArithmatic.InvestItem();
						investItem.selfFirmCode = (string)drv["SelfFirmCode"];
						investItem.OtherFirmCode = (string)drv["OtherFirmCode"];
						loopRoute.Add(investItem);
						stack.Push(loopRoute);
					}
				}
			}
			return null;
		}

		private bool IsExistLoop(DataRowView drv, EliminationArithmatic.Route route)
		{
			// The local holds the child's investee, which is compared with the first item's
			// investor.
			string selfFirmCode = (string)drv["OtherFirmCode"];
			if(selfFirmCode.Equals(((EliminationArithmatic.InvestItem)route[0]).selfFirmCode))
			{
				return true;
			}
			return false;
		}

		public string GetErrorMsg(ArrayList array)
		{
			// Expects a triple shaped as HasInvestLoop returns it, with a non-empty row list. It
			// writes one line per relation, as investor->investee names, under headings; any other
			// type gives an empty string.
			string errorMsg = "";
			if(array[1].Equals(ConflictType.Loop))
			{
				errorMsg += "----------------------新投资数据------------------------\n";
				errorMsg +=((DataRow)array[0])["SelfFirmName"]+"->"+((DataRow)array[0])["OtherFirmName"]+"\n";
				ArrayList loopArray = (ArrayList)array[2];
				errorMsg+= "-------------------环路冲突投资数据---------------------\n";
				errorMsg+= ((DataRowView)loopArray[0])["SelfFirmName"] + "->"+((DataRowView)loopArray[0])["OtherFirmName"];
				for(int i=1;i<loopArray.Count;i++)
				{
					errorMsg += "\n" + ((DataRowView)loopArray[i])["SelfFirmName"] + "->"+((DataRowView)loopArray[i])["OtherFirmName"];
				}
			}
			else if(array[1].Equals(ConflictType.Excess))
			{
				errorMsg += "----------------------新投资数据------------------------\n";
				errorMsg +=((DataRow)array[0])["SelfFirmName"]+"->"+((DataRow)array[0])["OtherFirmName"]+"\n";
				ArrayList loopArray = (ArrayList)array[2];
				errorMsg+= "-------------------超额冲突投资数据---------------------\n";
				errorMsg+= ((DataRowView)loopArray[0])["SelfFirmName"] + "->"+((DataRowView)loopArray[0])["OtherFirmName"];
				for(int i=1;i<loopArray.Count;i++)
				{
					errorMsg += "\n" + ((DataRowView)loopArray[i])["SelfFirmName"] + "->"+((DataRowView)loopArray[i])["OtherFirmName"];
				}
			}
			return errorMsg;
		}
	}
}
