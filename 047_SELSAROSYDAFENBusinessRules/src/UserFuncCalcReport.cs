/*
 * Returns the value of one alias column from a single firm's data for the first period in
 * FuncsPeriod, which callers set together with Alias before Calc. Each fetched DataSet is cached
 * by that period.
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
	/// 常用的外部函数汇总
	/// 1、原样取数,计算时从服务器端取得
	/// </summary>
	public class UserFuncCalcReport : ICalc
	{
		DateTime[] currentPeriod;
		string[] funcsPeriod;
		string alias;
		ReportAccess reportAccess;
		Hashtable hash=new Hashtable();
		string SampleID;
		string firmCode;
		public UserFuncCalcReport(string conn,string SampleID,string firmCode, string Period)
		{
			this.SampleID=SampleID;
			this.firmCode=firmCode;
			this.currentPeriod=new DateTime[]{Convert.ToDateTime(Period)};
			funcsPeriod=new string[1];
			reportAccess = new ReportAccess(conn);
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
			// Only funcsPeriod[0] is read; any further periods are ignored.
			if (hash.Contains(funcsPeriod[0]))		
			{
				stat=(DataSet)hash[funcsPeriod[0]];					
			}
			else
			{
				// This reads the single unit's individually reported figures, version 0.
				stat=reportAccess.GetSimpleData(funcsPeriod[0],SampleID,new string[]{firmCode},0);
				hash.Add(funcsPeriod[0],stat);
			}
			// The first table with rows and the alias column decides; a DBNull value or no match
			// returns "0".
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
