/*
 * Loads coding rules from the database at construction and uses them to find a hierarchical code's
 * level, parent and ancestors. Rules come from three queries run in a fixed order and are kept in
 * one list searched by key. A rule is a sequence of segment lengths, and a code's weighted length
 * must equal a running total of those lengths, with characters above 255 counted as two.
 * GetParentCode drops the last segment, and GetAncestorCodes repeats that until level one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using System.Collections;

namespace SELSARO.U8.Budget.Common.Data
{
	/// <summary>
	/// Summary description for CodingRuleManager.
	/// </summary>
	public class CodingRuleManager
	{
		private ArrayList m_ruleList;
		private string m_strConn;
		public CodingRuleManager(string connStr)
		{
			m_strConn=connStr;
			m_ruleList=new ArrayList();
			LoadRules();
		}

		/// <summary>
		/// Order matters: BG_CodeRule rows go in first, then GradeDef rules for changeable
		/// archives, then fitem rules, and GetRule returns the first match. Any failure becomes an
		/// AppException carrying only the message, and the connection is closed in finally.
		/// </summary>
		private void LoadRules()
		{
			SqlConnection conn=new SqlConnection(m_strConn);
			try
			{
				conn.Open();
				//取码表中的编码规则
				string strSql="select * from BG_CodeRule";
				SqlCommand comm=new SqlCommand(strSql,conn);
				SqlDataReader dr=comm.ExecuteReader();
				while(dr.Read())
				{
					string strKey=(string)dr["cObjectKey"];
					string strRule=(string)dr["cRule"];
					CodingRule rule=new CodingRule(strKey,strRule);
					m_ruleList.Add(rule);
				}
				dr.Close();

				//取变动的档案关键字
				strSql="select cCaliberKey from BG_CaliberType where bSort=1";	//变动的档案都存放在bSort=1列上
				comm.CommandText=strSql;
				SqlDataAdapter da=new SqlDataAdapter(comm);
				DataTable dt=new DataTable();
				da.Fill(dt);

				//取变动档案的编码规则关键字
				ArchiveConfig config=new ArchiveConfig();
				strSql="";
				int nParamIndex=0;
				foreach(DataRow dRow in dt.Rows)
				{
					string strArcKey=dRow["cCaliberKey"].ToString();
					string strCodeRuleKey=config.GetCodeRuleKeyWord(strArcKey);
					// Builds one parameter per archive, such as @keyword0 and @keyword1, joined by
					// union. The trailing union is cut below; with no archives, LastIndexOf gives
					// -1 and the query is skipped.
					string strParamName="@keyword"+nParamIndex;
					strSql+="select keyword,codingrule from GradeDef where keyword="+strParamName+" union ";
					da.SelectCommand.Parameters.AddWithValue(strParamName,strCodeRuleKey);
					nParamIndex++;
				}
				int nPos=strSql.LastIndexOf("union");
				if(nPos>=0)
				{
					strSql=strSql.Substring(0,nPos);
					DataTable dt1=new DataTable();
					da.SelectCommand.CommandText=strSql;
					da.Fill(dt1);
					foreach(DataRow dRow in dt1.Rows)
					{
						string strKey=(string)dRow["keyword"];
						string strRule=(string)dRow["codingrule"];
						CodingRule rule=new CodingRule(strKey,strRule);
						m_ruleList.Add(rule);
					}
				}
				// The same command is reused for the fitem query, so leftover parameters are
				// removed first.
				da.SelectCommand.Parameters.Clear();

				//取编码规则
				DataTable dt2=new DataTable();
				da.SelectCommand.CommandText="select citem_class,crule from fitem";
				da.Fill(dt2);
				foreach(DataRow dRow in dt2.Rows)
				{
					string strKey=(string)dRow["citem_class"];
					string strRule=(string)dRow["crule"];
					CodingRule rule=new CodingRule(strKey,strRule);
					m_ruleList.Add(rule);
				}
			}
			catch(Exception ex)
			{
				throw new AppException(ex.Message);
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Characters above 255 count as two, so 01 has length 2 while a code of one such character
		/// plus 01 has length 4.
		/// </summary>
		private int GetCodeLength(string sText)
		{
			int iLen=0;	            
			for (int i = 0;i<sText.Length;i++)
			{
				if ((char)(sText[i]) > 255)
				{
					iLen += 2;
				}
				else
				{
					iLen++;
				}
			}
			return iLen;
		}
	
		/// <param name="sKey">关键字</param>
		/// <returns>若找不到相应的编码规则,则抛出异常</returns>
		public int[] GetRule(string sKey)
		{
			// Keys compare case-insensitively and the first match wins, so an earlier source
			// overrides a later duplicate.
			for(int i=0;i<m_ruleList.Count;i++)
			{
				CodingRule rule=(CodingRule)m_ruleList[i];
				if(rule.Key.ToLower()==sKey.ToLower())
				{
					return rule.Rule;
				}
			}
			throw new AppException("编码关键字错误");
		}

		public int GetCodingGrade(string sKey,string code)
		{
			// With rule [2,2,3], a code of length 4 is grade 2 and one of length 7 is grade 3.
			// Length 5 matches no running total and throws.
			int len=GetCodeLength(code);
			int[] rule=GetRule(sKey);
			int n=0;			
			for(int i=0;i<rule.Length;i++)
			{
				n+=rule[i];
				if(n==len)
					return (i+1);
			}
			throw new AppException("非法编码");
		}
		
		public string GetParentCode(string sKey,string code)
		{
			// Grade 1 has no parent and yields null, which ends the loop in GetAncestorCodes.
			int g0 =GetCodingGrade(sKey,code);
			if(g0==1)
				return null;
			int[] rule=GetRule(sKey);
			// Removes the last segment. The weighted length is converted to a character index
			// before Substring, so codes with wide characters are cut at the right place.
			int n=GetCodeLength(code)-rule[g0-1];
			// For example, rule [2,2,2] and code 010203 give grade 3 and n = 6 - 2 = 4. The loop
			// stops at index 4, returning 0102.
			int i=0;
			for(int w=0;w<n&&i<code.Length;i++)
				w+=(code[i]>255)?2:1;
			return code.Substring(0,i);
		}

		public string[] GetAncestorCodes(string sKey,string code)
		{
			// Ancestors are listed nearest first, so 010203 gives 0102 then 01, and a grade-1 code
			// gives an empty array.
			ArrayList list=new ArrayList();
			string s=this.GetParentCode(sKey,code);
			while(s!=null)
			{
				list.Add(s);
				s=GetParentCode(sKey,s);
			}
			string[] codes=new string[list.Count];
			list.CopyTo(codes);
			return codes;
		}


	}
}
