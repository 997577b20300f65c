/*
 * Maintains the hr_pf_Principal rows that form, for each check object of a performance table, a
 * numbered chain of principals: level 1 is the original principal, and each higher iLevel row
 * points at the row below it through vSuperior. The base-class overrides move data between
 * PrincipalAssignItem attributes and BaseRecordItem fields through TableRecordAccesser. Every
 * other method builds SQL text and runs it on the shared pPersistBroker. AutoAssign rebuilds
 * levels above 1 by walking a job or department hierarchy up to the level-1 principal.
 * AssignPrincipal, ModifyPrincipal and DelPrincipal take comma-separated check-object keys, check
 * each one, and gather all failures into one ResultInfo message.
 */
namespace SelsaRo.U8.HR.Performance.BL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.InteropServices;
    using SelsaRo.U8.HR.Common;
    using SelsaRo.U8.HR.Common.BussinessLayer;
    using SelsaRo.U8.HR.Common.DataAccessLayer;
    using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
    using SelsaRo.U8.HR.Common.DataType;
    using SelsaRo.U8.HR.Performance.TableSchema;
    using SelsaRo.U8.HR.Performance.BL;
    using ADODB;

    /// <summary>
    /// 此类主要用途:建立考评负责人分配的类
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PrincipalAssignManager : BaseCollectionManager
    {
        #region 成员变量及构造函数
        //主表编码
        public const string sMainTableCode = "hr_pf_Principal"; //负责人分配表
        //主表主键编码
        public const string sMainTablePK = "PK_hr_pf_Principal";
        //数据持久对象
        private PersistBroker pPersistBroker = new PersistBroker();
        //数据权限条件
        private SQLEntity pDataRange = new SQLEntity();
        /// <summary>
        /// Only initialized here; no shown method of the class reads or writes this list.
        /// </summary>
        private ArrayList m_pArrayList = new ArrayList();

        /// <summary>
        /// Empty constructor; all state comes from the field initializers above.
        /// </summary>
        public PrincipalAssignManager()
        {

        }
        #endregion

        /// <summary>
        /// 虚函数:增加一个业务对象
        /// </summary>
        /// <param name="NewObject">要增加的对象</param>
        /// <returns>数据操作结果信息</returns>
        public override ResultInfo Add(BaseBussinessItem NewObject)
        {
            // Every attribute of the item is copied into a new hr_pf_Principal record under its
            // FieldCode alone. The record is written by the single TableRecordAccesser.Add call
            // after the loop.
            ResultInfo Result = new ResultInfo();
            BaseRecordItem NewRecord = new BaseRecordItem(sMainTableCode);
            ArrayList FieldNameList = NewObject.GetAttribNameList();
            for (int i = 0; i < FieldNameList.Count; i++)
            {
                string AttribKey = ((ExtendFieldName)FieldNameList[i]).FieldCode;
                ExtendDataType NewValue = NewObject.GetAttrib(AttribKey);

                // Only vScoreFormula gets quote handling, and only when its value object is
                // present. Every other field, and a null vScoreFormula value object, is stored
                // unchanged.
                if (((ExtendFieldName)FieldNameList[i]).FieldCode == "vScoreFormula" && NewValue != null) //公式角标类型处理
                {
                    if (NewValue.IsNull)
                    {
                        NewRecord.SetFieldValue(((ExtendFieldName)FieldNameList[i]).FieldCode, NewValue);
                    }
                    else
                    {
                        // Collapsing pairs first and then doubling every quote leaves each quote
                        // doubled exactly once, whether or not the text arrived escaped. For
                        // example, a''b'c becomes a'b'c and then a''b''c.
                        NewValue.Value = NewValue.Value.Replace("''", "'");
                        NewValue.Value = NewValue.Value.Replace("'", "''");
                        NewRecord.SetFieldValue(((ExtendFieldName)FieldNameList[i]).FieldCode, NewValue);
                    }

                }
                else
                {
                    NewRecord.SetFieldValue(((ExtendFieldName)FieldNameList[i]).FieldCode, NewValue);
                }
            }

            // Success or failure is whatever TableRecordAccesser.Add reports for the assembled
            // record.
            Result = TableRecordAccesser.Add(NewRecord);

            return Result;
        }

        /// <summary>
        /// 虚函数:检查当前对象是否满足约束
        /// </summary>
        /// <param name="NewObject">要增加的对象</param>
        /// <returns>检查结果</returns>
        public override ResultInfo Check(BaseBussinessItem NewObject)
        {
            // No constraints are checked; the caller always gets a new ResultInfo in its default
            // state.
            ResultInfo Result = new ResultInfo();

            return Result;
        }

        /// <summary>
        /// 虚函数:获取一个业务对象
        /// </summary>
        /// <returns></returns>
        public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
        {

            ADODB.Recordset ResultSet;
            // This local broker hides the pPersistBroker field, so the hrts query below runs on a
            // separate PersistBroker instance.
            PersistBroker pPersistBroker = new PersistBroker();
            // A null id returns null. An id whose IsNull is true skips the read and returns an
            // empty PrincipalAssignItem.
            if (ObjectID == null)
            {
                return null;
            }
            object o;
            // The schema record for hr_pf_Principal is requested before the row is read; the value
            // it returns is not kept.
            TableSchemaDataLoader.GetTableSchemaRecord(sMainTableCode);
            PrincipalAssignItem item = new PrincipalAssignItem();
            if (!ObjectID.IsNull)
            {
                BaseRecordItem NewRecordItem = TableRecordAccesser.GetRecordItem(sMainTableCode, ObjectID);
                // The item's own attribute list drives the copy, so stored columns it does not
                // declare are ignored. Names are lowercased when set, and null field values leave
                // the attribute unset.
                for (int i = 0; i < item.GetAttribNameList().Count; i++)
                {
                    ExtendFieldName sKeyName = (ExtendFieldName)(item.GetAttribNameList())[i];
                    ExtendDataType NewValue = NewRecordItem.GetFieldValue(sKeyName.FieldCode);
                    // The comparison is case-insensitive because the code is lowercased first, so
                    // HRTS or Hrts also take this branch.
                    if (sKeyName.FieldCode.ToLower() == "hrts")
                    {
                        if (NewValue != null)
                        {
                            // The stamp is read again as text. Converting hrts to money and then
                            // to char with style 2 gives a number with four decimals and no
                            // thousands separators. That text replaces the value GetRecordItem
                            // returned.
                            ResultSet = pPersistBroker.Query("select convert(char,convert(money,hrts),2) as stamp from hr_pf_Principal where PK_hr_pf_Principal = '" + ObjectID.Value.ToString() + "'");
                            // BOF and EOF are both true only when no row matched; the item then
                            // gets no hrts attribute at all.
                            if (!(ResultSet.EOF && ResultSet.BOF))
                            {
                                o = ResultSet.Collect["stamp"];
                                NewValue.Value = o.ToString().Trim();
                                item.SetAttrib(sKeyName.FieldCode.ToLower(), NewValue);
                            }
                            ResultSet.Close();
                        }
                    }
                    else
                    {
                        if (NewValue != null)
                        {
                            item.SetAttrib(sKeyName.FieldCode.ToLower(), NewValue);
                        }
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// 虚函数:删除业务对象
        /// </summary>
        /// <returns>当前对象的备份副本</returns>
        public override ResultInfo Remove(string ObjectGUID)
        {
            ResultInfo Result = new ResultInfo();

            // The string key is wrapped in a GuidEX before TableRecordAccesser removes the row
            // from hr_pf_Principal.
            Result = TableRecordAccesser.Remove(sMainTableCode, new GuidEX(ObjectGUID));

            return Result;
        }

        public override ResultInfo Remove(BaseBussinessItem NewObject)
        {
            ResultInfo Result = new ResultInfo();
            if (NewObject == null)
            {
                Result.ISSuccess = false;
                Result.ErrorMessage = "对象无效";
            }
            // Delegates to the string overload, using the item's GUID value as the key.
            return Remove(NewObject.ObjectGUID.Value);
        }

        /// <summary>
        /// 虚函数:修改一个业务对象
        /// </summary>
        /// <param name="ModifyedObject">已修改的对象</param>
        /// <returns>数据操作结果信息</returns>
        public override ResultInfo Update(BaseBussinessItem ModifyedObject)
        {
            ResultInfo Result = new ResultInfo();
            // The item's ObjectGUID and TimeFlag go to CheckRecordItemStatus. Any status other
            // than Exist stops the update before any record is read or written.
            if (TableRecordAccesser.CheckRecordItemStatus(sMainTableCode, ModifyedObject.ObjectGUID, ModifyedObject.TimeFlag) != DataExistType.Exist)
            {
                Result.ISSuccess = false;
                Result.ErrorMessage = "数据记录已被修改或删除";
                return Result;
            }

            BaseRecordItem NewRecord = TableRecordAccesser.GetRecordItem(sMainTableCode, ModifyedObject.ObjectGUID);

            // A record that cannot be loaded after passing the status check is reported as
            // success, and nothing is written.
            if (NewRecord == null)
            {
                Result.ISSuccess = true;
                return Result;
            }

            ArrayList FieldName = ModifyedObject.GetAttribNameList();
            for (int i = 0; i < FieldName.Count; i++)
            {
                // Attributes are read here under the key TableCode-FieldCode, while Add reads them
                // by FieldCode alone. A field with table code T and field code F is looked up as
                // T-F but stored under F.
                string AttribKey = ((ExtendFieldName)FieldName[i]).TableCode + "-" + ((ExtendFieldName)FieldName[i]).FieldCode;
                ExtendDataType NewValue = ModifyedObject.GetAttrib(AttribKey);

                NewRecord.SetFieldValue(((ExtendFieldName)FieldName[i]).FieldCode, NewValue);
            }


            // The whole modified record is saved in one call, and its ResultInfo is returned
            // unchanged.
            Result = TableRecordAccesser.Update(NewRecord);

            return Result;
        }

        /// <summary>
        /// 数据集的数据权限条件
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public override SQLEntity DataRange
        {
            get
            {
                // The getter and setter only hold the SQLEntity in pDataRange; no SQL in this
                // class applies it.
                return this.pDataRange;
            }
            set
            {
                this.pDataRange = value;
            }
        }

        /// <summary>
        /// 虚属性:获取当前集合对象所包含的子对象个数
        /// </summary>
        /// <value>当前集合对象所包含的子对象个数</value>
        public override int ChildCount
        {
            get
            {
                // Always zero, whatever rows the table holds.
                return 0;
            }
        }

        /// <summary>
        /// 虚函数:增加一个默认的业务对象
        /// </summary>
        /// <returns>数据操作结果信息</returns>
        public override BaseBussinessItem GetDefaultItem()
        {
            PrincipalAssignItem item = new PrincipalAssignItem();
            // Defaults come from the table's default record. A missing record or a missing field
            // list makes the method return null instead of a partial item.
            BaseRecordItem NewRecordItem = TableRecordAccesser.GetDefaultRecordItem(sMainTableCode);
            if (NewRecordItem == null)
            {
                return null;
            }
            System.Collections.Specialized.StringCollection FieldNameList = NewRecordItem.GetFieldNameList();
            if (FieldNameList == null)
            {
                return null;
            }

            for (int i = 0; i < FieldNameList.Count; i++)
            {
                ExtendDataType NewValue = NewRecordItem.GetFieldValue(FieldNameList[i]);

                if (NewValue != null)
                {
                    // Only non-null defaults are copied, under lowercased field names, matching
                    // the attribute names GetBussinessItem uses.
                    item.SetAttrib(FieldNameList[i].ToLower(), NewValue);
                }
            }

            // The item is marked New and gets a freshly generated GUID string as its ObjectGUID.
            item.DataType = DataExistType.New;
            item.ObjectGUID = new GuidEX(System.Guid.NewGuid().ToString());
            return item;
        }
        #region Help Fucntion

        private void InitConnObject()
        {
            // A connection is created only when the broker has none. It is opened with empty
            // connection string, user and password and option 0, then registered on the broker.
            if (pPersistBroker.ConnectionObject == null)
            {
                ADODB.ConnectionClass NewConn = new ADODB.ConnectionClass();
                NewConn.Open("", "", "", 0);
                pPersistBroker.SetUniqueInstanceConnecting(NewConn);
            }

        }


        /// <summary>
        /// 删除指定的负责人分配记录
        /// </summary>
        /// <param name="PrincipalAssignPK"></param>
        /// <returns></returns>
        public ResultInfo Delete(string PrincipalAssignPK)
        {
            ResultInfo Result = new ResultInfo();

            // Same effect as Remove(string): the key is wrapped in a GuidEX and handed to
            // TableRecordAccesser.Remove.
            Result = TableRecordAccesser.Remove(sMainTableCode, new GuidEX(PrincipalAssignPK));

            return Result;
        }

        /// <summary>
        /// 自动分配负责人
        /// 公共接口方法
        /// </summary>
        /// <param name="tablePK">考评方案主键</param>
        /// <param name="tableType">1-人员考评，2-部门考评</param>
        /// <param name="checkee">考评对象主键</param>
        /// <returns></returns>
        public ResultInfo AutoAssign(StringEX tablePK, StringEX tableType, StringEX checkee)
        {
            ResultInfo Result = new ResultInfo();
            // This initial success flag is always replaced by the result of one of the two
            // branches below.
            Result.ISSuccess = true;

            // Type "1" takes the person walk; any other value, "2" included, takes the department
            // walk. GetCheckeeFromPK first turns the check-object key into a person or department
            // code, and an unknown key passes an empty code.
            if (tableType.Value == "1")
            {
                Result = this.SetPsnDefalutData(GetCheckeeFromPK(tableType.Value, checkee.Value), tablePK.Value);
            }
            else
            {
                Result = this.SetDptDefalutData(GetCheckeeFromPK(tableType.Value, checkee.Value), tablePK.Value);
            }
            return Result;
        }

        /// <summary>
        /// 自动分配负责人
        /// private函数
        /// 按人员
        /// </summary>
        /// <param name="checkee">人员编码</param>
        /// <param name="tablepk">考核方案主键</param>
        /// <returns></returns>
        private ResultInfo SetPsnDefalutData(string checkee, string tablepk)
        {
            try
            {
                ResultInfo result = new ResultInfo(); //用于保存生成的负责人信息
                string psnNum1 = ""; //考评对象的岗位编码
                string psnNum2 = ""; //当前处理的人员的原始负责人编码
                string sqlcmd = ""; //sql语句
                // Sets SqlDb.ConnectionString before anything else runs; the returned string is
                // discarded.
                SetConnStringForVB();

                Person checkeePsn = new Person(checkee);

                // Finds the level-1 principal of the check object that belongs to this person in
                // this performance table.
                sqlcmd = string.Format("select cPsn_num from hr_pf_principal where fk_pk_hr_pf_pftable = {0} and iLevel=1 and  fk_pk_hr_pf_checkobject in " +
                    " (select pk_hr_pf_checkobject from hr_pf_checkobject where fk_pk_hr_pf_pftable={0} and rPerson={1})",
                    SqlDb.QuotedStr(tablepk), SqlDb.QuotedStr(checkee));
                ADODB.RecordsetClass rds;
                rds = pPersistBroker.Query(sqlcmd);

                // With no level-1 row the walk has no stopping point, so the method fails and
                // names the person.
                if (rds.RecordCount == 0)
                {
                    result.ISSuccess = false;
                    result.ErrorMessage = string.Format("获取考评对象【{0}】的原始负责人出错！", checkeePsn.Name);
                    return result;
                }
                // Only the first row is read. psnNum2 is the person at which the upward walk must
                // end.
                psnNum2 = Convert.ToString(rds.Collect["cPsn_Num"]);
                Person postPsn = new Person(psnNum2);

                // The walk starts from the person's current job (bLastFlag = 1) that is not a
                // part-time job (bPartJob = 0).
                sqlcmd = string.Format("select cJobCode from hr_hi_jobinfo where cPsn_num={0} and bLastFlag = 1 and bPartJob=0 ",
                    SqlDb.QuotedStr(checkee));
                rds = pPersistBroker.Query(sqlcmd);

                if (rds.RecordCount == 0)
                {
                    result.ISSuccess = false;
                    result.ErrorMessage = string.Format("考评对象【{0}】没有岗位，无法进行负责人自动分配！", checkeePsn.Name);
                    return result;
                }
                psnNum1 = Convert.ToString(rds.Collect["cJobCode"]);

                // The level-1 principal must also hold a current, non-part-time job; otherwise the
                // method fails before walking.
                sqlcmd = string.Format("select cJobCode from hr_hi_jobinfo where cPsn_num={0} and bLastFlag = 1 and bPartJob=0",
                    SqlDb.QuotedStr(psnNum2));
                rds = pPersistBroker.Query(sqlcmd);

                if (rds.BOF && rds.EOF)
                {
                    result.ISSuccess = false;
                    result.ErrorMessage = string.Format("考评对象【{0}】的原始负责人【{1}】没有岗位，无法进行负责人自动分配！", checkeePsn.Name, postPsn.Name);
                    return result;
                }
                string psnjobcode = Convert.ToString(rds.Collect["cJobCode"]);

                // al gathers the people met on the way up, nearest superior first. The level-1
                // principal itself is never added.
                ArrayList al = new ArrayList();
                string job = psnNum1;
                string psnNum;
                bool flag;
                while (true)
                {
                    // Returns the superior job of job, paired with each person holding it as a
                    // current, non-part-time job, limited by the two rPersonType prefixes.
                    sqlcmd = string.Format("select a.vsuporior,c.cPsn_num from hr_om_job as a ,hr_hi_jobinfo as b,hr_hi_person as c " +
                        " where a.vsuporior = b.cjobcode and a.cjobcode ={0} and b.bLastFlag=1 and b.bPartJob=0 and b.cPsn_num=c.cPsn_num " +
                        " and (c.rPersonType like '90%' or c.rPersonType like '10%')",
                        SqlDb.QuotedStr(job));

                    rds = pPersistBroker.Query(sqlcmd);
                    // Zero or several holders are accepted only when one of them is the level-1
                    // principal. The walk then ends without adding anyone; otherwise the method
                    // fails.
                    if (rds.RecordCount != 1)
                    {
                        flag = false;
                        while (!rds.EOF)
                        {
                            psnNum = Convert.ToString(rds.Collect["cPsn_num"]);
                            if (psnNum == psnNum2)
                            {
                                flag = true;
                            }
                            rds.MoveNext();
                        }
                        if (flag)
                        {
                            break;
                        }
                        result.ISSuccess = false;
                        result.ErrorMessage = string.Format("考评对象【{0}】上级岗位数据不匹配，无法自动分配！", checkeePsn.Name);
                        return result;

                    }

                    // With exactly one holder, the walk ends at the level-1 principal; anyone else
                    // is recorded and the walk climbs to that holder's superior job. Trace: the
                    // job is held by A, its superior by B, and B's superior by psnNum2, giving al
                    // = [A, B].
                    psnNum = Convert.ToString(rds.Collect["cPsn_num"]);

                    if (psnNum == psnNum2)
                    {
                        break;
                    }
                    al.Add(psnNum);
                    job = Convert.ToString(rds.Collect["vsuporior"]);
                }
                //删除原有的层级数据
                sqlcmd = "";
                // Clears every level above 1 for this person's check object. The level-1 row stays
                // and anchors the new chain.
                sqlcmd = string.Format("delete hr_pf_principal where fk_pk_hr_pf_pftable=" +
                    "{0} and iLevel>1 and fk_pk_hr_pf_checkobject in " +
                    " (select pk_hr_pf_checkobject from hr_pf_checkobject where fk_pk_hr_pf_pftable={0} and rPerson={1})",
                    SqlDb.QuotedStr(tablepk), SqlDb.QuotedStr(checkee));
                // Inserts run from the end of al so that each one can find its vSuperior at the
                // level just below. For al = [A, B], i = 1 puts B at level 2 under the level-1
                // row, then i = 0 puts A at level 3 under B's row. Each insert adds one row per
                // matching row at the lower level.
                for (int i = al.Count - 1; i >= 0; i--)
                {
                    sqlcmd = sqlcmd + string.Format("insert into hr_pf_principal(pk_hr_pf_principal,vSuperior,cPsn_num,bLastFlag,iLevel,bLastLevel,fk_pk_hr_pf_checkobject,fk_pk_hr_pf_pftable) " +
                        " select newid(),a.pk_hr_pf_principal,{0},1,{1},0,b.pk_hr_pf_checkobject,{2}  from hr_pf_principal as a,hr_pf_checkobject as b " +
                        " where a.fk_pk_hr_pf_checkobject=b.pk_hr_pf_checkobject and  b.fk_pk_hr_pf_pftable={2} and b.rPerson={3}  and a.iLevel={4};  ",
                        SqlDb.QuotedStr(al[i]), al.Count - i + 1, SqlDb.QuotedStr(tablepk), SqlDb.QuotedStr(checkee), al.Count - i);
                }
                // The text always contains at least the delete, so the batch always runs. When al
                // is empty this only clears levels above 1.
                if (sqlcmd != "")
                {
                    // The delete and all inserts go to the database as one batch, whose ResultInfo
                    // becomes the method's result.
                    result = pPersistBroker.ExecNoData(sqlcmd);
                }
                return result;
            }
            catch (Exception e)
            {
                // Any exception in the steps above becomes a failed ResultInfo carrying the
                // exception message.
                ResultInfo result = new ResultInfo();
                result.ISSuccess = false;
                result.ErrorMessage = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 自动分配负责人
        /// private函数
        /// 按部门
        /// </summary>
        /// <param name="checkee">部门编码</param>
        /// <param name="tablepk">考核方案主键</param>
        /// <returns></returns>
        private ResultInfo SetDptDefalutData(string checkee, string tablepk)
        {
            try
            {
                ResultInfo result = new ResultInfo(); //用于保存生成的负责人信息
                string psnNum1 = ""; //当前处理的人员编码
                string psnNum2 = ""; //当前处理的人员的原始负责人编码
                string sqlcmd = ""; //sql语句
                SetConnStringForVB();

                // Same flow as the person version, except the check object is matched by cDepCode
                // and the walk follows department codes.
                Department checkeedpt = new Department(checkee);

                // Finds the level-1 principal of the check object that belongs to this department
                // in this performance table.
                sqlcmd = string.Format("select cPsn_num from hr_pf_principal where fk_pk_hr_pf_pftable = {0} and iLevel=1 and  fk_pk_hr_pf_checkobject in " +
                    " (select pk_hr_pf_checkobject from hr_pf_checkobject where fk_pk_hr_pf_pftable={0} and cDepCode={1})",
                    SqlDb.QuotedStr(tablepk), SqlDb.QuotedStr(checkee));
                ADODB.RecordsetClass rds;
                rds = pPersistBroker.Query(sqlcmd);

                if (rds.RecordCount == 0)
                {
                    result.ISSuccess = false;
                    result.ErrorMessage = string.Format("获取考评对象【{0}】的原始负责人出错！", checkeedpt.Name);
                    return result;
                }
                psnNum2 = Convert.ToString(rds.Collect["cPsn_Num"]);
                Person postPsn = new Person(psnNum2);
                //判断是否为顶级部门
                sqlcmd = string.Format("select 1 from department where cDepCode={0} and iDepGrade = 1 ",
                    SqlDb.QuotedStr(checkee));
                // A row here means the department has iDepGrade 1, so it has no parent to climb
                // to.
                rds = pPersistBroker.Query(sqlcmd);

                if (rds.RecordCount != 0) //顶级部门
                {
                    result.ISSuccess = false;
                    result.ErrorMessage = string.Format("考评对象【{0}】为顶级部门，无法按照部门层级进行负责人自动分配！",
                        checkeedpt.Name.Trim());
                    return result;
                }

                ArrayList al = new ArrayList();
                string dept = checkee;
                while (true)
                {
                    // Finds the parent department: one grade higher in the tree (iDepGrade one
                    // less) and with a code that starts the child's code. Department 010203 at
                    // grade 3 gets parent 0102 if that code exists at grade 2.
                    sqlcmd = string.Format("select cDepPerson,cDepCode from department where cDepCode in " +
                        " ( select b.cDepCode from department as a,department as b " +
                        " where a.iDepGrade=b.iDepGrade+1 and a.cDepCode like b.cDepCode+'%' and a.cDepCode={0})",
                        SqlDb.QuotedStr(dept)
                        );

                    rds = pPersistBroker.Query(sqlcmd);
                    // No parent is found when the walk climbs past the grade-1 department without
                    // meeting the level-1 principal, or when codes and grades do not nest.
                    if (rds.RecordCount == 0)
                    {
                        result.ISSuccess = false;
                        result.ErrorMessage = string.Format("考评对象【{0}】的部门等级发生错误，无法进行负责人自动分配！", checkeedpt.Name.Trim());
                        return result;
                    }
                    // Only the first parent row is used. A NULL cDepPerson converts to an empty
                    // string and fails the check below.
                    psnNum1 = Convert.ToString(rds.Collect["cDepPerson"]);
                    dept = Convert.ToString(rds.Collect["cDepCode"]);
                    if (psnNum1 == "")
                    {
                        result.ISSuccess = false;
                        result.ErrorMessage = string.Format("考评对象【{0}】的上级部门没有负责人，无法进行负责人自动分配！", checkeedpt.Name.Trim());
                        return result;
                    }
                    // The walk ends at the level-1 principal; every other department head met on
                    // the way is appended to al, and the walk moves to the parent code.
                    if (psnNum1 == psnNum2)
                    {
                        break;
                    }
                    //负责人层级插入数据
                    al.Add(psnNum1);
                }

                //删除原有的层级数据
                sqlcmd = "";
                // Clears levels above 1 for this department's check object, keeping the level-1
                // row.
                sqlcmd = string.Format("delete hr_pf_principal where fk_pk_hr_pf_pftable=" +
                    "{0} and iLevel>1 and fk_pk_hr_pf_checkobject in " +
                    " (select pk_hr_pf_checkobject from hr_pf_checkobject where fk_pk_hr_pf_pftable={0} and cDepCode={1})",
                    SqlDb.QuotedStr(tablepk), SqlDb.QuotedStr(checkee));
                // Same bottom-up numbering as the person version: al[Count-1] becomes level 2 and
                // al[0] becomes level Count+1, each linked to the row one level lower.
                for (int i = al.Count - 1; i >= 0; i--)
                {
                    sqlcmd = sqlcmd + string.Format("insert into hr_pf_principal(pk_hr_pf_principal,vSuperior,cPsn_num,bLastFlag,iLevel,bLastLevel,fk_pk_hr_pf_checkobject,fk_pk_hr_pf_pftable) " +
                        " select newid(),a.pk_hr_pf_principal,{0},1,{1},0,b.pk_hr_pf_checkobject,{2}  from hr_pf_principal as a,hr_pf_checkobject as b " +
                        " where a.fk_pk_hr_pf_checkobject=b.pk_hr_pf_checkobject and  b.fk_pk_hr_pf_pftable={2} and b.cDepCode={3}  and a.iLevel={4};  ",
                        SqlDb.QuotedStr(al[i]), al.Count - i + 1, SqlDb.QuotedStr(tablepk), SqlDb.QuotedStr(checkee), al.Count - i);
                }
                // The delete is always present, so the batch runs even when al is empty.
                if (sqlcmd != "")
                {
                    result = pPersistBroker.ExecNoData(sqlcmd);
                }
                return result;
            }
            catch (Exception e)
            {
                // Any exception becomes a failed ResultInfo carrying the exception message.
                ResultInfo result = new ResultInfo();
                result.ISSuccess = false;
                result.ErrorMessage = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 为vb设置连接字符串
        /// </summary>
        /// <returns></returns>
        private string SetConnStringForVB()
        {
            string connStr = "";
            // The source string is read from the ADODB connection of a new PersistBroker, not from
            // pPersistBroker.
            PersistBroker pb = new PersistBroker();

            connStr = ((ADODB._Connection)pb.ConnectionObject).ConnectionString;

            char[] sp = ";".ToCharArray();
            // Entries are split on semicolons, and each is kept whole when its start matches one
            // of four keys.
            string[] strArr = connStr.Split(sp);

            connStr = "";
            //封装一个供VB使用的连接字符串
            for (int i = 0; i < strArr.Length; i++)
            {
                // Each check is a case-insensitive comparison of only the first n characters,
                // where n is the key length. An entry with a leading space does not match, and an
                // entry such as PasswordX=... does.
                if (string.Compare(strArr[i], 0, "Password".ToUpper().Trim(), 0, "Password".Length, true) == 0)
                {
                    connStr += strArr[i] + ";";
                }
                if (string.Compare(strArr[i], 0, "User ID".ToUpper().Trim(), 0, "User ID".Length, true) == 0)
                {
                    connStr += strArr[i] + ";";
                }
                if (string.Compare(strArr[i], 0, "Initial Catalog".ToUpper().Trim(), 0, "Initial Catalog".Length, true) == 0)
                {
                    connStr += strArr[i] + ";";
                }
                if (string.Compare(strArr[i], 0, "Data Source".ToUpper().Trim(), 0, "Data Source".Length, true) == 0)
                {
                    connStr += strArr[i] + ";";
                }

            }
            // Kept entries stay in their original order. Provider=...;Data Source=...;User ID=...
            // becomes Data Source=...;User ID=...;Persist Security Info=True;.
            connStr += "Persist Security Info=True;";
            // The rebuilt string is stored in SqlDb.ConnectionString and also returned.
            SqlDb.ConnectionString = connStr;
            return connStr;
        }

        /// <summary>
        /// 保存前判断指定的人员是不是最后的层级负责人
        /// </summary>
        /// <returns></returns>
        public ResultInfo IsEndLevel(string pk, string tableId)
        {
            //查询存在的
            ResultInfo result = new ResultInfo();
            ADODB.Recordset rds;
            // Fails when another row for the same check object and table has a higher iLevel
            // than the row given by pk. No such row means the person is the last principal.
            string sqlcheck = "select 1 from hr_pf_Principal where fk_hr_pf_CheckObject in " +
                "(select fk_pk_hr_pf_CheckObject from hr_pf_principal where PK_hr_pf_Principal=" + SqlDb.QuotedStr(pk) + ") " +
                "and fk_pk_hr_pf_pftable=" + SqlDb.QuotedStr(tableId) + " and iLevel > " +
                "(select iLevel from hr_pf_principal where PK_hr_pf_Principal=" + SqlDb.QuotedStr(pk) + ")";
            rds = pPersistBroker.Query(sqlcheck);
            // EOF right after the query means no deeper level exists, so the person passes.
            if (!rds.EOF)
            {
                result.ISSuccess = false;
                result.ErrorMessage = "该人员不是最后的负责人！";
                return result;
            }
            result.ISSuccess = true;
            return result;
        }


        /// <summary>
        /// 判断指定的负责人是不是原始的负责人
        /// </summary>
        /// <returns></returns>
        public ResultInfo IsOrignPrincipal(string pk)
        {
            //查询存在的
            ResultInfo result = new ResultInfo();
            ADODB.Recordset rds;
            // Success only when the row for pk has iLevel 1. A missing pk and any other level both
            // give failure with no error message.
            string sqlcheck = string.Format("select 1 from hr_pf_principal where pk_hr_pf_principal={0} and iLevel=1", SqlDb.QuotedStr(pk));
            rds = pPersistBroker.Query(sqlcheck);
            if (rds.RecordCount == 0)
            {
                result.ISSuccess = false;
                return result;
            }
            result.ISSuccess = true;
            // On success the note goes in ExtendMessage, not ErrorMessage.
            result.ExtendMessage = "该人员是原始的负责人！";
            return result;
        }

        /// <summary>
        /// 判定该考评对象下是否有末级负责人
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableType"></param>
        /// <param name="checkObjectPK"></param>
        /// <returns></returns>
        public ResultInfo CanAssign(string tableId, string tableType, string checkObjectPK)
        {
            ADODB.Recordset rds;
            ResultInfo result = new ResultInfo();
            try
            {
                string sqlcheck = "";
                // Both branches look for a row flagged bLastLevel for this check object and table.
                // They differ only in joining the person or the department name for the message.
                if (tableType == "1")
                {
                    sqlcheck = string.Format("select c.cPsn_Name from hr_pf_principal as a,hr_pf_checkobject as b,hr_hi_person as c where " +
                        " a.fk_pk_hr_pf_checkobject=b.pk_hr_pf_checkobject and b.rPerson=c.cPsn_num and a.fk_pk_hr_pf_pftable={0} " +
                        " and a.fk_pk_hr_pf_checkobject={1} and a.bLastLevel=1", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkObjectPK));
                }
                else
                {
                    sqlcheck = string.Format("select c.cDepName from hr_pf_principal as a,hr_pf_checkobject as b,department as c where " +
                        " a.fk_pk_hr_pf_checkobject=b.pk_hr_pf_checkobject and b.cDepCode=c.cDepCode and a.fk_pk_hr_pf_pftable={0} " +
                        " and a.fk_pk_hr_pf_checkobject={1} and a.bLastLevel=1", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkObjectPK));
                }
                rds = pPersistBroker.Query(sqlcheck);
                // A last-level principal closes the chain, so no further principal may be
                // assigned. Only the first row's name is reported.
                if (rds.RecordCount != 0)
                {
                    result.ISSuccess = false;
                    if (tableType == "1")
                    {
                        result.ErrorMessage = string.Format("考评对象【{0}】存在末级负责人,不能再指定负责人！", Convert.ToString(rds.Collect["cPsn_name"]));
                    }
                    else
                    {
                        result.ErrorMessage = string.Format("考评对象【{0}】存在末级负责人,不能再指定负责人！", Convert.ToString(rds.Collect["cDepName"]));
                    }
                    return result;
                }
                result.ISSuccess = true;
                return result;
            }
            catch (Exception e)
            {
                // A query or field-read error turns into a failure with the exception text.
                result.ISSuccess = false;
                result.ErrorMessage = e.Message;
                return result;
            }
        }

        public ResultInfo DeletePrincipalAssign(string pk)
        {
            ResultInfo result = new ResultInfo();
            try
            {
                // Deletes the single row with this key, leaving any rows that pointed to it
                // through vSuperior.
                string sqlcmd = "delete hr_pf_Principal where PK_hr_pf_Principal=" + SqlDb.QuotedStr(pk);
                pPersistBroker.ExecNoData(sqlcmd);
                // Success is reported whatever ExecNoData returns. Only an exception gives
                // failure, and its text goes to ExtendMessage, not ErrorMessage.
                result.ISSuccess = true;
                return result;
            }
            catch (Exception e)
            {
                result.ISSuccess = false;
                result.ExtendMessage = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 考评表存在设定为末级负责人的人
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableType"></param>
        /// <returns></returns>
        public ResultInfo HasLastLevelPrincipal(string tableId, string tableType, string checkee)
        {
            ADODB.Recordset rds;
            ResultInfo result = new ResultInfo();
            try
            {
                string sqlcheck = "";
                // The check-object code is trimmed before it is matched against rPerson or
                // cDepCode. The table id filters both the inner and the outer query.
                if (tableType == "1")
                {
                    sqlcheck = "select 1 from hr_pf_Principal where fk_hr_pf_CheckObject in " +
                        "(select pk_hr_pf_CheckObject from hr_pf_checkobject where rPerson=" + SqlDb.QuotedStr(checkee.Trim()) +
                        " and fk_pk_hr_pf_pftable=" + SqlDb.QuotedStr(tableId) + ") and fk_pk_hr_pf_pftable=" + SqlDb.QuotedStr(tableId) + " and bLastLevel=1";
                }
                else
                {
                    sqlcheck = "select 1 from hr_pf_Principal where fk_hr_pf_CheckObject in " +
                        "(select pk_hr_pf_CheckObject from hr_pf_checkobject where cDepCode=" + SqlDb.QuotedStr(checkee.Trim()) +
                        " and fk_pk_hr_pf_pftable=" + SqlDb.QuotedStr(tableId) + ") and fk_pk_hr_pf_pftable=" + SqlDb.QuotedStr(tableId) + " and bLastLevel=1";
                }
                rds = pPersistBroker.Query(sqlcheck);
                // Success here means a last-level row exists. This is the reverse sense of
                // CanAssign, where such a row causes failure.
                if (rds.EOF)
                {
                    result.ISSuccess = false;
                    return result;
                }
                result.ISSuccess = true;
                return result;
            }
            catch (Exception e)
            {
                result.ISSuccess = false;
                result.ErrorMessage = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 公共接口方法:负责人分配--对checkObjectPKList中的对象进行分配
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="currentPrincipal">上级对象编码</param>
        /// <param name="checkObjectPKList">考评对象PK列表（"," 分开）</param>
        /// <param name="item">当前的负责人</param>
        /// <returns></returns>
        public ResultInfo AssignPrincipal(string tableId, string tableType, string currentPrincipal, string checkObjectPKList, PrincipalAssignItem item)
        {
            ResultInfo result = new ResultInfo();
            string ErrorInfo = "";
            //分割人员集合
            string[] arrCheckObject = checkObjectPKList.Split(',');

            foreach (string checkobject in arrCheckObject)
            {
                // CanAssign runs first, and DoAssign runs only for objects that have no last-level
                // principal yet.
                result = CanAssign(tableId, tableType, checkobject);
                if (result.ISSuccess)
                {
                    result = DoAssign(tableId, tableType, currentPrincipal, checkobject, item);
                    if (!result.ISSuccess)
                    {
                        ErrorInfo += result.ErrorMessage;
                    }
                }
                else
                {
                    // Messages are appended with no separator between them.
                    ErrorInfo += result.ErrorMessage;
                }
            }
            // With any failure, the result reports failure and carries every gathered message.
            // Without failures, it is the last object's result.
            if (ErrorInfo != "")
            {
                result.ISSuccess = false;
                result.ErrorMessage = ErrorInfo;
            }
            return result;
        }

        /// <summary>
        /// 公共方法:负责人分配，进行分配操作
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="currentPrincipal">保存在数据库中的负责人编码</param>
        /// <param name="checkobject">被考评对象</param>
        # region
        private ResultInfo DoAssign(string tableId, string tableType, string currentPrincipal, string checkobject, PrincipalAssignItem item)
        {
            ADODB.Recordset rds;
            string sqlcmd = "";
            int iLevel = 1;
            string pk = "";
            ResultInfo result = new ResultInfo();
            //判断实体中的负责人是否存在
            result = JudgeExitPrincipal(tableId, tableType, checkobject, item);
            if (!result.ISSuccess) //负责人存在，不允许指定
            {
                return result;
            }
            sqlcmd = string.Format("select iLevel,pk_hr_pf_principal from hr_pf_principal where fk_pk_hr_pf_pftable={0} " +
                " and fk_pk_hr_pf_checkobject={1} order by iLevel desc", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkobject));
            rds = pPersistBroker.Query(sqlcmd);
            // The first row of the descending order gives the highest level and its key. Braces
            // are stripped from the key before it is used as vSuperior.
            if (rds.RecordCount != 0)
            {
                iLevel = Convert.ToInt16(rds.Collect["iLevel"]);
                pk = Convert.ToString(rds.Collect["pk_hr_pf_principal"]);
                pk = pk.Replace("{", "").Replace("}", "");
            }
            rds.Close();
            // With no rows, iLevel keeps its starting value 1, so the new row becomes level 2 with
            // an empty vSuperior. With levels 1 to 3 present, it becomes level 4 under the level-3
            // row.
            sqlcmd = "Insert into hr_pf_principal" +
                "(pk_hr_pf_principal,cPsn_Num,iLevel,bLastLevel,bCanAudit," +
                "bCanInterView,vSuperior,fk_pk_hr_pf_checkobject,fk_pk_hr_pf_pftable) " +
                "values (newid(),{0},{1},{2},{3},{4},{5},{6},{7})";

            // The item's flags are the strings "True" or something else. Only "True" is written as
            // 1, and any other text as 0.
            sqlcmd = string.Format(sqlcmd, SqlDb.QuotedStr(item.Principal.Value), iLevel + 1, item.BLastLevel.Value == "True" ? "1" : "0", item.BCanAudit.Value == "True" ? "1" : "0",
                item.BCanInterview.Value == "True" ? "1" : "0", SqlDb.QuotedStr(pk), SqlDb.QuotedStr(checkobject), SqlDb.QuotedStr(tableId));


            result = pPersistBroker.ExecNoData(sqlcmd);


            return result;
        }

        /// <summary>
        /// 公共方法：负责人分配，判断实体中的负责人是否存在
        /// 如果存在，不允许指定
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="checkobject">考评对象：tableType为1-人员编码,为2-部门编码</param>
        /// <returns></returns>
        private ResultInfo JudgeExitPrincipal(string tableId, string tableType, string checkobject, PrincipalAssignItem item)
        {
            ResultInfo result = new ResultInfo();
            ADODB.Recordset rds;
            string sqlcmd = "";
            string principal = item.Principal.Value;
            // Any row for this table, principal and check object, whatever its level, counts as
            // already present.
            sqlcmd = string.Format("select 1 from hr_pf_principal where fk_pk_hr_pf_pftable={0} " +
                " and cPsn_num={1} and fk_pk_hr_pf_checkobject={2}", SqlDb.QuotedStr(tableId),
                SqlDb.QuotedStr(principal), SqlDb.QuotedStr(checkobject));
            rds = pPersistBroker.Query(sqlcmd);
            if (rds.RecordCount == 0)
            {
                result.ISSuccess = true;
            }
            else
            {
                result.ISSuccess = false;
                // Names are looked up only to build the message. An unknown code or key gives an
                // empty name.
                if (tableType == "1")
                {
                    result.ErrorMessage = string.Format("负责人【{0}】在人员【{1}】的负责人层级上，不能进行指定！",
                        SqlDb.QuotedStr(GetPsnbyNum(principal)), SqlDb.QuotedStr(GetNameByCheckObjectPK(tableType, checkobject)));
                }
                else
                {
                    result.ErrorMessage = string.Format("负责人【{0}】在部门【{1}】的负责人层级上，不能进行指定！",
                        SqlDb.QuotedStr(GetPsnbyNum(principal)), SqlDb.QuotedStr(GetNameByCheckObjectPK(tableType, checkobject)));
                }
            }
            return result;
        }


        /// <summary>
        /// 公共方法：负责人分配，判断实体中的负责人是否存在
        /// 如果存在，不允许指定
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="checkobject">考评对象：tableType为1-人员编码,为2-部门编码</param>
        /// <returns></returns>
        private ResultInfo JudgeExitPrincipalForM(string tableId, string tableType, string checkobject, PrincipalAssignItem item)
        {
            ResultInfo result = new ResultInfo();
            ADODB.Recordset rds;
            string sqlcmd = "";
            string principal = item.Principal.Value;
            // Same as JudgeExitPrincipal, except rows at the item's own level are excluded.
            // Re-saving the level-2 row with its own person passes, but the same person also
            // sitting at level 3 fails.
            sqlcmd = string.Format("select 1 from hr_pf_principal where fk_pk_hr_pf_pftable={0} " +
                " and cPsn_num={1} and fk_pk_hr_pf_checkobject={2} and iLevel not in ({3})", SqlDb.QuotedStr(tableId),
                SqlDb.QuotedStr(principal), SqlDb.QuotedStr(checkobject), SqlDb.QuotedStr(item.ILevel.Value));
            rds = pPersistBroker.Query(sqlcmd);
            if (rds.RecordCount == 0)
            {
                result.ISSuccess = true;
            }
            else
            {
                result.ISSuccess = false;
                if (tableType == "1")
                {
                    result.ErrorMessage = string.Format("负责人【{0}】在人员【{1}】的负责人层级上，不能进行指定！",
                        SqlDb.QuotedStr(GetPsnbyNum(principal)), SqlDb.QuotedStr(GetNameByCheckObjectPK(tableType, checkobject)));
                }
                else
                {
                    result.ErrorMessage = string.Format("负责人【{0}】在部门【{1}】的负责人层级上，不能进行指定！",
                        SqlDb.QuotedStr(GetPsnbyNum(principal)), SqlDb.QuotedStr(GetNameByCheckObjectPK(tableType, checkobject)));
                }
            }
            return result;
        }

        /// <summary>
        /// 公共方法：求出当前负责人再分配指标表的pk
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="currentPrincipal">保存在数据库中的负责人编码</param>
        /// <param name="checkobject">被考评对象</param>
        private string getPrincipalPK(string tableId, string tableType, string currentPrincipal, string checkobject)
        {
            ADODB.Recordset rds;
            string sqlcmd = "";
            string pk = "";
            // Returns the key of the row for this principal and object, with braces removed, or an
            // empty string when there is none. If several rows match, the first is used.
            sqlcmd = string.Format("select pk_hr_pf_principal from hr_pf_principal where fk_pk_hr_pf_pftable={0} and cPsn_num={1} and fk_pk_hr_pf_checkobject={2}",
                    SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(currentPrincipal), SqlDb.QuotedStr(checkobject));
            rds = pPersistBroker.Query(sqlcmd);
            if (rds.RecordCount != 0)
            {
                pk = Convert.ToString(rds.Collect["pk_hr_pf_principal"]);
                pk = pk.Replace("{", "").Replace("}", "");
            }
            rds.Close();
            return pk;
        }
        #endregion

        /// <summary>
        /// 公共方法：负责人分配，删除负责人
        /// 进行的操作，删除低层负责人
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="currentPrincipal">保存在数据库中的负责人编码</param>
        /// <param name="checkObjectPkList">被考评对象编码列表(","分开)</param>
        public ResultInfo DelPrincipal(string tableId, string tableType, string currentPrincipal, string checkObjectPkList)
        {
            ResultInfo result = new ResultInfo();
            string ErrorInfo = "";
            //分割人员集合
            string[] arrCheckObject = checkObjectPkList.Split(',');

            // Each object is handled on its own. A failure on one does not stop the rest, and
            // messages are concatenated without a separator.
            foreach (string checkobject in arrCheckObject)
            {
                result = DoDel(tableId, tableType, currentPrincipal, checkobject);
                if (!result.ISSuccess)
                {
                    ErrorInfo += result.ErrorMessage;
                }
            }
            // With any failure, the result reports failure with every gathered message; otherwise
            // it is the last DoDel result.
            if (ErrorInfo != "")
            {
                result.ISSuccess = false;
                result.ErrorMessage = ErrorInfo;
            }
            return result;
        }

        /// <summary>
        /// 公共方法：负责人分配，删除负责人，进行删除操作
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="currentPrincipal">保存在数据库中的负责人编码</param>
        /// <param name="checkObject">考评对象编码</param>
        private ResultInfo DoDel(string tableId, string tableType, string currentPrincipal, string checkObject)
        {
            ADODB.Recordset rds;
            string sqlcmd = "";
            int iLevel = 1;
            ResultInfo result = new ResultInfo();
            //首先获取level
            sqlcmd = string.Format("select iLevel from hr_pf_principal where fk_pk_hr_pf_pftable={0} " +
                " and cPsn_num={1} and fk_pk_hr_pf_checkobject={2}",
                SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(currentPrincipal), SqlDb.QuotedStr(checkObject));
            rds = pPersistBroker.Query(sqlcmd);
            // When the principal is not found, nothing is deleted for that object.
            if (rds.RecordCount != 0)
            {
                // If the principal appears at several levels, the first row's level is used.
                iLevel = Convert.ToInt16(rds.Collect["iLevel"]);
            }
            else
            {
                rds.Close();
                result.ISSuccess = true;
                return result;
            }
            // Everything from the principal's level upward goes. With levels 1 to 4 and the
            // principal at 2, levels 2, 3 and 4 are deleted and level 1 stays. A principal at
            // level 1 removes the whole chain.
            rds.Close();
            //删除自身及比自身层级低的负责人（后继负责人）
            sqlcmd = string.Format("delete hr_pf_principal where fk_pk_hr_pf_pftable={0} and fk_pk_hr_pf_checkobject={1} and iLevel>={2}",
                SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkObject), iLevel);
            result = pPersistBroker.ExecNoData(sqlcmd);
            return result;
        }

        /// <summary>
        /// 公共方法:根据人员编码获取人员姓名
        /// </summary>
        /// <param name="psnNum"></param>
        /// <returns></returns>
        private string GetPsnbyNum(string psnNum)
        {
            ADODB.Recordset rds;
            string sqlcmd = "";
            string name = "";
            // Returns the person's name, or an empty string when the code matches nobody.
            sqlcmd = string.Format("select cPsn_Name from hr_hi_person where cPsn_num={0}", SqlDb.QuotedStr(psnNum));
            rds = pPersistBroker.Query(sqlcmd);
            if (rds.RecordCount != 0)
            {
                name = Convert.ToString(rds.Collect["cPsn_Name"]);
            }
            return name;
        }

        /// <summary>
        /// 公共方法:根据部门编码获取部门名称
        /// </summary>
        private string GetDptbyNum(string dptNum)
        {
            ADODB.Recordset rds;
            string sqlcmd = "";
            string name = "";
            // Returns the department name, or an empty string when the code matches no department.
            sqlcmd = string.Format("select cDepName from department where cDepCode={0}", SqlDb.QuotedStr(dptNum));
            rds = pPersistBroker.Query(sqlcmd);
            if (rds.RecordCount != 0)
            {
                name = Convert.ToString(rds.Collect["cDepName"]);
            }
            return name;
        }

        /// <summary>
        /// 公共方法：获取员工或部门的姓名
        /// </summary>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="checkObjectPK">考评对象PK</param>
        /// <returns></returns>
        private string GetNameByCheckObjectPK(string tableType, string checkObjectPK)
        {
            ADODB.Recordset rds;
            string sqlcmd = "";
            string name = "";

            // Type "1" joins the check object to hr_hi_person through rPerson, and any other type
            // joins it to department through cDepCode. An unknown key gives an empty name.
            if (tableType == "1")
            {
                sqlcmd = string.Format("select b.cPsn_name from hr_pf_checkobject as a,hr_hi_person as b " +
                    " where a.rPerson=b.cPsn_num and a.pk_hr_pf_checkobject={0}", SqlDb.QuotedStr(checkObjectPK));
            }
            else
            {
                sqlcmd = string.Format("select b.cDepName from hr_pf_checkobject as a,department as b" +
                    " where a.cDepCode=b.cDepCode and a.pk_hr_pf_checkobject={0}", SqlDb.QuotedStr(checkObjectPK));
            }
            rds = pPersistBroker.Query(sqlcmd);
            if (rds.RecordCount != 0)
            {
                if (tableType == "1")
                {
                    name = Convert.ToString(rds.Collect["cPsn_name"]);
                }
                else
                {
                    name = Convert.ToString(rds.Collect["cDepName"]);
                }
            }
            return name;
        }

        /// <summary>
        /// 获取被考评对象末级负责人标志
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableType"></param>
        /// <param name="currentPrincipal"></param>
        /// <param name="checkObjectList"></param>
        /// <returns></returns>
        private int GetBLastLevelFlag(string tableId, string tableType, string currentPrincipal, string checkObjectList)
        {
            ADODB.Recordset rds;
            string sqlcmd = "";
            string strCheckObjectList = "";
            int count = 0;
            string[] arrCheckObject = checkObjectList.Split(',');

            foreach (string checkobject in arrCheckObject)
            {
                // Each key is passed through SqlDb.QuotedStr and followed by a comma. The comma
                // after the last one is cut off by the Substring below, giving a list for the IN
                // clause.
                strCheckObjectList += SqlDb.QuotedStr(checkobject) + ",";
            }
            strCheckObjectList = strCheckObjectList.Substring(0, strCheckObjectList.Length - 1);
            sqlcmd = string.Format("select count(pk_hr_pf_principal) as lCount from hr_pf_principal where bLastLevel=1 " +
                " and fk_pk_hr_pf_pftable={0} and cPsn_num={1} and fk_pk_hr_pf_checkobject in ({2})", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(currentPrincipal), strCheckObjectList);
            rds = pPersistBroker.Query(sqlcmd);
            if (rds.RecordCount != 0)
            {
                // Counts last-level rows held by this principal among the listed objects.
                // Convert.ToInt16 throws OverflowException for counts above 32767.
                count = Convert.ToInt16(rds.Collect["lCount"]);
            }
            return count;
        }

        /// <summary>
        /// 公共方法:修改负责人
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="currentPrincipal">保存在数据库中的负责人编码</param>
        /// <param name="checkObjectPKList">被考评对象数组</param>
        /// <param name="item"></param>
        public ResultInfo ModifyPrincipal(string tableId, string tableType, string currentPrincipal, string checkObjectPKList, PrincipalAssignItem item)
        {
            ResultInfo result = new ResultInfo();
            string ErrorInfo = "";
            string strCheckObjectList = "";
            string[] arrObject = checkObjectPKList.Split(',');
            foreach (string checkobject in arrObject)
            {
                // CanModify receives the key as split. Only keys that pass are trimmed, quoted and
                // collected.
                result = CanModify(tableId, tableType, currentPrincipal, checkobject, item);
                if (result.ISSuccess)
                {
                    strCheckObjectList += SqlDb.QuotedStr(checkobject.Trim()) + ",";
                }
                else
                {
                    // Messages for rejected objects are joined with line breaks.
                    ErrorInfo += result.ErrorMessage + "\n";
                }
            }
            // All accepted objects are updated together by one DoModify call. When none passes, no
            // update runs.
            if (strCheckObjectList != "")
            {
                strCheckObjectList = strCheckObjectList.Substring(0, strCheckObjectList.Length - 1);
                result = DoModify(tableId, tableType, currentPrincipal, strCheckObjectList, item);
                if (!result.ISSuccess)
                {
                    ErrorInfo += result.ErrorMessage + "\n";
                }
            }
            // Any rejection or update failure makes the result a failure carrying every gathered
            // message.
            if (ErrorInfo != "")
            {
                result.ISSuccess = false;
                result.ErrorMessage = ErrorInfo;
            }
            return result;
        }
        /// <summary>
        /// 公共方法：判断能否进行修改
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="currentPrincipal">保存在数据库中的负责人编码</param>
        /// <param name="checkObejct">被考评对象编码</param>
        /// <returns></returns>
        private ResultInfo CanModify(string tableId, string tableType, string currentPrincipal, string checkObejct, PrincipalAssignItem item)
        {
            ResultInfo result = new ResultInfo();
            // First rule: the new principal may not already sit at another level of this object's
            // chain.
            result = JudgeExitPrincipalForM(tableId, tableType, checkObejct, item);
            if (!result.ISSuccess) //存在
            {
                return result;
            }

            // Objects that will not become last-level pass after the first rule. A last-level
            // change must pass two more checks.
            if (item.BLastLevel.Value == "True")
            {
                //末级负责人，判断是不是已存在末级负责人
                result = JudgeHasLastLevelForM(tableId, tableType, currentPrincipal, checkObejct, item.ILevel.Value.Trim());
                if (!result.ISSuccess) //已存在
                {
                    return result;
                }
                //末级负责人，判断是不是是最后一个层级
                result = JudgeIsLast(tableId, tableType, currentPrincipal, checkObejct, item.ILevel.Value.Trim());
                if (!result.ISSuccess) //不是最后一个层级的
                {
                    return result;
                }
                else
                {
                    result.ISSuccess = true;
                    return result;
                }
            }
            else
            {
                result.ISSuccess = true;
                return result;
            }
        }

        /// <summary>
        /// 公共方法 判断该对象已存在的最后层级负责人、        /// 如果修改为末级负责人，判断该对象是否已存在末级负责人
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="checkObject">考评对象：tableType为1-人员编码,为2-部门编码</param>
        /// <returns></returns>
        private ResultInfo JudgeHasLastLevel(string tableId, string tableType, string currentPrincipal, string checkObject)
        {
            ADODB.Recordset rds;
            ResultInfo result = new ResultInfo();
            string principal = "";
            try
            {
                string sqlcheck = "";
                // Finds the object's last-level row and joins the person or department name for
                // the message.
                if (tableType == "1")
                {
                    sqlcheck = string.Format("select a.cPsn_num,c.cPsn_Name from hr_pf_principal as a,hr_pf_checkobject as b,hr_hi_person as c where " +
                        " a.fk_pk_hr_pf_checkobject=b.pk_hr_pf_checkobject and b.rPerson=c.cPsn_num and a.fk_pk_hr_pf_pftable={0} " +
                        " and a.fk_pk_hr_pf_checkobject={1} and a.bLastLevel=1", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkObject));
                }
                else
                {
                    sqlcheck = string.Format("select a.cPsn_num,c.cDepName from hr_pf_principal as a,hr_pf_checkobject as b,department as c where " +
                        " a.fk_pk_hr_pf_checkobject=b.pk_hr_pf_checkobject and b.cDepCode=c.cDepCode and a.fk_pk_hr_pf_pftable={0} " +
                        " and a.fk_pk_hr_pf_checkobject={1} and a.bLastLevel=1", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkObject));
                }
                rds = pPersistBroker.Query(sqlcheck);
                // Only the first last-level row is checked. If it belongs to currentPrincipal the
                // check passes; a different person fails it.
                if (rds.RecordCount != 0)
                {
                    principal = Convert.ToString(rds.Collect["cPsn_num"]);
                    if (principal.Trim() != currentPrincipal.Trim())
                    {
                        result.ISSuccess = false;
                        if (tableType == "1")
                        {
                            result.ErrorMessage = string.Format("考评对象【{0}】存在末级负责人,不能再指定为末级负责人！", Convert.ToString(rds.Collect["cPsn_name"]));
                        }
                        else
                        {
                            result.ErrorMessage = string.Format("考评对象【{0}】存在末级负责人,不能再指定为末级负责人！", Convert.ToString(rds.Collect["cDepName"]));
                        }
                        return result;
                    }
                    result.ISSuccess = true;
                    return result;
                }
                // No last-level row at all also passes.
                result.ISSuccess = true;
                return result;
            }
            catch (Exception e)
            {
                result.ISSuccess = false;
                result.ErrorMessage = e.Message;
                return result;
            }
        }


        /// <summary>
        /// 判断末级负责人iLevel是否为最后一层级
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableType"></param>
        /// <param name="checkObject"></param>
        /// <param name="iLevel"></param>
        /// <returns></returns>
        private ResultInfo JudgeIsLast(string tableId, string tableType, string currentPrincipal, string checkObject, string iLevel)
        {
            ADODB.Recordset rds;
            ResultInfo result = new ResultInfo();
            try
            {
                string sqlcheck = "";
                string lLevel = "";
                if (tableType == "1")
                {
                    // top 1 with descending order returns only the highest level of this object's
                    // chain.
                    sqlcheck = string.Format("select top 1 a.cPsn_num,c.cPsn_Name,a.iLevel from hr_pf_principal as a,hr_pf_checkobject as b,hr_hi_person as c " +
                        " where a.fk_pk_hr_pf_checkobject=b.pk_hr_pf_checkobject and b.rPerson=c.cPsn_num and a.fk_pk_hr_pf_pftable={0} " +
                        " and a.fk_pk_hr_pf_checkobject={1} order by a.iLevel desc", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkObject));
                }
                else
                {
                    sqlcheck = string.Format(" select top 1 a.cPsn_num,c.cDepName,a.iLevel from hr_pf_principal as a,hr_pf_checkobject as b,department as c" +
                        " where a.fk_pk_hr_pf_checkobject=b.pk_hr_pf_checkobject and b.cDepCode=c.cDepCode and a.fk_pk_hr_pf_pftable={0} " +
                        " and a.fk_pk_hr_pf_checkobject={1} order by a.iLevel desc", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkObject));
                }
                rds = pPersistBroker.Query(sqlcheck);
                if (rds.RecordCount != 0)
                {
                    lLevel = Convert.ToString(rds.Collect["iLevel"]);
                    // Levels are compared as trimmed text. With levels 1 to 3 present, an item at
                    // level 3 passes and one at level 2 fails.
                    if (lLevel.Trim() != iLevel.Trim())
                    {
                        result.ISSuccess = false;
                        if (tableType == "1")
                        {
                            result.ErrorMessage = string.Format("不能将考评对象【{0}】的中间层次的负责人修改为末级负责人！", Convert.ToString(rds.Collect["cPsn_name"]));
                        }
                        else
                        {
                            result.ErrorMessage = string.Format("不能将考评对象【{0}】的中间层次的负责人修改为末级负责人！", Convert.ToString(rds.Collect["cDepName"]));
                        }
                        return result;
                    }
                    result.ISSuccess = true;
                    return result;
                }
                // Reached only when the object has no principal rows at all; the result is
                // failure.
                result.ISSuccess = false;
                if (tableType == "1")
                {
                    result.ErrorMessage = string.Format("考评对象【{0}】的负责人数据错误！", Convert.ToString(rds.Collect["cPsn_name"]));
                }
                else
                {
                    result.ErrorMessage = string.Format("考评对象【{0}】的负责人数据错误！", Convert.ToString(rds.Collect["cDepName"]));
                }
                return result;
            }
            catch (Exception e)
            {
                // Any exception becomes a failure carrying its message.
                result.ISSuccess = false;
                result.ErrorMessage = e.Message;
                return result;
            }
        }



        /// <summary>
        /// 公共方法 判断该对象已存在的最后层级负责人、        /// 如果修改为末级负责人，判断该对象是否已存在末级负责人
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="checkObject">考评对象：tableType为1-人员编码,为2-部门编码</param>
        /// <returns></returns>
        private ResultInfo JudgeHasLastLevelForM(string tableId, string tableType, string currentPrincipal, string checkObject, string iLevel)
        {
            ADODB.Recordset rds;
            ResultInfo result = new ResultInfo();
            string principal = "";
            try
            {
                string sqlcheck = "";
                if (tableType == "1")
                {
                    // Like JudgeHasLastLevel, but the row at the item's own level is excluded, so
                    // the row being modified does not count against itself.
                    sqlcheck = string.Format("select a.cPsn_num,c.cPsn_Name from hr_pf_principal as a,hr_pf_checkobject as b,hr_hi_person as c where " +
                        " a.fk_pk_hr_pf_checkobject=b.pk_hr_pf_checkobject and b.rPerson=c.cPsn_num and a.fk_pk_hr_pf_pftable={0} " +
                        " and a.fk_pk_hr_pf_checkobject={1} and a.bLastLevel=1 and iLevel<>{2}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkObject), SqlDb.QuotedStr(iLevel));
                }
                else
                {
                    sqlcheck = string.Format("select a.cPsn_num,c.cDepName from hr_pf_principal as a,hr_pf_checkobject as b,department as c where " +
                        " a.fk_pk_hr_pf_checkobject=b.pk_hr_pf_checkobject and b.cDepCode=c.cDepCode and a.fk_pk_hr_pf_pftable={0} " +
                        " and a.fk_pk_hr_pf_checkobject={1} and a.bLastLevel=1 and iLevel<>{2}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(checkObject), SqlDb.QuotedStr(iLevel));
                }
                rds = pPersistBroker.Query(sqlcheck);
                // Only the first matching row is checked. A last-level row at another level owned
                // by currentPrincipal still passes.
                if (rds.RecordCount != 0)
                {
                    principal = Convert.ToString(rds.Collect["cPsn_num"]);
                    if (principal.Trim() != currentPrincipal.Trim())
                    {
                        result.ISSuccess = false;
                        if (tableType == "1")
                        {
                            result.ErrorMessage = string.Format("考评对象【{0}】存在末级负责人,不能再指定为末级负责人！", Convert.ToString(rds.Collect["cPsn_name"]));
                        }
                        else
                        {
                            result.ErrorMessage = string.Format("考评对象【{0}】存在末级负责人,不能再指定为末级负责人！", Convert.ToString(rds.Collect["cDepName"]));
                        }
                        return result;
                    }
                    result.ISSuccess = true;
                    return result;
                }
                // No other last-level row means the change is allowed.
                result.ISSuccess = true;
                return result;
            }
            catch (Exception e)
            {
                result.ISSuccess = false;
                result.ErrorMessage = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 公共方法：负责人分配，进行修改
        /// </summary>
        /// <param name="tableId">考评表ID</param>
        /// <param name="tableType">考评表类型：1-人员考评，2-部门考评</param>
        /// <param name="currentPrincipal">保存在数据库中的负责人编码</param>
        /// <param name="strCheckObjectList">考评对象数组,sql拼接字符串</param>
        /// <param name="item">修改后的负责人</param>
        private ResultInfo DoModify(string tableId, string tableType, string currentPrincipal,
            string strCheckObjectList, PrincipalAssignItem item)
        {
            string sqlcmd = "";
            ResultInfo result = new ResultInfo();
            // Updates every row of currentPrincipal in the listed objects at once. iLevel and
            // vSuperior stay as they are, so the edited principal keeps its place in each chain.
            sqlcmd = "update hr_pf_principal set " +
                    "cPsn_num={0},bLastLevel={1},bCanAudit={2},bCanInterView={3} " +
                    "where fk_pk_hr_pf_pftable={4} and cPsn_num={5} and fk_pk_hr_pf_checkobject in ({6})";
            // strCheckObjectList is inserted as it is and must already be a quoted,
            // comma-separated list, as ModifyPrincipal builds it. Flags follow the same "True" to
            // 1 rule as DoAssign.
            sqlcmd = string.Format(sqlcmd, SqlDb.QuotedStr(item.Principal.Value), item.BLastLevel.Value == "True" ? "1" : "0", item.BCanAudit.Value == "True" ? "1" : "0",
                item.BCanInterview.Value == "True" ? "1" : "0", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(currentPrincipal), strCheckObjectList);
            result = pPersistBroker.ExecNoData(sqlcmd);
            return result;
        }


        /// <summary>
        /// 获取部门编码或人员编码
        /// </summary>
        /// <param name="tableType">考评表类型,1-员工考评 2-部门考评</param>
        /// <param name="checkObjectPK">考核对象PK</param>
        /// <returns>部门或人员编码</returns>
        private string GetCheckeeFromPK(string tableType, string checkObjectPK)
        {
            ADODB.RecordsetClass rds;
            string sqlcmd = "";
            string psnNum = "";

            // Type "1" reads the person code rPerson, and any other type reads the department code
            // cDepCode.
            if (tableType == "1")
            {
                sqlcmd = string.Format("select rPerson from hr_pf_checkobject where pk_hr_pf_checkobject={0}", SqlDb.QuotedStr(checkObjectPK));
            }
            else
            {
                sqlcmd = string.Format("select cDepCode from hr_pf_checkobject where pk_hr_pf_checkobject={0}", SqlDb.QuotedStr(checkObjectPK));
            }
            rds = pPersistBroker.Query(sqlcmd);
            if (rds.RecordCount != 0)
            {
                if (tableType == "1")
                {
                    psnNum = Convert.ToString(rds.Collect["rPerson"]);
                }
                else
                {
                    psnNum = Convert.ToString(rds.Collect["cDepCode"]);
                }
            }
            // An unknown check-object key returns an empty string, which the auto-assign walks
            // then use as the code.
            return psnNum;
        }
        #endregion
    }
}
