/*
 * Computes review scores for one review object by querying the grading tables through SqlDb; the
 * object is a person when the table type is "1" and a department code otherwise. The plain path
 * multiplies each index score by its top-level and leaf weights. The scheme path groups scores
 * into RelationPowerInfo or TopIndexPowerInfo buckets and divides each weight by the sum of the
 * weights present, after GetCancelIndexInCalSchema trims extreme marks. CanSum and CheckIndexMode
 * report problems by throwing. HasSubmit first sets the shared static SqlDb.ConnectionString
 * through SetConnStringForVB, then wraps CanSum in a ResultInfo.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Performance.TableSchema;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.HR.Common.DataType;
namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// 考评得分计算及考评结果检查
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Score
    {
        /// <summary>
        /// The public parameterless constructor lets COM clients of the AutoDual class interface
        /// create an instance; static members are not exposed through that interface, which is why
        /// instance wrappers such as GetCheckeeScoreForVB exist.
        /// </summary>
        public Score()
        { }
        /// <summary>
        /// 根据考评表，考评人，标准ID获取按照归一化处理过之后的考评分数
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableType"></param>
        /// <param name="index"></param>
        /// <param name="checkee"></param>
        /// <returns></returns>
        public static float GetIndexScoreUnByProcess(string tableId, string tableType, string index, string checkee)
        {
            // Stays 0 when no grade result row matches, so a missing result is indistinguishable
            // from a zero score here.
            float fReturn = 0;
            string strSql;
            // Type "1" filters grade results by person number cPsn_num; every other type filters
            // by department code cDepCode.
            if (tableType == "1")
            {
                // The join keeps only grade results whose index is listed for the same table in
                // hr_pf_tableIndex, and the row carries the grade mode needed to interpret the
                // result.
                strSql = string.Format("select * from hr_pf_graderesult gr,hr_pf_tableIndex ti where gr.fk_pk_hr_pf_pftable = ti.fk_pk_hr_pf_pftable and gr.fk_pk_hr_pf_indexes=ti.rstandard and gr.fk_pk_hr_pf_pftable ={0} and gr.fk_PK_hr_pf_Indexes={1} and gr.cPsn_num={2}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index), SqlDb.QuotedStr(checkee));
            }
            else
            {
                strSql = string.Format("select * from hr_pf_graderesult gr,hr_pf_tableIndex ti where gr.fk_pk_hr_pf_pftable = ti.fk_pk_hr_pf_pftable and gr.fk_pk_hr_pf_indexes=ti.rstandard and gr.fk_pk_hr_pf_pftable ={0} and gr.fk_PK_hr_pf_Indexes={1} and gr.cDepCode={2}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index), SqlDb.QuotedStr(checkee));
            }
            SqlDataReader reader = SqlDb.GetDataReader(strSql);
            // Each row overwrites fReturn, so when several rows match only the last row's percent
            // score is returned.
            while (reader.Read())
            {
                string strGradeMode = Convert.ToString(reader["rGradeMode"]);
                string strGradeResult = Convert.ToString(reader["vGradeResult"]);
                // The factory builds a ScoreRank for the grade mode and raw result, and
                // ToPercentScore puts it on the common percent scale used by the weighted sums.
                ScoreRank sr = ScoreRankFactory.GetScoreRankByMode(strGradeMode, strGradeResult);
                fReturn = sr.ToPercentScore();
            }
            reader.Close();
            return fReturn;
        }
        /// <summary>
        /// 根据考评表，考评人获取按照归一化处理过之后的考评分数
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableType"></param>
        /// <param name="checkee"></param>
        /// <returns></returns>
        public float GetScoreUnByProcess(string tableId, string tableType, string checkee)
        {
            float fReturn = 0;
            // Walks every index listed for the table and adds its weighted, normalized score.
            string strSql = string.Format("SELECT * FROM hr_pf_TableIndex WHERE fk_PK_hr_pf_PfTable={0}", SqlDb.QuotedStr(tableId));
            SqlDataReader readerTemp = SqlDb.GetDataReader(strSql);
            if (readerTemp.HasRows)
            {
                while (readerTemp.Read())
                {
                    string strIndex = readerTemp["rStandard"].ToString();
                    // Only the top-level and leaf weights are used here; the empty checkee,
                    // relation and checker arguments leave the detail lookup in GetPower
                    // irrelevant. GetPower throws if the index is missing from hr_v_pf_TIndex2 or
                    // a weight is not numeric.
                    Power p = GetPower(tableId, tableType, strIndex, "", "", "");

                    float fScoreUnByProcess = GetIndexScoreUnByProcess(tableId, tableType, strIndex, checkee);

                    // Example: top weight 0.5, leaf weight 0.4 and a percent score of 90 add 0.5 ×
                    // 0.4 × 90 = 18.
                    fReturn = fReturn + p.TopIndexPower * p.indexPower * fScoreUnByProcess;
                }
            }
            else
            {
                // NegativeInfinity marks a table with no indexes, so callers can tell it apart
                // from a real score of 0.
                fReturn = float.NegativeInfinity;
            }

            // Unlike GetCheckeeScore, the sum is returned without rounding.
            readerTemp.Close();
            return fReturn;
        }
        /// <summary>
        /// 检查考评对象考评结果是否已经被提交
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableType"></param>
        /// <param name="checkee"></param>
        /// <returns></returns>
        public ResultInfo HasSubmit(string tableId, string tableType, string checkee)
        {
            // Starts as success and is only flipped when CanSum throws.
            ResultInfo ri = new ResultInfo(true);
            // The connection string must be in place before CanSum queries the database.
            SetConnStringForVB();
            try
            {
                CanSum(tableId, tableType, checkee);
            }
            catch (Exception ex)
            {
                // The exception message from CanSum becomes the error text shown to the caller.
                ri.ISSuccess = false;
                ri.ErrorMessage = ex.Message;
                return ri;
            }
            return ri;
        }
        /// <summary>
        /// Builds a SqlClient connection string from the ADO connection held by PersistBroker and
        /// stores it in the static SqlDb.ConnectionString, which affects every later SqlDb call in
        /// the process.
        /// </summary>
        public static string SetConnStringForVB()
        {
            string strConnection = "";
            PersistBroker pb = new PersistBroker();
            strConnection = ((ADODB._Connection)pb.ConnectionObject).ConnectionString;
            string strSpilt = ";";
            char[] splitchars = strSpilt.ToCharArray();
            // Each ';'-separated segment is kept only if it begins with one of four keys, so OLE
            // DB keys such as Provider are dropped.
            string[] strSplitStrs = strConnection.Split(splitchars);
            strConnection = "";
            for (int i = 0; i < strSplitStrs.Length; i++)
            {
                // The comparison ignores case and covers only the key's length from the segment's
                // first character. "data source=srv" matches, but a segment with a leading space
                // before the key does not.
                if (string.Compare(strSplitStrs[i], 0, "Password".ToUpper().Trim(), 0, "Password".Length, true) == 0)
                {
                    strConnection += (strSplitStrs[i] + ";");
                }
                else if (string.Compare(strSplitStrs[i], 0, "User ID".ToUpper().Trim(), 0, "User ID".Length, true) == 0)
                {
                    strConnection += (strSplitStrs[i] + ";");
                }
                else if (string.Compare(strSplitStrs[i], 0, "Initial Catalog".ToUpper().Trim(), 0, "Initial Catalog".Length, true) == 0)
                {
                    strConnection += (strSplitStrs[i] + ";");
                }
                else if (string.Compare(strSplitStrs[i], 0, "Data Source".ToUpper().Trim(), 0, "Data Source".Length, true) == 0)
                {
                    strConnection += (strSplitStrs[i] + ";");
                }
            }
            // Example: "Provider=SQLOLEDB;Data Source=srv;Initial Catalog=db" becomes "Data
            // Source=srv;Initial Catalog=db;Persist Security Info=True;".
            strConnection += "Persist Security Info=True;";
            SqlDb.ConnectionString = strConnection;
            return strConnection;
        }
        /// <summary>
        /// 归一化处理前的得分 [同一考评人对同一考评对象的同一指标只有一个考评结果]
        /// </summary>
        /// <param name="tableId">考评表Id</param>
        /// <param name="tableType">考评表类别</param>
        /// <param name="index">考评指标</param>
        /// <param name="checkee">被考评人</param>
        /// <returns></returns>
        public static float GetIndexScore(string tableId, string tableType, string index, string checkee)
        {
            // Starts at 0, so an index with no detail rows scores 0.
            float fReturn = 0;
            string strSql;
            // As elsewhere, type "1" matches rPersonChecked, and other types match cDepCode.
            if (tableType == "1")
            {
                strSql = string.Format("SELECT * FROM hr_pf_tabledetail WHERE fk_PK_hr_pf_PfTable={0} AND fk_PK_hr_pf_Indexes={1} AND rPersonChecked={2}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index), SqlDb.QuotedStr(checkee));
            }
            else
            {
                strSql = string.Format("SELECT * FROM hr_pf_tabledetail WHERE fk_PK_hr_pf_PfTable={0} AND fk_PK_hr_pf_Indexes={1} AND cDepCode={2}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index), SqlDb.QuotedStr(checkee));
            }
            SqlDataReader reader = SqlDb.GetDataReader(strSql);
            // Every checker's row contributes, weighted by both the relation weight and that
            // checker's own weight. The weights are used as stored and are not rescaled.
            while (reader.Read())
            {
                string strRCheckPerson = reader["rCheckPerson"].ToString();
                string strRCheckRelation = reader["rCheckRelation"].ToString();
                float fStandardValue = Convert.ToSingle(reader["nStandardValue"]);
                float fCheckRelationPower = Convert.ToSingle(reader["nCheckRelationPower"]);
                float fCheckPersonPower = Convert.ToSingle(reader["nCheckPersonPower"]);

                // Example: rows (relation 0.6, checker 0.5, value 80) and (0.4, 1, 90) give 24 +
                // 36 = 60.
                fReturn = fReturn + (fCheckRelationPower) * (fCheckPersonPower) * fStandardValue;
            }
            reader.Close();
            // Rounds to two decimals with halves away from zero, e.g. 83.125 becomes 83.13.
            fReturn = (float)Math.Round(fReturn, 2, MidpointRounding.AwayFromZero);
            return fReturn;
        }
        /// <summary>
        /// 根据考评表Id,归一化处理，获取某一被考评对象的总分 [无计算方案]
        /// </summary>
        /// <param name="tableId">考评表Id</param>
        /// <param name="checkee">被考评人</param>
        /// <returns></returns>
        public static float GetCheckeeScore(string tableId, string tableType, string checkee)
        {
            // The view hr_v_pf_TIndex2 supplies both the leaf weight and its top-level weight on
            // each index row.
            float fReturn = 0;
            //  1.得到这个考评表下的指标Id列表
            string strSql = string.Format("SELECT * FROM hr_v_pf_TIndex2 WHERE fk_PK_hr_pf_PfTable={0}", SqlDb.QuotedStr(tableId));
            SqlDataReader readerTemp = SqlDb.GetDataReader(strSql);
            if (readerTemp.HasRows)
            {
                while (readerTemp.Read())
                {
                    string strIndex = readerTemp["rStandard"].ToString();

                    //  2.根据指标Id,归一化处理，获取该考评人的考评结果对应分值
                    float fScoreByIndex = GetIndexScoreUnByProcess(tableId, tableType, strIndex, checkee);
                    //  3.最基层的指标与一级指标的的权重乘积构成
                    float fTopIndexPower = Convert.ToSingle(readerTemp["nTopStardardPower"]);
                    // Weights are converted without the IsNum check that GetPower makes, so a
                    // non-numeric weight here throws from Convert.ToSingle.
                    float fIndexPower = Convert.ToSingle(readerTemp["nStandardPower"]);

                    // Example: top weight 0.5, leaf weight 0.4 and index score 90 add 18 to the
                    // total.
                    fReturn = fReturn + fTopIndexPower * fIndexPower * fScoreByIndex;
                }
            }
            else
            {
                // No index rows yields NegativeInfinity, and rounding leaves that value unchanged.
                fReturn = float.NegativeInfinity;
            }
            readerTemp.Close();
            // Rounds to two decimals with halves away from zero, matching the other score methods.
            fReturn = (float)Math.Round(fReturn, 2, MidpointRounding.AwayFromZero);
            return fReturn;
        }
        /// <summary>
        /// 根据考评表Id,归一化处理，获取某一被考评对象的总分 [无计算方案]
        /// </summary>
        /// <param name="tableId">考评表Id</param>
        /// <param name="checkee">被考评人</param>
        /// <returns></returns>
        public float GetCheckeeScoreForVB(string tableId, string tableType, string checkee)
        {
            // Instance wrapper, because COM clients cannot call the static GetCheckeeScore
            // directly.
            return GetCheckeeScore(tableId, tableType, checkee);
        }

        /// <summary>
        /// 获取某一指标的权重
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型</param>
        /// <param name="index">指标Id</param>
        /// <param name="checkee">被考评人</param>
        /// <param name="relation">考评关系</param>
        /// <param name="checker">考评人</param>
        /// <returns></returns>
        public static Power GetPower(string tableId, string tableType, string index, string checkee, string relation, string checker)
        {
            // Power is filled field by field, so every field is set to 0 first to make it
            // definitely assigned.
            Power p;
            p.TopIndexPower = 0;
            p.indexPower = 0;
            p.relationPower = 0;
            p.checkerPower = 0;
            //首先设定一级指标和末级指标的权重

            string strSql = string.Format("SELECT * FROM hr_v_pf_TIndex2 WHERE fk_PK_hr_pf_PfTable={0} AND rStandard={1}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index));
            SqlDataReader reader1 = SqlDb.GetDataReader(strSql);
            // Only the first matching view row is used for the two index weights.
            if (reader1.Read())
            {
                // A non-numeric top-level weight is reported with the top index name, and a
                // non-numeric leaf weight with the leaf index.
                if (!SqlDb.IsNum(reader1["nTopStardardPower"]))
                {
                    throw new Exception("在量表[" + tableId + "]中指标类[" + reader1["rTopStandard"] + "]的权重定义不合法!");
                }
                else if (!SqlDb.IsNum(reader1["nStandardPower"]))
                {
                    throw new Exception("在量表[" + tableId + "]中指标[" + index + "]的权重定义不合法!");
                }
                else
                {
                    p.TopIndexPower = Convert.ToSingle(reader1["nTopStardardPower"]);
                    p.indexPower = Convert.ToSingle(reader1["nStandardPower"]);
                }
                reader1.Close();

            }
            else
            {
                // The reader is closed before throwing for an index absent from the table.
                reader1.Close();
                throw new Exception("在量表[" + tableId + "]中未找到指标[" + index + "]");
            }
            // The detail lookup needs an exact match on the object, relation and checker.
            if (tableType == "1")
            {
                strSql = string.Format("SELECT * FROM hr_pf_TableDetail WHERE fk_PK_hr_pf_PfTable={0} AND fk_PK_hr_pf_Indexes={1} AND rPersonChecked={2} AND rCheckRelation={3} AND rCheckPerson={4}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index), SqlDb.QuotedStr(checkee), SqlDb.QuotedStr(relation), SqlDb.QuotedStr(checker));
            }
            else
            {
                strSql = string.Format("SELECT * FROM hr_pf_TableDetail WHERE fk_PK_hr_pf_PfTable={0} AND fk_PK_hr_pf_Indexes={1} AND cDepCode={2} AND rCheckRelation={3} AND rCheckPerson={4}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index), SqlDb.QuotedStr(checkee), SqlDb.QuotedStr(relation), SqlDb.QuotedStr(checker));
            }

            SqlDataReader reader = SqlDb.GetDataReader(strSql);
            // If no detail row matches, relationPower and checkerPower stay 0 while the index
            // weights are still returned.
            if (reader.Read())
            {
                p.relationPower = Convert.ToSingle(reader["nCheckRelationPower"]);
                p.checkerPower = Convert.ToSingle(reader["nCheckPersonPower"]);
            }
            reader.Close();
            return p;
        }
        /// <summary>
        /// 根据考评表，考评人判断是否可以平均处理：
        /// 判断考评对象是否已指定考评人，以及考评结果是否已审核
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableType"></param>
        /// <param name="checkee"></param>
        public static void CanSum(string tableId, string tableType, string checkee)
        {
            BoolEx bIsCaculated = new BoolEx();
            // CheckObject loads the release and audit state of this object for the table.
            CheckObject co = new CheckObject(tableId, tableType, checkee);
            // The release check applies only when the table is not wholly made of calculated
            // indexes. Since it runs first, its message wins when both conditions fail.
            if (!PfTable.IsAllCaculateIndex(tableId))
            {
                if (!co.bReleaseState)
                {
                    throw new Exception("考评对象[" + co.ObjectName + "]还没有指定考评人");
                }
            }
            // An audited result is always rejected, whatever the index kind.
            if (co.bAuditState)
            {
                throw new Exception("考评对象[" + co.ObjectName + "]的考评结果已审核!");
            }
        }
        /// <summary>
        /// 根据考评表，考评人检查各指标的得分是否符合评分方式的范围
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableType"></param>
        /// <param name="checkee"></param>
        public static void CheckIndexMode(string tableId, string tableType, string checkee)
        {
            string strSql;
            // Type "1" selects grade results by person number and other types by department code,
            // covering every index of the table at once.
            if (tableType == "1")
            {
                strSql = string.Format("select * from hr_pf_graderesult gr,hr_pf_tableIndex ti where gr.fk_pk_hr_pf_pftable = ti.fk_pk_hr_pf_pftable and gr.fk_pk_hr_pf_indexes=ti.rstandard and gr.fk_pk_hr_pf_pftable ={0} and gr.cPsn_num={1}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
            }
            else
            {
                strSql = string.Format("select * from hr_pf_graderesult gr,hr_pf_tableIndex ti where gr.fk_pk_hr_pf_pftable = ti.fk_pk_hr_pf_pftable and gr.fk_pk_hr_pf_indexes=ti.rstandard and gr.fk_pk_hr_pf_pftable ={0} and gr.cDepCode={1}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkee));
            }
            SqlDataReader reader = SqlDb.GetDataReader(strSql);
            // Errors for all indexes are gathered here so the caller gets them in one exception
            // instead of stopping at the first bad index.
            string strErrInfo = "";
            while (reader.Read())
            {

                string strGradeMode = Convert.ToString(reader["rGradeMode"]);
                string strGradeResult = Convert.ToString(reader["vGradeResult"]);
                // Empty results are skipped, so unscored indexes never produce a range error.
                if (strGradeResult != "")
                {
                    try
                    {
                        ScoreRank sr = ScoreRankFactory.GetScoreRankByMode(strGradeMode, strGradeResult);
                        // Only mode "1" gets the numeric Min/Max range check; other modes are
                        // checked only by whether the factory accepts the value.
                        if (sr.ScoreMode.Mode == "1")
                        {
                            // Bounds are inclusive: with Min 0 and Max 100, a score of 100 passes
                            // and 100.5 fails.
                            if ((sr as NumRank).StandardScore > sr.ScoreMode.Max || (sr as NumRank).StandardScore < sr.ScoreMode.Min)
                            {
                                Index index = new Index(Convert.ToString(reader["fk_PK_hr_pf_Indexes"]));
                                strErrInfo = strErrInfo + "指标【" + index.Name + "】的得分应该在 " + sr.ScoreMode.Min + "和" + sr.ScoreMode.Max + "之间！\n";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Factory or conversion failures are reported per index with the exception
                        // text. rstandard equals fk_PK_hr_pf_Indexes through the join, so both
                        // branches name the same index.
                        Index index = new Index(Convert.ToString(reader["rstandard"]));
                        strErrInfo = strErrInfo + "指标【" + index.Name + "】的得分 " + ex.Message + "\n";
                    }
                }
            }
            reader.Close();
            // The messages are newline-separated, one per offending index.
            if (strErrInfo != "")
            {
                throw new Exception(strErrInfo);
            }
        }

        /// <summary>
        /// 按考评关系汇总各考评人的打分，求被考评对象某一指标的得分
        /// </summary>
        /// <param name="tableId">考评表Id</param>
        /// <param name="checkee">被考评人</param>
        /// <returns>该指标的得分</returns>
        public static float GetIndexScoreBySchema(string tableId, string tableType, string index, string checkee)
        {
            // Returns the relation-weighted score of one index for one object, using only
            // submitted detail rows.
            float fReturn = 0.0f;
            // Sums each distinct relation's weight once, from the first row seen for that
            // relation, for rescaling below.
            float fPowerSum = 0;

            RelationPowerInfo info;
            CheckPersonInfo cpInfo;
            //记录这个指标的考评人信息，区分考评关系
            Hashtable relationTable = new Hashtable();

            string strSql;
            if (tableType == "1")
            {
                // Ascending order by nStandardValue is required, because GetCancelIndexInCalSchema
                // drops lowest marks from the front and highest from the back.
                strSql = string.Format("SELECT * FROM hr_pf_tabledetail WHERE fk_PK_hr_pf_PfTable={0} AND fk_PK_hr_pf_Indexes={1} AND rPersonChecked={2} AND bSubmitState=1 order by nStandardValue", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index), SqlDb.QuotedStr(checkee));
            }
            else
            {
                strSql = string.Format("SELECT * FROM hr_pf_tabledetail WHERE fk_PK_hr_pf_PfTable={0} AND fk_PK_hr_pf_Indexes={1} AND cDepCode={2} AND bSubmitState=1 order by nStandardValue", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index), SqlDb.QuotedStr(checkee));
            }
            // A DataTable is used rather than a reader, since rows must be counted and removed
            // before aggregation.
            DataTable dt = SqlDb.GetDataTable(strSql);
            if (dt.Rows.Count > 0)
            {
                //NOTE: 处理当满足掐头去尾的情况下，原有的打分记录的重新获取
                dt = GetCancelIndexInCalSchema(tableId, dt);
                // Rows are grouped by rCheckRelation. Each group keeps its checkers and the
                // running total of their weights, which RelationScore needs for rescaling.
                foreach (DataRow dr in dt.Rows)
                {
                    cpInfo = new CheckPersonInfo();
                    cpInfo.Checkee = dr["rCheckPerson"].ToString();
                    cpInfo.CheckPersonPower = Convert.ToSingle(dr["nCheckPersonPower"]);
                    cpInfo.CheckScore = Convert.ToSingle(dr["nStandardValue"]);
                    // For an existing relation, the checker's weight is added to
                    // TotalCheckerPower, and any nCheckRelationPower on this row is ignored.
                    if (relationTable.ContainsKey(dr["rCheckRelation"].ToString()))
                    {
                        info = (RelationPowerInfo)relationTable[dr["rCheckRelation"].ToString()];
                        info.CheckpersonInfoList.Add(cpInfo);
                        info.TotalCheckerPower = info.TotalCheckerPower + cpInfo.CheckPersonPower;
                    }
                    else
                    {
                        info = new RelationPowerInfo();
                        info.Relation = dr["rCheckRelation"].ToString();
                        info.RelationPower = Convert.ToSingle(dr["nCheckRelationPower"]);
                        info.CheckpersonInfoList.Add(cpInfo);
                        info.TotalCheckerPower = cpInfo.CheckPersonPower;
                        // Each relation's weight enters the sum exactly once, when its group is
                        // created.
                        fPowerSum = fPowerSum + info.RelationPower;
                        relationTable.Add(info.Relation, info);
                    }
                }

                // If trimming removed every row, the table is empty, the loop adds nothing, and
                // the result is 0 rather than NegativeInfinity.
                foreach (DictionaryEntry de in relationTable)
                {
                    info = (RelationPowerInfo)de.Value;
                    // The factor w + w(1 − S)/S equals w / S, so relation weights are rescaled to
                    // sum to 1. Example: weights 0.5 and 0.3 with scores 80 and 90 give S = 0.8
                    // and 0.625 × 80 + 0.375 × 90 = 83.75.
                    fReturn = fReturn + (info.RelationPower + (info.RelationPower * (1 - fPowerSum) / fPowerSum)) * info.RelationScore;
                }
            }
            else
            {
                // NegativeInfinity marks an index with no submitted marks.
                fReturn = float.NegativeInfinity;
            }
            // Rounds to two decimals with halves away from zero.
            fReturn = (float)Math.Round(fReturn, 2, MidpointRounding.AwayFromZero);
            return fReturn;
        }
        /// <summary>
        /// 处理计算方案中的掐头去尾情况
        /// </summary>
        /// <param name="tableid"></param>
        /// <param name="tmpDT"></param>
        /// <returns></returns>
        public static DataTable GetCancelIndexInCalSchema(string tableid, DataTable tmpDT)
        {
            // Returns a copy of the marks with the calculation scheme's lowest and highest marks
            // removed, leaving the caller's table unchanged.
            DataTable dtReturnTable;
            ArrayList listRemoved = new ArrayList();
            string strSql = "";
            int iMostCount = 0;
            int iLeastCount = 0;

            // Selects scheme items of this table's scheme whose iCompareItemNum does not exceed
            // the number of marks. With descending order, the first row is the item with the
            // largest such threshold.
            strSql = string.Format("select a.* from  hr_pf_CalSchemaItems a left join hr_pf_pftable b on a.fk_pk_hr_pf_CalSchema=b.fk_pk_hr_pf_CalSchema where b.pk_hr_pf_pftable={0} and a.iCompareItemNum<={1} order by a.iCompareItemNum desc", SqlDb.QuotedStr(tableid), SqlDb.QuotedStr(tmpDT.Rows.Count));
            SqlDataReader reader = SqlDb.GetDataReader(strSql);
            // Without a matching item both counts stay 0 and the copy is returned untouched.
            if (reader.Read())
            {
                iLeastCount = Convert.ToInt32(reader["iCancelLowestPointNum"]);
                iMostCount = Convert.ToInt32(reader["iCancelMostPointNum"]);
            }
            reader.Close();
            // Example: 7 sorted marks with an item removing 1 lowest and 2 highest drop rows 0, 6
            // and 5, leaving 4.
            dtReturnTable = tmpDT.Copy();

            //2.这部分是处理最低点个数的情况
            for (int i = 0; i < iLeastCount; i++)
            {
                // Rows at the front hold the lowest marks, because the caller sorted ascending.
                listRemoved.Add(dtReturnTable.Rows[i]);
            }

            //1.这部分是用于处理最高点个数的情况
            for (int i = dtReturnTable.Rows.Count - 1; i >= dtReturnTable.Rows.Count - iMostCount; i--)
            {
                // Rows at the back hold the highest marks, taken from the last index downward.
                listRemoved.Add(dtReturnTable.Rows[i]);
            }
            //3.最后，根据需要应去掉的行数将行从datatable中移除
            foreach (DataRow dtRow in listRemoved)
            {
                // Rows are removed only after both passes. Removing them inside the loops would
                // shift indexes and change which rows are picked.
                dtReturnTable.Rows.Remove(dtRow);
            }
            return dtReturnTable;
        }
        /// <summary>
        /// 考虑用计算方案的情况下，获取某一被考评对象的总分
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型</param>
        /// <param name="checkee">被考评对象</param>
        /// <returns></returns>
        public static float GetCheckeeScoreBySchema(string tableId, string tableType, string checkee)
        {
            // Returns an object's total score with leaf weights rescaled inside each top-level
            // index and top-level weights rescaled across the top indexes that have scores.
            float fReturn = 0.0f;
            Hashtable indexPowerInfoTable = new Hashtable();

            IndexPowerInfo indexInfo;
            TopIndexPowerInfo topIndexInfo;

            float fPowerSum = 0;

            string strSql = string.Format("SELECT * FROM hr_v_pf_TIndex2 WHERE fk_PK_hr_pf_PfTable={0}", SqlDb.QuotedStr(tableId));

            SqlDataReader readerTemp = SqlDb.GetDataReader(strSql);

            // With no index rows at all, the result is NegativeInfinity.
            if (readerTemp.HasRows)
            {
                while (readerTemp.Read())
                {
                    string strIndex = readerTemp["rStandard"].ToString();
                    // Each index score comes from GetIndexScoreByNewCalSchema, the object's own
                    // normalized grade result, not from the relation-weighted
                    // GetIndexScoreBySchema.
                    float fScoreByIndex = GetIndexScoreByNewCalSchema(tableId, tableType, strIndex, checkee);
                    // A negative score means no usable result, so that index is left out and its
                    // weight is excluded from both levels of rescaling.
                    if (fScoreByIndex >= 0)
                    {
                        indexInfo = new IndexPowerInfo();
                        indexInfo.IndexPK = strIndex;
                        indexInfo.IndexScore = fScoreByIndex;
                        indexInfo.IndexPower = Convert.ToSingle(readerTemp["nStandardPower"]);

                        //该方法未体现掐头去尾的算法的功能
                        if (indexPowerInfoTable.ContainsKey(readerTemp["rTopStandard"].ToString()))
                        {
                            // For a top index already seen, only the leaf weight is added; the
                            // top-level weight is taken from the first row of the group.
                            topIndexInfo = (TopIndexPowerInfo)indexPowerInfoTable[readerTemp["rTopStandard"].ToString()];
                            topIndexInfo.TotalIndexPower = topIndexInfo.TotalIndexPower + indexInfo.IndexPower;
                            topIndexInfo.ChildIndexList.Add(indexInfo);
                        }
                        else
                        {
                            // A new group is created per rTopStandard, with its top-level weight
                            // added to fPowerSum once.
                            topIndexInfo = new TopIndexPowerInfo();
                            topIndexInfo.TopIndexPK = readerTemp["rTopStandard"].ToString();
                            topIndexInfo.TopIndexPower = Convert.ToSingle(readerTemp["nTopStardardPower"]);
                            topIndexInfo.TotalIndexPower = indexInfo.IndexPower;
                            topIndexInfo.ChildIndexList.Add(indexInfo);
                            indexPowerInfoTable.Add(topIndexInfo.TopIndexPK, topIndexInfo);

                            fPowerSum = fPowerSum + topIndexInfo.TopIndexPower;
                        }
                    }
                }
                // If every index was skipped, the table is empty and the result is 0, not
                // NegativeInfinity.
                foreach (DictionaryEntry de in indexPowerInfoTable)
                {
                    topIndexInfo = (TopIndexPowerInfo)de.Value;
                    // As in GetIndexScoreBySchema, this is TopIndexPower / fPowerSum times the
                    // group score. Example: top weights 0.4 and 0.4 with group scores 70 and 90
                    // give 0.5 × 70 + 0.5 × 90 = 80.
                    fReturn = fReturn + (topIndexInfo.TopIndexPower + (topIndexInfo.TopIndexPower * (1 - fPowerSum) / fPowerSum)) * topIndexInfo.TopIndexScore;
                }
            }
            else
            {
                fReturn = float.NegativeInfinity;
            }
            readerTemp.Close();
            // Rounds to two decimals with halves away from zero.
            fReturn = (float)Math.Round(fReturn, 2, MidpointRounding.AwayFromZero);
            return fReturn;
        }


        /// <summary>
        /// 用计算方案的计算方式，得到归一化以后的某一评价指标的得分
        /// </summary>
        /// <param name="tableId">考评表主键</param>
        /// <param name="tableType">考评表类型</param>
        /// <param name="index">考评指标主键</param>
        /// <param name="checkee">被考评人主键</param>
        /// <returns></returns>
        public static float GetIndexScoreByNewCalSchema(string tableId, string tableType, string index, string checkee)
        {
            // Returns the object's percent score for one index from the first non-null grade
            // result.
            float fReturn = 0.0f;
            string strSql;
            if (tableType == "1")
            {
                // The "is not null" filter makes a NULL result count as no row, which leads to
                // NegativeInfinity below.
                strSql = string.Format("select * from hr_pf_graderesult gr,hr_pf_tableIndex ti where gr.fk_pk_hr_pf_pftable = ti.fk_pk_hr_pf_pftable and gr.fk_pk_hr_pf_indexes=ti.rstandard and gr.fk_pk_hr_pf_pftable ={0} and gr.fk_PK_hr_pf_Indexes={1} and gr.cPsn_num={2} and gr.vGradeResult is not null", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index), SqlDb.QuotedStr(checkee));
            }
            else
            {
                strSql = string.Format("select * from hr_pf_graderesult gr,hr_pf_tableIndex ti where gr.fk_pk_hr_pf_pftable = ti.fk_pk_hr_pf_pftable and gr.fk_pk_hr_pf_indexes=ti.rstandard and gr.fk_pk_hr_pf_pftable ={0} and gr.fk_PK_hr_pf_Indexes={1} and gr.cDepCode={2} and gr.vGradeResult is not null", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index), SqlDb.QuotedStr(checkee));
            }
            SqlDataReader reader = SqlDb.GetDataReader(strSql);
            // Only the first matching row is read, even if several exist.
            if (reader.Read())
            {
                string strGradeMode = Convert.ToString(reader["rGradeMode"]);
                string strGradeResult = Convert.ToString(reader["vGradeResult"]);
                // An empty-string result is treated like a missing one.
                if (strGradeResult != "")
                {
                    ScoreRank sr = ScoreRankFactory.GetScoreRankByMode(strGradeMode, strGradeResult);
                    // The grade mode decides how the raw result is turned into a percent score.
                    fReturn = sr.ToPercentScore();
                }
                else
                {
                    fReturn = float.NegativeInfinity;
                }
            }
            else
            {
                // NegativeInfinity is the signal GetCheckeeScoreBySchema uses to skip an index.
                fReturn = float.NegativeInfinity;
            }
            reader.Close();
            // Rounds to two decimals with halves away from zero; NegativeInfinity passes through
            // unchanged.
            fReturn = (float)Math.Round(fReturn, 2, MidpointRounding.AwayFromZero);
            return fReturn;
        }
    }
    /// <summary>
    /// 考评结果关系类别
    /// </summary>
    public class RelationPowerInfo
    {
        /// <summary>
        /// Relation key taken from rCheckRelation.
        /// </summary>
        public string Relation;
        /// <summary>
        /// Relation weight copied from the first detail row of this relation.
        /// </summary>
        public float RelationPower;
        /// <summary>
        /// Holds CheckPersonInfo items; RelationScore casts each element to that type.
        /// </summary>
        public ArrayList CheckpersonInfoList = new ArrayList();
        /// <summary>
        /// Each checker's weight is rescaled by TotalCheckerPower so the weights inside the
        /// relation sum to 1.
        /// </summary>
        public float RelationScore
        {
            get
            {
                float fReturnScore = 0;
                // An empty list returns NegativeInfinity instead of 0.
                if (CheckpersonInfoList.Count > 0)
                {
                    foreach (CheckPersonInfo info in CheckpersonInfoList)
                    {
                        // The factor equals CheckPersonPower / TotalCheckerPower. Example: two
                        // checkers of weight 0.2 with scores 70 and 90 give 0.5 × 70 + 0.5 × 90 =
                        // 80.
                        fReturnScore = fReturnScore + (info.CheckPersonPower + (info.CheckPersonPower * (1 - TotalCheckerPower) / TotalCheckerPower)) * info.CheckScore;
                    }
                }
                else
                {
                    // NegativeInfinity survives the rounding below unchanged.
                    fReturnScore = float.NegativeInfinity;
                }

                fReturnScore = (float)Math.Round(fReturnScore, 2, MidpointRounding.AwayFromZero);
                return fReturnScore;
            }
        }
        /// <summary>
        /// The caller must keep this equal to the sum of the listed checkers' weights; the class
        /// never updates it itself.
        /// </summary>
        public float TotalCheckerPower;
    }
    /// <summary>
    /// 尾级指标对应的一级指标及其权重
    /// </summary>
    public class TopIndexPowerInfo
    {
        /// <summary>
        /// Top-level index key from rTopStandard.
        /// </summary>
        public string TopIndexPK;
        /// <summary>
        /// Top-level weight taken from the first leaf row of this top index.
        /// </summary>
        public float TopIndexPower;
        /// <summary>
        /// Holds IndexPowerInfo items for the leaf indexes that had a usable score.
        /// </summary>
        public ArrayList ChildIndexList = new ArrayList();
        /// <summary>
        /// Each leaf weight is rescaled by TotalIndexPower: leaf weights 0.3 and 0.1 become 0.75
        /// and 0.25.
        /// </summary>
        public float TopIndexScore
        {
            get
            {
                float fReturnScore = 0;
                if (ChildIndexList.Count > 0)
                {
                    foreach (IndexPowerInfo info in ChildIndexList)
                    {
                        // Example: leaves with weights 0.3 and 0.1 and scores 80 and 60 give 0.75
                        // × 80 + 0.25 × 60 = 75.
                        fReturnScore = fReturnScore + (info.IndexPower + (info.IndexPower * (1 - TotalIndexPower) / TotalIndexPower)) * info.IndexScore;
                    }
                }
                else
                {
                    // An empty list returns NegativeInfinity, which rounding leaves unchanged.
                    fReturnScore = float.NegativeInfinity;
                }
                fReturnScore = (float)Math.Round(fReturnScore, 2, MidpointRounding.AwayFromZero);
                return fReturnScore;
            }
        }
        /// <summary>
        /// The caller keeps this as the sum of the weights of the leaves in ChildIndexList.
        /// </summary>
        public float TotalIndexPower;
    }
}
