/*
 * Computes budget figures from formulas over rows of BG_FormBGDatas, working through calculation
 * machinery inherited from Calculator. BatchCalc recalculates a whole version for one organization
 * inside its own transaction and saves the result; BatchCalcConst handles formula item/target
 * groups that have no entry in BG_BudgetFormulaParse; Calc recalculates after edits and returns
 * the changed rows. Each path first fills the shared fields mCurItemTargetGroupList, mVersionCode
 * and mOrganCode, then calls Init on the data before any CalcItemTarget or CalcTarget call, and
 * reads the result back with GetBudgetData. CalcItemTarget turns each formula into one CalcItem
 * per period and lets the item calculate itself against this calculator.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.BO.MakingData;

namespace SELSARO.U8.Budget.Rules.Calc
{
	/// <summary>
	/// BudgetCalculator ?的摘要说明。
	/// </summary>
	public class BudgetCalculator:Calculator
	{
		/// <summary>
		/// Lazily cached option flag held as a boxed bool; null means the option has not been read
		/// yet by this instance.
		/// </summary>
		private object mIsNeedCalc = null;
		/// <summary>
		/// Item/target-group keys to calculate in the current run; rebuilt by each entry point
		/// before calculation and read by ParseCalc.
		/// </summary>
		private ArrayList mCurItemTargetGroupList;
		private string mVersionCode;
		/// <summary>
		/// Organization code used to filter rows in the SQL below and passed to GetFormConstitute;
		/// an empty string disables the organization filter in every query.
		/// </summary>
		public string mOrganCode = "";//公式组织机构项

		public BudgetCalculator(LoginData objLogin,TransactionWrapper objTrans):base(objLogin,objTrans)
		{
		}

		private bool IsNeedCalc
		{
			get
			{
				// Reads option "1" only once per instance, so a change to the option after the
				// first read is not seen by this calculator; a value of "1" means true and any
				// other value means false.
				if(mIsNeedCalc == null)
				{
					OptionDataAccess optionAccess = new OptionDataAccess(GetLoginData(),Transaction);
					BO.OptionData optionData = optionAccess.GetOptionData("1");
					if(optionData.Value=="1")
						mIsNeedCalc = true;
					else
						mIsNeedCalc = false;
				}
				return (bool)mIsNeedCalc;
			}
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a SQL string literal, e.g. O'Neil
		/// becomes O''Neil; null becomes an empty literal.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// 整个计算过程，这种情况适用于复核，因为复核需要考虑多次计算的问题，而且情况不一定相同。
		/// 所以不通过分类，而是整体计算，虽然这样会影响性能，但是这种方法最安全
		/// </summary>
		/// <param name="data">原始数据</param>
		public BudgetData BatchCalcConst(BudgetData data)
		{
			//获取公式中的目标代码，项目代码
			string sql = " select distinct cItemCode,cTargetCode from dbo.BG_BudgetFormula where cPKID not in " 
				+ " (select cPKID from dbo.BG_BudgetFormulaParse) ";
			// Selects distinct item/target pairs of formulas whose cPKID does not appear in
			// BG_BudgetFormulaParse, and turns them into group keys.
			DataTable formulaTable = (new BudgetFormulaAccess(GetLoginData(),Transaction)).GetDataBySql(sql);

			ArrayList formulaItemTargetGroup = GetConvertTool().GetItemTargetGroupList(formulaTable);

			mCurItemTargetGroupList = new ArrayList();
			ArrayList leftList = GetCalcRelationParse().GetLeftList(mCurItemTargetGroupList);
			ArrayList rightList = GetCalcRelationParse().GetRightList(leftList);
			// IndexOf keeps the list free of duplicates, so a pair that appears under several
			// formulas is calculated once.
			foreach(string itemTargetGroup in formulaItemTargetGroup)
			{
				if(mCurItemTargetGroupList.IndexOf(itemTargetGroup) < 0)
					mCurItemTargetGroupList.Add(itemTargetGroup);
			}

			//1.初始化计算树
			Init(data);

			//2.解析计算
			ItemRelationCollection leftRelations = GetCalcRelationParse().GetLeftRelations();
			// Maps each left-side group key to its relation; Hashtable.Add throws if two relations
			// produce the same key.
			Hashtable relationTable = new Hashtable();
			foreach(ItemRelation relation in leftRelations)
			{
				relationTable.Add(ConvertBase.GetItemTargetGroup(relation.LeftItemCode,relation.LeftGroupCode),relation);
			}
			//2.1 先计算非动态的项目指标
			//		非动态公式，见设计文档（计算过程设计）中的说明。
			foreach(string itemTargetGroup in mCurItemTargetGroupList)
			{
				// Only groups that are not the left side of any relation are calculated here; the
				// left sides are left to later steps.
				if(!relationTable.Contains(itemTargetGroup))
				{
					string itemCode;
					string targetGroupCode;
					ConvertBase.SplitItemTargetGroup(itemTargetGroup,out itemCode,out targetGroupCode);
					CalcItemTarget(itemCode,targetGroupCode);
				}
			}

			//2.2 计算最底层的指标
			//		最底层的指标为根1，见设计文档（计算过程设计）中的说明。
			CalcTarget(0);

			//3.内存转化为数据
			BudgetData newData = GetBudgetData();
			MakingAccess saveAccess = new MakingAccess(GetLoginData(),Transaction);
	
			// On a failed save, the message from ShareString is logged and thrown as AppException
			// 9999, and FreeCalcTree is not reached.
			if(!saveAccess.SaveBudgetData(newData))
			{
				LogFile.WriteLog("出错" + saveAccess.ShareString);
				throw new AppException(saveAccess.ShareString,9999);
			}	
			// Called after the rows have been read back into newData, so the returned data does
			// not depend on the tree.
			FreeCalcTree();

			return newData;
		}


		#region <过程临时开启。需要改成暂不开启>



		/// <summary>
		/// 此为编制过程时计算全部(编制过程时指标不多，不会太影响性能)
		/// </summary>
		/// <param name="versionCode">版本代码</param>
		public void BatchCalc(string versionCode,string organCode)
		{
			
			// Owns the whole transaction: Open and Begin here, Commit on each successful path,
			// RollBack on any exception before rethrowing, and Close in finally.
			try
			{
				Transaction.Open();
				Transaction.Begin();                
				// Set before any query because the SQL strings and GetFormConstitute inside
				// CalcItemTarget read it.
				mOrganCode = organCode;
				CalcFlagAccess calcFlagAccess = new CalcFlagAccess(GetLoginData(),Transaction);
				// When the version and organization are already marked as calculated, an
				// AppException with code 0 is thrown; the catch below rolls back and passes it on
				// to the caller.
				if(calcFlagAccess.IsCalced(versionCode,organCode))
				{
					throw new AppException("?已经计算过，是否重新计算？",0);
				}

				mVersionCode = versionCode;

				//1.使用版本代码和机构代码，从数据库中获取预算数
				string sql;

				// The first statement builds temp table #b from BG_BudgetFormulaParse, replacing
				// the caliber code with organCode for one fixed caliber value when organCode is
				// non-empty. The first select then joins budget rows whose item code starts with
				// the parsed item, whose last three target characters match, and whose Organ
				// caliber code starts with both the #b code and organCode (organCode 01 matches
				// 0102). An empty organCode turns the whole organization condition true. The union
				// adds rows that match BG_BudgetFormula on exact item code and removes duplicates.
				sql = 	"select distinct cItem, right(cTarget,3) cTarget,cCaliberKey1, \n" + 
					"    (case when cCaliberCode1 = N'预算机构' and '" + SqlText(organCode) + "'<>'' then '" + SqlText(organCode) + "' else cCaliberCode1 end) cCaliberCode1\n" +
					"into #b \n" + 
					"from BG_BudgetFormulaParse\n" +
					"\n" +
					"select a.* from BG_FormBGDatas a inner join #b b on \n" +
					"   a.cItemCode like b.cItem + '%' and right(a.cTargetCode,3) = b.cTarget and \n" +
					"( \n" +
					"\ta.cCaliberKey1 = b.cCaliberKey1 and a.cCaliberKey1 = 'Organ' and " +
					"\t( " +
					"\t   ( " +
					"\t      a.cCaliberCode1 like b.cCaliberCode1 + '%' " +
					"\t   ) " +
					"\t   and a.cCaliberCode1 like '" + SqlText(organCode) + "%' " +
					"\t) " +
					"\tor '" + SqlText(organCode) + "' = '' ) " +
					"   and a.cVersionCode='" + SqlText(versionCode) + "' \n" +
					"union \n" +
					"select distinct a.* from BG_FormBGDatas a inner join  bg_budgetformula b on \n" +
					"   a.cItemCode = b.cItemCode and right(a.cTargetCode,3) = right(b.cTargetCode,3) and \n" +
					"   (a.cCaliberKey1 = b.cCaliberKey1 and a.cCaliberKey1 = 'Organ' and    ((\n" +
					"   a.cCaliberCode1 like b.cCaliberCode1 + '%'        ) and a.cCaliberCode1 like '" + SqlText(organCode) + "%'   ) " +
					"\tor '" + SqlText(organCode) + "' = '' )\n" +
					"   and a.cVersionCode='" + SqlText(versionCode) + "'\n" +
					"drop table #b ";
				LogFile.WriteLog("从数据库中获取预算数");	
				BudgetData budgetData = (new MakingServiceAccess(GetLoginData(),Transaction)).GetBudgetData(sql);
				// The constant pass runs and saves first, and its result replaces budgetData for
				// the remaining steps.
				budgetData = BatchCalcConst(budgetData);
				
				// With no budget rows there is nothing to calculate, so the version is only
				// flagged as calculated and committed.
				if(budgetData.BG_FormBGDatas.Rows.Count == 0)
				{
					
					calcFlagAccess.SetCalcSucceed(versionCode,organCode);
					Transaction.Commit();
					return;
				}
		
				//2.取该机构的预算执行数
				sql =	"select distinct cItem,right(cTarget,3) cTarget,cCaliberKey1, \n" +
					"    (case when cCaliberCode1 = '预算机构' and '" + SqlText(organCode) + "'<>'' then  '" + SqlText(organCode) + "' else cCaliberCode1 end) cCaliberCode1\n" +
					"into #b \n" +
					"from BG_BudgetFormulaParse  \n" + 
					"\n" +
					"select newid() cFBDId,a.cFormCode,a.cItemCode,   cTargetCode,0 iPeriodType,a.cCaliberKey1,a.cCaliberCode1,a.cCaliberKey2,a.cCaliberCode2,    a.cCaliberKey3,a.cCaliberCode3,'" + SqlText(mVersionCode) + "' cVersionCode,null iRowID,0 bDynamic,  \n" +
					"  fPeriod1,fPeriod2,fPeriod3,    fPeriod4,fPeriod5,fPeriod6,    fPeriod7,fPeriod8,fPeriod9,    fPeriod10,fPeriod11,fPeriod12 \n" +
					"from BG_FormFactDatas a inner join #b b on \n" +
					"   a.cItemCode like b.cItem + '%' and right(a.cTargetCode,3) = b.cTarget and \n" +
					"( " +
					"\ta.cCaliberKey1 = b.cCaliberKey1 and a.cCaliberKey1 = 'Organ' and " +
					"\t( " +
					"\t   ( " +
					"\t      a.cCaliberCode1 like b.cCaliberCode1 + '%' " +
					"\t   ) " +
					"\t   and a.cCaliberCode1 like '" + SqlText(organCode) + "%' " +
					"\t) " +
					"\tor '" + SqlText(organCode) + "' = '' ) \n" +
					"drop table #b "; 
				// The query loads actual figures from BG_FormFactDatas with the same #b matching,
				// reshaped into budget-row columns: a new id, period type 0, the current version
				// code, a null iRowID and bDynamic 0. The result feeds the fact calculator.
				BudgetData actualData = (new MakingServiceAccess(GetLoginData(),Transaction)).GetBudgetData(sql);
				GetFactCalculator().Init(actualData);

				LogFile.WriteLog("计算过程开始");	
				//3.获取有预算的公式(id,dynamic,version)。根据传入进来的数据进行解析，以便获取比较正确的差集
				//3.1 编制时，没有保存的预算修改也要包含是否重新计算。
				mCurItemTargetGroupList = GetConvertTool().GetItemTargetGroupList(budgetData.BG_FormBGDatas);
				//原始数据
				ArrayList oldleftList = GetCalcRelationParse().GetLeftList(mCurItemTargetGroupList);
				ArrayList oldrightList = GetCalcRelationParse().GetRightList(oldleftList);
				//当前的公式数据
				sql =	" select distinct cItemCode,cTargetCode from dbo.BG_BudgetFormula where cPKID not in " 
					+ " (select cPKID from dbo.BG_BudgetFormulaParse) ";
				DataTable formulaTable = (new BudgetFormulaAccess(GetLoginData(),Transaction)).GetDataBySql(sql);
				
				ArrayList formulaItemTargetGroup = GetConvertTool().GetItemTargetGroupList(formulaTable);
				//公式+原数据
				foreach(string itemTargetGroup in formulaItemTargetGroup)
				{
					if(mCurItemTargetGroupList.IndexOf(itemTargetGroup) < 0)
						mCurItemTargetGroupList.Add(itemTargetGroup);
				}

				//5.计算
				budgetData = ParseCalc(budgetData);

				LogFile.WriteLog("计算过程结束");	
				//6.保存
				LogFile.WriteLog("开始保存数据，共" + budgetData.BG_FormBGDatas.Rows.Count.ToString() + "条");	
				MakingAccess saveAccess = new MakingAccess(GetLoginData(),Transaction);
				if(!saveAccess.SaveBudgetData(budgetData))
				{
					LogFile.WriteLog("出错" + saveAccess.ShareString);
					throw new AppException(saveAccess.ShareString,9999);
				}

				// The calculated flag is only set after the save succeeds, inside the same
				// transaction.
				calcFlagAccess.SetCalcSucceed(versionCode,organCode);
				LogFile.WriteLog("保存结束");	

				Transaction.Commit();
			}
			catch(Exception ex)
			{
				Transaction.RollBack();
				// The stack trace is logged before the exception is rethrown.
				LogFile.WriteLog("出错" + ex.StackTrace);
				throw ex;
			}
			finally
			{
				Transaction.Close();
			}
		}

		/// <summary>
		/// 重载一下
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public BudgetDataList Calc(BudgetDataList data)
		{
			// Rows are copied with LoadDataRow and acceptChanges true, so they enter the working
			// set unchanged; the DSBudgetDataLists rows from the input are appended to the result
			// without calculation.
			BudgetData oldDataSet = new BudgetData();
			foreach(DataRow dr in data.BG_FormBGDatas.Rows)
			{
				oldDataSet.BG_FormBGDatas.LoadDataRow(dr.ItemArray,true);
			}
			oldDataSet=Calc(oldDataSet);
			BudgetDataList newDataSet= new BudgetDataList();
			foreach(DataRow dr in oldDataSet.BG_FormBGDatas.Rows)
			{
				newDataSet.BG_FormBGDatas.LoadDataRow(dr.ItemArray,true);
			}
			foreach(DataRow row in data.DSBudgetDataLists.Rows)
			{
				newDataSet.DSBudgetDataLists.LoadDataRow(row.ItemArray,true);
			}
			
			return newDataSet;
		}

		/// <summary>
		/// 计算并回存数据，繁更改时使用计算
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public BudgetData Calc(BudgetData data)
		{
			// Rows with iRowID at or below -90000 count as constants, and rows with bDynamic set
			// are copied as value arrays; one row can fall into both lists.
			ArrayList constItemDatas = new ArrayList();
			ArrayList dynamicItemDatas = new ArrayList();
			foreach(DataRow row in data.BG_FormBGDatas.Rows)
			{
				if(DataTypeConvert.ConvertToInt32(row["iRowID"]) <= -90000)
				{
					constItemDatas.Add(row);
				}
				if(DataTypeConvert.ConvertToBoolean(row["bDynamic"]))
				{
					dynamicItemDatas.Add(row.ItemArray);
				}
			}
			
			//如果数据结构中全部是常量项，则直接返回此数据
			if(constItemDatas.Count == data.BG_FormBGDatas.Rows.Count)
				return data;

			//将常量项数据从原始结构中分离出来，（将操作的数据以外的数据分离出来）
			BudgetData constData = new BudgetData();
			// Constant rows move to constData and leave data, so only the rows being worked on are
			// calculated; they are merged back into each calculated result.
			foreach(DataRow row in constItemDatas)
			{
				constData.BG_FormBGDatas.Rows.Add(row.ItemArray);
				data.BG_FormBGDatas.Rows.Remove(row);
			}

			BudgetData dynamicData = new BudgetData();
			// Dynamic rows are saved before calculation on the caller's Transaction; this method
			// never opens or commits it, and a failed save throws AppException 9999.
			foreach(object[] objs in dynamicItemDatas)
			{
				dynamicData.BG_FormBGDatas.Rows.Add(objs);
			}

            //先保存所有动态项，防止修改公式部分也未保存
            MakingAccess dynamicAccess = new MakingAccess(GetLoginData(),Transaction);
            try
            {
                if(!dynamicAccess.SaveBudgetData(dynamicData))
                {
                    throw new AppException(dynamicAccess.ShareString,9999);
                }
            }
            finally
            {
                dynamicAccess.Dispose();
            }


			// At least one row remains here, because not every row was a constant.
			mVersionCode = ((BudgetData.BG_FormBGDatasRow)(data.BG_FormBGDatas.Rows[0])).cVersionCode;
			//标记需要重新计算
			CalcFlagAccess calcflagaccess=new CalcFlagAccess(GetLoginData(),Transaction);
			calcflagaccess.SetNeedCalcFlag(mVersionCode);

			StringBuilder caliber1Text = new StringBuilder();
			StringBuilder caliber2Text = new StringBuilder();
			StringBuilder caliber3Text = new StringBuilder();
			mCurItemTargetGroupList = GetConvertTool().GetItemTargetGroupList(data.BG_FormBGDatas,ref caliber1Text,ref caliber2Text,ref caliber3Text);
			// When no group keys result, data is returned holding only its non-constant rows.
			if(mCurItemTargetGroupList.Count == 0)
			{
				return data;
			}

			//计算时考虑 当修改了公式时的问题 只需添加进来而不需修改公式的 一个方法：
			//在取到的预算执行数里到包含公式中 左右两边的预算执行数
			ArrayList leftList = GetCalcRelationParse().GetLeftList(mCurItemTargetGroupList);
			ArrayList rightList = GetCalcRelationParse().GetRightList(leftList);

			StringBuilder ItemTargetText=new StringBuilder();
			// Builds a quoted, comma-separated list for SQL IN, e.g. keys X and Y give 'X','Y',
			// and the trailing comma is cut off later; the IndexOf check on the quoted form skips
			// duplicates.
			foreach(string itemTargetGroup in rightList)
			{
				if(ItemTargetText.ToString().IndexOf( "'"+ SqlText(itemTargetGroup)+"',")<0)
					ItemTargetText.Append("'"+SqlText(itemTargetGroup)+"',");
			}
			//从数据库中选择查找左右两边的预算执行值
			StringBuilder itemTargetGroup2 = new StringBuilder();
			foreach(string itemTargetGroup in mCurItemTargetGroupList)
			{
				if(itemTargetGroup2.ToString().IndexOf( "'"+ SqlText(itemTargetGroup)+"',")<0)
					itemTargetGroup2.Append("'"+SqlText(itemTargetGroup)+"',");
			}
			foreach(string itemTargetGroup in leftList)
			{
				if(itemTargetGroup2.ToString().IndexOf( "'"+ SqlText(itemTargetGroup)+"',")<0)
					itemTargetGroup2.Append("'"+SqlText(itemTargetGroup)+"',");
			}
			// The key list is non-empty at this point, so the trailing comma always exists.
			itemTargetGroup2.Remove(itemTargetGroup2.Length-1, 1);

			if(ItemTargetText.Length>0)
			{
				ItemTargetText.Remove(ItemTargetText.Length-1, 1);
			}

			//得到该组织机构的所有下级的取值方式
			if(data.Tables[0].Rows[0]["cCaliberKey1"].ToString()=="Organ")
			{
				//第一个公式单元(比如第一行)的组织机构值
				mOrganCode=data.Tables[0].Rows[0]["cCaliberCode1"].ToString();
				//如果有的公式单元的组织机构值不同,则返回空("")取默认
				foreach(DataRow dr in data.Tables[0].Rows)
				{
					if(mOrganCode!=dr["cCaliberCode1"].ToString())
					{
						mOrganCode="";
						break;
					}
				}
			}
			string sql="";
			if(this.IsNeedCalc)
			{
				// With IsNeedCalc, the query is a union of up to three selects: rows related
				// through #b to the right-hand keys (only when such keys exist), rows whose own
				// keys are in the group list under the organization prefix, and rows that are left
				// sides in BG_ItemRelation.
				if(ItemTargetText.Length>0)
				{
					//预算执行数被修改时,取预算有关联的预算数，只有关联组织机构
					sql = sql +"select distinct cItem, right(cTarget,3) cTarget, cCaliberKey1,\n" +
							"     (case when cCaliberCode1 = N'预算机构' and '"+SqlText(mOrganCode)+"'<>'' then '"+SqlText(mOrganCode)+"' else cCaliberCode1 end) cCaliberCode1\n" +
							"into #b\n" +
							"from BG_BudgetFormulaParse\n" +
							"where cItem + '#' + right(cTarget,3) in ("+ItemTargetText.ToString()+")\n" +
							"\n" +
							"select a.* from BG_FormBGDatas a inner join #b b on\n" +
							"   a.cItemCode like b.cItem + '%' and right(a.cTargetCode,3) = b.cTarget and \n" +
							"(\n" +
							"\ta.cCaliberKey1 = b.cCaliberKey1 and a.cCaliberKey1 = 'Organ' and\n" +
							" \t(\n" +
							" \t   (\n" +
							" \t      a.cCaliberCode1 like b.cCaliberCode1 + '%'\n" +
							" \t   )\n" +
							" \t   and a.cCaliberCode1 like '"+SqlText(mOrganCode)+"%'\n" +
							" \t) " +
							"\tor '"+SqlText(mOrganCode)+"'=''\n" +
							" ) and a.cVersionCode='"+SqlText(mVersionCode)+"'\n" +
							" union\n ";
				}
				//统一采用这个匹配方法
				//如果X是N的一个后代节点,说N是X的父级,(包括把N看作X的父级情况)（在父节点中查找预算执行数）
				sql = sql + "select * from BG_FormBGDatas\n"+ 
							" where ( \tcCaliberKey1 = 'Organ' and cCaliberCode1 like '"+SqlText(mOrganCode)+"%' \tor '"+SqlText(mOrganCode)+"'='')\n"+
							" and cVersionCode = '"+SqlText(mVersionCode)+"' and cItemCode + '#' + right(cTargetCode,3) in (" + itemTargetGroup2.ToString() + ")\n"+
                            " union\n";
                //这里去关联 预算公式关联表原因是,为了关联公式在机构层次中内容相同 的返回到rule中
	            sql = sql+ "select a.* from BG_FormBGDatas a inner join BG_ItemRelation b on\n" +
					"   a.cItemCode = b.cLeftItemCode and right(a.cTargetCode,3) = b.cLeftGroupCode and\n" +
					"( \ta.cCaliberKey1 = 'Organ' and  a.cCaliberCode1 like '"+SqlText(mOrganCode)+"%' \tor '"+SqlText(mOrganCode)+"'='' ) and a.cVersionCode='"+SqlText(mVersionCode)+"' and a.cItemCode + '#' + right(a.cTargetCode,3) in (" + itemTargetGroup2.ToString() + ")\n";
				// #b exists only when the first select was added, so it is dropped only in that
				// case.
				if(ItemTargetText.Length>0)
					sql=sql+"drop table #b\n";									
				// Actual figures are loaded only when right-hand keys exist, using the same #b
				// matching as BatchCalc restricted to those keys.
				if(ItemTargetText.Length>0)
				{
					//2.取该机构的预算执行数
					string factSql =	"select distinct cItem,right(cTarget,3) cTarget,cCaliberKey1," +
							"     (case when cCaliberCode1='预算机构' and '"+SqlText(mOrganCode)+"'<>'' then  '"+SqlText(mOrganCode)+"'" +
							"      else cCaliberCode1 end ) cCaliberCode1 into #b     from BG_BudgetFormulaParse where cItem+'#'+right(cTarget,3) in (" + ItemTargetText.ToString()+ ")   select newid() cFBDId,a.cFormCode,a.cItemCode,   cTargetCode,0 iPeriodType,a.cCaliberKey1,a.cCaliberCode1,a.cCaliberKey2,a.cCaliberCode2,    a.cCaliberKey3,a.cCaliberCode3,'" + SqlText(mVersionCode) + "' cVersionCode,null iRowID,0 bDynamic,    fPeriod1,fPeriod2,fPeriod3,    fPeriod4,fPeriod5,fPeriod6,    fPeriod7,fPeriod8,fPeriod9,    fPeriod10,fPeriod11,fPeriod12 from BG_FormFactDatas a inner join #b b    on  a.cItemCode like b.cItem+'%' and   right(a.cTargetCode,3)=b.cTarget and   (  a.cCaliberKey1=b.cCaliberKey1 and   a.cCaliberKey1='Organ' and  (     (          a.cCaliberCode1 like b.cCaliberCode1+'%'     )       and a.cCaliberCode1 like '"+SqlText(mOrganCode)+"%'  )" +
							"  or '"+SqlText(mOrganCode)+"'='' )" +
							"  drop table #b ";
					BudgetData actualData = (new MakingServiceAccess(GetLoginData(),Transaction)).GetBudgetData(factSql);
					GetFactCalculator().Init(actualData);
				}
				
			}
			else
			{
				// Without IsNeedCalc, rows are filtered by version and group key, plus each
				// caliber list that GetItemTargetGroupList filled.
				sql = "select * from BG_FormBGDatas \n" +
					"where cVersionCode = '" + SqlText(mVersionCode) + "' and cItemCode + '#' + right(cTargetCode,3) in (" + itemTargetGroup2.ToString() + ")\n ";
				if(caliber1Text.Length > 0)
					sql = sql + " and cCaliberCode1 in (" + caliber1Text.ToString() + ")\n";
				if(caliber2Text.Length > 0)
					sql = sql + " and cCaliberCode2 in (" + caliber2Text.ToString() + ")\n";
				if(caliber3Text.Length > 0)
					sql = sql + " and cCaliberCode3 in (" + caliber3Text.ToString() + ")";
			}
			BudgetData realBudgetData=(new MakingServiceAccess(GetLoginData(),Transaction)).GetBudgetData(sql);
		
			// The stored rows are merged with the working data before any Init call reads it.
			GetDataConvert().MergerBudgetData(data,realBudgetData);        
		
			// Without right-hand keys, the tree is built from the merged data and only
			// CalcTarget(0) runs, with no per-formula pass; constants are merged back before
			// returning.
			if(rightList.Count == 0)//如果没有动态项则计算所有的项目,这种情况可用来做预算检测
			{
				Init(data);
				CalcTarget(0);
				BudgetData changedDatas=GetBudgetData();
				GetDataConvert().MergerBudgetData(changedDatas,constData);
				return changedDatas;
			}
			//根据IsNeedCalc 计算方式            
			else               
			{                   
				if(!IsNeedCalc)                   
				{                       
					Init(data);                       
					CalcTarget(0);                       
					BudgetData changedDatas=GetBudgetData();                       
					GetDataConvert().MergerBudgetData(changedDatas,constData);                       
					return changedDatas;                   
				}                   
				else                                                {                                       
					// The full three-pass calculation runs only when the option is on and
					// right-hand keys exist.
					BudgetData changedDatas=ParseCalc(data);                                       
					GetDataConvert().MergerBudgetData(changedDatas,constData);                                       
					return changedDatas;                                   
				}               
			}
		}


		/// <summary>
		/// Runs three passes after Init: groups that are not the left side of any relation, then
		/// CalcTarget(0), then every left-side relation in the order GetLeftRelations returns them,
		/// each via CalcItemTarget. Reading order matters because later passes use values the
		/// earlier ones produced. Duplicate left-side keys make Hashtable.Add throw.
		/// </summary>
		private BudgetData ParseCalc(BudgetData data)
		{
			Init(data);

			//解析计算
			ItemRelationCollection leftRelations = GetCalcRelationParse().GetLeftRelations();
			Hashtable relationTable = new Hashtable();
			foreach(ItemRelation relation in leftRelations)
			{
				relationTable.Add(ConvertBase.GetItemTargetGroup(relation.LeftItemCode,relation.LeftGroupCode),relation);
			}
			//2.1 先计算非动态的项目指标
			//		非动态公式，见设计文档（计算过程设计）中的说明。
			foreach(string itemTargetGroup in mCurItemTargetGroupList)
			{
				if(!relationTable.Contains(itemTargetGroup))
				{
					string itemCode;
					string targetGroupCode;
					ConvertBase.SplitItemTargetGroup(itemTargetGroup,out itemCode,out targetGroupCode);
					CalcItemTarget(itemCode,targetGroupCode);
				}
			}

			//2.2 计算最底层的指标
			//		最底层的指标为根1，见设计文档（计算过程设计）中的说明。
			CalcTarget(0);

			//2.3 计算动态的项目指标
			foreach(ItemRelation relation in leftRelations)
			{
				CalcItemTarget(relation.LeftItemCode,relation.LeftGroupCode);
			}

			//3.数据转化
			return GetBudgetData();
		}

		/// <summary>
		/// 暂时Try Catch验证
		/// </summary>
		/// <param name="itemCode"></param>
		/// <param name="targetGroupCode"></param>
		private void CalcItemTarget(string itemCode,string targetGroupCode)
		{
			// Depends on mOrganCode and mVersionCode already being set. When there are no forms
			// (null or empty), only detail formulas are calculated and the rest are skipped.
			// Otherwise each formula, detail or not, is applied to the forms SelectForms picks for
			// it. CalcTarget(0) runs after all formulas of the group. A CalcException is rethrown
			// as AppException 9999 with the item and group codes prefixed to its message; any
			// other exception passes through.
			try
			{
				PeriodType periodType = GetPeriodType(itemCode,targetGroupCode);

				FormConstituteCollection forms = GetFormConstitute(itemCode,targetGroupCode,mOrganCode,mVersionCode);

				foreach(BudgetFormula formula in GetFormulasByItemTargetGroup(itemCode,targetGroupCode))
				{
					if(forms==null)
					{
						if (formula.IsDetailFormula)
						{
							CalcDetailFormula(formula,periodType);
						}
					}
					else
					{
						//由于不是详细式只需调用一次,所以这里做一判断.
						if (forms.Count == 0)
						{
							if (formula.IsDetailFormula)
							{
								CalcDetailFormula(formula,periodType);
							}
						}
						else
						{
							FormConstituteCollection currentForms = SelectForms(forms,formula);
							foreach (FormConstitute form in currentForms)
							{
								CalcNotDetailFormula(formula, form, periodType);
							}				
						}
					}
				}

				CalcTarget(0);
			}
			catch(Exception ex)
			{
				if(ex is CalcException)
				{
					throw new AppException("项目(" + itemCode + ")指标组(" + targetGroupCode + ")的" + ex.Message,9999);
				}
				else
				{
					throw ex;
				}
			}
		}


		

		/// <summary>
		/// 计算非详细式公式
		/// </summary>
		/// <param name="formula">预算公式</param>
		/// <param name="form">表示公式的describe的对象</param>
		/// <param name="periodType">期间类型</param>
		private void CalcNotDetailFormula(BudgetFormula formula,FormConstitute form,PeriodType periodType)
		{
			// One CalcItem is built per period and given the formula's expression, because
			// ConvertFormToCalcItem does not set Expr. NotPeriod and Year use period 1; Season and
			// Month create 4 or 12 items when formula.Period is 0 (Month gives periods 1 to 12),
			// or a single item for the formula's own period. Any other period type calculates
			// nothing.
			CalcItem item;
			switch (periodType)
			{
				case PeriodType.NotPeriod:
				case PeriodType.Year:
					item = ConvertFormToCalcItem(form,periodType,1);
					item.Expr = formula.Expr;
					item.Calc(this);
					break;
				case PeriodType.Season:
					if(formula.Period == 0)
					{
						for(int p = 1;p <= 4; p ++)
						{
							item = ConvertFormToCalcItem(form,periodType,p);
							item.Expr = formula.Expr;
							item.Calc(this);
						}
					}
					else
					{
						item = ConvertFormToCalcItem(form,periodType,formula.Period);
						item.Expr = formula.Expr;
						item.Calc(this);
					}
					break;
				case PeriodType.Month:
					if(formula.Period == 0)
					{
						for(int p = 1;p <= 12; p ++)
						{
							item = ConvertFormToCalcItem(form,periodType,p);
							item.Expr = formula.Expr;
							item.Calc(this);
						}
					}
					else
					{
						item = ConvertFormToCalcItem(form,periodType,formula.Period);
						item.Expr = formula.Expr;
						item.Calc(this);
					}
					break;
			}
		}

		/// <summary>
		/// 把FormBalance对象转化为CalcItem对象。
		/// </summary>
		/// <param name="form">表示公式的describe的对象</param>
		/// <param name="periodType">期间类型</param>
		/// <param name="period">期间</param>
		/// <returns>CalcItem对象</returns>
		private CalcItem ConvertFormToCalcItem(FormConstitute form,PeriodType periodType,int period)
		{
			// Calibers are taken in order from the form, up to three; those the form lacks keep
			// CalcItem's defaults. Account and year come from the login.
			CalcItem item = new CalcItem();
			item.VersionCode = mVersionCode;
			item.ItemCode = form.ItemCode;
			item.TargetCode = form.TargetCode;
		
			item.PeriodType = periodType;
			item.Period = period;

			if(form.Calibers.Count > 0)
			{
				item.CaliberKey1 = form.Calibers[0].CaliberKey;
				item.CaliberCode1 = form.Calibers[0].CaliberCode;
			}

			if(form.Calibers.Count > 1)
			{
				item.CaliberKey2 = form.Calibers[1].CaliberKey;
				item.CaliberCode2 = form.Calibers[1].CaliberCode;
			}

			if(form.Calibers.Count > 2)
			{
				item.CaliberKey3 = form.Calibers[2].CaliberKey;
				item.CaliberCode3 = form.Calibers[2].CaliberCode;
			}

			item.AccountID = GetLoginData().AccountID;
			item.YearID = GetLoginData().YearID;

			return item;
		}

		/// <summary>
		/// 计算详细式公式
		/// </summary>
		/// <param name="formula">公式对象 深度</param>
		/// <param name="periodType">期间类型</param>
		private void CalcDetailFormula(BudgetFormula formula,PeriodType periodType)
		{
			// Uses the same period layout as CalcNotDetailFormula, but the formula's own calibers
			// and expression, so no form is needed.
			CalcItem item;
			switch (periodType)
			{
				case PeriodType.NotPeriod:
				case PeriodType.Year:
					item = ConvertFormulaToCalcItem(formula,periodType,1);
					item.Calc(this);
					break;
				case PeriodType.Season:
					if(formula.Period == 0)
					{
						for(int p = 1;p <= 4; p ++)
						{
							item = ConvertFormulaToCalcItem(formula,periodType,p);
							item.Calc(this);
						}
					}
					else
					{
						item = ConvertFormulaToCalcItem(formula,periodType,formula.Period);
						item.Calc(this);
					}
					break;
				case PeriodType.Month:
					if(formula.Period == 0)
					{
						for(int p = 1;p <= 12; p ++)
						{
							item = ConvertFormulaToCalcItem(formula,periodType,p);
							item.Calc(this);
						}
					}
					else
					{
						item = ConvertFormulaToCalcItem(formula,periodType,formula.Period);
						item.Calc(this);
					}
					break;
			}
		}

		/// <summary>
		/// 把BusinessFormula对象转化为CalcItem对象
		/// </summary>
		/// <param name="formula">BusinessFormula对象</param>
		/// <param name="periodType">期间类型</param>
		/// <param name="period">期间</param>
		/// <returns>CalcItem</returns>
		private CalcItem ConvertFormulaToCalcItem(BudgetFormula formula,PeriodType periodType,int period)
		{
			// Copies all three caliber pairs and the expression straight from the formula, along
			// with the version, account and year.
			CalcItem item = new CalcItem();
			item.VersionCode = mVersionCode;
			item.ItemCode = formula.ItemCode;
			item.TargetCode = formula.TargetCode;

			item.PeriodType = periodType;
			item.Period = period;

			item.CaliberKey1 = formula.CaliberKey1;
			item.CaliberCode1 = formula.CaliberCode1;
			item.CaliberKey2 = formula.CaliberKey2;
			item.CaliberCode2 = formula.CaliberCode2;
			item.CaliberKey3 = formula.CaliberKey3;
			item.CaliberCode3 = formula.CaliberCode3;

			item.AccountID = GetLoginData().AccountID;
			item.YearID = GetLoginData().YearID;

            item.Expr = formula.Expr;

			return item;
		}




		#endregion
	}
}
