// 项目名称：U8集团产品
// 文件主题：人力资源管理
// 职责定义：考评对象-量表汇总得分表,实用U8.HR.Common标准库进行转换
//============================================================
using System;
using System.Data;
using ADODB;
using System.Collections;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Performance.TableSchema;
namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// 考评对象实体-量表汇总得分表,供BP层回传DataSet使用
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class QuizzeeInProject : BaseBussinessItem
    {
        /// <summary>
        /// Holds every attribute value of this record, keyed by the upper-cased, trimmed
        /// "table-field" name such as "HR_PF_GATHERGRADE-CPSN_NUM". All typed properties, GetAttrib
        /// and SetAttrib read and write through this one table, so a key's letter case never
        /// matters. SetAttribToHashTable recreates it if it is ever null.
        /// </summary>
        private Hashtable _GatherGrade = new Hashtable();
        /// <summary>
        /// Backing value for IsDepartment. GetPfType sets it from the scale's check type. Several
        /// methods take a parameter with the same name, and that parameter hides this field inside
        /// them, so those methods ignore it.
        /// </summary>
        private bool _IsDepartment = false;
        public QuizzeeInProject()
        {
        }
        #region IBussinessItem 成员
        /// <summary>
        ///业务检查,具体业务应用中需重载此函数
        /// </summary>
        /// <returns>结果信息</returns>
        public override ResultInfo Check()
        {
            // Starts as success, so an empty total and a total within range both pass. Only the
            // range test, the concurrency test and an exception turn it into a failure.
            ResultInfo result = new ResultInfo(true);
            // An empty or blank total is accepted at once, so no range test or timestamp test runs
            // for it. The vGatherGrade getter itself runs a database query to choose between the
            // numeric and the level wrapper.
            if(this.vGatherGrade.Value.Value.Trim() =="")
            {
                return result;
            }
            // Looked up only to get the field's display name (itemName), which is put at the front
            // of each error message.
            SchemaField f = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_GatherGrade", "vGatherGrade");
            Recordset Rec;
            PersistBroker Broker = new PersistBroker();
            DoubleEx nMaxVal = new DoubleEx();
            DoubleEx nMinVal = new DoubleEx();
            #region 判断总分的取值范围
            string strSql ="";
            // Reads the range of the plan's grade mode, but only when that mode has rGradeModeType
            // '1'. For any other mode type no row comes back, and the range test is skipped. The
            // plan key is cast to char(40) and its braces are removed before the compare, so a
            // stored value like {abc...} still matches the bare GUID text.
            strSql = "select a.nMaxValue,a.nMinValue from hr_pf_NumMode a inner join hr_pf_grademode b on a.fk_PK_hr_pf_GradeMode=b.PK_hr_pf_GradeMode " +
            "where b.PK_hr_pf_GradeMode=  (select rGradeMode from hr_pf_Plan  where replace(replace(cast(PK_hr_pf_Plan as char(40)),'{',''),'}','')='" + SqlText(this.fk_PK_hr_pf_Plan.Value) + "')  and b.rGradeModeType='1'";
            try
            {
                Rec = Broker.Query(strSql);
                if (Rec != null)
                {
                    // Only the first returned row is read. If no row comes back, the range test is
                    // skipped and the total is accepted.
                    if(Rec.RecordCount > 0) 
                    {
                        nMaxVal.Value = Rec.Fields["nMaxValue"].Value.ToString(); //最大值
                        nMinVal.Value = Rec.Fields["nMinValue"].Value.ToString(); //最小值
                        if (!(Convert.ToDouble(this.vGatherGrade.Value.Value) <= Convert.ToDouble(nMaxVal.Value) && Convert.ToDouble(this.vGatherGrade.Value.Value) >= Convert.ToDouble(nMinVal.Value)))
                        {
                            result.ISSuccess = false;
                            result.ErrorMessage = f.itemName + "不在其使用的数值式评分方式的最小值[" + nMinVal.Value + "]--最大值[" + nMaxVal.Value + "]范围内！";
                            return result;
                        }
                    }
                    Rec.Close();
                }
                //再加一批示，防止多用户覆盖
                if (this.DataType == DataExistType.Modifyed)
                {
                    // Looks for this key with the timestamp this object was loaded with. The hrts
                    // column is formatted as convert(char, convert(money, hrts), 2), the same text
                    // GetQuizzeeInProject puts into TimeFlag, so the two strings are compared in
                    // one format. Only objects whose DataType is Modifyed are checked.
                    result = TableRecordAccesser.NoRepeatInfo("hr_pf_GatherGrade", " PK_hr_pf_GatherGrade= '" + SqlText(this.ObjectGUID.Value.ToString()) +
                        "' and convert(char ,convert(money ,hrts) ,2) = '" + SqlText(this.TimeFlag.Value) + "'");
                    // The code reads a successful NoRepeatInfo result as a sign that the stored
                    // row has changed since loading, and rejects the save. Any other result is
                    // reset to a clean success below.
                    if(result.ISSuccess)
                    {
                        result.ISSuccess = false;
                        result.ErrorMessage = f.itemName + "已经被修改,修改失败!请刷新后进行操作!";
                        return result;
                    }
                    else
                    {
                        result.ISSuccess = true;
                        result.ErrorMessage = "";
                    }
                }
                #endregion
            }
            catch (Exception e1)
            {
                // Every exception in the range test or the timestamp test, including a total that
                // cannot be parsed, ends here. The exception text is lost and only a fixed message
                // is returned.
                result.ISSuccess = false;
                result.ErrorMessage = "校验总分时出错！";
                return result;
            }
            return result;
        }

        /// <summary>
        /// Per-cell validation always succeeds, so all real validation is done by Check on the
        /// whole record.
        /// </summary>
        public override ResultInfo CheckCell(string CellName, object CellValue)
        {
            return new ResultInfo(true);
        }

        /// <summary>
        /// Tells whether the record is for a department (true) or a person (false). GetPfType sets
        /// it as a side effect of its lookup.
        /// </summary>
        public bool IsDepartment
        {
            get { return _IsDepartment;}
            set { _IsDepartment = value;}
        }

        /// <summary>
        ///考评计划主键
        /// </summary>
        public GuidEX fk_PK_hr_pf_Plan
        {
            // Every typed property stores and reads through the shared table under its
            // "hr_pf_GatherGrade-field" key. When the value was never set, the getter's cast gives
            // null.
            set { SetAttrib("hr_pf_GatherGrade-fk_PK_hr_pf_Plan", value); }
            get { return (GuidEX)GetAttrib("hr_pf_GatherGrade-fk_PK_hr_pf_Plan"); }
        }

        /// <summary>
        ///量表主键
        /// </summary>
        public GuidEX fk_PK_hr_pf_PfTable
        {
            set { SetAttrib("hr_pf_GatherGrade-fk_PK_hr_pf_PfTable", value); }
            get { return (GuidEX)GetAttrib("hr_pf_GatherGrade-fk_PK_hr_pf_PfTable"); }
        }

        /// <summary>
        ///被考核对象编码
        /// </summary>
        public StringEX cPsn_Num
        {
            set { SetAttrib("hr_pf_GatherGrade-cPsn_Num", value); }
            get { return (StringEX)GetAttrib("hr_pf_GatherGrade-cPsn_Num"); }
        }

        /// <summary>
        ///部门编码
        /// </summary>
        public StringEX cDepCode
        {
            set { SetAttrib("hr_pf_GatherGrade-cDepCode", value); }
            get { return (StringEX)GetAttrib("hr_pf_GatherGrade-cDepCode"); }
        }

        /// <summary>
        ///最终得分,处理时需要确认是否数值式并转化到相应的得分
        /// </summary>
        public IScore vGatherGrade
        {
            // The setter stores only the inner string of the score (value.Value), not the IScore
            // wrapper. The getter then builds a new wrapper on every read.
            set { SetAttrib("hr_pf_GatherGrade-vGatherGrade", value.Value); }
            get 
            {
                // Each read runs IsNumberGradeMode, which queries the plan's grade mode. If that
                // query fails, or the mode type is neither 1 nor 2, the result stays successful
                // and a NumberScore is returned.
                if(IsNumberGradeMode(this.ObjectGUID).ISSuccess)
                {
                    NumberScore numberScore = new NumberScore();
                    // The numeric and the level wrapper both hold the same stored string. Only the
                    // wrapper type differs.
                    numberScore.Value = (StringEX)GetAttrib("hr_pf_GatherGrade-vGatherGrade");
                    return numberScore;
                }
                else
                {
                    LevelScore levelScore = new LevelScore();
                    levelScore.Value = (StringEX)GetAttrib("hr_pf_GatherGrade-vGatherGrade");
                    return levelScore;
                }
            }
        }

        /// <summary>
        ///折算后得分
        /// </summary>
        public DoubleEx nGatherGrade
        {
            // This is the raw value that SetActualTotalScore converts into vGatherGrade.
            // GatherScore writes it through .Value, so the attribute must already exist as an
            // object, as it does after CreateQuizzeeInProject or GetQuizzeeInProject.
            set { SetAttrib("hr_pf_GatherGrade-nGatherGrade", value); }
            get { return (DoubleEx)GetAttrib("hr_pf_GatherGrade-nGatherGrade"); }
        }

        /// <summary>
        ///主键
        /// </summary>
        public override GuidEX ObjectGUID
        {
            set { SetAttrib("hr_pf_GatherGrade-PK_hr_pf_GatherGrade", value); }
            get { return (GuidEX)GetAttrib("hr_pf_GatherGrade-PK_hr_pf_GatherGrade"); }
        }


        /// <summary>
        /// 时间戳
        /// </summary>
        public override StringEX TimeFlag
        {
            // Holds the hrts text in the money-style format that GetQuizzeeInProject loads and
            // that Check compares against.
            set { SetAttrib("hr_pf_GatherGrade-hrts", value); }
            get { return (StringEX)GetAttrib("hr_pf_GatherGrade-hrts"); }
        }
        /// <summary>
        /// 考评对象汇总表中审核状态1表示以审核，为空时表示未审核，为0表示未审核
        /// </summary>
        /// <returns></returns>
        public StringEX GetbAuditState(bool _IsDepartment)
        {
            // Person records match rPerson to cPsn_Num; department records match cDepCode. The
            // bool parameter decides which, not the IsDepartment property.
            string strSql = "";
            PersistBroker Broker = new PersistBroker();
            Recordset Rec;
            BoolEx temp = new BoolEx();
            // Stays "" when the recordset is null, when no row comes back, or when the query
            // throws. A caller can therefore tell "no check object" ("") apart from "not audited"
            // ("0").
            StringEX bAuditState = new StringEX("");
            if (!_IsDepartment) //根据部门考评或者个人考评不同来核算部门考评结果
            {
                strSql = "select bAuditState from hr_pf_CheckObject where fk_PK_hr_pf_PfTable='" + SqlText(fk_PK_hr_pf_PfTable.Value) + "'"
                    + " and rPerson='" + SqlText(cPsn_Num.Value) + "'";
            }
            else
            {
                strSql = "select bAuditState from hr_pf_CheckObject where fk_PK_hr_pf_PfTable='" + SqlText(fk_PK_hr_pf_PfTable.Value) + "'"
                   + " and cDepCode='" + SqlText(cDepCode.Value) + "'";
            }
            try
            {
                Rec = Broker.Query(strSql);
                if (Rec != null)
                {
                    if(Rec.RecordCount > 0) 
                    {
                        // Only the first row is read. A null value or any spelling of "false"
                        // gives "0"; any other value, such as "True" or "1", gives "1".
                        temp.Value = Rec.Fields["bAuditState"].Value.ToString(); 
                        if (temp.IsNull || temp.Value.ToUpper() == "false".ToUpper())
                        {
                            bAuditState.Value = "0";
                        }
                        else
                        {
                            bAuditState.Value = "1";
                        }
                    }
                    Rec.Close();
                }
                else return bAuditState;
            }
            catch (Exception e1)
            {
                return bAuditState;
            }
            return bAuditState;
        }

        /// <summary>
        /// 从量表汇总得分表中得到数据保存到DataTable中
        /// </summary>
        /// <returns></returns>
        public SQLEntity GetScoreDataRange()
        {
            // The range covers hr_pf_GradeResult rows for this scale and person code. It filters
            // only on cPsn_Num, even for department records.
            SQLEntity Range = new SQLEntity();
            Range.SelectString = "select PK_hr_pf_GradeResult from hr_pf_GradeResult";
            Range.Condition = " fk_PK_hr_pf_PfTable='" + SqlText(fk_PK_hr_pf_PfTable.Value) + "'" +
                " and cPsn_Num='" + SqlText(cPsn_Num.Value) + "'";
            return Range;
        }

        /// <summary>
        /// 添加数据得分项
        /// </summary>
        /// <param name="Rec">新的评分实体</param>
        /// <returns></returns>
        public BoolEx AddScoreRecord(KPIScoreItem Rec)
        {
            return null;
        }

        /// <summary>
        /// 更新得分项
        /// </summary>
        /// <param name="Score"></param>
        /// <returns></returns>
        public BoolEx UpdateScoreRecord(KPIScoreItem Score)
        {
            return null;
        }

        /// <summary>
        /// 删除得分项
        /// </summary>
        /// <param name="Score"></param>
        /// <returns></returns>
        public BoolEx RemoveScoreRecord(KPIScoreItem Score)
        {
            return null;
        }


        /// <summary>
        ///从属性颜色表中获取指定属性名的属性对象,如果该属性不存在,则返回null
        /// </summary>
        /// <param name="AttribName">属性名称,在此特指字段名</param>
        /// <returns>属性-ExtendDataType类型的对象</returns>
        public override ExtendDataType GetAttrib(string AttribName)
        {
            // Returns null when the attribute was never set, because GetAttribFromHashTable
            // returns null for a missing key.
            return ((ExtendDataType)this.GetAttribFromHashTable(AttribName));
        }

        /// <summary>
        /// 获取指定表的全部字段的列表
        /// </summary>
        /// <returns></returns>
        public override ArrayList GetAttribNameList()
        {
            // Returns the field descriptors of hr_pf_GatherGrade. Add, Update and
            // GetQuizzeeInProject cast each entry to ExtendFieldName and rebuild the
            // "TableCode-FieldCode" key from it.
            return this.GetTableAttribNameList("hr_pf_GatherGrade");
        }

        /// <summary>
        ///保存属性对象到属性集合中,如果已经存在该属性,则返回null
        /// </summary>
        /// <param name="AttribName">属性名称,格式为：TableCode+ "-" + 字段编码</param>
        /// <param name="Instance">属性类型的实例</param>
        /// <returns></returns>
        public override BoolEx SetAttrib(string AttribName, Object Value)
        {
            // Always returns null, whether the key is new or replaced, so a caller cannot learn
            // anything from the return value.
            this.SetAttribToHashTable(AttribName, Value);
            return null;
        }
       /// <summary>
        /// 向HashTab中添加item
        /// </summary>
        /// <param name="AttribName"></param>
        /// <param name="Instance"></param>

        public void SetAttribToHashTable(string AttribName, object Instance)
        {
            // Each key is normalised with ToUpper().Trim(), and GetAttribFromHashTable applies the
            // same normalisation. An existing key is removed first, because Hashtable.Add throws
            // on a duplicate key. This turns the add into a replace.
            if (_GatherGrade == null)
            {
                _GatherGrade = new Hashtable();
            }
            if (_GatherGrade.ContainsKey(AttribName.ToUpper().Trim()))
            {
                _GatherGrade.Remove(AttribName.ToUpper().Trim());
            }
            this._GatherGrade.Add(AttribName.ToUpper().Trim(), Instance);
        }

        /// <summary>
        /// 按键值对(Key-Value)整体，越过HashTab
        /// </summary>
        /// <param name="AttribName"></param>

        public object GetAttribFromHashTable(string AttribName)
        {
            // Uses the same ToUpper().Trim() normalisation as SetAttribToHashTable, so "
            // hr_pf_gathergrade-cDepCode" finds "HR_PF_GATHERGRADE-CDEPCODE".
            if (this._GatherGrade.ContainsKey(AttribName.ToUpper().Trim()))
            {
                return this._GatherGrade[AttribName.ToUpper().Trim()];
            }
            else
            {
                return null;
            }
        }
        #endregion
        #region 个性方法
        /// <summary>
        /// 添加考评对象时，通过量表code和人员code获得自动编码
        /// </summary>
        /// <param name="_TableCode"></param>
        /// <param name="_PsnCode"></param>
        /// <returns></returns>
        private GuidEX GetGuidByTablePsn(GuidEX _fk_PK_hr_pf_PfTable, StringEX _PsnOrDepCode, 
            bool _IsDepartment)
        {
            // Finds the gather-grade key for one scale, matched by person code or by department
            // code depending on _IsDepartment. DelGatherGrade passes the result straight to
            // Remove.
            PersistBroker Broker = new PersistBroker();
            Recordset rec;
            GuidEX guid = new GuidEX();
            string strSql = "";
            if(!_IsDepartment)
            {
                strSql = "select PK_hr_pf_GatherGrade from hr_pf_GatherGrade where fk_PK_hr_pf_PfTable='" + SqlText(_fk_PK_hr_pf_PfTable.Value) + "'" +
                        " and cPsn_Num='" + SqlText(_PsnOrDepCode.Value) + "'";
            }
            else
            {
                strSql = "select PK_hr_pf_GatherGrade from hr_pf_GatherGrade where fk_PK_hr_pf_PfTable='" + SqlText(_fk_PK_hr_pf_PfTable.Value) + "'" +
                    " and cDepCode='" + SqlText(_PsnOrDepCode.Value) + "'";
            }

            try
            {
                rec = Broker.Query(strSql);
                if (rec != null)
                {
                    // With no matching row the GuidEX stays empty and is still returned. Only a
                    // null recordset or an exception returns null.
                    if(rec.RecordCount > 0) guid.Value =  rec.Fields["PK_hr_pf_GatherGrade"].Value.ToString();
                    rec.Close();
                }
                else return null;
            }
            catch (Exception e1)
            {
                return null;
            }
            return guid;
        }

        /// <summary>
        ///从存储对象中实例化一个对象
        /// </summary>
        /// <param name="ObjectID">对象主键</param>
        /// <returns>返回对象,如果对象不存在则返回null</returns>
        public QuizzeeInProject GetQuizzeeInProject(GuidEX ObjectID)
        {
            // A null id returns null. Otherwise an object is always returned, starting from a
            // fresh template whose values are then overwritten by the stored ones.
            if (ObjectID == null) { return null; }
            ExtendFieldName ExtField;
            // The template already has a newly generated primary key and default values. Any field
            // whose stored value comes back null keeps that template value.
            QuizzeeInProject AObj = CreateQuizzeeInProject();

            BaseRecordItem RecItem = TableRecordAccesser.GetRecordItem("hr_pf_GatherGrade", ObjectID);
            PersistBroker Broker = new PersistBroker();
            Recordset rec;
            // GetAttribNameList is called again on each pass, so every iteration rebuilds the
            // field list.
            for (int i = 0; i < AObj.GetAttribNameList().Count; i++)
            {
                ExtField = (ExtendFieldName)AObj.GetAttribNameList()[i];
                ExtendDataType AttribValue = RecItem.GetFieldValue(ExtField.FieldCode);
                if (AttribValue != null)
                {
                    if (ExtField.FieldCode.ToUpper().Trim()== "hrts".ToUpper().Trim())
                    {
                        // hrts is re-read with its own query so that TimeFlag holds the
                        // convert(char, convert(money, hrts), 2) text that Check compares. When no
                        // row is found (EOF and BOF both true), the template value is kept.
                        rec = Broker.Query("select convert(char,convert(money,hrts),2) as stamp from hr_pf_GatherGrade where PK_hr_pf_GatherGrade = '" + SqlText(ObjectID.Value.ToString()) + "'");
                        if(!(rec.EOF && rec.BOF))
                        {
                            AObj.SetAttrib(ExtField.TableCode + "-" + ExtField.FieldCode, new StringEX(rec.Fields["stamp"].Value.ToString()));
                        }
                    }
                    else if (ExtField.FieldCode.ToUpper().Trim() == "fk_PK_hr_pf_Plan".ToUpper().Trim())
                    {
                        // The two foreign keys are wrapped in new GuidEX objects so the typed
                        // getters can cast them. All other fields are stored as the accessor
                        // returned them.
                        AObj.SetAttrib(ExtField.TableCode + "-" + ExtField.FieldCode,new GuidEX(AttribValue.Value));
                    }
                    else if (ExtField.FieldCode.ToUpper().Trim() == "fk_PK_hr_pf_PfTable".ToUpper().Trim())
                    {
                        AObj.SetAttrib(ExtField.TableCode + "-" + ExtField.FieldCode, new GuidEX(AttribValue.Value));
                    }
                    else
                    {
                        AObj.SetAttrib(ExtField.TableCode + "-" + ExtField.FieldCode, AttribValue);
                    }
                }
            }
            return AObj;
        }

        /// <summary>
        ///创建对象实体
        /// </summary>
        /// <returns>返回新的对象实体</returns>
        public QuizzeeInProject CreateQuizzeeInProject()
        {
            QuizzeeInProject AObj = new QuizzeeInProject();
            // An empty key asks the accessor for a record that holds default values only. That
            // record gives the field names and the starting values for the new object.
            GuidEX NewGuid = new GuidEX(); NewGuid.Value = "";
            BaseRecordItem RecItem = TableRecordAccesser.GetRecordItem("hr_pf_GatherGrade", NewGuid);
            for (int i = 0; i < RecItem.GetFieldNameList().Count; i++)
            {
                string FieldName = RecItem.GetFieldNameList()[i].ToUpper().Trim();
                // The field name is already upper-cased, so this case-sensitive compare of the
                // first 5 characters against "FK_PK" works like a case-insensitive prefix test.
                // Every foreign key field becomes a GuidEX.
                if (string.Compare(FieldName, 0, "fk_PK".ToUpper().Trim(), 0, 5,false) == 0)
                {
                    AObj.SetAttrib("hr_pf_GatherGrade" + "-" + FieldName, new GuidEX(RecItem.GetFieldValue(FieldName).Value));
                }
                else if (FieldName == "pk_hr_pf_GatherGrade".ToUpper().Trim())
                {
                    // Only the primary key field gets a new GUID. The NewGuid instance used for
                    // the template lookup is reused and stored as the key.
                    NewGuid.Value = Guid.NewGuid().ToString();
                    AObj.SetAttrib("hr_pf_GatherGrade" + "-" + FieldName, NewGuid);
                }
                else
                {
                    AObj.SetAttrib("hr_pf_GatherGrade" + "-" + FieldName, RecItem.GetFieldValue(FieldName));
                }
            }
            return AObj;
        }


        /// <summary>
        ///新增考评对象
        /// </summary>
        /// <param name="NewObject">新的考评对象</param>
        /// <returns>ResultInfo</returns>
        public ResultInfo Add(QuizzeeInProject NewObject)
        {
            ResultInfo result = new ResultInfo(true);
            PersistBroker Broker = new PersistBroker();
            BaseRecordItem RecItem = new BaseRecordItem();

            // Copies each attribute into a record item under its bare field code. Attributes that
            // were never set are copied as null.
            for (int i = 0; i < NewObject.GetAttribNameList().Count; i++)
            {
                ExtendFieldName ExtField = (ExtendFieldName)NewObject.GetAttribNameList()[i];
                ExtendDataType AttribValue = NewObject.GetAttrib(ExtField.TableCode + "-" + ExtField.FieldCode);
                RecItem.SetFieldValue(ExtField.FieldCode, AttribValue);
            }
            // 设定属性所在表的名字
            RecItem.TableCode = "hr_pf_GatherGrade";

            // The table code must be set before this call, because this item is built without one,
            // unlike the one in Update.
            result = TableRecordAccesser.Add(RecItem);
            return result;

        }

        /// <summary>
        ///删除考评对象
        /// </summary>
        /// <param name="ObjectGUID">对象实例GUID,注意必须为GuidEX类型</param>
        /// <returns>ResultInfo</returns>
        public ResultInfo Remove(GuidEX ObjectGUID)
        {
            ResultInfo result = new ResultInfo(true);
            // A null key from GetGuidByTablePsn is passed on unchanged. What happens then depends
            // on TableRecordAccesser.Remove.
            result = TableRecordAccesser.Remove("hr_pf_GatherGrade", ObjectGUID);
            return result;
        }

        ///<summary>
        ///更新考评对象
        /// </summary>
        /// <param name="ModifyedObject">修改后的考评对象实体</param>
        /// <returns>ResultInfo</returns>
        public ResultInfo Update(QuizzeeInProject ModifyedObject)
        {
            QuizzeeInProject AObj = ModifyedObject;

            // The table name is given to the constructor here, so no separate TableCode assignment
            // is needed. The method writes from ModifyedObject's own attributes, whatever object
            // it is called on.
            BaseRecordItem RecItem = new BaseRecordItem("hr_pf_GatherGrade");

            ArrayList FieldList = AObj.GetAttribNameList();
            for (int i = 0; i < FieldList.Count; i++)
            {
                string AttribName = ((ExtendFieldName)FieldList[i]).TableCode + "-" + ((ExtendFieldName)FieldList[i]).FieldCode;
                ExtendDataType AttribValue = ModifyedObject.GetAttrib(AttribName);
                RecItem.SetFieldValue(((ExtendFieldName)FieldList[i]).FieldCode, AttribValue);
            }

            // Sends every field, not only the changed ones, so the whole row is written back from
            // this object.
            return TableRecordAccesser.Update(RecItem);
        }

        /// <summary>
        /// 根据量表Guid 得到量表类型是个人评价还是部门评价
        /// </summary>
        /// <param name="_TableGuid"></param>
        /// <returns></returns>
        public ResultInfo GetPfType(GuidEX _TableGuid)
        {
            // Starts as failure. Only rCheckType "1" (person) or "2" (department) turns it into
            // success and sets IsDepartment. Any other value leaves IsDepartment as it was.
            ResultInfo result = new ResultInfo(false);
            StringEX PfType = new StringEX();
            // A missing row leaves the default "1", so a scale that cannot be found is treated as
            // a person scale and the call succeeds.
            PfType.Value = "1";
            Recordset Rec;
            PersistBroker Broker = new PersistBroker();
            string strSql = "select rCheckType from hr_pf_PfTable where PK_hr_pf_PfTable='" + SqlText(_TableGuid.Value) + "'";
            try
            {
                Rec = Broker.Query(strSql);
                if (Rec != null)
                {
                    if(Rec.RecordCount > 0) PfType.Value = Rec.Fields["rCheckType"].Value.ToString();
                    Rec.Close();
                    if (PfType.Value == "1")
                    {
                        IsDepartment = false;
                        result.ISSuccess = true;
                    }
                    else if (PfType.Value == "2")
                    {
                        IsDepartment = true;
                        result.ISSuccess = true;
                    }
                    else
                    {
                        return result;
                    }
                }
                else return result;
            }
            catch (Exception e1)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// 将已计算了汇总得分的内容经过个性化操作赋于得分汇总表中的审核状态
        /// </summary>
        /// <param name="_GatherGradeGuid"></param>
        /// <param name="_IsDepartment"></param>
        /// <returns></returns>
        public ResultInfo SetCheckState(GuidEX _GatherGradeGuid, bool _IsDepartment, string state)
        {
            ResultInfo result = new ResultInfo();
            result.ISSuccess = true;
            string strSql = "";
            PersistBroker broker = new PersistBroker();
            // Loaded before the state branch, so both audit and un-audit work on the record as it
            // is currently stored. A deleted record gives the "已被删除" message.
            QuizzeeInProject _item = GetQuizzeeInProject(_GatherGradeGuid);
            string msg = "";
            // The quoted and escaped state is placed as a SQL literal in all three updates.
            string stateText = "'" + SqlText(state) + "'";
            //需要判断考核计划的状态
            if (state == "1")
            {
                //通过 审核时

                //对汇总得分与量表的摘要信息的评分方式进行匹配判断
                if (CheckGradeMode(_item, _IsDepartment, out msg))
                {

                    if (_item != null)
                    {
                        if (!_IsDepartment) //根据部门考评或者个人考评不同来核算部门考评结果
                        {
                            // Three updates are joined with ";" and sent as one batch: the check
                            // object also gets nObjectState=5, then the gather-grade row and the
                            // total-result row get the same audit flag. Person records match on
                            // person code, department records on department code.
                            strSql += "update hr_pf_CheckObject set bAuditState=" + stateText + ",nObjectState=5 where fk_PK_hr_pf_PfTable='" + SqlText(_item.fk_PK_hr_pf_PfTable.Value) + "'"
                                 + " and rPerson='" + SqlText(_item.cPsn_Num.Value) + "';";

                            strSql += "update hr_pf_GatherGrade set bAuditState=" + stateText + " where fk_PK_hr_pf_PfTable='" + SqlText(_item.fk_PK_hr_pf_PfTable.Value) + "'" +
                                     " and cPsn_Num='" + SqlText(_item.cPsn_Num.Value)  + "';";
                            strSql += "update hr_pf_totalresult0001 set bAuditState=" + stateText + " where fk_PK_hr_pf_PfTable='" + SqlText(_item.fk_PK_hr_pf_PfTable.Value) + "'" +
                                      " and cPsn_Num='" + SqlText(_item.cPsn_Num.Value) + "';";
                        }
                        else
                        {
                            strSql += "update hr_pf_CheckObject set bAuditState=" + stateText + ",nObjectState=5 where fk_PK_hr_pf_PfTable='" + SqlText(_item.fk_PK_hr_pf_PfTable.Value) + "'"
                                 + " and cDepCode='" + SqlText(_item.cDepCode.Value) + "';";

                            strSql += "update hr_pf_GatherGrade set bAuditState=" + stateText + " where fk_PK_hr_pf_PfTable='" + SqlText(_item.fk_PK_hr_pf_PfTable.Value) + "'" +
                                     " and cDepCode='" + SqlText(_item.cDepCode.Value)  + "';";
                            strSql += "update hr_pf_totalresult0001 set bAuditState=" + stateText + " where fk_PK_hr_pf_PfTable='" + SqlText(_item.fk_PK_hr_pf_PfTable.Value) + "'" +
                                    " and cDepCode='" + SqlText(_item.cDepCode.Value) + "';";
                        }
                        result = broker.ExecNoData(strSql);
                        if (!result.ISSuccess)
                        {
                            return result;
                        }
                        //将考核计划状态改为待评价
                        PerformancePlanManager pfManager = new PerformancePlanManager();
                        // Runs only after the batch succeeds. Both the audit and the un-audit path
                        // request PlanStatus.WaitingChecking for the record's plan.
                        result = pfManager.AutoUpdatePlanStatus(_item.fk_PK_hr_pf_Plan.Value, PlanStatus.WaitingChecking);
                        if (!result.ISSuccess)
                        {
                            return result;
                        }
                    }
                    else
                    {
                        result.ISSuccess = false;
                        result.ErrorMessage = "此考评对象的汇总得分记录已被删除！";
                    }
                }
                else
                {
                    result.ISSuccess = false;
                    result.ErrorMessage = msg;
                }
            }
            else
            {
                //处理反审核的情况

                if (_item != null)
                {
                    if (!_IsDepartment) //根据部门考评或者个人考评不同来核算部门考评结果
                    {
                        // This path does the same three-table update as auditing but skips the
                        // grade-mode check. Any state other than "1" comes here.
                        strSql += "update hr_pf_CheckObject set bAuditState=" + stateText + ",nObjectState=5 where fk_PK_hr_pf_PfTable='" + SqlText(_item.fk_PK_hr_pf_PfTable.Value) + "'"
                             + " and rPerson='" + SqlText(_item.cPsn_Num.Value) + "';";

                        strSql += "update hr_pf_GatherGrade set bAuditState=" + stateText + " where fk_PK_hr_pf_PfTable='" + SqlText(_item.fk_PK_hr_pf_PfTable.Value) + "'" +
                                 " and cPsn_Num='" + SqlText(_item.cPsn_Num.Value)  + "';";
                        strSql += "update hr_pf_totalresult0001 set bAuditState=" + stateText + " where fk_PK_hr_pf_PfTable='" + SqlText(_item.fk_PK_hr_pf_PfTable.Value) + "'" +
                                " and cPsn_Num='" + SqlText(_item.cPsn_Num.Value) + "';";
                    }
                    else
                    {
                        strSql += "update hr_pf_CheckObject set bAuditState=" + stateText + ",nObjectState=5 where fk_PK_hr_pf_PfTable='" + SqlText(_item.fk_PK_hr_pf_PfTable.Value) + "'"
                             + " and cDepCode='" + SqlText(_item.cDepCode.Value) + "';";

                        strSql += "update hr_pf_GatherGrade set bAuditState=" + stateText + " where fk_PK_hr_pf_PfTable='" + SqlText(_item.fk_PK_hr_pf_PfTable.Value) + "'" +
                                 " and cDepCode='" + SqlText(_item.cDepCode.Value)  + "';";
                        strSql += "update hr_pf_totalresult0001 set bAuditState=" + stateText + " where fk_PK_hr_pf_PfTable='" + SqlText(_item.fk_PK_hr_pf_PfTable.Value) + "'" +
                               " and cDepCode='" + SqlText(_item.cDepCode.Value) + "';";
                    }
                    result = broker.ExecNoData(strSql);
                    if (!result.ISSuccess)
                    {
                        return result;
                    }

                    PerformancePlanManager pfManager = new PerformancePlanManager();
                    result = pfManager.AutoUpdatePlanStatus(_item.fk_PK_hr_pf_Plan.Value, PlanStatus.WaitingChecking);
                    if (!result.ISSuccess)
                    {
                        return result;
                    }
                }
                else
                {
                    result.ISSuccess = false;
                    result.ErrorMessage = "此考评对象的汇总得分记录已被删除！";
                }
            }
            return result;
        }
        /// <summary>
        /// 通过时对汇总得分与量表的摘要信息的评分方式进行匹配判断
        /// </summary>
        /// <returns></returns>
        private bool CheckGradeMode(QuizzeeInProject pItem, bool bDept,out string msg)
        {
            //获取数据库连接对象
            PersistBroker Broker = new PersistBroker();
            // Builds a reduced connection string for SqlDb. It keeps only the segments that start
            // with Password, User ID, Initial Catalog or Data Source (compared without regard to
            // case) and adds Persist Security Info=True. For example, "Provider=X;Data
            // Source=S;Initial Catalog=D" becomes "Data Source=S;Initial Catalog=D;Persist
            // Security Info=True;". A segment with a leading space does not match and is dropped.
            string strConn = Broker.ConnectionObject.ConnectionString;
            string[] strSplit = strConn.Split(";".ToCharArray());
            strConn = "";
            for (int i = 0; i < strSplit.Length; i++)
            {
                if (string.Compare(strSplit[i], 0, "Password".ToUpper().Trim(), 0, "Password".Length, true) == 0)
                {
                    strConn = strConn + strSplit[i] + ";";
                }
                else if (string.Compare(strSplit[i], 0, "User ID".ToUpper().Trim(), 0, "User ID".Length, true) == 0)
                {
                    strConn = strConn + strSplit[i] + ";";
                }
                else if (string.Compare(strSplit[i], 0, "Initial Catalog".ToUpper().Trim(), 0, "Initial Catalog".Length, true) == 0)
                {
                    strConn = strConn + strSplit[i] + ";";
                }
                else if (string.Compare(strSplit[i], 0, "Data Source".ToUpper().Trim(), 0, "Data Source".Length, true) == 0)
                {
                    strConn = strConn + strSplit[i] + ";";
                }
            }
            strConn += "Persist Security Info=True;";
            // SqlDb.ConnectionString is set before PfPlan and ScoreModeFactory are used.
            SqlDb.ConnectionString = strConn;
            //获取考核计划评分方式对象
            PfPlan plan = new PfPlan(pItem.fk_PK_hr_pf_Plan.Value);
            //获取评分方式
            ScoreMode mode = ScoreModeFactory.GetScoreModeByMode(plan.rGradeMode);
            //得到汇总得分
            string sql;
            // The total is read again from the database by table and person or department code,
            // not taken from pItem's in-memory value, so only what is already saved is checked.
            string val = "";
            msg = "";
            if (!bDept)
            {
                sql = string.Format("select vGatherGrade from hr_pf_gathergrade where fk_pk_hr_pf_pftable='{0}' and cPsn_Num='{1}'", SqlText(pItem.fk_PK_hr_pf_PfTable.Value), SqlText(pItem.cPsn_Num.Value));
            }
            else
            {
                sql = string.Format("select vGatherGrade from hr_pf_gathergrade where fk_pk_hr_pf_pftable='{0}' and cDepcode='{1}'", SqlText(pItem.fk_PK_hr_pf_PfTable.Value), SqlText(pItem.cDepCode.Value));
            }
            PersistBroker pb = new PersistBroker();

            //获取评分方式
            RecordsetClass recordset = pb.Query(sql);
            if (!recordset.EOF)
            {
                // Only the first row is used. A null field or no row leaves val empty, and an
                // empty total passes the check.
                val = (recordset.Fields["vGatherGrade"].Value==null?"":recordset.Fields["vGatherGrade"].Value.ToString());
            }
            if (val != "")
            {
                // Mode "1" is checked as a number range; every other mode is checked as a list of
                // levels.
                if (mode.Mode == "1")
                {
                    //如果是数值式,判断数值是否在范围内
                    try
                    {
                        float score = Convert.ToSingle(val);
                        // The bounds are inclusive. With Min 60 and Max 100, 60 and 100 pass and
                        // 59.5 fails with the range message. A value that is not numeric throws in
                        // Convert.ToSingle and gets the mismatch message instead.
                        if (score > ((NumMode)mode).Max || score < ((NumMode)mode).Min)
                        {
                            msg = string.Format("汇总得分应该在{0}和{1}之间，不能审核！", ((NumMode)mode).Min, ((NumMode)mode).Max);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        msg = string.Format("汇总得分和总分评分方式不一致，不能审核！", ((NumMode)mode).Min, ((NumMode)mode).Max);
                        return false;
                    }
                }
                else
                {
                    //如果等级式，判断等级是否存在
                    try
                    {
                        bool bl = false;
                        // The stored value is turned into a LevelRank for the plan's grade mode.
                        // It passes only if some rank in the mode's list has the same trimmed
                        // name. Any exception is reported as a level mismatch.
                        LevelRank rank = new LevelRank(plan.rGradeMode, val);
                        foreach (LevelRank item in ((LevelMode)mode).GetLevelRankList())
                        {
                            if (item.Name.Trim() == rank.Name.Trim())
                            {
                                bl = true;
                            }
                        }
                        if (!bl)
                        {
                            msg = string.Format("汇总得分和等级评分的等级不一致，不能审核！");
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        msg = string.Format("汇总得分和等级评分的等级不一致，不能审核！");
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 获取已经审核的量表list
        /// </summary>
        /// <param name="_IsDepartment"></param>
        /// <returns></returns>
        public string AuditTableList(bool _IsDepartment)
        {
            PersistBroker Broker = new PersistBroker();
            Recordset rec;
            string strSql = "";
            string TableIDs = "";
            // Check type "2" selects department scales and "1" selects person scales, the same
            // codes GetPfType reads.
            string _rCheckType = "1";
            string returnString="";
            if (_IsDepartment)
            {
                _rCheckType = "2";
            }
            else
            {
                _rCheckType = "1";
            }
            // Collects the distinct table codes of audited scales (bAudit='1') of the chosen check
            // type.
            strSql = "select distinct b.ctablecode from hr_pf_pfTable as a left join hr_pf_PfTableInfo b on  a.PK_hr_pf_pfTable =b.fk_PK_hr_pf_pfTable where  a.bAudit='1' and a.rchecktype='" + _rCheckType + "'";
            try
            {
                rec = Broker.Query(strSql);
                if (rec != null)
                {
                    if(rec.RecordCount > 0) 
                    {
                        while (!(rec.EOF))
                        {
                            if (TableIDs == "")
                            {
                                // Builds a quoted, comma-separated list. Codes A and B give
                                // 'A','B', ready to put inside an SQL IN (...) list, with each
                                // code escaped by SqlText.
                                TableIDs = TableIDs + "'" + SqlText(rec.Fields["ctablecode"].Value.ToString()) + "'";
                            }
                            else
                            {
                                TableIDs = TableIDs + ",'" + SqlText(rec.Fields["ctablecode"].Value.ToString()) + "'";
                            }
                            rec.MoveNext();
                        }
                    }
                    rec.Close();
                }
            }
            catch (Exception e1)
            {
                System.Console.WriteLine("获取已审核量表列表时出错！");
                // Both an error and an empty result give '' instead of an empty string, so the
                // list still forms valid SQL inside IN ('').
                TableIDs = "''";
                return TableIDs;
            }
            if (TableIDs == "")
            {
                TableIDs = "''";
            }
            return TableIDs;
        }

        //判断是否对一份量表中的考评对象全部已经审核过
        public bool IsAllObjectAudit(GuidEX fk_PK_hr_pf_PfTable)
        {
            PersistBroker Broker = new PersistBroker();
            Recordset rec;
            string strSql = "";
            bool _blAudit = false;
            // Counts rows of this scale whose bAuditState is not '1', including null. The answer
            // is true only when that count is "0", so a scale with no gather-grade rows also
            // counts as fully audited.
            strSql = "select count(1) as reccount from hr_pf_GatherGrade where (bAuditState<>'1' or bAuditState is null) and fk_PK_hr_pf_PfTable='" + SqlText(fk_PK_hr_pf_PfTable.Value) + "'";
            try
            {
                rec = Broker.Query(strSql);
                if (rec != null)
                {
                    if (rec.RecordCount > 0)
                    {
                        if (rec.Fields["reccount"].Value.ToString() == "0")
                            _blAudit = true;
                        else
                            _blAudit = false;
                    }
                    rec.Close();
                }
            }
            catch (Exception e1)
            {
                System.Console.WriteLine("判断考评对象是否全部审核完时出错！");
                // A failed query returns false, the same answer as "not all audited".
                return _blAudit;
            }
            return _blAudit;
        }

        /// <summary>
        /// 计算汇总得分，通过判断考评方式调用的计算引擎
        /// </summary>
        /// <returns></returns>
        public ResultInfo GatherScore(bool IsDepartment)
        {
            ResultInfo result = new ResultInfo(true);
            GuidEX guid = new GuidEX();            
            PersistBroker Broker = new PersistBroker();
            // Unlike the other calculation methods, this passes the full connection string to
            // SqlDb, not the reduced one.
            SqlDb.ConnectionString = Broker.ConnectionObject.ConnectionString;
            if (!IsDepartment)
            {
                // The score engine is called with check type "1" and the person code, or "2" and
                // the department code. The result is written into the existing nGatherGrade object
                // as text, which SetActualTotalScore then reads.
                nGatherGrade.Value = ((double)Score.GetCheckeeScore(fk_PK_hr_pf_PfTable.Value,
                      "1", cPsn_Num.Value)).ToString();
            }
            else
            {
                nGatherGrade.Value = ((double)Score.GetCheckeeScore(fk_PK_hr_pf_PfTable.Value,
                      "2", cDepCode.Value)).ToString();
            }

            // The order matters. The raw score must be in nGatherGrade before conversion, and the
            // converted vGatherGrade must be set before Update writes the whole row. A failed
            // conversion returns before anything is saved.
            result = SetActualTotalScore();
            if (!result.ISSuccess)
            {
                return result;
            }
            else
            {
                result = Update(this);
            }
            return result;
        }
        /// <summary>
        /// 计算汇总得分，通过判断考评方式调用的计算引擎
        /// </summary>
        /// <returns></returns>
        public ResultInfo GatherSaveScore(bool IsDepartment)
        {
            ResultInfo result = new ResultInfo(true);
            PersistBroker broker = new PersistBroker();
            string strConn="";
            try
            {
                // Reduces the connection string to the Password, User ID, Initial Catalog and Data
                // Source segments plus Persist Security Info=True, in the same way as
                // CheckGradeMode, before handing it to SqlDb.
                strConn = broker.ConnectionObject.ConnectionString;
                string[] strSplit = strConn.Split(";".ToCharArray());
                strConn = "";
                for (int i = 0; i < strSplit.Length; i++)
                {
                    if (string.Compare(strSplit[i], 0, "Password".ToUpper().Trim(), 0, "Password".Length, true) == 0)
                    {
                        strConn = strConn + strSplit[i] + ";";
                    }
                    else if (string.Compare(strSplit[i], 0, "User ID".ToUpper().Trim(), 0, "User ID".Length, true) == 0)
                    {
                        strConn = strConn + strSplit[i] + ";";
                    }
                    else if (string.Compare(strSplit[i], 0, "Initial Catalog".ToUpper().Trim(), 0, "Initial Catalog".Length, true) == 0)
                    {
                        strConn = strConn + strSplit[i] + ";";
                    }
                    else if (string.Compare(strSplit[i], 0, "Data Source".ToUpper().Trim(), 0, "Data Source".Length, true) == 0)
                    {
                        strConn = strConn + strSplit[i] + ";";
                    }
                }
                strConn += "Persist Security Info=True;";
                SqlDb.ConnectionString = strConn;
                if (!IsDepartment)
                {
                    // Only the PFResult.Sum engine is run here. Any exception from the connection
                    // setup or the engine becomes a failure whose message is the exception text.
                    PFResult.Sum(fk_PK_hr_pf_PfTable.Value, "1", cPsn_Num.Value);
                }
                else
                {
                    PFResult.Sum(fk_PK_hr_pf_PfTable.Value, "2", cDepCode.Value);
                }
            }
            catch (Exception ex)
            {
                result.ISSuccess = false;
                result.ErrorMessage = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 计算汇总得分，通过判断考评方式调用的计算引擎
        /// </summary>
        /// <returns></returns>
        public ResultInfo CaculateSaveScore(bool IsDepartment)
        {
            ResultInfo result = new ResultInfo(true);            
            PersistBroker broker = new PersistBroker();
            string strConn="";
            try
            {
                // Uses the same connection-string reduction as GatherSaveScore before handing the
                // string to SqlDb.
                strConn = broker.ConnectionObject.ConnectionString;
                string[] strSplit = strConn.Split(";".ToCharArray());
                strConn = "";
                for (int i = 0; i < strSplit.Length; i++)
                {
                    if (string.Compare(strSplit[i], 0, "Password".ToUpper().Trim(), 0, "Password".Length, true) == 0)
                    {
                        strConn = strConn + strSplit[i] + ";";
                    }
                    else if (string.Compare(strSplit[i], 0, "User ID".ToUpper().Trim(), 0, "User ID".Length, true) == 0)
                    {
                        strConn = strConn + strSplit[i] + ";";
                    }
                    else if (string.Compare(strSplit[i], 0, "Initial Catalog".ToUpper().Trim(), 0, "Initial Catalog".Length, true) == 0)
                    {
                        strConn = strConn + strSplit[i] + ";";
                    }
                    else if (string.Compare(strSplit[i], 0, "Data Source".ToUpper().Trim(), 0, "Data Source".Length, true) == 0)
                    {
                        strConn = strConn + strSplit[i] + ";";
                    }
                }
                strConn += "Persist Security Info=True;";
                SqlDb.ConnectionString = strConn;
                if (!IsDepartment)
                {
                    // Runs PFResult.Caculate for a person ("1") or a department ("2"). It differs
                    // from GatherSaveScore only in which PFResult method is called.
                    PFResult.Caculate(fk_PK_hr_pf_PfTable.Value,
                      "1", cPsn_Num.Value);
                }
                else
                {
                    PFResult.Caculate(fk_PK_hr_pf_PfTable.Value,
                      "2", cDepCode.Value);
                }
            }
            catch (Exception ex)
            {
                result.ISSuccess = false;
                result.ErrorMessage = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 把汇总得分折算为实际得分，计算折算时，判断当前的考评对象是不是数值式评分方式
        /// </summary>

        public ResultInfo SetActualTotalScore()
        {

            ResultInfo result = new ResultInfo(true);
            GuidEX guid = new GuidEX();
            // IsNumberGradeMode returns the grade-mode primary key in ErrorMessage. That key
            // chooses which score group converts the raw value. The same ResultInfo, with that key
            // still in ErrorMessage, is what this method returns.
            result = IsNumberGradeMode(ObjectGUID);
            guid.Value = result.ErrorMessage;
            if (result.ISSuccess)//如果评分方式为数值式
            {
            NumberScoreGroupManager NSGmanager = new NumberScoreGroupManager();
            NumberScoreGroupItem Npresnt = new NumberScoreGroupItem();
            Npresnt = NSGmanager.GetNumberScoreItem(guid.Value);
            // Converts the raw nGatherGrade through the numeric score group of the grade mode. The
            // vGatherGrade setter keeps only the inner string of the returned score.
            vGatherGrade = Npresnt.ToActualScore(nGatherGrade);
            }
            else
            {
                LevelScoreGroupManager LSGmanager = new LevelScoreGroupManager();
                LevelScoreGroupItem Lpresnt = new LevelScoreGroupItem();
                Lpresnt = LSGmanager.GetLevelScoreGroupItem(guid.Value);
                // The level path always reports success, whatever the group lookup or conversion
                // produced, unless it throws.
                vGatherGrade = Lpresnt.ToActualScore(nGatherGrade);
                result.ISSuccess = true;
            }
            return result;
        }
        /// <summary>
        /// 判断当前的考评对象是不是数值式评分方式
        /// </summary>
        /// <param name="_guid"></param>
        /// <returns></returns>
        public ResultInfo IsNumberGradeMode(GuidEX _guid)
        {
            // Starts as success, so no row, a failed query, or a mode type other than "1" or "2"
            // all count as numeric. Only type "2" gives false.
            ResultInfo result = new ResultInfo(true);
            Recordset rec;
            PersistBroker Broker = new PersistBroker();
            // Uses this object's plan key; the _guid argument takes no part in the query.
            string strSql = "select rGradeModeType,PK_hr_pf_GradeMode from hr_pf_GradeMode where PK_hr_pf_GradeMode=(select rGradeMode from hr_pf_Plan where PK_hr_pf_Plan='" + SqlText(this.fk_PK_hr_pf_Plan.Value) + "')";
            try
            {
                rec = Broker.Query(strSql);
                if (rec != null)
                {
                    if(rec.RecordCount>0){
                        if (rec.Fields["rGradeModeType"].Value.ToString() == "1")
                        {
                            result.ISSuccess = true;
                        }
                        else if (rec.Fields["rGradeModeType"].Value.ToString() == "2")
                        {
                            result.ISSuccess = false;
                        }
                        // The grade-mode key is put in ErrorMessage even on success.
                        // SetActualTotalScore reads it as the key for the score group.
                        result.ErrorMessage = rec.Fields["PK_hr_pf_GradeMode"].Value.ToString();        
                    }
                    rec.Close();
                }
            }
            catch (Exception e1)
            {
                // Exceptions are written to the console and not passed on, so the caller receives
                // the default success.
                System.Console.WriteLine("判断是否为数值式评分方式时出错！");
            }
            return result;
        }

        /// <summary>
        /// 保存至总分结果表
        /// </summary>
        public ResultInfo SaveToTotalRst(GuidEX _PK_hr_pf_GratherGrade)
        {
            //保存汇总得分和总得分到结果表
            string _strTableName = "hr_pf_TotalResult0001";
            ResultInfo result = new ResultInfo(true);
            // Loads the gather-grade record again and copies its current vGatherGrade into the
            // total-result row whose PK_hr_pf_TotalResult0001 equals the same key.
            QuizzeeInProject _item = GetQuizzeeInProject(_PK_hr_pf_GratherGrade);
            PersistBroker broker = new PersistBroker();
            string strSql = "";
            strSql = "update " + _strTableName + " set vGatherGrade='" +
                SqlText(_item.vGatherGrade.Value.Value) + "'" +
                " where PK_" + _strTableName + "='" + SqlText(_PK_hr_pf_GratherGrade.Value) + "'";
            result = broker.ExecNoData(strSql);
            return result;
        }

        /// <summary>
        ///新增汇总表中的记录
        /// </summary>
        /// <param name="NewObject">新的考评对象</param>
        /// <returns>ResultInfo</returns>
        public ResultInfo AddGatherGrade(GuidEX _fk_PK_hr_pf_Plan, GuidEX _fk_PK_hr_pf_PfTable,
            StringEX _PsnOrDepCode, bool _IsDepartment)
        {
            ResultInfo result = new ResultInfo(true);
                // Starts from a template that already has a new primary key and defaults. It then
                // sets the plan, the scale, and either the person code or the department code,
                // depending on _IsDepartment.
                QuizzeeInProject NewObject = CreateQuizzeeInProject();
                NewObject.SetAttrib("hr_pf_GatherGrade-fk_PK_hr_pf_Plan", _fk_PK_hr_pf_Plan);
                NewObject.SetAttrib("hr_pf_GatherGrade-fk_PK_hr_pf_PfTable", _fk_PK_hr_pf_PfTable);
                if (!_IsDepartment)
                {
                    NewObject.SetAttrib("hr_pf_GatherGrade-cPsn_Num", _PsnOrDepCode);
                }
                else
                {
                    NewObject.SetAttrib("hr_pf_GatherGrade-cDepCode", _PsnOrDepCode);
                }
                result = Add(NewObject);
            return result;
        }
        /// <summary>
        /// 删除汇总表中的记录
        /// </summary>
        /// <param name="_fk_PK_hr_pf_PfTable"></param>
        /// <param name="_PsnOrDepCode"></param>
        /// <param name="_IsDepartment"></param>
        /// <returns></returns>
        public ResultInfo DelGatherGrade(GuidEX _fk_PK_hr_pf_PfTable, StringEX _PsnOrDepCode,bool _IsDepartment)
        {
            ResultInfo result = new ResultInfo(true);
            // Finds the key by scale and person or department code, then deletes that record. If
            // no row matches, an empty key is passed on; if the lookup fails, null is passed on.
            result = Remove(GetGuidByTablePsn(_fk_PK_hr_pf_PfTable, _PsnOrDepCode, _IsDepartment));
            return result;
        }
         public  void test()
        {
        }
        /// <summary>
        /// 获取没有被评价的人员列表,返回以“|”分割的字符串，“，”号后的必须为id
        /// </summary>
        /// <param name="_IsDepartment"></param>
        /// <returns></returns>
        public ResultInfo GetNoEvaluatePsn(bool _IsDepartment)
        {
            ResultInfo result = new ResultInfo(true);
            PersistBroker Broker = new PersistBroker();
            BoolEx IsToPsn = new BoolEx();
            string strConn = "";
            try
            {
                // Uses the same reduction of the connection string to four segments as the other
                // PFResult callers.
                strConn = Broker.ConnectionObject.ConnectionString;
                string[] strSplit = strConn.Split(";".ToCharArray());
                strConn = "";
                for (int i = 0; i < strSplit.Length; i++)
                {
                    if (string.Compare(strSplit[i], 0, "Password".ToUpper().Trim(), 0, "Password".Length, true) == 0)
                    {
                        strConn = strConn + strSplit[i] + ";";
                    }
                    else if (string.Compare(strSplit[i], 0, "User ID".ToUpper().Trim(), 0, "User ID".Length, true) == 0)
                    {
                        strConn = strConn + strSplit[i] + ";";
                    }
                    else if (string.Compare(strSplit[i], 0, "Initial Catalog".ToUpper().Trim(), 0, "Initial Catalog".Length, true) == 0)
                    {
                        strConn = strConn + strSplit[i] + ";";
                    }
                    else if (string.Compare(strSplit[i], 0, "Data Source".ToUpper().Trim(), 0, "Data Source".Length, true) == 0)
                    {
                        strConn = strConn + strSplit[i] + ";";
                    }
                }
                strConn += "Persist Security Info=True;";
                SqlDb.ConnectionString = strConn;
                if (!_IsDepartment)
                {
                    // The engine's string result is returned in ExtendMessage. The query uses
                    // check type "1" with the person code or "2" with the department code.
                    result.ExtendMessage = PFResult.GetNoEvaluatePsn(fk_PK_hr_pf_PfTable.Value, "1",
                    cPsn_Num.Value);
                }
                else
                {
                    result.ExtendMessage = PFResult.GetNoEvaluatePsn(fk_PK_hr_pf_PfTable.Value, "2",
                    cDepCode.Value);
                }
                result.ISSuccess = true;
                return result;
            }
            catch (Exception ex)
            {
                result.ErrorMessage = ex.Message;
                result.ISSuccess = false;
                return result;
            }
        }

        /// <summary>
        /// 获取考评对象汇总表的发布状态，考评方式，考评对象编码是否为主管，配合，用户，360组中的人员，本人请确切到人
        /// </summary>
        /// <returns></returns>
        public StringEX GetReleaseState(bool _IsDepartment)
        {
            string strSql = "";
            PersistBroker Broker = new PersistBroker();
            Recordset Rec;
            BoolEx temp = new BoolEx();
            StringEX bAuditState = new StringEX("");
            if (!_IsDepartment) //根据部门考评或者个人考评不同来核算部门考评结果
            {
                // Reads bReleaseState for this scale and person or department. Rows count only
                // when there is a matching hr_pf_tableindex row with rIndexType='1'.
                strSql = "select distinct a.bReleaseState from hr_pf_CheckObject a left join hr_pf_tableindex b " +
                    " on a.fk_pk_hr_pf_pftable=b.fk_pk_hr_pf_pftable where b.rIndexType='1' and  a.fk_PK_hr_pf_PfTable='" + SqlText(fk_PK_hr_pf_PfTable.Value) + "'"
                    + " and a.rPerson='" + SqlText(cPsn_Num.Value) + "'";
            }
            else
            {
                strSql = "select distinct a.bReleaseState from hr_pf_CheckObject a left join hr_pf_tableindex b  on a.fk_pk_hr_pf_pftable=b.fk_pk_hr_pf_pftable where b.rIndexType='1' and a.fk_PK_hr_pf_PfTable='" + SqlText(fk_PK_hr_pf_PfTable.Value) + "'"
                   + " and a.cDepCode='" + SqlText(cDepCode.Value) + "'";
            }
            try
            {
                Rec = Broker.Query(strSql);
                if (Rec != null)
                {
                    if (Rec.RecordCount > 0)
                    {
                        // Only the first row is read. A null value or "false" gives "0", and any
                        // other value gives "1".
                        temp.Value = Rec.Fields["bReleaseState"].Value.ToString();
                        if (temp.IsNull || temp.Value.ToUpper() == "false".ToUpper())
                        {
                            bAuditState.Value = "0";
                        }
                        else
                        {
                            bAuditState.Value = "1";
                        }
                    }
                    else
                    {
                        // Here no row means "1", whereas GetbAuditState returns "" when nothing is
                        // found. Only a null recordset or an exception returns "".
                        bAuditState.Value="1";
                    }
                    Rec.Close();
                }
                else return bAuditState;
            }
            catch (Exception e1)
            {
                return bAuditState;
            }
            return bAuditState;
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles every single quote, so O'Neil becomes O''Neil inside a quoted SQL literal.
            // Null stays null, and concatenating null into a string adds nothing.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
