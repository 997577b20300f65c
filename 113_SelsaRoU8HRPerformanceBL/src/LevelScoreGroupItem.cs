/*
 * Represents one grading mode row of hr_pf_GradeMode, with every column kept in a hashtable under
 * an upper-cased "table-field" key. The properties and the base-class accessors all go through
 * GetAttrib and SetAttrib, so the key spelling decides which column a value maps to. ToActualScore
 * and ToSTDScore convert between numeric scores and this mode's levels, which ScoreLevelManager
 * loads by the mode's primary key. CanBeModified looks at performance plans that use the mode,
 * directly or through their tables' indexes, before an edit.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using ADODB;

namespace SelsaRo.U8.HR.Performance.BL
{		
	///<summary>
	/// 代码生成器产生的基础业务实体类。
	///</summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class LevelScoreGroupItem : BaseBussinessItem, IScoreGroupItem
    {
        #region 名称属性

        /// <summary>
        /// Each property reads and writes the hashtable entry "hr_pf_GradeMode-&lt;column&gt;".
        /// Case does not matter, because the lookup upper-cases and trims the key.
        /// </summary>
        public StringEX vGradeModeCode
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_GradeMode-vGradeModeCode");
            }
            set
            {
                SetAttrib("hr_pf_GradeMode-vGradeModeCode", value);
            }
        }

        public StringEX vGradeModeName
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_GradeMode-vGradeModeName");
            }
            set
            {
                SetAttrib("hr_pf_GradeMode-vGradeModeName", value);
            }
        }

        public StringEX rGradeModeType
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_GradeMode-rGradeModeType");
            }
            set
            {
                SetAttrib("hr_pf_GradeMode-rGradeModeType", value);
            }
        }

        public StringEX vRemark
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_GradeMode-vRemark");
            }
            set
            {
                SetAttrib("hr_pf_GradeMode-vRemark", value);
            }
        }

        /// <summary>
        /// The primary key is both the record identity and the key passed to ScoreLevelManager to
        /// load this mode's levels.
        /// </summary>
        public override SelsaRo.U8.HR.Common.DataType.GuidEX ObjectGUID
        {
            get
            {
                return (GuidEX)GetAttrib("hr_pf_GradeMode-PK_hr_pf_GradeMode");
            }
            set
            {
                SetAttrib("hr_pf_GradeMode-PK_hr_pf_GradeMode", value);
            }
        }

        /// <summary>
        /// Holds the hrts row stamp as text. LevelScoreGroupManager loads it as convert(char,
        /// convert(money, hrts), 2) and compares it in the same form in its Check before an edit.
        /// </summary>
        public override StringEX TimeFlag
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_GradeMode-hrts");
            }
            set
            {
                SetAttrib("hr_pf_GradeMode-hrts", value);
            }
        }
        #endregion

        /// <summary>
        /// Backing store for all attribute values, keyed by the upper-cased, trimmed attribute
        /// name.
        /// </summary>
        Hashtable _LevelGradeModeAtributes = new Hashtable();


		#region 类及成员声明
		public LevelScoreGroupItem() : base()
		{ }
        #endregion

		#region 基础操作方法

        private ArrayList m_pArrayList;
		/// <summary>
		/// No field-level rules apply at this level. Duplicate and concurrency checks are in
		/// LevelScoreGroupManager.Check.
		/// </summary>
		public override ResultInfo Check()
		{
            ResultInfo pReturnInfo = new ResultInfo();
            pReturnInfo.ISSuccess = true;
            return pReturnInfo;
		}

		public override ResultInfo CheckCell(string CellName, object CellValue)
		{
			return new ResultInfo(true);
		}


		public ResultInfo SchemaFieldCheck(string TableCode, string FieldCode, ExtendDataType FieldValue)
		{
			return TableRecordAccesser.FieldCheck(TableCode, FieldCode, FieldValue);
		}


		/// <summary>
		/// An absent key yields null rather than an exception.
		/// </summary>
		public override ExtendDataType GetAttrib(string AttribName)
		{
			return (ExtendDataType)GetAttribFromHashTable(AttribName);
		}

		/// <summary>
		/// Returns the attribute descriptors for the whole hr_pf_GradeMode table. The manager
		/// iterates them to load, add and update records.
		/// </summary>
		public override System.Collections.ArrayList GetAttribNameList()
		{
			return GetTableAttribNameList("hr_pf_GradeMode");
		}
        #endregion

        ScoreLevelManager _ScoreLevelManager;


		public override BoolEx SetAttrib(string AttribName, object Value)
		{
            SetAttribToHashTable(AttribName, Value);
			return null;
		}


        #region IScoreGroupItem 成员

        /// <summary>
        /// Finds the level whose range holds Score and returns a LevelScore carrying that level's
        /// rank name. A null, null-valued or blank score gives a LevelScore with an empty value. If
        /// no level range matches, Value stays null.
        /// </summary>
        public IScore ToActualScore(DoubleEx Score)
        {
            LevelScore pService = new LevelScore();
            ScoreLevelManager pManager = new ScoreLevelManager();
            
            Hashtable pHashtable =new Hashtable();
            // Loads the levels defined for this mode, keyed by level, using this item's primary
            // key.
            pHashtable=pManager.GetItemList(ObjectGUID.Value );
            if (pHashtable == null)
            {
                return null;
            }
            //======================================
            if (Score != null && !Score.IsNull && Score.Value.Trim() != "")
            {
                // Every level is visited without an early exit. If ranges overlap, the last match
                // in hashtable enumeration order wins, and that order is not defined.
                ScoreLevel pItem;
                foreach (DictionaryEntry pDic in pHashtable)
                {
                    pItem = (ScoreLevel)pDic.Value;
                    double UpperGrade = Convert.ToDouble(pItem.nUpperGrade.Value);
                    double LowerGrade = Convert.ToDouble(pItem.nLowerGrade.Value);
                    double ActualValue = Convert.ToDouble(Score.Value);
                    //如果最高分值为100含端点
                    if (UpperGrade == 100)
                    {
                        // A top level ending at 100 includes its upper bound, so a score of
                        // exactly 100 is still placed. With levels [80,100] and [60,80), a score
                        // of 100 gets the first level.
                        if (ActualValue <= UpperGrade && ActualValue >= LowerGrade)
                        {
                            pService.Value = pItem.vRankName;
                        }
                    }
                    else
                    {
                        // Other levels are half-open, lower bound included and upper bound
                        // excluded. With [60,80) and [80,100], a score of 80 falls into the second
                        // level only.
                        if (ActualValue < UpperGrade && ActualValue >= LowerGrade)
                        {
                            pService.Value = pItem.vRankName;
                        }
                    }
                }
                return pService;
            }
            else
            {
                pService.Value = new StringEX();
                return pService;
            }
           
            
        }

        /// <summary>
        /// 该函数将依据传入的等级得到所属等级的标准分值
        /// </summary>
        /// <param name="_LevelPK"></param>
        /// <returns></returns>
        public DoubleEx ToSTDScore(GuidEX _LevelPK)
        {
            // Converts a level back to that level's standard score for this mode.
            DoubleEx Score = new DoubleEx();
            ScoreLevelManager pManager = new ScoreLevelManager();
            // Reloads this mode's levels first, so the lookup sees the current stored levels. This
            // assumes _LevelPK names one of them, because the result is dereferenced without a
            // check.
            pManager.RefreshItemList(this.ObjectGUID.Value);
            ScoreLevel pScoreLevel = pManager.GetScoreLevelItem(_LevelPK);
            Score.Value = pScoreLevel.nStandardGrade.Value;
            return Score;
        }

        #endregion

        #region IScoreGroupItem 成员
        /// <summary>
        /// 从HashTable中获得属性的值
        /// </summary>
        /// <param name="AttribName"></param>
        /// <returns></returns>
        public object GetAttribFromHashTable(string AttribName)
        {
            // Keys are normalised the same way as in SetAttribToHashTable, so
            // "hr_pf_GradeMode-vRemark" and "HR_PF_GRADEMODE-VREMARK" reach the same entry.
            if (this._LevelGradeModeAtributes.ContainsKey(AttribName.ToUpper().Trim()))
            {
                return this._LevelGradeModeAtributes[AttribName.ToUpper().Trim()];
            }
            return null;
        }
        /// <summary>
        /// 设置HashTable中属性的值
        /// </summary>
        /// <param name="AttribName"></param>
        /// <param name="Instance"></param>
        public void SetAttribToHashTable(string AttribName,object Instance)
        {
            // Recreates the table if it was cleared to null, so a set never fails for lack of
            // storage.
            if (this._LevelGradeModeAtributes == null)
            {
                this._LevelGradeModeAtributes = new Hashtable();
            }
            // Hashtable.Add throws on an existing key, so any old entry is removed first and
            // setting a value replaces it.
            if (this._LevelGradeModeAtributes.ContainsKey(AttribName.ToUpper().Trim()))
            {
                this._LevelGradeModeAtributes.Remove(AttribName.ToUpper().Trim());
            }
            this._LevelGradeModeAtributes.Add(AttribName.ToUpper().Trim(), Instance);

        }

        /// <summary>
        /// 判断该计分方式是否可以修改
        /// </summary>
        /// <returns></returns>
        public ResultInfo CanBeModified()
        {
            // Starts as allowed and stays so when no plan references the mode.
            ResultInfo ReturnInfo = new ResultInfo(true);
            PersistBroker pPersistBroker = new PersistBroker();
            ADODB.RecordsetClass pRecordsetClass ;
            string sSql = "";

            // Collects each plan that uses this mode, either as the plan's own rGradeMode or
            // through an hr_pf_TableIndex row of one of the plan's hr_pf_PfTable tables. Both
            // clauses embed the quoted primary key.
            sSql = "select distinct PK_hr_pf_Plan from hr_pf_Plan where (rGradeMode='" + QuoteSql(ObjectGUID.Value) + "'  or PK_hr_pf_Plan in (select distinct fk_PK_hr_pf_Plan from hr_pf_PfTable " +
                                  " where PK_hr_pf_PfTable in (select distinct fk_PK_hr_pf_PfTable from hr_pf_TableIndex where rGradeMode='" + QuoteSql(ObjectGUID.Value) + "')))";

            pRecordsetClass = pPersistBroker.Query(sSql);
            
            if (pRecordsetClass != null && pRecordsetClass.RecordCount >0 )
            {
                PerformancePlanManager pPfManager = new PerformancePlanManager();
                while (!(pRecordsetClass.EOF))
                {
                    PlanStatus E = pPfManager.GetPlanStatus(pRecordsetClass.Fields["PK_hr_pf_Plan"].Value.ToString());
                    // A referencing plan counts as finished only in the FeedBacking or Closed
                    // state. The first plan in any other state ends the scan with ISSuccess false
                    // and a confirmation question as the message.
                    if (E != PlanStatus.FeedBacking && E!=PlanStatus.Closed)
                    {
                        ReturnInfo.ISSuccess = false;
                        ReturnInfo.ErrorMessage = "存在尚未完成的绩效计划引用了此评分方式，修改此评分方式将对考评结果产生影响，是否确实要修改？";
                        return ReturnInfo;
                    }
                    
                    pRecordsetClass.MoveNext();
                }
               
                pRecordsetClass.Close();
                
            }
           

            // Reached when no referencing plan exists, or when all referencing plans are
            // FeedBacking or Closed.
            return ReturnInfo; 
        }

        /// <summary>
        /// 将字符串中的单引号转义后用于SQL语句
        /// </summary>
        private static string QuoteSql(string sValue)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal. For
            // example, a'b becomes a''b. A null input returns null.
            if (sValue == null)
            {
                return null;
            }
            return sValue.Replace("'", "''");
        }
        #endregion
    }
}
