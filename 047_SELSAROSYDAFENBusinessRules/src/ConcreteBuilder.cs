/*
 * Builds a consolidated report DataSet for one sample by overriding the BuildSum, BuildElimination
 * and BuildConsolidation steps of ConsolidateBuilder. The constructor loads the draft definition
 * and the elimination data, and prepares the formula set and a consolidation-value function. The
 * later steps share these, so the constructor must finish before any step runs. BuildSum reads
 * totals, BuildElimination writes debit and credit elimination sums into rows 1 and 2, and
 * BuildConsolidation reads rows 0 to 2 and appends a consolidated row and a net-adjustment row.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessRules
{
	public class ConcreteBuilder:ConsolidateBuilder
	{
		private Consolidation consolidation; 
		/// <summary>
		/// Connection string passed to the constructor; only ReportAccess and ReportStateAccess use
		/// it, while the formula set and the user function are built from args.ConnString.
		/// </summary>
		private string accConnStr = string.Empty; 
		/// <summary>
		/// Formula set for the sample: ArrAdd drives the elimination sums and DicMultiply
		/// recomputes the consolidated row.
		/// </summary>
		private FormulaClass expClass;
		/// <summary>
		/// Function list passed to every CalcFormulaRecursive call in this class.
		/// </summary>
		private UserFuncCollection funcs = new UserFuncCollection();

		public ConcreteBuilder(ConsolidateArguments args,string cnn)
		{
			accConnStr = cnn;
			consolidation = new Consolidation(cnn);
			this.DraftData = consolidation.GetDraftData(args.SampleID);
			// An empty During takes elimination data for the instance; otherwise voucher sums for
			// that period are used. Both are filtered by the deal firm.
			if (args.During==string.Empty)
			{
				this.EliminationData = consolidation.GetEliminateData(args.SampleID,args.InstanceID,args.DealFirmCode);
			}
			else
			{
				using (EliminationVoucherAccess ea = new EliminationVoucherAccess(cnn))
				{
					this.EliminationData = ea.GetVoucherSumDataForConsolidationByDuring(args.SampleID,args.During,args.DealFirmCode);
				}
			}

			expClass = Calc.GetFormulaClass(args.ConnString, args.SampleID.ToString());
			// Registers a consolidation-version value function for the single category and fiscal
			// period in args.
			funcs.Add(new UserFuncSelect(new UserFuncCalcConsolidation(args.ConnString, args.SampleID.ToString(),args.CategoryID,args.FisPeriod,VersionEnum.Consolidation),false));
		}
		#region 重写模板方法
		/// <summary>
		/// 生成合计数据
		/// </summary>
		public override DataSet BuildSum(ConsolidateArguments args)
		{
			try
			{
                using(ReportAccess access = new ReportAccess(accConnStr))
                {
                    DataSet cnsDataSet = access.GetTotalData(args.FisPeriod, args.SampleID.ToString(), args.JoinFirmInfo);

                    return cnsDataSet;
                }
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		public override DataSet BuildElimination(ConsolidateArguments args,DataSet cnsDataSet)
		{
			try
			{
				//消除分录处理
				DataTable dtCns = cnsDataSet.Tables[0];
				// Row 1 receives the debit sums and row 2 the credit sums, so the table must
				// already hold at least three rows.
				DataRow dRCnsheji = dtCns.Rows[1];
				DataRow dRCnsjiefang = dtCns.Rows[2];
			
				//方案中参与合并的个别表的行数据
				FroestVistor fv = new FroestVistor();	
				fv.Expressions = expClass.ArrAdd;
				
				// GetElimData gives a summed amount per alias; each resulting Key writes its
				// computed Value into the column named by the key.
				fv.Samples = GetElimData("Debit"); 
				Hashtable fvTableheji = fv.DealFormulas();
				System.Collections.IEnumerator fvEnumeratorheji = fvTableheji.Values.GetEnumerator();
				try
				{	
					FroestVistor.Key fvKeyheji;
					while (fvEnumeratorheji.MoveNext())
					{
						fvKeyheji = fvEnumeratorheji.Current as FroestVistor.Key;            
						dRCnsheji[fvKeyheji.Name] = fvKeyheji.Value; 
					}

					// The same expressions are evaluated again with credit amounts; DealFormulas
					// creates new keys on each call, so no debit values carry over.
					fv.Samples = GetElimData("Loan");
					fvTableheji = fv.DealFormulas();
					fvEnumeratorheji = fvTableheji.Values.GetEnumerator();
					while (fvEnumeratorheji.MoveNext())
					{
						fvKeyheji = fvEnumeratorheji.Current as FroestVistor.Key;            
						dRCnsjiefang[fvKeyheji.Name] = fvKeyheji.Value; 
					}
				}
				catch(System.Exception)
				{
					// Any failure in either pass, such as a formula symbol that is not a column of
					// this table, is replaced by this fixed message.
					throw new System.Exception("不能有在合并属性的表页和非合并属性的表页间定义公式。");
				}


				return cnsDataSet;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		public override DataSet BuildConsolidation(ConsolidateArguments args,DataSet cnsDataSet)
		{
			try
			{
				DataRow dR, dRheji, dRjiefang, dRcns, dRcnsheji;

				// Both new rows stay detached until the end, so the loops below only ever see rows
				// 0 to 2.
				dRcns = cnsDataSet.Tables[0].NewRow();
			
				dRcnsheji = cnsDataSet.Tables[0].NewRow();
			
				dR = cnsDataSet.Tables[0].Rows[0];
				dRheji = cnsDataSet.Tables[0].Rows[1];
				dRjiefang = cnsDataSet.Tables[0].Rows[2];

				double d, dheji, djiefang;
				int direct=int.MinValue;
				//根据换算后的个别财务报表数据，计算合并个别数据
				StringDictionary sDic = new StringDictionary();
				
				StringDictionary sDicCnsData = new StringDictionary();
				

				// The dictionary is keyed by column caption and is case-insensitive, so two
				// captions differing only in case make Add throw.
				for(int i=0;i<cnsDataSet.Tables[0].Columns.Count;i++)
				{
					d =System.Convert.ToDouble(dR[i] is DBNull ? 0 :dR[i]);
					sDicCnsData.Add(cnsDataSet.Tables[0].Columns[i].Caption,dR[i].ToString());
				}
				// When set, row 0 is replaced by running the S, Q and D formula sets over its
				// values; dR is that same row, so the next loop reads the new values.
				if (args.IsCalcTotalByPrevious)
				{
					StringDictionary sDicSum = this.CalcSum(args,sDicCnsData);
					object[] objs = new Object[cnsDataSet.Tables[0].Columns.Count];
						
					for(int i=0;i<cnsDataSet.Tables[0].Columns.Count;i++)
					{
						objs[i] = sDicSum[cnsDataSet.Tables[0].Columns[i].Caption];
					}
							
					cnsDataSet.Tables[0].Rows[0].ItemArray = objs;
				}


				// Example with total 100, debit 30 and credit 10: a J column (-1) gives 100+30-10
				// = 120 and an adjustment of 20, and a D column (1) gives 80 and -20. A column
				// with no direction gives 100 and 0. DBNull counts as 0.
				for(int i=0;i<cnsDataSet.Tables[0].Columns.Count;i++)
				{
					d =System.Convert.ToDouble(dR[i] is DBNull ? 0 :dR[i]);
					dheji=System.Convert.ToDouble(dRheji[i] is DBNull ? 0 :dRheji[i]);
					djiefang=System.Convert.ToDouble(dRjiefang[i] is DBNull ? 0 :dRjiefang[i]);
					// The direction is looked up by ColumnName, while the dictionaries are keyed
					// by Caption.
					direct=this.GetDirection(cnsDataSet.Tables[0].Columns[i].ColumnName,DraftData);
					dRcns[i] = System.Convert.ToDouble(d - dheji*direct + djiefang*direct);
					dRcnsheji[i]= System.Convert.ToDouble(-dheji*direct + djiefang*direct);
					sDic.Add(cnsDataSet.Tables[0].Columns[i].Caption,dRcns[i].ToString());
				}
				
				// Only the consolidated values are passed through the DicMultiply formulas; the
				// adjustment row keeps its raw values.
				StringDictionary sDicCns=Calc.CalcFormulaRecursive(sDic, expClass.DicMultiply,funcs);

				for(int i=0;i<cnsDataSet.Tables[0].Columns.Count;i++)
				{				
					dRcns[i] = System.Convert.ToDouble(sDicCns[cnsDataSet.Tables[0].Columns[i].Caption]);
				}
				// The consolidated row is appended as row 3 and the adjustment row as row 4.
				cnsDataSet.Tables[0].Rows.Add(dRcns);
				cnsDataSet.Tables[0].Rows.Add(dRcnsheji);
				return cnsDataSet;
			}
			catch(Exception ex)
			{
				throw ex;
			
			}
		}
		#endregion
		#region 重载计算
		/// <summary>
		/// 计算期初
		/// </summary>
		private StringDictionary CalcSum(ConsolidateArguments args, StringDictionary s)
		{
			// The passes run in order, and each formula set sees the results of the one before it.
			s = CalcSum(args,s,"S");
			s = CalcSum(args,s,"Q");
			s = CalcSum(args,s,"D");
			return s;
		}
		private StringDictionary CalcSum(ConsolidateArguments args, StringDictionary s, string formulaType)
		{
			DefineFormulaAccess defineFormulaAccess = new DefineFormulaAccess(args.ConnString);
			SampleFormulaData sampleFormula = defineFormulaAccess.GetFormulaBySampleIDandFormulaType_Full(args.SampleID.ToString(),formulaType,"");
			DataTable dt = sampleFormula.Tables[0];
			StringDictionary sExp = new StringDictionary();
			foreach(DataRow dr in dt.Rows)
			{
				// Each Content must contain '='; text after a second '=' is dropped, and a
				// repeated left side makes Add throw.
				string[] strs = dr["Content"].ToString().Split('=');
				sExp.Add(strs[0],strs[1]);
			}
			return Calc.CalcFormulaRecursive(s, sExp, funcs);		
		}
		
		#endregion
		/// <summary>
		/// 获得草稿定义中的方向值
		/// </summary>
		private int GetDirection(string aliasName, DefineDraftData defDataSet)
		{
			System.Data.DataTable dtDraftDefine = defDataSet.Tables["DraftDefine"];

			// The first row with an exactly matching AliasName is used; no match means direction
			// 0.
			DataRow[] r = dtDraftDefine.Select("AliasName = '" + aliasName + "'");
			if (r.Length == 0) return 0;
			string sign = r[0]["ColidateDirection"].ToString().ToUpper();
			// 方向编码 借/贷/无 对应数值 -1/1/0
			switch(sign)
			{
				case "J": //借
					return -1;
				case "D": //贷
					return 1;
				default:
					return 0;
			}
		}
		/// <summary>
		/// 根据方向获得消除分录数据
		/// </summary>
		public Hashtable GetElimData(string type)
		{
			// Each voucher item adds its amount to every alias whose DraftDefine row has the
			// item's code. For example, items of code X with debits 50 and 20, with X mapped to N1
			// and N2, give N1=70 and N2=70. A type other than Debit or Loan (in any case) gives an
			// empty table.
			Hashtable samples=new Hashtable();
			string strKey=string.Empty;
			foreach(DataRow dr in this.EliminationData.Tables["EliminationVoucherItem"].Rows)
			{
				DataRow[] drs=this.DraftData.Tables["DraftDefine"].Select("ColidateItemCode = '"+dr["ConsolidateItemCode"].ToString()+"'");
				foreach(DataRow drInner in drs)
				{
					strKey=drInner["AliasName"].ToString();
					if(type.ToUpper()=="Debit".ToUpper())
					{
						if(!samples.Contains(strKey))
						{
							samples.Add(strKey,Convert.ToDouble(dr["DebtorMoney"] is DBNull ? 0 : dr["DebtorMoney"]));
						}
						else
						{
							samples[strKey]=Convert.ToDouble(samples[strKey].ToString())+Convert.ToDouble(dr["DebtorMoney"] is DBNull ? 0 : dr["DebtorMoney"]);
						}
					}
					else if(type.ToUpper()=="Loan".ToUpper())
					{
						if(!samples.Contains(strKey))
						{
							samples.Add(strKey,Convert.ToDouble(dr["LenderMoney"] is DBNull ? 0 : dr["LenderMoney"]));
						}
						else
						{
							samples[strKey]=Convert.ToDouble(samples[strKey].ToString())+Convert.ToDouble(dr["LenderMoney"] is DBNull ? 0 : dr["LenderMoney"]);
						}
					}
				}
			}
			return samples;
		}

		/// <summary>
		/// Compares each key's text exactly with var.
		/// </summary>
		private bool IsFormula(System.Collections.SortedList formulaList, string var)
		{
			System.Collections.IList keyArray = formulaList.GetKeyList();
			for(int i=0;i<keyArray.Count;i++)
			{
				if(keyArray[i].ToString() == var)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Walks depth-first and collects the text of every node that has no children, echoing each
		/// to debug output.
		/// </summary>
		private void FindRecursive(System.Windows.Forms.TreeNode treeNode, System.Collections.ArrayList list)
		{
			if(treeNode.Nodes.Count == 0)
			{
				System.Diagnostics.Debug.WriteLine(treeNode.Text);
				list.Add(treeNode.Text);
			}
			foreach(System.Windows.Forms.TreeNode node in treeNode.Nodes)
			{
				FindRecursive(node, list);
			}
		}
		/// <summary>
		/// The search starts at the children, so the node passed in is never returned, even when it
		/// has no children.
		/// </summary>
		private System.Collections.ArrayList FindLeafNodes(System.Windows.Forms.TreeNode node)
		{
			System.Collections.ArrayList leafList = new System.Collections.ArrayList();

			System.Windows.Forms.TreeNodeCollection fNodes = node.Nodes;

			foreach(System.Windows.Forms.TreeNode n in fNodes)
				FindRecursive(n, leafList);

			return leafList;
		}
		/// <summary>
		/// Element 0 names the parent node in formulaList; each later element attaches either the
		/// tree node of that formula or a new leaf node holding the element's text.
		/// </summary>
		private void HandleFormula(System.Collections.SortedList formulaList, string[] formulaElements)
		{
			for(int i=1;i<formulaElements.Length;i++)
			{
				if(IsFormula(formulaList, formulaElements[i]))
				{
					System.Windows.Forms.TreeNode fatherNode = formulaList[formulaElements[0]] as System.Windows.Forms.TreeNode;

					fatherNode.Nodes.Add(formulaList[formulaElements[i]] as System.Windows.Forms.TreeNode);	
				}
				else
				{
					System.Windows.Forms.TreeNode fatherNode = formulaList[formulaElements[0]] as System.Windows.Forms.TreeNode;

					fatherNode.Nodes.Add(new System.Windows.Forms.TreeNode(formulaElements[i]));					
				}
			}
		}
		/// <summary>
		/// Returns the totals for the deal firm alone, after checking that the firm appears in the
		/// list of firms that have filed data for the period.
		/// </summary>
		public DataSet BuildRegualte(ConsolidateArguments args)
		{
			try
			{
				using(ReportAccess access = new ReportAccess(accConnStr))
				{
					ReportStateAccess rsAccess = new ReportStateAccess(accConnStr);
					//参与合并的单位而且已填报个别报表数据
					ReportFirmListData distinctFirmList=rsAccess.GetReportFirmListForRegulate(args.SampleID.ToString(),args.During,0);
					string filter="(ReportFirmCode = '"+args.DealFirmCode+"')";
					DataView dv=new DataView(distinctFirmList.Tables["ReportFirmList"]);
					dv.RowFilter=filter;
					// No matching firm raises a CommonException that carries the firm's name and
					// the step to take first.
					if(dv.Count==0)
					{
						CommonException commonException=new CommonException();
						commonException.ErrorCause=args.DealFirmName+"没有填报个别报表数据!";
						commonException.ErrorResolve="先填报个别报表数据!";
						throw commonException;
					}
					return access.GetTotalData(args.FisPeriod,args.SampleID.ToString(),new string[]{args.DealFirmCode});
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
	}
}
