/*
 * Holds one score record of the hr_pf_GradeResult table as typed values in a private hashtable,
 * and checks it against the database before it is saved. Every property reads and writes that
 * hashtable through GetAttrib and SetAttrib, using "table-column" names as keys. Check first tests
 * a numeric score against the min/max of the grade mode set for this table and index pair, then
 * calls CheckBeModified to compare timestamps on edits. Reading vGradeResult queries the grade
 * mode through IsNumberGradeMode on every access. GetRefData copies person, department, job and
 * index settings into further hashtable entries, and every SQL string passes its values through
 * SqlEscape.
 */
using System;
using ADODB;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataType;
using System.Collections;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// AutoDual exposes the public members through a dual COM interface, so COM clients can call
	/// the properties and methods directly.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class KPIScoreItem : SelsaRo.U8.HR.Common.BussinessLayer.BaseBussinessItem
	{
		private ArrayList m_pArrayList;

		/// <summary>
		/// Keys are stored upper-cased and trimmed, so "hr_pf_GradeResult-hrts" and
		/// "HR_PF_GRADERESULT-HRTS " reach the same entry; values are the typed wrappers, or absent
		/// when never set.
		/// </summary>
		Hashtable _KPIScoreAtributes = new Hashtable();

		#region	方法
		public KPIScoreItem()
		{
			// Runs in the constructor, so it has already been called before Check,
			// IsNumberGradeMode or GetRefData build a PersistBroker.
			Score.SetConnStringForVB();
		}

		/// <summary>
		/// 检查数据,整体续集控制
		/// </summary>
		/// <returns></returns>
		public override ResultInfo Check()
		{
			ResultInfo objResult = new ResultInfo(true);

			// A blank or whitespace-only score passes at once, and the timestamp check is skipped
			// as well; reading vGradeResult here already costs one grade-mode query.
			if (vGradeResult.Value.Value.Trim() == "")
				return objResult;

			Recordset objRecordset;
			Recordset objRecordsetIndex;
			string sIndexName = "";

			PersistBroker pb = new PersistBroker();
			DoubleEx decMaxValue = new DoubleEx();
			DoubleEx decMinValue = new DoubleEx();
			// m_Sql fetches the bounds of the mode whose rGradeModeType is '1' that this table and
			// index use; braces are stripped from the stored GUID text before it is compared with
			// the property values.
			string m_Sql = "";
			string m_SqlTemp = "";

			//数值型的评分方式的指标
			m_Sql = "select a.nMaxValue,a.nMinValue from hr_pf_NumMode a inner join hr_pf_grademode b on a.fk_PK_hr_pf_GradeMode=b.PK_hr_pf_GradeMode where b.PK_hr_pf_GradeMode= "+
				" (select rGradeMode from hr_pf_TableIndex " +
				" where replace(replace(cast(fk_PK_hr_pf_PfTable as char(40)),'{',''),'}','')='"+
				SqlEscape(fk_PK_hr_pf_PfTable.Value) + "' and replace(replace(cast(rStandard as char(40)),'{',''),'}','')='"+
				SqlEscape(fk_PK_hr_pf_Indexes.Value) +"') " +
				" and b.rGradeModeType='1'";


			// Any failure below (missing index row, non-numeric score, query error) replaces the
			// result with one generic failure message.
			try
			{
                //以下，主要是为了定位具体出错的指标

                m_SqlTemp = "select vStandardName from hr_pf_Indexes where PK_hr_pf_Indexes='" + SqlEscape(fk_PK_hr_pf_Indexes.Value) + "'";

                // The index name is read first so both error messages can name the index; with no
                // matching row, reading the field at EOF fails and control goes to the catch.
                objRecordsetIndex = pb.Query(m_SqlTemp);

                sIndexName = objRecordsetIndex.Fields["vStandardName"].Value.ToString();

				objRecordset = pb.Query(m_Sql);
				//当此指标记录存在时(为数值式)
				if (objRecordset != null)
				{
					// A mode that is not numeric returns no rows, so the range test is skipped and
					// only the modification check runs.
					if (objRecordset.RecordCount > 0)
					{
						decMaxValue.Value = objRecordset.Fields["nMaxValue"].Value.ToString();
						decMinValue.Value = objRecordset.Fields["nMinValue"].Value.ToString();

						//得分不在规定范围内时
						if (!((System.Convert.ToDouble(vGradeResult.Value.Value)<=System.Convert.ToDouble(decMaxValue.Value)) && (System.Convert.ToDouble(vGradeResult.Value.Value)>=System.Convert.ToDouble(decMinValue.Value))))
						{
							objResult.ISSuccess = false;
                            objResult.ErrorMessage = "指标[" + sIndexName + "]的得分不在其使用的数值式评分方式的最小值[" + decMinValue.Value + "]--最大值[" + decMaxValue.Value + "]范围内！";
						
							// Returning here means an out-of-range score reports only the range
							// error, never the modification check.
							return objResult;
						}
					}

					objRecordset.Close();
				}
				//检查此记录是否被外部修改过
                objResult = CheckBeModified(sIndexName);
			}
			catch(Exception eEx)
			{
				objResult.ISSuccess = false;
				objResult.ErrorMessage = "校验使用数值型评分方式的指标时出错！";
			}
			return objResult;
		}
		/// <summary>
		/// 检查此记录是否在修改之前已被外部修改过
		/// </summary>
		/// <returns></returns>
		private ResultInfo CheckBeModified(string strIndexName)
		{
			ResultInfo objResult = new ResultInfo(true);
			Recordset objRecordset;
			string sSql = "";

			PersistBroker pb = new PersistBroker();

			//对于更新的情况在检查是否已在外部修改了
			if (DataType == DataExistType.dcEdit)
			{
				// Only edited rows are checked: the row is looked up by key together with its hrts
				// value, rendered through a money conversion, equal to TimeFlag; if hrts has
				// changed since the item was loaded, no row matches.
				sSql = "select 1 from hr_pf_GradeResult where PK_hr_pf_GradeResult = '"+SqlEscape(ObjectGUID.Value)+"' and convert(char,convert(money,hrts),2) = convert(money,'"+SqlEscape(TimeFlag.Value)+"')";

				try
				{
					objRecordset = pb.Query(sSql);

					// EOF and BOF both true means the recordset is empty, so the row has changed
					// or is gone.
					if (objRecordset.EOF && objRecordset.BOF)	//表示记录不存在了
					{
						objResult.ISSuccess = false;
						objResult.ErrorMessage = "指标["+strIndexName+"]的得分已经修改,不能更新该记录";
					}
				}
				catch (Exception e)
				{
					objResult.ISSuccess = false;
					objResult.ErrorMessage = "查询指标得分是否被外部修改时出错！";
				}
			}
			return objResult;
		}

		/// <summary>
		/// 校验单个单元
		/// </summary>
		/// <param name="CellName"></param>
		/// <param name="CellValue"></param>
		/// <returns></returns>
		public override SelsaRo.U8.HR.Common.ResultInfo CheckCell(string CellName,object CellValue)
		{
			// Every cell value is accepted; all checking happens in Check.
			ResultInfo objResult = new ResultInfo(true);

			return objResult;
		}
		#endregion

		#region 属性

		/// <summary>
		/// 时间戳
		/// </summary>
		public override StringEX TimeFlag
		{
			get
			{
				// Holds the row's hrts value as loaded; CheckBeModified compares it with the
				// current database value.
				return (StringEX)GetAttrib("hr_pf_GradeResult-hrts");
			}
			set
			{
				SetAttrib("hr_pf_GradeResult-hrts",value);
			}
		}
		/// <summary>
		/// 指定的主键属性
		/// </summary>
		public override GuidEX ObjectGUID
		{
			get
			{
				// Row key used by the modification query in CheckBeModified.
				return (GuidEX)GetAttrib("hr_pf_GradeResult-PK_hr_pf_GradeResult");
			}
			set
			{
				SetAttrib("hr_pf_GradeResult-PK_hr_pf_GradeResult",value);
			}
		}

		/// <summary>
		/// 方案名
		/// </summary>
		public GuidEX fk_PK_hr_pf_Plan
		{
			get
			{
				return (GuidEX)GetAttrib("hr_pf_GradeResult-fk_PK_hr_pf_Plan");
			}
			set
			{
				SetAttrib("hr_pf_GradeResult-fk_PK_hr_pf_Plan",value);
			}
		}

		/// <summary>
		/// 考核表名
		/// </summary>
		public GuidEX fk_PK_hr_pf_PfTable
		{
			get
			{
				return (GuidEX)GetAttrib("hr_pf_GradeResult-fk_PK_hr_pf_PfTable");
			}
			set
			{
				SetAttrib("hr_pf_GradeResult-fk_PK_hr_pf_PfTable",value);
			}
		}

		/// <summary>
		/// 指标名
		/// </summary>
		public GuidEX fk_PK_hr_pf_Indexes
		{
			get
			{
				return (GuidEX)GetAttrib("hr_pf_GradeResult-fk_PK_hr_pf_Indexes");
			}
			set
			{
				SetAttrib("hr_pf_GradeResult-fk_PK_hr_pf_Indexes",value);
			}
		}

		/// <summary>
		/// 相关性
		/// </summary>
		public StringEX nDependence
		{
			get
			{
				return (StringEX)GetAttrib("hr_pf_GradeResult-nDependence");
			}
			set
			{
				SetAttrib("hr_pf_GradeResult-nDependence",value);
			}
		}
		/// <summary>
		/// 获得人员号
		/// </summary>
		public StringEX cPsn_Num
		{
			get
			{
				return (StringEX)GetAttrib("hr_pf_GradeResult-cPsn_Num");
			}
			set
			{
				SetAttrib("hr_pf_GradeResult-cPsn_Num",value);
			}
		}
		/// <summary>
		/// 获得部门编码
		/// </summary>
		public StringEX cDepCode
		{
			get
			{
				return (StringEX)GetAttrib("hr_pf_GradeResult-cDepCode");
			}
			set
			{
				SetAttrib("hr_pf_GradeResult-cDepCode",value);
			}
		}

		/// <summary>
		/// 得分
		/// </summary>
		public IScore vGradeResult
		{
			get
			{
				// The query in IsNumberGradeMode is built from fk_PK_hr_pf_Indexes and
				// fk_PK_hr_pf_PfTable, not from the argument; LevelScore is chosen only when the
				// mode type is '2', while no row, any other type or a query error all give
				// NumberScore.
				if (IsNumberGradeMode(this.ObjectGUID).ISSuccess)
				{
					NumberScore oNumScore = new NumberScore();

					oNumScore.Value = (StringEX)GetAttrib("hr_pf_GradeResult-vGradeResult");
					
					return oNumScore;
				}
				else
				{
					LevelScore oLevelScore = new LevelScore();
					oLevelScore.Value = (StringEX)GetAttrib("hr_pf_GradeResult-vGradeResult");
						
					return oLevelScore;
				}
			}
			set
			{
				// Stores the inner value, so the getter wraps the same stored value again in
				// whichever score type fits the mode.
				this.SetAttrib("hr_pf_GradeResult-vGradeResult",value.Value);
			}
		}

		/// <summary>
		/// 折算后得分
		/// </summary>
		public DoubleEx nGradeResult
		{
			get
			{
				// Only the stored value; GetnGradeResult computes a converted score but does not
				// write it here.
				return (DoubleEx)GetAttrib("hr_pf_GradeResult-nGradeResult");
			}
			set
			{
				SetAttrib("hr_pf_GradeResult-nGradeResult",value);
			}
		}
		#endregion

		#region 方法

		/// <summary>
		/// 得到是否是数值式评分方式
		/// </summary>
		/// <param name="_guid"></param>
		/// <returns></returns>
		public ResultInfo IsNumberGradeMode(GuidEX _guid)
		{
			// ISSuccess true means numeric, and ErrorMessage is reused to carry the grade mode key
			// instead of an error text.
			ResultInfo objResult = new ResultInfo(true);		//相当于ISNumbrGrademode
			Recordset objRecordset;

			PersistBroker pb = new PersistBroker();

			// Unlike the query in Check, this compares rStandard and fk_PK_hr_pf_pftable directly,
			// without stripping braces.
			string sSql = "select rGradeModeType,PK_hr_pf_GradeMode from hr_pf_GradeMode where PK_hr_pf_GradeMode=(select rGradeMode from hr_pf_TableIndex where rStandard='"+
				SqlEscape(this.fk_PK_hr_pf_Indexes.Value) + "' and fk_PK_hr_pf_pftable='"+ SqlEscape(this.fk_PK_hr_pf_PfTable.Value) + "')";

			try
			{
				objRecordset = pb.Query(sSql);

				//当此指标记录存在时
				if (objRecordset != null)
				{
					if (objRecordset.RecordCount > 0)
					{
						// Trace: type "1" leaves true, "2" sets false, and any other value keeps
						// the initial true.
						if (objRecordset.Fields["rGradeModeType"].Value.ToString() == "1")	//数值型
						{
							objResult.ISSuccess = true;
						}
						else if (objRecordset.Fields["rGradeModeType"].Value.ToString() == "2")//等级型
						{
							objResult.ISSuccess = false;
						}
                        // Callers read the grade mode key from ErrorMessage, whichever type was
                        // found.
                        objResult.ErrorMessage = objRecordset.Fields["PK_hr_pf_GradeMode"].Value.ToString();
                      
					}
				
					objRecordset.Close();
				}
			}
			catch(Exception eEx)
			{
				// A query error is only written to the console, and the method returns success,
				// which means numeric.
				System.Console.WriteLine("判断是否为数值式评分方式时出错！");
			}

			return objResult;
		}

		/// <summary>
		/// 通过属性名获得属性值
		/// </summary>
		/// <param name="AttribName"></param>
		/// <returns></returns>
		public override ExtendDataType GetAttrib(string AttribName)
		{
			// An attribute never set returns null, and the cast of null succeeds, so the typed
			// properties can also return null.
			return (ExtendDataType)this.GetAttribFromHashTable(AttribName);
		}
		/// <summary>
		/// 通过名字设置值
		/// </summary>
		/// <param name="AttribName"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		public override BoolEx SetAttrib(string AttribName,object Value)
		{
			
			// Callers get null back, not a success flag.
			this.SetAttribToHashTable(AttribName,Value);
			return null;
		}

		/// <summary>
		/// 取得折算后分数
		/// </summary>
		/// <param name="sTableType">考核表类型</param>
		/// <param name="sPsnOrDepCode">人员编码或部门编码</param>
		/// <returns></returns>
		public DoubleEx GetnGradeResult(string sTableType, string sPsnOrDepCode)
		{
				// 取得分数类
			ScoreRank objScoreRank = ScoreRankFactory.GetScoreRank(
				this.fk_PK_hr_pf_PfTable.Value,
				sTableType,
				this.fk_PK_hr_pf_Indexes.Value,
				sPsnOrDepCode,
				this.vGradeResult.Value.Value);
			// The factory picks a ScoreRank from the table, table type, index, person or
			// department code and the raw score, and ToPercentScore gives the converted result.
			double dblResult = objScoreRank.ToPercentScore();
			return new DoubleEx(dblResult);

		}

		/// <summary>
		/// 获取属性列表
		/// </summary>
		/// <returns></returns>
		public override ArrayList GetAttribNameList()
		{
			// Attribute names come from the base class's list for the hr_pf_GradeResult table.
			return this.GetTableAttribNameList("hr_pf_GradeResult");
		}

		#region 临时键值块


		/// <summary>
		/// 取得指定属性字段值
		/// </summary>
		/// <param name="AttribName"></param>
		/// <returns></returns>
		public	object	GetAttribFromHashTable(string AttribName)
		{
			// Same key normalization as SetAttribToHashTable, so lookups ignore case and
			// surrounding spaces.
			if(_KPIScoreAtributes.ContainsKey(AttribName.ToUpper().Trim()))
			{
				return _KPIScoreAtributes[AttribName.ToUpper().Trim()];
			}
				return null;
		}

		/// <summary>
		/// 设置属性字段值
		/// </summary>
		/// <param name="AttribName"></param>
		/// <param name="Instance"></param>
		public	void	SetAttribToHashTable(string AttribName,object Instance)
		{
			if(_KPIScoreAtributes==null)
				_KPIScoreAtributes = new Hashtable();

			// Hashtable.Add throws on an existing key, so the old entry is removed first and
			// setting a name twice overwrites it.
			if(_KPIScoreAtributes.ContainsKey(AttribName.ToUpper().Trim()))
			{
				_KPIScoreAtributes.Remove(AttribName.ToUpper().Trim());
			}
			_KPIScoreAtributes.Add(AttribName.ToUpper().Trim(),Instance);
			
		}
		#endregion


		/// <summary>
		/// 取得参照值
		/// </summary>
		public void GetRefData()
		{
			
			Recordset objRecordset;
			string sSql = "";
			PersistBroker pb=new PersistBroker();
			//获得部门
			if(!this.cPsn_Num.IsNull)
			{
				// 设置部门名称
				sSql = "select hr_hi_person.cpsn_name,department.cDepName from hr_hi_person,department where hr_hi_person.cdept_num=department.cdepcode and hr_hi_person.cpsn_num='"+SqlEscape(this.cPsn_Num.Value)+"'";

				objRecordset = pb.Query(sSql);
				if(objRecordset.EOF)
				{
					// The key named cDept_Num receives the department name, not its code.
					this.SetAttrib("hr_hi_person-cDept_Num",new StringEX());
				}
				else
				{
					this.SetAttrib("hr_hi_person-cDept_Num",new StringEX(objRecordset.Fields["cDepName"].Value.ToString().Trim()));
				}
				objRecordset.Close();

				// 设置职位
				sSql = "select hr_om_job.vjobname , hr_hi_jobinfo.cjobcode from hr_om_job, hr_hi_jobInfo where  hr_hi_jobinfo.cjobcode=hr_om_job.cjobcode  and hr_hi_jobinfo.cpsn_num='"+SqlEscape(this.cPsn_Num.Value)+"'";
				objRecordset = pb.Query(sSql);
				if(objRecordset.EOF)
				{
					this.SetAttrib("hr_hi_jobInfo-cjobcode",new StringEX());
				}
				else
				{
					// The key named cjobcode receives the job name (vjobname); with several job
					// rows, the first one is used.
					this.SetAttrib("hr_hi_jobInfo-cjobcode",new StringEX(objRecordset.Fields["vjobname"].Value.ToString().Trim()));
				}
				objRecordset.Close();
			}

			// The left joins keep the index row when no top index or index definition matches;
			// their fields come back as DBNull, which ToString turns into empty strings.
			sSql = "select a.nStandardPower,a.rGradeMode,a.vGradeStd,a.bBrowse,a.bDetail,a.rIndexType,a.vDependName,"+
				"b.rTopStandard,b.nTopStardardPower,c.vStandardDef from hr_pf_tableindex as a left join hr_pf_ttopindex as b"+
				" on a.rTopIndex=b.PK_hr_pf_TTopIndex left join hr_pf_indexes as c on a.rStandard=c.PK_hr_pf_indexes"+
				" where  a.rStandard='"+SqlEscape(this.fk_PK_hr_pf_Indexes.Value)+"'"+
				" and a.fk_PK_hr_pf_pftable='"+SqlEscape(this.fk_PK_hr_pf_PfTable.Value)+"'";
			objRecordset = pb.Query(sSql);
			// With no settings row, every key is still set to an empty typed value, so later
			// GetAttrib calls find them.
			if(objRecordset.EOF)
			{
				this.SetAttrib("hr_pf_ttopindex-rTopStandard",new StringEX());
				this.SetAttrib("hr_pf_ttopindex-nTopStardardPower",new DoubleEx());
				this.SetAttrib("hr_pf_TableIndex-nStandardPower",new DoubleEx());
				this.SetAttrib("hr_pf_TableIndex-rIndexType",new StringEX());
				this.SetAttrib("hr_pf_TableIndex-rGradeMode",new StringEX());
				this.SetAttrib("hr_pf_TableIndex-vGradeStd",new StringEX());
				this.SetAttrib("hr_pf_TableIndex-bBrowse",new BoolEx());
				this.SetAttrib("hr_pf_TableIndex-vDependName",new StringEX());
				this.SetAttrib("hr_pf_Indexes-vStandardDef",new StringEX());
			}
			else
			{
				this.SetAttrib("hr_pf_ttopindex-rTopStandard",new StringEX(objRecordset.Fields["rTopStandard"].Value.ToString().Trim()));
				this.SetAttrib("hr_pf_ttopindex-nTopStardardPower",new DoubleEx(objRecordset.Fields["nTopStardardPower"].Value.ToString().Trim()));
				this.SetAttrib("hr_pf_TableIndex-nStandardPower",new DoubleEx(objRecordset.Fields["nStandardPower"].Value.ToString().Trim()));
				this.SetAttrib("hr_pf_TableIndex-rIndexType",new StringEX(objRecordset.Fields["rIndexType"].Value.ToString().Trim()));
				this.SetAttrib("hr_pf_TableIndex-rGradeMode",new StringEX(objRecordset.Fields["rGradeMode"].Value.ToString().Trim()));
				this.SetAttrib("hr_pf_TableIndex-vGradeStd",new StringEX(objRecordset.Fields["vGradeStd"].Value.ToString().Trim()));
				this.SetAttrib("hr_pf_TableIndex-bBrowse",new BoolEx(objRecordset.Fields["bBrowse"].Value.ToString().Trim()));
				this.SetAttrib("hr_pf_TableIndex-vDependName",new StringEX(objRecordset.Fields["vDependName"].Value.ToString().Trim()));
				this.SetAttrib("hr_pf_Indexes-vStandardDef",new StringEX(objRecordset.Fields["vStandardDef"].Value.ToString().Trim()));
			}
			objRecordset.Close();
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		/// <param name="sValue"></param>
		/// <returns></returns>
		private static string SqlEscape(string sValue)
		{
			// Single quotes are doubled for SQL literals, so O'Neil becomes O''Neil; null passes
			// through unchanged.
			return sValue == null ? null : sValue.Replace("'", "''");
		}
		#endregion
	}
}
