/*
 * Represents a word-evaluation item on the common business-item base, and its one working method
 * deletes rows from hr_pf_WordScore. DelWordEvaluation builds a single DELETE statement keyed by
 * the performance table key and optionally narrowed to a list of person or department codes. It
 * runs the statement through a PersistBroker and reports the outcome as a ResultInfo. Every value
 * placed inside quotes in the SQL text first passes through QuoteSql.
 */
using System;
using System.Collections;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// 对应于表hr_pf_WordEvaluation，考核表内容评核信息表
	/// </summary>
	public class WordEvaluation:BaseBussinessItem
	{
		#region 构造函数
		public WordEvaluation()
		{
		}
		#endregion

		#region 字段及属性

		#endregion
    
		#region IBussinessItem 成员
		public override ResultInfo Check()
		{
			return null;
		}

		public override ResultInfo CheckCell(string CellName, object CellValue)
		{
			return null;
		}

		public override ExtendDataType GetAttrib(string AttribName)
		{
			return null;
		}

		public override ArrayList GetAttribNameList()
		{
			return null;
		}

		public override BoolEx SetAttrib(string AttribName, object Value)
		{
			return null;
		}
		#endregion

        public StringEX EvaluationWord
        {
            get 
            {
                return null;//对评核对象的评语或评核结论
            }
            set
            {
            }
        }

        public BoolEx SubmitState
        {
            get 
            {
                return null;//提交标志，0：未提交；1：已提交；
            }
            set
            {
            }
        }

        /// <summary>
        /// 设置计算分数的公式
        /// </summary>
        public IScore CalScore
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// 添加评核记录
        /// </summary>
        /// <param name="Rec">评核记录</param>
        /// <returns>添加成功或失败</returns>
        public BoolEx AddScoreRecord(EvaluateItem Rec)
        {
            return null;
        }

        /// <summary>
        /// 删除评核记录
        /// </summary>
        /// <param name="Score">评核记录</param>
        /// <returns>删除成功或失败</returns>
        public BoolEx RemoveScoreRecord(EvaluateItem Score)
        {
            return null;
        }

        /// <summary>
        /// 更新评核记录
        /// </summary>
        /// <param name="Score"></param>
        /// <returns></returns>
        public BoolEx UpdateRecord(EvaluateItem Score)
        {
            return null;
        }

        /// <summary>
        /// 生成考核表内容评核信息表信息，用于人员、部门的初始化，
        /// 用于初始化对所有被考核人、被考核部门生成内容评核信息表
        /// </summary>
        /// <param name="_fk_PK_hr_pf_Plan">关联绩效方案表的主键</param>
        /// <param name="_fk_PK_hr_pf_PfTable">关联绩效考核表的主键</param>
        /// <param name="_PsnOrDepCode">人员编码或部门编码</param>
        /// <param name="_IsDepartment">是否为部门数据</param>
        /// <returns>返回初始化成功或失败</returns>
        public ResultInfo AddWordEvaluation(GuidEX _fk_PK_hr_pf_Plan, GuidEX _fk_PK_hr_pf_PfTable, StringEX _PsnOrDepCode, bool _IsDepartment)
        {
            return new ResultInfo(true);
        }

        /// <summary>
        /// 删除考核表内容评核信息表信息，用于人员、部门的撤消勾选，
        /// 用于撤消对所有被考核人、被考核部门生成内容评核信息表
        /// </summary>
        /// <param name="_fk_PK_hr_pf_PfTable">关联绩效考核表的主键</param>
        /// <param name="_PsnOrDepCodeCol">人员编码或部门编码列表</param>
        /// <param name="_IsDepartment">是否为部门数据</param>
        /// <returns>返回撤消成功或失败</returns>
        public ResultInfo DelWordEvaluation(GuidEX _fk_PK_hr_pf_PfTable, ArrayList _PsnOrDepCodeCol, bool _IsDepartment)
        {
            // Starts as success, so a blank or null table key returns success without touching the
            // database.
            ResultInfo objResult = new ResultInfo(true);
            PersistBroker pb = new PersistBroker();
            string sSql = "";
            string sBuff = "";
            // Both the null check and the trimmed-empty check must pass before any SQL is built; a
            // key of spaces counts as missing.
            if(_fk_PK_hr_pf_PfTable!=null && _fk_PK_hr_pf_PfTable.Value.Trim()!="")
            {
                sSql = "Delete hr_pf_WordScore where fk_PK_hr_pf_PfTable ='" + QuoteSql(_fk_PK_hr_pf_PfTable.Value) + "'";
                // An empty code list adds no filter, so every hr_pf_WordScore row of that table is
                // deleted. The list itself must not be null, and each element must be a StringEX,
                // because the casts below run outside the try block.
                if(_PsnOrDepCodeCol.Count>0)
                {
                    // The flag chooses the filter column: person codes match cPsn_Num, department
                    // codes match cDepCode.
                    if (_IsDepartment == false)
                    {
                        sSql += " and cPsn_Num in (";
                    }
                    else
                    {
                        sSql += " and cDepCode in (";
                    }

                    // The first code is written without a leading comma and later codes are
                    // prefixed by one. For codes 01 and 02 the filter becomes " and cPsn_Num in
                    // ('01','02')".
                    sBuff = "'" + QuoteSql(((StringEX)_PsnOrDepCodeCol[0]).Value) + "'";
                    for (int i = 1; i < _PsnOrDepCodeCol.Count; i++)
                    {
                        sBuff += ",'" + QuoteSql(((StringEX)_PsnOrDepCodeCol[i]).Value) + "'";
                    }
                    sSql = sSql + sBuff + ")";
                }

                // Only the database call is guarded. A thrown exception is turned into ISSuccess =
                // false on the initial result object, while a normal call replaces that object
                // with the broker's own result.
                try
                {
                    objResult = pb.ExecNoData(sSql);
                }
                catch (Exception)
                {
                    objResult.ISSuccess = false;
                }
            }
            return objResult;
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its SQL string literal; for example,
        /// O'Neil becomes O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string QuoteSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
 
	}
}
