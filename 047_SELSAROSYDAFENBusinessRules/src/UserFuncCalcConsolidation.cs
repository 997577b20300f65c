/*
 * Returns the value of one alias column from the sample's statistics data for its categories,
 * reading the periods given through FuncsPeriod; callers set FuncsPeriod and Alias before Calc.
 * Results are cached per category-and-period key for the life of the instance. If the versioned
 * query comes back empty, Calc retries with "-" plus each category, so category 3 becomes "-3".
 * The first table that has rows and the alias column supplies the value, and "0" is returned
 * otherwise.
 */
using System;
using System.Data;
using System.Collections;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// 合并相关的取值
	/// 如合并重分类
	/// </summary>
	public class UserFuncCalcConsolidation : ICalc
	{
		DateTime[] currentPeriod;
		string[] funcsPeriod;
		string alias;
		ReportAccess reportAccess;
		Hashtable hash=new Hashtable();
		string SampleID;
		int[] CategoryID;
		VersionEnum versionEnum;
		public UserFuncCalcConsolidation(string conn,string SampleID,int CategoryID,string Period,VersionEnum versionEnum)
		{
			this.SampleID=SampleID;
			reportAccess = new ReportAccess(conn);
			// CurrentPeriod only reports this date; Calc queries with funcsPeriod, which holds a
			// null entry until it is set.
			this.currentPeriod=new DateTime[]{Convert.ToDateTime(Period)};
			funcsPeriod=new string[1];
			this.CategoryID=new int[]{CategoryID};
			this.versionEnum=versionEnum;
		}
		public UserFuncCalcConsolidation(string conn,string SampleID,int[] CategoryID, string[] Period,VersionEnum versionEnum)
		{
			this.SampleID=SampleID;
			reportAccess = new ReportAccess(conn);
			this.currentPeriod=new DateTime[Period.Length];
			funcsPeriod=new string[Period.Length];
			for(int i=0;i<Period.Length;i++)
			{
				currentPeriod[i]=Convert.ToDateTime(Period[i]);
			}
			this.CategoryID=CategoryID;
			this.versionEnum=versionEnum;
		}
		public DateTime[] CurrentPeriod
		{
			get{return currentPeriod;}
		}
		public string[] FuncsPeriod
		{
			set{funcsPeriod = value;}
		}				
		public string Alias
		{
			set{alias = value;}
		}
		
		public string Calc()
		{
			DataSet stat;
			// The alias is not part of the key, so one fetch serves every alias for the same
			// categories and periods.
			string key=CommonFunction.GetKeyByDuArray(CategoryID,funcsPeriod);
			if (hash.Contains(key))		
			{
				stat=(DataSet)hash[key];					
			}
			else
			{
				string[] version=new string[CategoryID.Length];
				string[] fix=new string[CategoryID.Length];
				for(int i=0;i<CategoryID.Length;i++)
				{
					version[i]= VersionHelper.GetVersion(CategoryID[i], versionEnum);
					fix[i]='-'+CategoryID[i].ToString();
				}
				stat=reportAccess.GetStatData(funcsPeriod,SampleID, version);
				// Only a result whose XML is exactly this empty form triggers the fallback.
				if(stat.GetXml().Equals("<NewDataSet />"))
				{
					stat=reportAccess.GetStatData(funcsPeriod,SampleID, fix);
				}
				// The fallback result is cached even when it is empty too.
				hash.Add(key,stat);
			}
			for(int i=0;i<stat.Tables.Count;i++)
			{
				if(stat.Tables[i].Rows.Count > 0)
				{
					if(stat.Tables[i].Columns.Contains(alias))
					{
						if (!(stat.Tables[i].Rows[0][alias] == DBNull.Value))
							return stat.Tables[i].Rows[0][alias].ToString();
						else
							return "0";
					}
				}
			}
			return "0";
		}			
	}
}
