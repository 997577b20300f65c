/*
 * Keeps one row of hr_pf_PfTable as a map from "TABLE-FIELD" names to typed values, and drives
 * that row's child tables through four lazily created managers and hand-built SQL batches. The
 * typed properties all read and write through GetAttrib and SetAttrib, and Check and CheckCell
 * pass the same names to TableRecordAccesser. Copying works in two phases. CopyItem calls
 * TempTableSql, which generates a temporary key, stores it in TempGUID and copies the source
 * table's child rows under that key. Later, SaveTableSubsetSql or ClearTableBeforeTemp moves those
 * rows to ObjectGUID, or CancelTableSubsetSql or ClearTableInfo deletes them, and each of these
 * resets TempGUID. While TempGUID is set, the Fill methods load manager data from the temporary
 * key rather than from the table's own key.
 */
using System;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;
using System.Collections;
using ADODB;
using SelsaRo.U8.HR.Common.BussinessLayer;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
    /// 绩效考核项目BL
	/// </summary>
	public class PerformanceProject : BaseBussinessItem
	{
		/// <summary>
		/// The attribute map is created here, and GetAttrib and SetAttrib dereference it on every
		/// call, so every typed property and Check depend on this constructor having run.
		/// </summary>
		public PerformanceProject()
		{
            _KPIAtributes = new System.Collections.Hashtable();            
		}
		public PerformanceProject(PerformanceProject _Item)
		{

		}


		#region--定义主表名，主键

		/// <summary>
		/// The prefix of every attribute key and the table code handed to BaseRecordItem and
		/// TableRecordAccesser. A bare field name such as "vRemark" is qualified as
		/// "hr_pf_PfTable-vRemark" before lookup.
		/// </summary>
		public const string sMainTableCode = "hr_pf_PfTable";
		/// <summary>
		/// Appended after "hr_pf_PfTable-" to form the attribute key that ObjectGUID reads and
		/// writes.
		/// </summary>
		public const string sMainTablePK = "PK_hr_pf_PfTable";
		#endregion
        #region
        /// <summary>
        /// Non-null only while child rows copied under a generated temporary key exist.
        /// TempTableSql sets it, and the save, cancel and clear methods reset it to null.
        /// </summary>
        private GuidEX _TempGUID;

        /// <summary>
        /// Keys are trimmed, upper-cased "TABLE-FIELD" strings, and values are ExtendDataType
        /// instances. For example, SetAttrib("bAudit", x) stores x under "HR_PF_PFTABLE-BAUDIT", so
        /// lookups do not depend on case.
        /// </summary>
        private Hashtable _KPIAtributes;

        /// <summary>
        /// These four manager fields start as null and are created on first access by the
        /// properties below. The same instance is then reused, so keys and data set by a Fill or
        /// Update call stay in place for later calls.
        /// </summary>
        private EvaluateArranger _EvaluateArrangerManager;
        private KPIScorePercentManager _KPISPManager;
        private EvaluateTimeManager _EvaluateTimeManager;
        private ProcessSequenceControler _ProcSeqControler;
        #endregion
        #region
        public string sDepCodeList = "";
        #endregion

        #region--评价人和权重管理类
        /// <summary>
        /// Creates the manager on first read and returns that same instance afterwards, so the
        /// ObjectGUID set by FillEvaluateArranger is still there when UpdateEvaluateArranger runs.
        /// </summary>
        public EvaluateArranger EvaluateManager
        {
            get
            {
                if (_EvaluateArrangerManager == null)
                {
                    _EvaluateArrangerManager = new EvaluateArranger();
                }

                return _EvaluateArrangerManager;
            }
        }
        #endregion
        #region--评价指标和比例管理类
        /// <summary>
        /// The getter creates a manager with IsContainer set to true. The setter replaces a null
        /// assignment with a fresh container-mode manager, so this property never yields null.
        /// </summary>
        public KPIScorePercentManager KPISPManager
        {
            get
            {
                if (_KPISPManager == null)
                {
                    _KPISPManager = new KPIScorePercentManager();
                    _KPISPManager.IsContainer = true;
                }
                return _KPISPManager;
            }

            set
            {
                // Assigning null resets the manager to an empty container rather than storing
                // null.
                if (value == null)
                {
                    _KPISPManager = new KPIScorePercentManager();
                    _KPISPManager.IsContainer = true;
                }
                else
                {
                    _KPISPManager = value;
                }
            }
        }

        #endregion
        #region--考核行为和时间管理类
        /// <summary>
        /// Created on first access. UpdateEvaluateTime and FillEvaluateTime both use this single
        /// instance.
        /// </summary>
        public EvaluateTimeManager ETimeManager
        {
            get
            {
                if (_EvaluateTimeManager == null)
                {
                    _EvaluateTimeManager = new EvaluateTimeManager();
                }
                return _EvaluateTimeManager;
            }
        }
        #endregion
        #region--评价流程管理类
        /// <summary>
        /// Created on first access. RemoveProccessSequence delegates deletion of process-sequence
        /// settings to it.
        /// </summary>
        public ProcessSequenceControler ProcSeqControler
        {
            get
            {
                if (_ProcSeqControler == null)
                {
                    _ProcSeqControler = new ProcessSequenceControler();
                }
                return _ProcSeqControler;
            }
        }
        #endregion

        #region--绩效项目类检查方法
        /// <summary>
        /// 绩效项目类检查方法
        /// </summary>
        /// <returns>一个包含检查结果的ResultInfo类的信息</returns>
        public override ResultInfo Check()
        {
            // Builds a fresh BaseRecordItem for hr_pf_PfTable, copies into it every schema field
            // listed by GetAttribNameList with its current value from the map, and then lets
            // TableRecordAccesser.RecordCheck judge the whole record.
            ResultInfo info = new ResultInfo();

            BaseRecordItem item= new BaseRecordItem(sMainTableCode);
            ArrayList arrAttribname = GetAttribNameList();
            for (int i = 0; i < arrAttribname.Count; i++)
            {
                // Rebuilds the attribute key from the table and field codes. Field vRemark of
                // hr_pf_PfTable gives "hr_pf_PfTable-vRemark", which GetAttrib upper-cases to
                // match the stored key.
                string strAttribName = ((ExtendFieldName)arrAttribname[i]).TableCode + "-" + ((ExtendFieldName)arrAttribname[i]).FieldCode;
                // A field that was never set comes back as null and is passed to SetFieldValue as
                // null.
                ExtendDataType AttriValue = GetAttrib(strAttribName);
                item.SetFieldValue(strAttribName, AttriValue);
            }
            //调用架构级的检查规则，检查基本信息部分
            info = TableRecordAccesser.RecordCheck(item);
            // Both branches return the same ResultInfo, so a failed record check and a passed one
            // end the method in the same way.
            if (!info.ISSuccess)
            {
                return info;
            }
            
            return info;

        }


        /// <summary>
        /// 单个字段的检查规则
        /// </summary>
        /// <param name="CellName"></param>
        /// <param name="CellValue"></param>
        /// <returns></returns>
        public override ResultInfo CheckCell(string CellName, object CellValue)
        {
            // Checks one field value against the schema rules of hr_pf_PfTable without touching
            // the attribute map.
            ResultInfo info = new ResultInfo();
            ExtendDataType FiedValue = null;
            // A value that is not an ExtendDataType is wrapped as a StringEX of its ToString()
            // text. A null CellValue reaches ToString and throws a NullReferenceException.
            FiedValue = CellValue as ExtendDataType;
            if (FiedValue == null)
            {
                FiedValue = new StringEX();
                FiedValue.Value = CellValue.ToString();
            }
            // Everything up to and including the first '-' is stripped, so "hr_pf_PfTable-vRemark"
            // is checked as field "vRemark". A name with no '-' gives IndexOf -1, plus 1 is 0, so
            // the whole name is used.
            info = TableRecordAccesser.FieldCheck(sMainTableCode, CellName.Substring(CellName.IndexOf("-")+1), FiedValue);

            return info;
        }
        #endregion

        #region--绩效项目参数处理
        /// <summary>
        /// 绩效项目编码
        /// </summary>
        public StringEX Code
        {
            get
            {
                // Each typed property casts the stored object. An unset attribute reads as null,
                // and a value stored as a different ExtendDataType subtype (for example through
                // SetAttrib with a plain string) fails the cast with an InvalidCastException.
                return (StringEX)GetAttrib(sMainTableCode + "-vMeasureTableCode");
            }
            set
            {
                SetAttrib(sMainTableCode + "-vMeasureTableCode", value);
            }
        }
        /// <summary>
        /// 部门
        /// </summary>
        public StringEX Department
        {
            get
            {
                // Reads the single department field of the main row. The department list kept in
                // hr_pf_PfTableDpt is handled separately by the Get/SetDepartment methods.
                return (StringEX)GetAttrib(sMainTableCode + "-vDepartment");
            }
            set
            {
                SetAttrib(sMainTableCode + "-vDepartment", value);
            }
        }
        /// <summary>
        /// 获取绩效项目属性
        /// </summary>
        /// <param name="AttribName">属性名</param>
        /// <returns></returns>
        public override ExtendDataType GetAttrib(string AttribName)
        {
            // Qualifies a bare name with the main table code and normalizes it the same way
            // SetAttrib does. For example, "bStartup" becomes the key "HR_PF_PFTABLE-BSTARTUP",
            // and "hr_pf_Plan-bGoFlow" is kept as given apart from case.
            string sName = AttribName;
            if (sName.IndexOf("-", 0, sName.Length) < 0)
            {
                sName = sMainTableCode + "-" + sName;
            }
            // The stored object itself is returned rather than a copy, so setting its Value
            // changes the attribute in place. ClearTableInfo relies on this when it empties
            // rTable.
            if (_KPIAtributes.ContainsKey(sName.Trim().ToUpper()))
            {
                return (ExtendDataType)_KPIAtributes[sName.Trim().ToUpper()];
            }

            // A missing key yields null instead of throwing, so callers that read .Value on the
            // result throw when the attribute was never set.
            return null;
        }

        /// <summary>
        /// 获取属性名称列表
        /// </summary>
        /// <returns></returns>
        public override ArrayList GetAttribNameList()
        {
            // The list comes from the table schema of a new BaseRecordItem, not from the map, so
            // it contains every field of hr_pf_PfTable whether or not it has been set on this
            // object.
            ArrayList arrlist = new ArrayList();
            BaseRecordItem ht = new BaseRecordItem(sMainTableCode);
            foreach (string tempName in ht.GetFieldNameList())
            {
                ExtendFieldName NewItem = new ExtendFieldName(ht.TableCode, tempName);
                arrlist.Add(NewItem);
            }

            return arrlist;
        }

        /// <summary>
        /// 绩效项目名称
        /// </summary>
        public StringEX Name
        {
            get
            {
                return (StringEX)GetAttrib(sMainTableCode + "-vMeasureTableName");
            }
            set
            {
                SetAttrib(sMainTableCode + "-vMeasureTableName", value);
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public StringEX Remark
        {
            get
            {
                return (StringEX)GetAttrib(sMainTableCode + "-vRemark");
            }
            set
            {
                SetAttrib(sMainTableCode + "-vRemark", value);
            }
        }


        /// <summary>
        /// 对象GUID
        /// </summary>
        public override GuidEX ObjectGUID
        {
            get
            {
                // Wraps the stored value in a new GuidEX on every read. Writing to
                // ObjectGUID.Value therefore changes only that temporary object, not the stored
                // key. If the key attribute is unset, GetAttrib returns null and reading .Value
                // throws.
                return new GuidEX(this.GetAttrib(sMainTableCode + "-" + sMainTablePK).Value);
            }
            set
            {
                // Stored under "hr_pf_PfTable-PK_hr_pf_PfTable", the key that the SQL in this
                // class filters on.
                this.SetAttrib(sMainTableCode + "-" + sMainTablePK, value);
            }
        }

        /// <summary>
        /// 时间戳
        /// </summary>
        public override StringEX TimeFlag
        {
            get
            {
                // Reads the row's time stamp field. CopyItem carries this instance's value over
                // onto the copied object.
                return (StringEX)GetAttrib(sMainTableCode + "-hrts");
            }
            set
            {
                this.SetAttrib(sMainTableCode + "-hrts", value);
            }

        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="AttribName">属性名</param>
        /// <param name="Value">值</param>
        /// <returns></returns>
        public override BoolEx SetAttrib(string AttribName, object Value)
        {
            // Any value that is not already an ExtendDataType is turned into a StringEX of its
            // text. This is why properties stored this way later fail a cast to BoolEx, GuidEX or
            // LongEx. A null Value throws at ToString.
            ExtendDataType item = null;
            item = Value as ExtendDataType;
            if (item == null)
            {
                item = new StringEX();
                item.Value = Value.ToString();
            }
            string sName;
            sName = AttribName;
            // The name normalization must match GetAttrib exactly, or values written here could
            // never be read back.
            if (sName.IndexOf("-", 0, sName.Length) < 0)
            {
                sName = sMainTableCode + "-" + sName;
            }
            // Hashtable.Add throws ArgumentException on an existing key, so an existing entry is
            // removed first. This makes a repeated set replace the old value.
            if (_KPIAtributes.ContainsKey(sName.Trim().ToUpper()))
            {
                _KPIAtributes.Remove(sName.Trim().ToUpper());
            }
            _KPIAtributes.Add(sName.Trim().ToUpper(), item);

            // Every completed call reports true. Failures surface only as exceptions thrown above.
            return new BoolEx(true);
        }

        /// <summary>
        /// 适用对象
        /// </summary>
        public StringEX Target
        {
            get
            {
                return (StringEX)GetAttrib(sMainTableCode + "-vCheckObject");

            }
            set
            {
                SetAttrib(sMainTableCode + "-vCheckObject", value);
            }
        }
        /// <summary>
        /// 适用对象类型
        /// </summary>
        public StringEX TargetType
        {
            get
            {
                return (StringEX)GetAttrib(sMainTableCode + "-rCheckType");
            }
            set
            {
                SetAttrib(sMainTableCode + "-rCheckType", value);
            }
        }


        /// <summary>
        /// 方案PK
        /// </summary>
        public StringEX PlanPK
        {
            get
            {
                return (StringEX)GetAttrib(sMainTableCode + "-fk_PK_hr_pf_Plan");
            }
            set
            {
                SetAttrib(sMainTableCode + "-fk_PK_hr_pf_Plan", value);
            }
        }
        /// <summary>
	    /// 启用
	    /// </summary>
        public BoolEx StartUp
        {
            get
            {
                // Cast to BoolEx. A flag that was stored through SetAttrib as a plain string or
                // bool becomes a StringEX and fails this cast.
                return (BoolEx)GetAttrib(sMainTableCode + "-bStartup");
            }
            set
            {
                SetAttrib(sMainTableCode + "-bStartup", value);
            }
        }
        /// <summary>
	    /// 被复制表类型
	    /// </summary>
        public StringEX rTableType
        {
            get
            {
                return (StringEX)GetAttrib(sMainTableCode + "-rTableType");
            }
            set
            {
                SetAttrib(sMainTableCode + "-rTableType", value);
            }
        }
        /// <summary>
	    /// 是否允许自己审核自己
	    /// </summary>
        public BoolEx bAudit
        {
            get
            {
                // CopyItem resets this flag to "False" on the copied project.
                return (BoolEx)GetAttrib(sMainTableCode + "-bAudit");
            }
            set
            {
                SetAttrib(sMainTableCode + "-bAudit", value);
            }
        }
        /// <summary>
        /// 被复制表主键
        /// </summary>
        public GuidEX rTable
        {
            get
            {
                // Whatever subtype was stored is converted into a new GuidEX from its Value, so a
                // StringEX written here still reads as a GuidEX. Null stays null, and
                // GetTableDetailSql tests for that.
                ExtendDataType ext = GetAttrib(sMainTableCode + "-rTable");
                if (ext != null)
                {
                    ext = new GuidEX(ext.Value);
                }
                return (GuidEX)ext;
            }
            set
            {
                // CopyItem stores the source project's key here, and GetTableDetailSql later
                // copies detail rows from the project it names. ClearTableInfo and
                // ClearTableBeforeTemp empty it.
                SetAttrib(sMainTableCode + "-rTable", value);
            }
        }
        /// <summary>
        /// 评价公式
        /// </summary>
        public StringEX vScoreFormula
        {
            get
            {
                return (StringEX)GetAttrib(sMainTableCode + "-vScoreFormula");
            }
            set
            {
                SetAttrib(sMainTableCode + "-vScoreFormula", value);
            }
        }
        /// <summary>
        /// 分析主题 
        /// </summary>
        public LongEx iXmlID
        {
            get
            {
                // Cast to LongEx, with the same subtype rule as the other typed properties.
                return (LongEx)GetAttrib(sMainTableCode + "-iXmlID");
            }
            set
            {
                SetAttrib(sMainTableCode + "-iXmlID", value);
            }
        }
        /// <summary>
        /// 分析方式 1:多维分析，0：统计分析
        /// </summary>
        public LongEx iAnalysisWay
        {
            get
            {
                return (LongEx)GetAttrib(sMainTableCode + "-iAnalysisWay");
            }
            set
            {
                SetAttrib(sMainTableCode + "-iAnalysisWay", value);
            }
        }
        /// <summary>
        /// 查询结果合并方式    UNIONALL:追加，UNION:合并，INTERSECT:相交，EXCEPT:单边
        /// </summary>
        public LongEx iQueryJoinMethod
        {
            get
            {
                // Cast to LongEx, so only a LongEx value can be read back through this property.
                return (LongEx)GetAttrib(sMainTableCode + "-iQueryJoinMethod");
            }
            set
            {
                SetAttrib(sMainTableCode + "-iQueryJoinMethod", value);
            }
        }
        /// <summary>
        /// 是否允许评分重复
        /// </summary>
        public BoolEx bRepeat
        {
            get
            {
                return (BoolEx)GetAttrib(sMainTableCode + "-bRepeat");
            }
            set
            {
                SetAttrib(sMainTableCode + "-bRepeat", value);
            }
        }
        /// <summary>
        /// 工资计算方案pk
        /// </summary>
        public StringEX CalSchemaPK
        {
            get
            {
                // Reads the calculation schema key of the main row as text.
                return (StringEX)GetAttrib(sMainTableCode + "-fk_pk_hr_pf_CalSchema");
            }
            set
            {
                SetAttrib(sMainTableCode + "-fk_pk_hr_pf_CalSchema", value);
            }
        }
        
        #endregion

        #region--绩效项目类方法调用

        /// <summary>
        /// 获取部门编码列表函数，返回一个以逗号分隔的部门【编码】列表，部门编码取自项目部门表
        /// </summary>
        /// <returns>返回一个以逗号分隔的部门【编码】列表字符串</returns>
        public string GetDepartmentCodeList()
        {
            // Returns the department codes of this table joined by ASCII commas. For example, rows
            // "01", "" and "03" build ",01,03", and Substring(1) gives "01,03". No non-blank rows
            // give "". The result is null if the query returns no recordset or throws, because the
            // exception is caught and sResult is still null.
            string sResult = null;
            PersistBroker persist = new PersistBroker();
            // The table key is embedded as a quoted literal, with any single quotes doubled by
            // EscapeQuote.
            string strSQL = "select cDepCode from hr_pf_PfTableDpt where fk_PK_hr_pf_PfTable='" + EscapeQuote(this.ObjectGUID.Value) + "'";
            try
            {
                RecordsetClass rs = persist.Query(strSQL);
                if (rs != null)
                {
                    sResult = "";
                    while (!rs.EOF)
                    {
                        // Prefixing "" turns a database null into an empty string, which the Trim
                        // test then skips.
                        string strTemp = "" + rs.Fields[0].Value;
                        if (strTemp.Trim() != "")
                            sResult = sResult + "," + strTemp;
                        rs.MoveNext();
                    }

                    // Dropping the first character removes the leading separator that the loop
                    // adds before every code.
                    if (sResult != "")
                        sResult = sResult.Substring(1);
                    rs.Close();
                }
            }
            catch (Exception)
            {
            }

            return sResult;
        }

        /// <summary>
        /// 获取部门Name列表，返回逗号分隔的部门Name列表
        /// </summary>
        /// <returns></returns>
        public string GetDepartmentNameList()
        {
            // Works like GetDepartmentCodeList but joins hr_pf_PfTableDpt to department on
            // cDepCode and returns names, so codes with no matching department row are left out.
            string sResult = null;
            PersistBroker persist = new PersistBroker();
            string strSQL = "select cDepName from hr_pf_PfTableDpt,department where hr_pf_PfTableDpt.cDepCode=department.cDepCode and fk_PK_hr_pf_PfTable='" + EscapeQuote(this.ObjectGUID.Value) + "'";
            try
            {
                RecordsetClass rs = persist.Query(strSQL);
                if (rs != null)
                {
                    sResult = "";
                    while (!rs.EOF)
                    {
                        string strTemp = "" + rs.Fields[0].Value;
                        if (strTemp.Trim() != "")
                            sResult = sResult + "，" + strTemp;
                        rs.MoveNext();
                    }

                    if (sResult != "")
                        sResult = sResult.Substring(1);
                    rs.Close();
                }
            }
            catch (Exception)
            {
            }
            return sResult;
        }
        /// <summary>
        /// 设置部门列表，并且修改考核对象起部门
        /// </summary>
        /// <param name="DptCodeList"></param>
        /// <returns></returns>
        public ResultInfo SetDepartmentCodeList(string DptCodeList)
        {
            // First rewrites this table's department rows as a single batch, then rebuilds the
            // department and check-object summaries on the plan row. For example, "01,,02"
            // produces one delete and two inserts. A null list or "" produces only the delete,
            // which clears every department of this table.
            ResultInfo info = new ResultInfo();
            PersistBroker persist = new PersistBroker();
            string strSQL = "delete hr_pf_PfTableDpt where fk_PK_hr_pf_PfTable='" + EscapeQuote(this.ObjectGUID.Value) + "';";

            try
            {
                if (DptCodeList != null)
                {
                    string[]arrDpt=DptCodeList.Split(',');
                    foreach (string s in arrDpt)
                    {
                        if (s.Trim() != "")
                            strSQL = strSQL + " insert hr_pf_PfTableDpt(fk_PK_hr_pf_PfTable,cDepCode,bLastFlag) values('" + EscapeQuote(this.ObjectGUID.Value)+"','"+s.Replace("'", "''")+"','1');";
                    }
                }

                // The delete and all the inserts go to the broker as one command string, so they
                // are sent together.
                info = persist.ExecNoData(strSQL);
            }
            catch (System.Exception ee)
            {
                info.ISSuccess = false;
                info.ErrorMessage = ee.Message;
            }
            // If the rewrite failed, the plan row is left as it was.
            if (!info.ISSuccess)
            {
                return info;
            }

            //---------------------------------------修改考核对象中的部门，先遍历指标表，连接考核部门表和绩效项目表，获取部门编码列表---------------
            string sDptList = "";
            string sDptObject = "";
            // Collects distinct department names across every table of the same plan, not just
            // this one, because the plan-level field covers them all.
            strSQL="select distinct a.cDepCode,a.cDepName from department as a,hr_pf_PfTableDpt as b,hr_pf_PfTable as c where a.cDepCode=b.cdepcode and b.fk_PK_hr_pf_PfTable=c.PK_hr_pf_PfTable and c.fk_PK_hr_pf_Plan='"+EscapeQuote(this.PlanPK.Value)+"'";
            // The queries from here to the end are outside the try block, so a database exception
            // here propagates to the caller instead of being returned in a ResultInfo.
            RecordsetClass rs = persist.Query(strSQL);
            if (rs != null)
            {
                while (!rs.EOF)
                {
                    // Prefixing "" maps a null name to "", so null names are skipped like empty
                    // ones.
                    if (""+rs.Fields["cDepName"].Value!="")
                    {
                        sDptList = sDptList + "，" + rs.Fields["cDepName"].Value;
                    }
                    rs.MoveNext();
                }

                rs.Close();
            }
            if(sDptList.Trim()!="")
                sDptList = sDptList.Substring(1);

            // Gathers vCheckObject from every table in the plan as stored in the database, without
            // DISTINCT, so repeated values appear repeatedly. An unsaved Target on this object is
            // not included.
            strSQL = "select vCheckObject from hr_pf_PfTable as c where c.fk_PK_hr_pf_Plan='" + EscapeQuote(this.PlanPK.Value) + "'";
            rs = persist.Query(strSQL);
            if (rs != null)
            {
                while (!rs.EOF)
                {
                    if (""+rs.Fields["vCheckObject"].Value != "")
                    {
                        sDptObject = sDptObject + "，" + rs.Fields["vCheckObject"].Value;
                    }
                    rs.MoveNext();
                }
                rs.Close();
            }
            if (sDptObject.Trim() != "")
                sDptObject= sDptObject.Substring(1);


            //-----------------------修改方案表中的部门-------------------------
            strSQL = "update hr_pf_Plan set vDepartment='" + sDptList.Replace("'", "''") + "',nCheckObject='" + sDptObject.Replace("'", "''") + "' where PK_hr_pf_Plan='" + EscapeQuote(this.PlanPK.Value) + "'";
            // Overwrites the plan's vDepartment and nCheckObject with the two full-width-comma
            // lists just built. Both are quote-escaped, and the row is found by PlanPK.
            info = persist.ExecNoData(strSQL);
            if (!info.ISSuccess)
            {
                return info;
            }


            // Reached only after the plan update succeeded.
            info.ISSuccess = true;
            return info;
        }



        /// <summary>
        /// 评价关系人管理--逻辑填充
        /// </summary>
        /// <returns></returns>
        public ResultInfo FillEvaluateArranger()
        {
            // Points the evaluator manager at the temporary key while a copy is pending, or at
            // this table's own key otherwise, and loads its rows. Any exception is turned into a
            // failed ResultInfo carrying its message.
            ResultInfo info = new ResultInfo();
            try
            {
                if (TempGUID != null)
                {
                    EvaluateManager.ObjectGUID.Value = TempGUID.Value;
                }
                else
                {
                    EvaluateManager.ObjectGUID.Value = ObjectGUID.Value;
                }
                
               
                EvaluateManager.GetDataListFromDB(EvaluateManager.ObjectGUID);

             
            }
            catch (System.Exception ee)
            {
                info.ISSuccess = false;
                info.ErrorMessage = ee.Message;
                return info;
            }
            info.ISSuccess = true;
            return info;
        }

        /// <summary>
        /// 评价时间管理--逻辑填充
        /// </summary>
        /// <returns></returns>
        public ResultInfo FillEvaluateTime()
        {
            // Same key selection as FillEvaluateArranger: evaluation-time rows are read from
            // TempGUID while a copy is pending, so freshly copied times can be edited before they
            // are moved to ObjectGUID.
            ResultInfo info = new ResultInfo();
            try
            {
                if (TempGUID != null)
                {
                    ETimeManager.ObjectGUID.Value = TempGUID.Value;
                }
                else
                {
                    ETimeManager.ObjectGUID.Value = ObjectGUID.Value;
                }

                ETimeManager.GetDataListFromDB(ETimeManager.ObjectGUID);


            }
            catch (System.Exception ee)
            {
                info.ISSuccess = false;
                info.ErrorMessage = ee.Message;
                return info;
            }
            info.ISSuccess = true;
            return info;
        }

        /// <summary>
        /// 评价指标和比例逻辑填充
        /// </summary>
        public ResultInfo FillKPISPManager()
        {
            // Unlike the other Fill methods, the manager's own key is always this table's key.
            // TempGUID only changes the row filter, so pending copied indexes are loaded but
            // belong to ObjectGUID in the manager.
            ResultInfo info = new ResultInfo();
            try
            {
                KPISPManager.ObjectGUID.Value = ObjectGUID.Value;
                if (TempGUID != null)
                {
                    KPISPManager.DataRange.Condition =
                        "fk_PK_hr_pf_PfTable='" + EscapeQuote(TempGUID.Value) +
                        "'";
                }
                else
                {
                    KPISPManager.DataRange.Condition =
                     "fk_PK_hr_pf_PfTable='" + EscapeQuote(ObjectGUID.Value) +
                     "'";
                }
                // Reads from hr_v_pf_TIndex rather than the base index table, ordered by
                // iRecordID, with the filter chosen above.
                KPISPManager.DataRange.TableCode = "hr_v_pf_TIndex";
                KPISPManager.DataRange.SelectString = "select * from hr_v_pf_TIndex";
                KPISPManager.DataRange.Order = "iRecordID";
                KPISPManager.GetDataListFromDB();
            }
            catch (System.Exception ee)
            {
                info.ISSuccess = false;
                info.ErrorMessage = ee.Message;
                return info;
            }
            info.ISSuccess = true;
            return info;
        }
        
        /// <summary>
        /// Adding and updating share one path, so new and changed index rows go through the same
        /// check and save.
        /// </summary>
        public ResultInfo AddKPIScorePercentItem()
        {
            return UpdateKPIScorePercentItem();
        }
        /// <summary>
        /// 检查并保存评价指标和比例
        /// </summary>
        /// <returns></returns>
        public ResultInfo UpdateKPIScorePercentItem()
        {

            // Re-points the manager at this table's key only when no copy is pending. During a
            // copy it keeps the key it already has.
            ResultInfo info = new ResultInfo();

            if (TempGUID == null)
            {
                KPISPManager.ObjectGUID.Value = this.ObjectGUID.Value;
            }
            // The plan is loaded from PlanPK on every call to read hr_pf_Plan-bGoFlow, and
            // Convert.ToBoolean parses its text such as "True". An unset PlanPK, a missing plan or
            // an unset flag throws here, outside any try block.
            KPISPManager.IsGoFlow = Convert.ToBoolean(new PerformancePlanManager().GetBussinessItem(new GuidEX(this.PlanPK.Value)).GetAttrib("hr_pf_Plan-bGoFlow").Value);
            PerformanceProjectManager pBM = new PerformanceProjectManager();
            // The check receives this project so it can read the project's own attributes. The
            // save runs only if the check passed.
            info = KPISPManager.Check(this);
            if (!info.ISSuccess)
            {
                return info;
            }



            //存盘
            info = KPISPManager.Save();
            if (!info.ISSuccess)
            {
                return info;
            }


            return info;
        }

        public ResultInfo RemoveKPIScorePercentItem(string ProjectID)
        {
           // Delegates the delete to the manager and returns its result unchanged.
           return KPISPManager.DeleteSubSet(ProjectID);
        }

        /// <summary>
        /// 评价人和权重管理逻辑--添加并检查
        /// </summary>
        /// <returns></returns>
        public ResultInfo AddEvaluateArranger()
        {
            return UpdateEvaluateArranger();
        }

        /// <summary>
        /// 评价人和权重管理逻辑--更新并检查
        /// </summary>
        /// <returns></returns>
        public ResultInfo UpdateEvaluateArranger()
        {
            // Validates and then saves evaluator assignments in a fixed order: the null check
            // (given the target type and the plan's bGoFlow), then the duplicate check, then the
            // save. A failed check returns before anything is written.
            ResultInfo info = new ResultInfo();
            if (TempGUID==null)
            {
                EvaluateManager.ObjectGUID.Value = this.ObjectGUID.Value;
            }
            //由于当前编辑类型发生变化而导致所编辑过的内容的逻辑上的失效
            info = EvaluateManager.CheckIsNull(TargetType.Value, Convert.ToBoolean(new PerformancePlanManager().GetBussinessItem(new GuidEX(this.PlanPK.Value)).GetAttrib("hr_pf_Plan-bGoFlow").Value));
            if (!info.ISSuccess)
            {
                return info;
            }
            // Duplicate detection also depends on the target type, so a TargetType change affects
            // which rows count as repeated.
            info = EvaluateManager.CheckIsRepeatd(TargetType.Value);
            if (!info.ISSuccess)
            {
                return info;
            }

            //写回方案扩展表
            return EvaluateManager.Save(this.ObjectGUID.Value, EvaluateManager.ObjectGUID.Value);
        }

        /// <summary>
        /// 删除评价人和权重管理--在DB和内存中
        /// </summary>
        /// <param name="ProjectID"></param>
        /// <returns></returns>
        public ResultInfo RemoveEvaluateArranger(string ProjectID)
        {
            // The ResultInfo created here is not returned. The manager's delete result is returned
            // directly.
            ResultInfo info = new ResultInfo();
            //从DB中清空数据
            return EvaluateManager.DeleteSubSet(ProjectID);
            
        }

       /// <summary>
        /// 评价时间管理--添加并检查
        /// </summary>
        /// <returns></returns>
        public ResultInfo AddEvaluateTime()
        {
            return UpdateEvaluateTime();
        }

        /// <summary>
        /// 评价时间管理--更新并检查
        /// </summary>
        /// <returns></returns>
        public ResultInfo UpdateEvaluateTime()
        {
            // Runs three checks in order, then saves: completeness, time logic, and the evaluation
            // relation against the index weights. The first failing check returns its ResultInfo,
            // so later checks and the save do not run.
            ResultInfo info = new ResultInfo();
            if (TempGUID == null)
            {
                ETimeManager.ObjectGUID.Value = this.ObjectGUID.Value;
            }
            info = ETimeManager.CheckIsNull();//检查数据格式是否完备
            if (!info.ISSuccess)
            {
                return info;
            }
            info = ETimeManager.CheckData();//1.（第一次?），检查时间是否逻辑正确
            if (!info.ISSuccess)
            {
                return info;
            }
            //2.（临近区间不交叠）检查评价对象是否按比例关系被评价
            info = ETimeManager.CheckEvaluateRelation(KPISPManager);
            if (!info.ISSuccess)
            {
                return info;
            }

            //写回方案扩展表
            return ETimeManager.Save(ETimeManager.ObjectGUID.Value);
        }

        /// <summary>
        /// 删除评价时间管理--在DB和内存中
        /// </summary>
        /// <param name="ProjectId"></param>
        /// <returns></returns>
        public ResultInfo RemoveEvaluateTime(string ProjectId)
        {
            // The ResultInfo created here is discarded. The time manager's delete result is
            // returned directly.
            ResultInfo info = new ResultInfo();
            //从DB中清空数据
            return ETimeManager.DeleteSubSet(ProjectId);

        }

        public ResultInfo RemoveProccessSequence(string ProjectId)
        {
            // Delegates to the process-sequence controller with the given project key.
            ResultInfo info = new ResultInfo();
            //从DB中清空数据
            return ProcSeqControler.RemoveProcessSequenceSetting(ProjectId);

        }
        #endregion

        #region--复制项目出一个新项目--注意拷贝考核行为和时间以及评价流程

        
        /// <summary>
        /// 复制项目出一个新项目，继承被复制项目的属性，并将其子集数据复制到临时主键下
        /// </summary>
        /// <param name="_CopyGuid"></param>
        public PerformanceProject CopyItem(GuidEX _CopyGuid)
        {
            // Loads the source project by _CopyGuid, lets TempTableSql generate a temporary key
            // and the SQL that copies the source's child rows under it, and then returns the
            // loaded source object restamped with this instance's identity fields. Null is
            // returned if the copy batch fails, with TempGUID already set on this instance.
            string sResult;
            PerformanceProject Parent = new PerformanceProject();//父类
            PerformanceProjectManager parentManager = new PerformanceProjectManager();//父类管理类
            Parent = (PerformanceProject)parentManager.GetBussinessItem(_CopyGuid);
            //-----------------------------------------------
            //1.重新的表样子类

            PerformanceProject Children = new PerformanceProject();
            PersistBroker pb = new PersistBroker();
            // TempTableSql sets this.TempGUID as a side effect. It must run before the assignment
            // to Children.TempGUID below so the returned object carries the new temporary key.
            sResult = TempTableSql(Parent.ObjectGUID, new GuidEX(Parent.PlanPK.Value), new GuidEX(PlanPK.Value));
            //-----------------------------------------------
            Children = Parent;
               // Children refers to the same object as Parent. These assignments overwrite its
               // key, plan, code, type and time stamp with this instance's values, record the
               // source key in rTable and clear bAudit. All other attributes keep the source
               // project's values.
               Children.ObjectGUID = new GuidEX(ObjectGUID.Value);
               Children.PlanPK = new StringEX(PlanPK.Value);
               Children.bAudit = new BoolEx("False");
               Children.rTable = new GuidEX(_CopyGuid.Value);
               Children.Code = new StringEX(Code.Value);
               Children.rTableType = new StringEX(rTableType.Value);
               Children.TimeFlag = new StringEX(TimeFlag.Value);
               Children.TempGUID = TempGUID;

               // When the source plan is not started, the SQL is empty and nothing is copied, but
               // the restamped object is still returned with TempGUID set.
               if (sResult!="")
			    {
		            if (!pb.ExecNoData(sResult).ISSuccess)
		            {
		                return null;
		            }
			    }
               
            return Children;
        }

        #endregion

        #region--SQL语句
        /// <summary>
        /// SQL复制--用于保存时复制项目
        /// </summary>
        /// <param name="_CopyGuid"></param>
        /// <param name="_NewGuid"></param>
        /// <param name="_CopyPlanGuid"></param>
        /// <param name="_NewPlanGuid"></param>
        /// <returns></returns>
        public string CopyTableSql(GuidEX _CopyGuid, GuidEX _NewGuid,GuidEX _CopyPlanGuid,GuidEX _NewPlanGuid)
        {
            // Builds, without running, the SQL that copies _CopyGuid's child rows to _NewGuid. It
            // deletes the target's rows first, so running the batch again replaces rather than
            // duplicates. Nothing is produced unless the source plan's IsStart reads "True". Top
            // indexes, indexes and evaluation times are included only when this instance's
            // rTableType is "1".
            PerformancePlan Parent = new PerformancePlan();//父类
            PerformancePlanManager parentManager = new PerformancePlanManager();//父类管理类
            Parent = (PerformancePlan)parentManager.GetBussinessItem(_CopyPlanGuid);
            string sSql="";
            if (Parent.IsStart.Value == "True")
            {
                if (rTableType.Value == "1")
                {
                    sSql = "delete hr_pf_TTopIndex where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "';";
                    // Each copied top-index row keeps the old primary key as text in vStatus1. The
                    // index copy below uses that text to find the new top-index row.
                    sSql = sSql + " insert  hr_pf_TTopIndex (rTopStandard,nTopStardardPower,fk_PK_hr_pf_PfTable,vStatus1)  select rTopStandard,nTopStardardPower,'" + EscapeQuote(_NewGuid.Value) + "',cast(PK_hr_pf_TTopIndex as nvarchar(50)) from hr_pf_TTopIndex  where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_CopyGuid.Value) + "'; ";


                    sSql = sSql + "delete hr_pf_TableIndex where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "';";
                    // Index rows are first inserted pointing at the old top-index key, then
                    // re-pointed through vStatus1, and vStatus1 is cleared last. For example, top
                    // index P1 copied as N1 with vStatus1 'P1' gives the copied index rTopIndex
                    // P1, and the update then sets it to N1. The inner join means only indexes
                    // whose top index exists in the source table are copied.
                    sSql = sSql + " insert hr_pf_TableIndex (fk_PK_hr_pf_PfTable,rTopIndex,rStandard,nStandardPower,nIndirectSupPower,nSuperiorPower,nHomopolarityPower,nSelfPower,nJuniorPower,rGradeMode,vGradeStd,rIndexType,bDetail,bBrowse,vScoreFormula,iXmlID,iAnalysisWay,iQueryJoinMethod,bRepeat,vDependName,vDependFormula,iXmlIDYJ,iAnalysisWayYJ,iQueryJoinMethodYJ,bRepeatYJ)  select '" + EscapeQuote(_NewGuid.Value) + "',b.PK_hr_pf_TTopIndex,a.rStandard,a.nStandardPower,a.nIndirectSupPower,a.nSuperiorPower,a.nHomopolarityPower,a.nSelfPower,a.nJuniorPower,a.rGradeMode,a.vGradeStd,a.rIndexType,a.bDetail,a.bBrowse,a.vScoreFormula,a.iXmlID,a.iAnalysisWay,a.iQueryJoinMethod,a.bRepeat,a.vDependName,a.vDependFormula,a.iXmlIDYJ,a.iAnalysisWayYJ,a.iQueryJoinMethodYJ,a.bRepeatYJ   from hr_pf_TableIndex a, hr_pf_TTopIndex b  where a.rtopindex=b.PK_hr_pf_TTopIndex and  a.fk_PK_hr_pf_PfTable ='" + EscapeQuote(_CopyGuid.Value) + "' and a.fk_PK_hr_pf_PfTable=b.fk_PK_hr_pf_PfTable;  update a set a.rTopIndex=b.PK_hr_pf_TTopIndex from hr_pf_TableIndex a,hr_pf_TTopIndex b where b.vStatus1=cast(a.rTopIndex as nvarchar(50)) and a.fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "' and  a.fk_PK_hr_pf_PfTable=b.fk_PK_hr_pf_PfTable; update hr_pf_TTopIndex set vStatus1=null where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "'; ";



                    sSql = sSql + "delete hr_pf_evaluatetime where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "';";
                    // Copied evaluation times are attached to _NewPlanGuid as well as to the new
                    // table key.
                    sSql = sSql + " insert hr_pf_evaluatetime (fk_PK_hr_pf_PfTable,fk_pk_hr_pf_plan,iNumber,rCheckRelation,dEvaluateDate,bNotifyNextLevel,bLastFlag) select '" + EscapeQuote(_NewGuid.Value) + "','"+EscapeQuote(_NewPlanGuid.Value)+"',iNumber,rCheckRelation,dEvaluateDate,bNotifyNextLevel,bLastFlag from hr_pf_evaluatetime where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_CopyGuid.Value) + "';";
                }
                sSql = sSql + "delete hr_pf_checkobject where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "';";
                // Copied check objects record their old key in vStatus1 so that principals can be
                // re-linked, and they start with bReleaseState '0' and nObjectState 1.
                sSql = sSql + " insert into hr_pf_checkobject (fk_PK_hr_pf_PfTable,rPerson,cDepCode,rPrincipal,bReleaseState,rDptCheckPsn,nStatus2,vStatus1,blastflag,nObjectState) select '" + EscapeQuote(_NewGuid.Value) + "',rPerson,cDepCode,rPrincipal,'0',rDptCheckPsn,nStatus2,cast(PK_hr_pf_CheckObject as nvarchar(50)),blastflag,1 from hr_pf_checkobject where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_CopyGuid.Value) + "'; ";

                sSql = sSql + "delete hr_pf_Principal where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "';";
                // Principals are inserted with their old key in vStatus1 and their old
                // check-object and superior keys. Two updates then map the check-object link
                // through the check object's vStatus1 and vsuperior through the principal's
                // vStatus1, and only after that are both vStatus1 columns cleared. Clearing
                // earlier would break the second mapping.
                sSql = sSql + " insert hr_pf_Principal (fk_PK_hr_pf_PfTable,cPsn_Num,nStatus2,vStatus1,iRecordID,blastflag,iLevel,bLastLevel,bCanAudit,fk_PK_hr_pf_CheckObject,vsuperior) select '" + EscapeQuote(_NewGuid.Value) + "',a.cPsn_Num,a.nStatus2,a.pk_hr_pf_principal ,a.iRecordID,a.blastflag,a.iLevel,a.bLastLevel,a.bCanAudit,b.PK_hr_pf_CheckObject,a.vsuperior  from hr_pf_Principal a, hr_pf_CheckObject b  where a.fk_PK_hr_pf_CheckObject=b.PK_hr_pf_CheckObject  and b.fk_PK_hr_pf_PfTable='" + EscapeQuote(_CopyGuid.Value) + "' and a.fk_PK_hr_pf_PfTable=b.fk_PK_hr_pf_PfTable; update  a set a.fk_PK_hr_pf_CheckObject=b.PK_hr_pf_CheckObject from hr_pf_Principal a,hr_pf_CheckObject b  where b.vStatus1=cast(a.fk_PK_hr_pf_CheckObject as nvarchar(50)) and a.fk_PK_hr_pf_pftable=b.fk_PK_hr_pf_pftable and a.fk_PK_hr_pf_pftable ='" + EscapeQuote(_NewGuid.Value) + "';  update a set a.vsuperior=b.pk_hr_pf_principal from hr_pf_principal a ,hr_pf_principal b  where a.vsuperior=b.vstatus1 and a.fk_PK_hr_pf_pftable=b.fk_PK_hr_pf_pftable and a.fk_PK_hr_pf_pftable ='" + EscapeQuote(_NewGuid.Value) + "'; update hr_pf_checkobject set vStatus1=null where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "';  update  hr_pf_principal set vstatus1=null  where vstatus1 is not null  and fk_PK_hr_pf_pftable ='" + EscapeQuote(_NewGuid.Value) + "';";

                sSql = sSql + "delete hr_pf_PfTableDpt where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "';";
                // Department rows are copied unchanged, including their vStatus1 and nStatus2
                // values.
                sSql = sSql + " insert hr_pf_PfTableDpt (fk_PK_hr_pf_PfTable,cDepCode,nStatus2,vStatus1,blastflag) select '" + EscapeQuote(_NewGuid.Value) + "',cDepCode,nStatus2,vStatus1,blastflag from hr_pf_PfTableDpt where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_CopyGuid.Value) + "';";

                //支持评价流程
                sSql = sSql + "delete hr_pf_processsequence where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "';";
                // Process-sequence settings are copied after a delete of the target's rows, the
                // same as every other table in this batch.
                sSql = sSql + " insert hr_pf_processsequence (fk_PK_hr_pf_PfTable,iPrincipal,iTableDetail,iWorkReport,iFeedBack,iInterView,bLastFlag) select '" + EscapeQuote(_NewGuid.Value) + "',iPrincipal,iTableDetail,iWorkReport,iFeedBack,iInterView,bLastFlag from hr_pf_processsequence where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_CopyGuid.Value) + "';";
            }
            return sSql;

        }
        /// <summary>
        /// SQL复制--用于创建时复制项目
        /// </summary>
        /// <param name="_CopyGuid"></param>
        /// <param name="_CopyPlanGuid"></param>
        /// <param name="_NewPlanGuid"></param>
        /// <returns></returns>
        public string TempTableSql(GuidEX _CopyGuid, GuidEX _CopyPlanGuid, GuidEX _NewPlanGuid)
        {
            // Same copy as CopyTableSql, but the target is a newly generated temporary key. Of the
            // inserts, only evaluation times and process sequence are preceded by a delete of the
            // target's rows. The returned batch is meant to run before SaveTableSubsetSql or
            // CancelTableSubsetSql resolves the key.
            PerformancePlan Parent = new PerformancePlan();//父类
            PerformancePlanManager parentManager = new PerformancePlanManager();//父类管理类
            Parent = (PerformancePlan)parentManager.GetBussinessItem(_CopyPlanGuid);

            //----------------产生临时主GUID------------
            GuidEX _NewGuid = new GuidEX();
            // The temporary key comes from CodeAutoGener, seeded with a fixed code and today's
            // date. It is produced before the plan check, so a key exists even when no SQL is
            // returned.
            _NewGuid.Value = CodeAutoGener.GenCode(new StringEX("PF0202"), new DateEX(DateTime.Today.ToString())).Value;
            // Stored on this instance immediately. From here on the Fill methods read from the
            // temporary key, and the save, cancel and clear methods act on it.
            TempGUID = _NewGuid;
            //--------------------------------------
            string sSql = "";
            // The started test uses the source plan (_CopyPlanGuid), not the plan of the new
            // project.
            if (Parent.IsStart.Value == "True")
            {
                // This instance's rTableType decides whether index and time data are copied. The
                // source project's type is not consulted.
                if (rTableType.Value == "1")
                {
                    // Keeps the old top-index key in vStatus1 so that the index rows inserted next
                    // can be re-pointed, as in CopyTableSql.
                    sSql = sSql + " insert  hr_pf_TTopIndex (rTopStandard,nTopStardardPower,fk_PK_hr_pf_PfTable,vStatus1)  select rTopStandard,nTopStardardPower,'" + EscapeQuote(_NewGuid.Value) + "',cast(PK_hr_pf_TTopIndex as nvarchar(50)) from hr_pf_TTopIndex  where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_CopyGuid.Value) + "'; ";


                    // Inserts indexes pointing at the old top-index keys, re-points them through
                    // vStatus1, then clears vStatus1 for the temporary key's top indexes.
                    sSql = sSql + " insert hr_pf_TableIndex (fk_PK_hr_pf_PfTable,rTopIndex,rStandard,nStandardPower,nIndirectSupPower,nSuperiorPower,nHomopolarityPower,nSelfPower,nJuniorPower,rGradeMode,vGradeStd,rIndexType,bDetail,bBrowse,vScoreFormula,iXmlID,iAnalysisWay,iQueryJoinMethod,bRepeat,vDependName,vDependFormula,iXmlIDYJ,iAnalysisWayYJ,iQueryJoinMethodYJ,bRepeatYJ)  select '" + EscapeQuote(_NewGuid.Value) + "',b.PK_hr_pf_TTopIndex,a.rStandard,a.nStandardPower,a.nIndirectSupPower,a.nSuperiorPower,a.nHomopolarityPower,a.nSelfPower,a.nJuniorPower,a.rGradeMode,a.vGradeStd,a.rIndexType,a.bDetail,a.bBrowse,a.vScoreFormula ,a.iXmlID,a.iAnalysisWay,a.iQueryJoinMethod,a.bRepeat,a.vDependName,a.vDependFormula,a.iXmlIDYJ,a.iAnalysisWayYJ,a.iQueryJoinMethodYJ,a.bRepeatYJ  from hr_pf_TableIndex a, hr_pf_TTopIndex b  where a.rtopindex=b.PK_hr_pf_TTopIndex and  a.fk_PK_hr_pf_PfTable ='" + EscapeQuote(_CopyGuid.Value) + "' and a.fk_PK_hr_pf_PfTable=b.fk_PK_hr_pf_PfTable;  update a set a.rTopIndex=b.PK_hr_pf_TTopIndex from hr_pf_TableIndex a,hr_pf_TTopIndex b where b.vStatus1=cast(a.rTopIndex as nvarchar(50)) and a.fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "' and  a.fk_PK_hr_pf_PfTable=b.fk_PK_hr_pf_PfTable; update hr_pf_TTopIndex set vStatus1=null where fk_PK_hr_pf_PfTable ='"+EscapeQuote(_NewGuid.Value)+"'; ";


                    sSql = sSql + "delete hr_pf_evaluatetime where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "';";
                    sSql = sSql + " insert hr_pf_evaluatetime (fk_PK_hr_pf_PfTable,fk_pk_hr_pf_plan,iNumber,rCheckRelation,dEvaluateDate,bNotifyNextLevel,bLastFlag) select '" + EscapeQuote(_NewGuid.Value) + "','" + EscapeQuote(_NewPlanGuid.Value) + "',iNumber,rCheckRelation,dEvaluateDate,bNotifyNextLevel,bLastFlag from hr_pf_evaluatetime where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_CopyGuid.Value) + "';";
                }
                // Check objects keep their old key in vStatus1 so that the principal batch below
                // can re-link to the new check-object rows.
                sSql = sSql + " insert into hr_pf_checkobject (fk_PK_hr_pf_PfTable,rPerson,cDepCode,rPrincipal,bReleaseState,rDptCheckPsn,nStatus2,vStatus1,blastflag,nObjectState) select '" + EscapeQuote(_NewGuid.Value) + "',rPerson,cDepCode,rPrincipal,'0',rDptCheckPsn,nStatus2,cast(PK_hr_pf_CheckObject as nvarchar(50)),blastflag,1 from hr_pf_checkobject where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_CopyGuid.Value) + "'; ";

                // The principal copy must follow the check-object insert, because its re-linking
                // update matches on the check objects' vStatus1.
                sSql = sSql + " insert hr_pf_Principal (fk_PK_hr_pf_PfTable,cPsn_Num,nStatus2,vStatus1,iRecordID,blastflag,iLevel,bLastLevel,bCanAudit,fk_PK_hr_pf_CheckObject,vsuperior) select '" + EscapeQuote(_NewGuid.Value) + "',a.cPsn_Num,a.nStatus2,a.pk_hr_pf_principal,a.iRecordID,a.blastflag,a.iLevel,a.bLastLevel,a.bCanAudit,b.PK_hr_pf_CheckObject,a.vsuperior  from hr_pf_Principal a, hr_pf_CheckObject b  where a.fk_PK_hr_pf_CheckObject=b.PK_hr_pf_CheckObject  and b.fk_PK_hr_pf_PfTable='" + EscapeQuote(_CopyGuid.Value) + "' and a.fk_PK_hr_pf_PfTable=b.fk_PK_hr_pf_PfTable; update  a set a.fk_PK_hr_pf_CheckObject=b.PK_hr_pf_CheckObject from hr_pf_Principal a,hr_pf_CheckObject b  where b.vStatus1=cast(a.fk_PK_hr_pf_CheckObject as nvarchar(50)) and a.fk_PK_hr_pf_pftable=b.fk_PK_hr_pf_pftable and a.fk_PK_hr_pf_pftable ='" + EscapeQuote(_NewGuid.Value) + "';  update a set a.vsuperior=b.pk_hr_pf_principal from hr_pf_principal a ,hr_pf_principal b  where a.vsuperior=b.vstatus1 and a.fk_PK_hr_pf_pftable=b.fk_PK_hr_pf_pftable and a.fk_PK_hr_pf_pftable ='" + EscapeQuote(_NewGuid.Value) + "'; update hr_pf_checkobject set vStatus1=null where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "';  update  hr_pf_principal set vstatus1=null  where vstatus1 is not null  and fk_PK_hr_pf_pftable ='" + EscapeQuote(_NewGuid.Value) + "';";

                sSql = sSql + " insert hr_pf_PfTableDpt (fk_PK_hr_pf_PfTable,cDepCode,nStatus2,vStatus1,blastflag) select '" + EscapeQuote(_NewGuid.Value) + "',cDepCode,nStatus2,vStatus1,blastflag from hr_pf_PfTableDpt where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_CopyGuid.Value) + "';";

                //支持评价流程
                sSql = sSql + "delete hr_pf_processsequence where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_NewGuid.Value) + "';";
                sSql = sSql + " insert hr_pf_processsequence (fk_PK_hr_pf_PfTable,iPrincipal,iTableDetail,iWorkReport,iFeedBack,iInterView,bLastFlag) select '" + EscapeQuote(_NewGuid.Value) + "',iPrincipal,iTableDetail,iWorkReport,iFeedBack,iInterView,bLastFlag from hr_pf_processsequence where fk_PK_hr_pf_PfTable ='" + EscapeQuote(_CopyGuid.Value) + "';";
            }
            return sSql;

        }

        /// <summary>
        /// 保存时需要复制的子集表
        /// </summary>
        public ResultInfo SaveTableSubsetSql()
        {
            // Starts as success so that the result stays positive if no command needs to run.
            ResultInfo info = new ResultInfo(true);
            string sSql = "";
            PersistBroker pb = new PersistBroker();

            // For each table, this table's current rows are deleted and the rows held under
            // TempGUID are moved to ObjectGUID. It requires TempGUID to be set, and clears it
            // once the batch succeeds.
            sSql = "delete hr_pf_TTopIndex where fk_PK_hr_pf_PfTable ='" + EscapeQuote(ObjectGUID.Value) + "'; update hr_pf_TTopIndex set fk_PK_hr_pf_PfTable='" + EscapeQuote(ObjectGUID.Value) + "' where fk_PK_hr_pf_PfTable='" + EscapeQuote(TempGUID.Value) + "'; ";

            // Each table is deleted first and then re-keyed. Updating first would let the delete
            // remove the rows just moved. Only the fk column changes, so rTopIndex links to
            // hr_pf_TTopIndex primary keys stay valid after both tables are moved.
            sSql = sSql + "delete hr_pf_TableIndex where fk_PK_hr_pf_PfTable ='" + EscapeQuote(ObjectGUID.Value) + "'; update hr_pf_TableIndex set fk_PK_hr_pf_PfTable='" + EscapeQuote(ObjectGUID.Value) + "' where fk_PK_hr_pf_PfTable='" + EscapeQuote(TempGUID.Value) + "'; ";

            sSql = sSql + "delete hr_pf_checkobject where fk_PK_hr_pf_PfTable ='" + EscapeQuote(ObjectGUID.Value) + "'; update hr_pf_checkobject set fk_PK_hr_pf_PfTable='" + EscapeQuote(ObjectGUID.Value) + "' where fk_PK_hr_pf_PfTable='" + EscapeQuote(TempGUID.Value) + "'; ";

            sSql = sSql + "delete hr_pf_Principal where fk_PK_hr_pf_PfTable ='" + EscapeQuote(ObjectGUID.Value) + "'; update hr_pf_Principal set fk_PK_hr_pf_PfTable='" + EscapeQuote(ObjectGUID.Value) + "' where fk_PK_hr_pf_PfTable='" + EscapeQuote(TempGUID.Value) + "'; ";

            sSql = sSql + "delete hr_pf_PfTableDpt where fk_PK_hr_pf_PfTable ='" + EscapeQuote(ObjectGUID.Value) + "'; update hr_pf_PfTableDpt set fk_PK_hr_pf_PfTable='" + EscapeQuote(ObjectGUID.Value) + "' where fk_PK_hr_pf_PfTable='" + EscapeQuote(TempGUID.Value) + "'; ";

            //支持评价流程
            sSql = sSql + "delete hr_pf_EvaluateTime where fk_PK_hr_pf_PfTable ='" + EscapeQuote(ObjectGUID.Value) + "'; update hr_pf_EvaluateTime set fk_PK_hr_pf_PfTable='" + EscapeQuote(ObjectGUID.Value) + "' where fk_PK_hr_pf_PfTable='" + EscapeQuote(TempGUID.Value) + "'; ";
            sSql = sSql + "delete hr_pf_processsequence where fk_PK_hr_pf_PfTable ='" + EscapeQuote(ObjectGUID.Value) + "'; update hr_pf_processsequence set fk_PK_hr_pf_PfTable='" + EscapeQuote(ObjectGUID.Value) + "' where fk_PK_hr_pf_PfTable='" + EscapeQuote(TempGUID.Value) + "'; ";

            try
            {
                if (sSql != "")
                {
                    info = pb.ExecNoData(sSql);
                }
                // TempGUID is kept after a failed batch, so the save can be retried or the pending
                // rows cancelled with the same key.
                if (info.ISSuccess)
                {
                    TempGUID = null;
                }
            }
            catch (System.Exception ee)
            {
                info.ISSuccess = false;
                info.ErrorMessage = ee.Message;
                return info;
            }

            return info;
        }


        public ResultInfo CancelTableSubsetSql()
        {
            // Preset to success, like SaveTableSubsetSql, so only a failing batch or an exception
            // changes the outcome.
            ResultInfo info = new ResultInfo(true);
            string sSql = "";
            PersistBroker pb = new PersistBroker();

            // This discards everything stored under the temporary key and leaves this table's own
            // rows untouched. It requires TempGUID to be set, and clears it once the batch
            // succeeds.
            sSql =  "delete hr_pf_TTopIndex where fk_PK_hr_pf_PfTable ='" + EscapeQuote(TempGUID.Value) + "'; ";

            sSql = sSql + "delete hr_pf_TableIndex where fk_PK_hr_pf_PfTable ='" + EscapeQuote(TempGUID.Value) + "'; ";

            sSql = sSql + "delete hr_pf_checkobject where fk_PK_hr_pf_PfTable ='" + EscapeQuote(TempGUID.Value) + "'; ";

            sSql = sSql + "delete hr_pf_Principal where fk_PK_hr_pf_PfTable ='" + EscapeQuote(TempGUID.Value) + "'; ";

            sSql = sSql + "delete hr_pf_PfTableDpt where fk_PK_hr_pf_PfTable ='" + EscapeQuote(TempGUID.Value) + "'; ";

            //支持评价流程
            sSql = sSql + "delete hr_pf_EvaluateTime where fk_PK_hr_pf_PfTable ='" + EscapeQuote(TempGUID.Value) + "'; ";
            sSql = sSql + "delete hr_pf_processsequence where fk_PK_hr_pf_PfTable ='" + EscapeQuote(TempGUID.Value) + "'; ";
            try
            {
                if (sSql != "")
                {
                    info = pb.ExecNoData(sSql);
                }
                // Only a successful delete resets TempGUID. After a failure the temporary rows can
                // still be reached through it.
                if (info.ISSuccess)
                {
                    TempGUID = null;
                }
            }
            catch (System.Exception ee)
            {
                info.ISSuccess = false;
                info.ErrorMessage = ee.Message;
                return info;
            }

            return info;
        }


        /// <summary>
        /// 产生表样子表--存盘时用，从权重比例表继承，产生指标表和考核对象表
        /// </summary>
        /// <returns></returns>
        public string GetTableDetailSql()
        {
            // Builds a T-SQL batch that regenerates hr_pf_TableDetail for this table from the
            // project named by rTable, fits it to this table's indexes and check objects, and adds
            // hr_pf_wordscore rows. It returns "" unless rTable is set, that project loads, and
            // its plan is started.
            PerformanceProject Parent = new PerformanceProject();//父类
            PerformanceProjectManager parentManager = new PerformanceProjectManager();//父类管理类
            PerformancePlan Parentplan = new PerformancePlan();//父类
            PerformancePlanManager parentplanManager = new PerformancePlanManager();//父类管理类

            string sResult="";
            // The rTable getter returns null when the attribute was never set, so both null and ""
            // skip generation.
            if (rTable!=null&&rTable.Value!="")
            {
                //父项目
                Parent = (PerformanceProject)parentManager.GetBussinessItem(new GuidEX(rTable.Value));

                if (Parent != null)
                {
                    //取出父方案
                    Parentplan = (PerformancePlan)parentplanManager.GetBussinessItem(new GuidEX(Parent.PlanPK.Value));

                    // The started test uses the source project's plan, not this project's PlanPK.
                    if (Parentplan.IsStart.Value == "True")
                    {
                        // @pk is this table's key and @copypk the source's. Declaring them once
                        // lets every later statement in the batch refer to them without repeating
                        // the literals.
                        sResult = "declare @pk varchar(50) set @pk='" + EscapeQuote(ObjectGUID.Value) + "' declare @copypk varchar(50)set @copypk='" + EscapeQuote(rTable.Value) + "'";

                        // Copies all of the source's detail rows under @pk with bSubmitState reset
                        // to '0', after removing any rows @pk already had.
                        sResult = sResult + " delete hr_pf_TableDetail where fk_PK_hr_pf_PfTable =@pk; insert into hr_pf_TableDetail (fk_PK_hr_pf_PfTable,rPersonChecked,cDepCode,rCheckRelation,nCheckRelationPower,rCheckPerson,nCheckPersonPower,fk_pk_hr_pf_GradeMode,fk_PK_hr_pf_Indexes,nStatus2,vStatus1,blastflag,bSubmitState) select @pk,rPersonChecked,cDepCode,rCheckRelation,nCheckRelationPower,rCheckPerson,nCheckPersonPower,fk_pk_hr_pf_GradeMode,fk_PK_hr_pf_Indexes,nStatus2,vStatus1,blastflag,'0' from hr_pf_TableDetail where fk_PK_hr_pf_PfTable =@copypk; ";

                        //删除没有挂靠的逻辑关系
                        //1.如果间接上级号是空则删除间接上级评价关系
                        sResult = sResult + "delete  hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk and  ((rCheckRelation='1' and fk_PK_hr_pf_indexes in  (select distinct b.rStandard from hr_pf_TableDetail as a , hr_v_pf_TIndex as b  where a.fk_PK_hr_pf_indexes=b.rStandard and a.fk_PK_hr_pf_PfTable=b.fk_PK_hr_pf_PfTable and a.fk_PK_hr_pf_PfTable = @pk And b.nindirectsuppower Is Null))  or (rCheckRelation='2' and fk_PK_hr_pf_indexes in  (select distinct b.rStandard from hr_pf_TableDetail as a , hr_v_pf_TIndex as b  where a.fk_PK_hr_pf_indexes=b.rStandard and a.fk_PK_hr_pf_PfTable=b.fk_PK_hr_pf_PfTable and a.fk_PK_hr_pf_PfTable = @pk And b.nsuperiorpower Is Null))  or (rCheckRelation='3' and fk_PK_hr_pf_indexes in  (select distinct b.rStandard from hr_pf_TableDetail as a , hr_v_pf_TIndex as b  where a.fk_PK_hr_pf_indexes=b.rStandard and a.fk_PK_hr_pf_PfTable=b.fk_PK_hr_pf_PfTable and a.fk_PK_hr_pf_PfTable = @pk And b.nhomopolaritypower Is Null))  or (rCheckRelation='4' and fk_PK_hr_pf_indexes in  (select distinct b.rStandard from hr_pf_TableDetail as a , hr_v_pf_TIndex as b  where a.fk_PK_hr_pf_indexes=b.rStandard and a.fk_PK_hr_pf_PfTable=b.fk_PK_hr_pf_PfTable and a.fk_PK_hr_pf_PfTable = @pk And b.nselfpower Is Null))  or (rCheckRelation='5' and fk_PK_hr_pf_indexes in  (select distinct b.rStandard from hr_pf_TableDetail as a , hr_v_pf_TIndex as b   where a.fk_PK_hr_pf_indexes=b.rStandard and a.fk_PK_hr_pf_PfTable=b.fk_PK_hr_pf_PfTable and a.fk_PK_hr_pf_PfTable = @pk And b.njuniorpower Is Null)))";
                        // The delete before this one removed copied rows whose relation has no
                        // weight for their index in hr_v_pf_TIndex: relation '1' pairs with
                        // nIndirectSupPower, '2' with nSuperiorPower, '3' with nHomopolarityPower,
                        // '4' with nSelfPower and '5' with nJuniorPower. This delete drops rows
                        // whose index is not among this table's rStandard values. The insert that
                        // follows adds rows for indexes with no detail yet, one per relation whose
                        // weight is not null.
                        sResult = sResult + " delete hr_pf_TableDetail where fk_PK_hr_pf_indexes not in  (select rStandard from hr_pf_TableIndex where  fk_PK_hr_pf_pftable=@pk )  and  fk_PK_hr_pf_pftable=@pk; ";
                        //1.先按照评价关系分
                        sResult = sResult + "insert hr_pf_TableDetail(fk_PK_hr_pf_pftable,rpersonchecked,cDepCode,fk_PK_hr_pf_indexes,fk_PK_hr_pf_GradeMode,rcheckrelation,ncheckrelationpower,rcheckperson,ncheckpersonpower,blastflag)  select @pk as pk_aa,rpersonchecked,cDepCode,rStandard,rGradeMode,rcheckrelation,ncheckrelationpower,null as a3,null as a2,'1'as a1  From  (select distinct rpersonchecked,cDepCode,rStandard,rGradeMode,'1' as rcheckrelation,b1.nindirectsuppower as ncheckrelationpower from hr_pf_TableDetail as a1,hr_pf_TableIndex as b1   Where a1.rcheckrelation='1' and a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk  and b1.nindirectsuppower is not null  and rStandard not in (select distinct fk_pk_hr_pf_indexes from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)  union  select distinct rpersonchecked,cDepCode,rStandard,rGradeMode,'2' as rcheckrelation,b1.nsuperiorpower as ncheckrelationpower from hr_pf_TableIndex as b1, hr_pf_TableDetail as a1 where a1.rcheckrelation='2' and a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable and b1.fk_PK_hr_pf_PfTable = @pk  and b1.nsuperiorpower is not null  and rStandard not in (select distinct fk_pk_hr_pf_indexes from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)  union  select distinct rpersonchecked,cDepCode,rStandard,rGradeMode,'3' as rcheckrelation,b1.nhomopolaritypower as ncheckrelationpower from hr_pf_TableDetail as a1,hr_pf_TableIndex as b1   Where a1.rcheckrelation='3' and a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk  and b1.nhomopolaritypower is not null  and rStandard not in (select distinct fk_pk_hr_pf_indexes from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)  union  select distinct rpersonchecked,cDepCode,rStandard,rGradeMode,'4' as rcheckrelation,b1.nselfpower as ncheckrelationpower from hr_pf_TableIndex as b1 ,hr_pf_TableDetail as a1  where a1.rcheckrelation='4' and a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable and b1.fk_PK_hr_pf_PfTable = @pk  and b1.nselfpower is not null  and rStandard not in (select distinct fk_pk_hr_pf_indexes from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)  union  select distinct rpersonchecked,cDepCode,rStandard,rGradeMode,'5' as rcheckrelation,b1.njuniorpower as ncheckrelationpower from hr_pf_TableDetail as a1,hr_pf_TableIndex as b1  Where a1.rcheckrelation='5' and a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk  and b1.njuniorpower is not null  and rStandard not in (select distinct fk_pk_hr_pf_indexes from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)  )  as a  order by rpersonchecked,cDepCode;";

                        //2.再按考核对象分
                        if (rTableType.Value == "1" || rTableType.Value == "")
                        {
                            // A person-type table ("1" or empty) drops detail rows for people who
                            // are no longer check objects, then adds rows for check-object people
                            // without details. For example, person P with index S where only
                            // nSuperiorPower is 0.3 and nSelfPower is 0.2 gets two rows: relation
                            // '2' with weight 0.3 and '4' with 0.2, each with a null evaluator.
                            sResult = sResult + "delete hr_pf_TableDetail  where rPersonChecked not in (select rPerson from hr_pf_CheckObject where  fk_PK_hr_pf_pftable=@pk)   and  fk_PK_hr_pf_pftable=@pk; ";
                            sResult = sResult + " insert into hr_pf_TableDetail(fk_PK_hr_pf_pftable,rpersonchecked,fk_PK_hr_pf_indexes,fk_PK_hr_pf_GradeMode,rcheckrelation,ncheckrelationpower,rcheckperson,ncheckpersonpower,blastflag) select @pk,rPerson,rStandard,rGradeMode,rcheckrelation,ncheckrelationpower,null,null,'1' From (select rPerson,rStandard,b1.rGradeMode,'1' as rcheckrelation,b1.nindirectsuppower as ncheckrelationpower from hr_pf_checkobject as a1,hr_pf_TableIndex as b1  Where a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk and b1.nindirectsuppower is not null and rPerson not in (select rpersonchecked from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)  union  select rPerson,rStandard,b1.rGradeMode,'2' as rcheckrelation,b1.nsuperiorpower as ncheckrelationpower from hr_pf_checkobject as a1,hr_pf_TableIndex as b1  Where a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk and b1.nsuperiorpower is not null and rPerson not in (select rpersonchecked from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)  union  select rPerson,rStandard,b1.rGradeMode,'3' as rcheckrelation,b1.nhomopolaritypower as ncheckrelationpower from hr_pf_checkobject as a1,hr_pf_TableIndex as b1  Where a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk and b1.nhomopolaritypower is not null and rPerson not in (select rpersonchecked from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)  union   select rPerson,rStandard,b1.rGradeMode,'4' as rcheckrelation,b1.nselfpower as ncheckrelationpower from hr_pf_checkobject as a1,hr_pf_TableIndex as b1  Where a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk and b1.nselfpower is not null and rPerson not in (select rpersonchecked from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)  union  select rPerson,rStandard,b1.rGradeMode,'5' as rcheckrelation,b1.njuniorpower as ncheckrelationpower from hr_pf_checkobject as a1,hr_pf_TableIndex as b1   Where a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk and b1.njuniorpower is not null and rPerson not in (select rpersonchecked from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)   )  as a  order by rPerson,rStandard;";
                        }
                        else
                        {
                            // Other table types use cDepCode instead of the person. The inserted
                            // rows carry null relation and weight, because the outer select passes
                            // nulls for both.
                            sResult += "delete hr_pf_TableDetail  where cDepCode not in (select cDepCode from hr_pf_CheckObject where  fk_PK_hr_pf_pftable=@pk )   and  fk_PK_hr_pf_pftable=@pk; ";
                            sResult += " insert into hr_pf_TableDetail(fk_PK_hr_pf_pftable,cDepCode,fk_PK_hr_pf_indexes,fk_PK_hr_pf_GradeMode,rcheckrelation,ncheckrelationpower,rcheckperson,ncheckpersonpower,blastflag) select @pk,cDepCode,rStandard,rGradeMode,null,null,null,null,'1' From (select cDepCode,rStandard,b1.rGradeMode,'1' as rcheckrelation,b1.nindirectsuppower as ncheckrelationpower from hr_pf_checkobject as a1,hr_pf_TableIndex as b1  Where a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk and b1.nindirectsuppower is not null and cDepCode not in (select cDepCode from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)  union  select cDepCode,rStandard,b1.rGradeMode,'2' as rcheckrelation,b1.nsuperiorpower as ncheckrelationpower from hr_pf_checkobject as a1,hr_pf_TableIndex as b1  Where a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk and b1.nsuperiorpower is not null and cDepCode not in (select cDepCode from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)  union  select cDepCode,rStandard,b1.rGradeMode,'3' as rcheckrelation,b1.nhomopolaritypower as ncheckrelationpower from hr_pf_checkobject as a1,hr_pf_TableIndex as b1  Where a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk and b1.nhomopolaritypower is not null and cDepCode not in (select cDepCode from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)   union  select cDepCode,rStandard,b1.rGradeMode,'4' as rcheckrelation,b1.nselfpower as ncheckrelationpower from hr_pf_checkobject as a1,hr_pf_TableIndex as b1   Where a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk and b1.nselfpower is not null and cDepCode not in (select cDepCode from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)  union  select cDepCode,rStandard,b1.rGradeMode,'5' as rcheckrelation,b1.njuniorpower as ncheckrelationpower from hr_pf_checkobject as a1,hr_pf_TableIndex as b1   Where a1.fk_PK_hr_pf_PfTable = b1.fk_PK_hr_pf_PfTable And a1.fk_PK_hr_pf_PfTable = @pk and b1.njuniorpower is not null and cDepCode not in (select cDepCode from hr_pf_TableDetail where fk_PK_hr_pf_PfTable = @pk)   )  as a  order by cDepCode,rStandard;";
                        }
                       //2------------补充考核关系的权重-----
                        sResult = sResult + "declare @rStandard varchar(50)   declare @IndSup numeric(15,4)  declare @Sup numeric(15,4)  declare @Hom numeric(15,4)  declare @Self numeric(15,4)  declare @Jun numeric(15,4)  declare copy_cursor cursor for  select rStandard from hr_pf_TableIndex where fk_PK_hr_pf_PfTable = @pk    open copy_cursor    fetch next from copy_cursor into @rStandard    while @@fetch_status=0    begin    update hr_pf_TableDetail set fk_PK_hr_pf_GradeMode   =(select b.rGradeMode from hr_pf_TableIndex b  where b.rStandard=@rStandard and b.fk_PK_hr_pf_PfTable = @pk )   where fk_PK_hr_pf_PfTable = @pk  and fk_PK_hr_pf_indexes=@rStandard;   select @IndSup=nIndirectSupPower,@Sup=nSuperiorPower,@Hom=nHomopolarityPower,@Self=nSelfPower,@Jun=nJuniorPower from hr_pf_tableindex where rStandard=@rStandard and fk_pk_hr_pf_pftable=@pk;  if @IndSup is not null     update hr_pf_tabledetail set nCheckRelationPower=@IndSup where fk_pk_hr_pf_pftable=@pk and fk_pk_hr_pf_indexes=@rStandard and rCheckRelation='1'  if @Sup is not null     update hr_pf_tabledetail set nCheckRelationPower=@Sup where fk_pk_hr_pf_pftable=@pk and fk_pk_hr_pf_indexes=@rStandard and rCheckRelation='2'  if @Hom is not null     update hr_pf_tabledetail set nCheckRelationPower=@Hom where fk_pk_hr_pf_pftable=@pk and fk_pk_hr_pf_indexes=@rStandard and rCheckRelation='3'  if @Self is not null     update hr_pf_tabledetail set nCheckRelationPower=@Self where fk_pk_hr_pf_pftable=@pk and fk_pk_hr_pf_indexes=@rStandard and rCheckRelation='4'  if @Jun is not null     update hr_pf_tabledetail set nCheckRelationPower=@Jun where fk_pk_hr_pf_pftable=@pk and fk_pk_hr_pf_indexes=@rStandard and rCheckRelation='5'  fetch next from copy_cursor into @rStandard    end    close copy_cursor   deallocate copy_cursor ";


                        //3.生成一个考核关系表
                        sResult = sResult + " insert hr_pf_wordscore (fk_PK_hr_pf_Plan,fk_PK_hr_pf_PfTable,cPsn_Num,cDepCode,rCheckPerson,rCheckRelation,bSubmitState,blastflag) select distinct b.fk_PK_hr_pf_Plan,a.fk_PK_hr_pf_PfTable,a.rpersonchecked,a.cDepCode,a.rCheckPerson,a.rCheckRelation,'0' as bSubmitState,'1' as blastflag  from hr_pf_TableDetail as a, hr_pf_PfTable as b where a.fk_PK_hr_pf_PfTable=b.PK_hr_pf_PfTable and a.fk_PK_hr_pf_PfTable= @pk and a.rCheckPerson is not null";



                        // Before this return, the batch uses a cursor over this table's indexes to
                        // set each detail row's grade mode from its index and to overwrite
                        // nCheckRelationPower with the index's non-null weight for the matching
                        // relation. It then inserts one hr_pf_wordscore row per distinct person,
                        // department, evaluator and relation that has an evaluator, with the plan
                        // taken from hr_pf_PfTable.
                        return sResult;
                    }
                }
            }
            // Any failed precondition ends here with an empty string, which leaves the caller
            // nothing to run.
            return "";
        }
        #endregion

        #region--清除临时表
        /// <summary>
        /// 清除临时表
        /// </summary>
        public void ClearTableInfo()
        {
            // Deletes everything stored under the temporary key without touching this table's own
            // rows. Index, top-index and evaluation-time rows are deleted only for type "1". The
            // broker's result is not checked, and TempGUID and rTable are reset in every case.
            if (TempGUID!=null)
            {
                PersistBroker persist = new PersistBroker();
                // The escaped key is computed once and reused in every statement of the batch.
                string sGUID = EscapeQuote(TempGUID.Value);
                string sSql = "";
                if(this.rTableType.Value == "1")
                {
                    sSql = "delete hr_pf_TTopIndex where fk_PK_hr_pf_PfTable ='" + sGUID + "';";
                    sSql = sSql + "delete hr_pf_TableIndex where fk_PK_hr_pf_PfTable ='" + sGUID + "';";
                    sSql = sSql + "delete hr_pf_evaluatetime where fk_PK_hr_pf_PfTable ='" + sGUID + "';";
                }
                sSql = sSql + " delete hr_pf_checkobject where fk_PK_hr_pf_PfTable ='" + sGUID + "';";

                sSql = sSql + " delete hr_pf_Principal where fk_PK_hr_pf_PfTable ='" + sGUID + "';";

                sSql = sSql + " delete hr_pf_PfTableDpt  where fk_PK_hr_pf_PfTable ='" + sGUID + "';";
                sSql = sSql + "delete hr_pf_processsequence  where fk_PK_hr_pf_PfTable ='" + sGUID + "';";

                if (sSql != "")
                {
                    persist.ExecNoData(sSql);
                }
                TempGUID = null;
                // Changes the stored rTable object in place through the reference GetAttrib
                // returns. The attribute must exist, or reading .Value on null throws.
                GetAttrib(sMainTableCode + "-rTable").Value = "";

            }
        }


        /// <summary>
        /// 清除之前的临时表
        /// </summary>
        public void ClearTableBeforeTemp()
        {
            // Commits pending copied rows to this table's key without using SaveTableSubsetSql. It
            // re-keys five child tables in the same delete-then-update order, then resets TempGUID
            // and rTable without checking the batch result.
            if (TempGUID != null)
            {
                PersistBroker persist = new PersistBroker();
                // This is a mixed outcome. Check objects, principals, departments, evaluation
                // times and process steps from the temporary key replace this table's rows. For
                // type "1", the temporary index rows are discarded, and the indexes are handed to
                // KPISPManager under this table's key.
                KPISPManager.UpdateDataListCopyID(this.ObjectGUID.Value);
                string sGUID = EscapeQuote(TempGUID.Value);
                string sSql = "";

                // Each pair deletes this table's current rows and then moves the temporary rows to
                // its key. The pairs must stay in this order, or the delete would remove the rows
                // just moved.
                sSql = " delete hr_pf_checkobject where fk_PK_hr_pf_PfTable ='" + EscapeQuote(this.ObjectGUID.Value) + "';";

                sSql = sSql + "update hr_pf_checkobject set fk_PK_hr_pf_PfTable='" + EscapeQuote(this.ObjectGUID.Value) + "' where fk_PK_hr_pf_PfTable='" + sGUID + "';";


                sSql = sSql + "delete hr_pf_Principal where fk_PK_hr_pf_PfTable ='" + EscapeQuote(this.ObjectGUID.Value) + "';";

                sSql = sSql + "update hr_pf_Principal set fk_PK_hr_pf_PfTable='" + EscapeQuote(this.ObjectGUID.Value) + "' where fk_PK_hr_pf_PfTable='" + sGUID + "';";

                sSql = sSql + " delete hr_pf_PfTableDpt  where fk_PK_hr_pf_PfTable ='" + EscapeQuote(this.ObjectGUID.Value) + "';";

                sSql = sSql + "update hr_pf_PfTableDpt set fk_PK_hr_pf_PfTable='" + EscapeQuote(this.ObjectGUID.Value) + "' where fk_PK_hr_pf_PfTable='" + sGUID + "';";

                //支持评价流程
                sSql = sSql + "delete hr_pf_EvaluateTime where fk_PK_hr_pf_PfTable ='" + EscapeQuote(this.ObjectGUID.Value) + "';";

                sSql = sSql + "update hr_pf_EvaluateTime set fk_PK_hr_pf_PfTable='" + EscapeQuote(this.ObjectGUID.Value) + "' where fk_PK_hr_pf_PfTable='" + sGUID + "';";

                sSql = sSql + "delete hr_pf_processsequence where fk_PK_hr_pf_PfTable ='" + EscapeQuote(this.ObjectGUID.Value) + "';";

                sSql = sSql + "update hr_pf_processsequence set fk_PK_hr_pf_PfTable='" + EscapeQuote(this.ObjectGUID.Value) + "' where fk_PK_hr_pf_PfTable='" + sGUID + "';";
                // The temporary top-index and index rows are deleted rather than moved, and only
                // for type "1". For other types, any index rows under the temporary key are left
                // as they are.
                if (rTableType.Value == "1")
                {
                    sSql = sSql + "delete hr_pf_TTopIndex where fk_PK_hr_pf_PfTable ='" + sGUID + "';";
                    sSql = sSql + "delete hr_pf_TableIndex where fk_PK_hr_pf_PfTable ='" + sGUID + "';";
                }
                // The batch result is ignored, unlike in SaveTableSubsetSql, so TempGUID is reset
                // even if the move failed.
                if (sSql != "")
                {
                    persist.ExecNoData(sSql);
                }
                TempGUID = null;
                // Empties the stored rTable value in place, so a later GetTableDetailSql call
                // finds no source project and returns "".
                GetAttrib(sMainTableCode + "-rTable").Value = "";

            }
        }
        #endregion

        #region--临时GUID
        /// <summary>
        /// 主表的临时gUID
        /// </summary>
        public GuidEX TempGUID
        {
            // Set by TempTableSql and CopyItem, and reset to null by the save, cancel and clear
            // methods. A null value means no copy is pending.
            get { return _TempGUID; }
            set { _TempGUID = value; }
        }

        /// <summary>
        /// 将文本转为SQL字符串常量中的内容（单引号加倍）
        /// </summary>
        private static string EscapeQuote(string sText)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal. For
            // example, O'Neil becomes O''Neil. A null input stays null, and concatenating it
            // between quotes yields '' in the SQL.
            return sText == null ? null : sText.Replace("'", "''");
        }

        #endregion
        
	}
}
