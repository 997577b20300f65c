/*
 * Returns the value of one alias column summed over a list of firms, where each firm is weighted
 * by how many times it appears in the list. Callers set FuncsPeriod and Alias before Calc. Calc
 * fetches the per-firm rows, SumDataSet collapses them into one decimal row, and that row is
 * cached per firm-and-period key. Sum does the same work but returns a column-name-to-text
 * dictionary.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// 常用的外部函数汇总
	/// 1、原样取数,计算时从服务器端取得
	/// </summary>
	public class UserFuncCalcTotal : ICalc
	{
		DateTime[] currentPeriod;
		string[] funcsPeriod;
		string alias;
		ReportAccess reportAccess;
		Hashtable hash=new Hashtable();
		string SampleID;
		string[] firmCodeList;
		public UserFuncCalcTotal(string conn,string SampleID,string[] firmCodeList, string Period)
		{
			this.SampleID=SampleID;
			reportAccess = new ReportAccess(conn);
			this.currentPeriod=new DateTime[]{Convert.ToDateTime(Period)};
			funcsPeriod=new string[1];
			this.firmCodeList=firmCodeList;		
		}
		public UserFuncCalcTotal(string conn,string SampleID,string[] firmCodeList, string[] Period)
		{
			this.SampleID=SampleID;
			reportAccess = new ReportAccess(conn);
			this.currentPeriod=new DateTime[Period.Length];
			funcsPeriod=new string[Period.Length];
			for(int i=0;i<Period.Length;i++)
			{
				currentPeriod[i]=Convert.ToDateTime(Period[i]);
			}
			this.firmCodeList=firmCodeList;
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

		/// <summary>
		/// Example: list {A,B,A} with rows A=10 and B=5 gives 10*2 + 5*1 = 25. The column-0 value
		/// of each row must be one of the list's codes, or the count lookup is null and the cast
		/// throws.
		/// </summary>
		private StringDictionary Sum(DataSet ds, string[] firmCodeList)
		{
			StringDictionary sData = new StringDictionary();
			
			Hashtable hashSampleCount = new Hashtable();
			for(int i=0;i<firmCodeList.Length;i++)
			{
				if (hashSampleCount.Contains(firmCodeList[i]))
				{
					hashSampleCount[firmCodeList[i]]=(int)hashSampleCount[firmCodeList[i]]+1;
				}
				else
				{
					hashSampleCount[firmCodeList[i]]=1;
				}
			}
			// Removes these four columns from the passed DataSet, throwing if any is absent, then
			// removes whatever column is now at index 1; column 0 must hold the firm code.
			ds.Tables[0].Columns.Remove("Grade");
			ds.Tables[0].Columns.Remove("ModeType");
			ds.Tables[0].Columns.Remove("ModeID");
			ds.Tables[0].Columns.Remove("SurfaceID");
			ds.Tables[0].Columns.Remove(ds.Tables[0].Columns[1].ColumnName);
			for(int i=1;i<ds.Tables[0].Columns.Count;i++)
			{
				decimal v = 0;
				for(int j=0;j<ds.Tables[0].Rows.Count;j++)
				{					
					// Empty text counts as 0; any other value must parse as a decimal.
					string tmp = Common.Util.SYDAFENString.ToString(ds.Tables[0].Rows[j][i]);
					tmp = tmp==string.Empty?"0":tmp;
					v += decimal.Parse(tmp)*(int)(hashSampleCount[ds.Tables[0].Rows[j][0]]);
				}
				sData.Add(ds.Tables[0].Columns[i].ColumnName,v.ToString());
			}
			return sData;
		}
		/// <summary>
		/// Same weighted sum as Sum, but produces a one-row SampleData table with a decimal column
		/// per item.
		/// </summary>
		private DataSet SumDataSet(DataSet ds, string[] firmCodeList)
		{
			DataSet sData = new DataSet();
			sData.Tables.Add("SampleData");
			DataRow aRow=sData.Tables[0].NewRow();
			Hashtable hashSampleCount = new Hashtable();
			for(int i=0;i<firmCodeList.Length;i++)
			{
				if (hashSampleCount.Contains(firmCodeList[i]))
				{
					hashSampleCount[firmCodeList[i]]=(int)hashSampleCount[firmCodeList[i]]+1;
				}
				else
				{
					hashSampleCount[firmCodeList[i]]=1;
				}
			}
			ds.Tables[0].Columns.Remove("Grade");
			ds.Tables[0].Columns.Remove("ModeType");
			ds.Tables[0].Columns.Remove("ModeID");
			ds.Tables[0].Columns.Remove("SurfaceID");
			ds.Tables[0].Columns.Remove(ds.Tables[0].Columns[1].ColumnName);
			for(int i=1;i<ds.Tables[0].Columns.Count;i++)
			{
				decimal v = 0;
				for(int j=0;j<ds.Tables[0].Rows.Count;j++)
				{					
					string tmp = Common.Util.SYDAFENString.ToString(ds.Tables[0].Rows[j][i]);
					tmp = tmp==string.Empty?"0":tmp;
					v += decimal.Parse(tmp)*(int)(hashSampleCount[ds.Tables[0].Rows[j][0]]);
				}
				sData.Tables[0].Columns.Add(ds.Tables[0].Columns[i].ColumnName,typeof(decimal));
				aRow[ds.Tables[0].Columns[i].ColumnName]=v;
			}
			sData.Tables[0].Rows.Add(aRow);
			// Marks the row as unchanged.
			sData.AcceptChanges();
			return sData;
		}
		public string Calc()
		{
			DataSet stat;
			// The alias is not part of the key, so one fetch serves every alias for the same firms
			// and periods.
			string key=CommonFunction.GetKeyByDuArray(firmCodeList,funcsPeriod);

			if (hash.Contains(key))		
			{
				stat=(DataSet)hash[key];					
			}
			else
			{
				stat=SumDataSet(reportAccess.GetSimpleFirmData(funcsPeriod,SampleID, firmCodeList),firmCodeList);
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
