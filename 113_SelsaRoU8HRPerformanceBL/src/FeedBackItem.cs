/*
 * Wraps one row of the HR_PF_FEEDBACK table as a COM-visible business item. Each editable property
 * reads or writes a field through GetAttrib and SetAttrib, which keep values in the base class's
 * per-name instance store. Person name, department name, job code, job name, measure-table name
 * and plan name are not fields of that row. Their getters call GetRefData on first use, which
 * queries the person, job and performance-table tables and caches the results in private fields.
 * SetAttrib drops most of those caches when the person field changes, so the next read queries
 * again for the new person. A manager class copies fields in and out of this item by the names
 * GetAttribNameList returns.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Performance.TableSchema;

namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// AutoDual exposes a dual COM interface generated from the public members, so COM clients can
    /// call these properties either late-bound by name or early-bound.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class FeedBackItem : BaseBussinessItem
    {
        /// <summary>
        /// Cached lookup results filled by GetRefData: null means not yet loaded, while an empty
        /// StringEX means the lookup found no row.
        /// </summary>
        StringEX _PersonName;
        StringEX _JobCode;
        StringEX _DepartmentName;
        StringEX _JobName;
        PerformanceProject _Project;
        StringEX _TableName;
        GuidEX _TableID;
        StringEX _PerformancePlanName;
        /// <summary>
        /// Set only inside GetRefData, and not reset by SetAttrib when the person changes.
        /// </summary>
        GuidEX _PerformancePlanID;

        /// <summary>
        /// 给领导的建议
        /// </summary>
        public StringEX AdviceToLeader
        {
            get
            {   
                return (StringEX)GetAttrib(Table.HR_PF_FEEDBACK.VOPINIONFORSUP);
            }
            set
            {
                SetAttrib(Table.HR_PF_FEEDBACK.VOPINIONFORSUP, value);
            }
        }

        /// <summary>
        /// Returns a fresh ResultInfo without inspecting any field.
        /// </summary>
        public override ResultInfo Check()
        {
            return new ResultInfo();
        }


        /// <summary>
        /// Returns null for every cell name and value; no per-field checking happens here.
        /// </summary>
        public override ResultInfo CheckCell(string CellName, object CellValue)
        {
            return null;
        }

        /// <summary>
        ///  部门代码
        /// </summary>
        public StringEX DepartmentID
        {
            get
            {
                return (StringEX)GetAttrib(Table.HR_PF_FEEDBACK.RFEEDBACKDPT);
            }
            set
            {
                SetAttrib(Table.HR_PF_FEEDBACK.RFEEDBACKDPT, value);
            }
        }

        /// <summary>
        /// Values come from the base class's unique-instance store keyed by AttribName, cast to
        /// ExtendDataType; the typed properties cast further to StringEX, BoolEx or DateEX.
        /// </summary>
        public override ExtendDataType GetAttrib(string AttribName)
        {
            return (ExtendDataType)GetUniqueInstance(AttribName);
        }

        public override ArrayList GetAttribNameList()
        {
            // The names come from the HR_PF_FEEDBACK table schema, and the manager iterates this
            // list to copy values by FieldCode.
            return GetTableAttribNameList(Table.HR_PF_FEEDBACK.TableName);
        }

        /// <summary>
        /// 提交状态
        /// </summary>
        public BoolEx HadSubmit
        {
            get
            {
                return (BoolEx)GetAttrib(Table.HR_PF_FEEDBACK.BSUBMITSTATE);
            }
            set
            {
                SetAttrib(Table.HR_PF_FEEDBACK.BSUBMITSTATE, value);
            }
        }

       /// <summary>
       /// 被考核人的职务代码
       /// </summary>
        public StringEX JobCode
        {
            get
            {
                // Loads on first read. If PersonID is null, GetRefData returns early and this
                // stays null, so each later read tries the lookup again.
                if (_JobCode == null)
                    GetRefData();
                return _JobCode;
            }
        }


        /// <summary>
        /// 本人意见
        /// </summary>
        public StringEX Mind
        {
            get
            {
                return (StringEX)GetAttrib(Table.HR_PF_FEEDBACK.VCHECKOPINION);
            }
            set
            {
                SetAttrib(Table.HR_PF_FEEDBACK.VCHECKOPINION, value);
            }
        }

        /// <summary>
        /// 员工ID
        /// </summary>
        public StringEX PersonID
        {
            get
            {
                return (StringEX)GetAttrib(Table.HR_PF_FEEDBACK.RFEEDBACKPSN);
            }
            set
            {
                SetAttrib(Table.HR_PF_FEEDBACK.RFEEDBACKPSN, value);
            }
        }

        /// <summary>
        /// 员工姓名
        /// </summary>
        public StringEX PersonName
        {
            get
            {
                if (_PersonName == null)
                    GetRefData();
                return _PersonName;
            }
        }

        /// <summary>
        /// 职务名称
        /// </summary>
        public StringEX JobName
        {
            get
            {
                if (_JobName == null)
                    GetRefData();
                return _JobName;
            }
        }


        /// <summary>
        /// 部门名称
        /// </summary>
        public StringEX DepartmentName
        {
            get
            {
                if (_DepartmentName == null)
                    GetRefData();
                return _DepartmentName;
            }
        }

        /// <summary>
        /// 其他意见
        /// </summary>
        public StringEX OtherAdvice
        {
            get
            {
                return (StringEX)GetAttrib(Table.HR_PF_FEEDBACK.VOTHEROPINION);
            }
            set
            {
                SetAttrib(Table.HR_PF_FEEDBACK.VOTHEROPINION, value);
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public StringEX Remark
        {
            get
            {
                // Remark and DDate use literal column names rather than Table.HR_PF_FEEDBACK
                // constants.
                return (StringEX)GetAttrib("vremark");
            }
            set
            {
                SetAttrib("vremark", value);
            }
        }

        /// <summary>
        /// 日期
        /// </summary>
        public DateEX DDate
        {
            get
            {
                return (DateEX)GetAttrib("ddate");
            }
            set
            {
                SetAttrib("ddate", value);
            }
        }


        Hashtable _List = new Hashtable();

        /// <summary>
        /// 设置属性
        /// </summary>
        public override BoolEx SetAttrib(string AttribName, object Value)
        {
            // The value is stored before the name checks below, so the primary key and person
            // branches act on an item that already holds it.
            SetUniqueInstance(AttribName, Value);
            // Both sides are uppercased and trimmed, so a name that differs from the key column
            // only in case or padding still matches.
            if (AttribName.ToUpper().Trim() == Table.HR_PF_FEEDBACK.PK_HR_PF_FEEDBACK.ToUpper().Trim())
            {
                // The primary key also becomes ObjectGUID, which the manager uses for Update and
                // Remove. A value that is not a GuidEX makes this cast throw.
                ObjectGUID = (GuidEX)Value;
            }
            if (AttribName.ToUpper().Trim() == Table.HR_PF_FEEDBACK.RFEEDBACKPSN.ToUpper().Trim())
            {
                // Clearing these makes the lazy getters that test for null reload from the new
                // person.
                _PersonName = null;
                _JobCode = null;
                _DepartmentName = null;
                _JobName = null;
                // The table and plan names are cleared along with the person data, so all of them
                // are re-queried together.
                _TableName = null;
                _PerformancePlanName = null;
            }
            // Reports success for every name and value; nothing here rejects input.
            return new BoolEx(true);
        }

        /// <summary>
        /// 期望的帮助
        /// </summary>
        public StringEX WishingHelp
        {
            get
            {
                return (StringEX)GetAttrib(Table.HR_PF_FEEDBACK.VWANTHELP);
            }
            set
            {
                SetAttrib(Table.HR_PF_FEEDBACK.VWANTHELP, value);
            }
        }

        /// <summary>
        /// 期望的培训
        /// </summary>
        public StringEX WishingTrain
        {
            get
            {
                return (StringEX)GetAttrib(Table.HR_PF_FEEDBACK.VWANTTRAINING);
            }
            set
            {
                SetAttrib(Table.HR_PF_FEEDBACK.VWANTTRAINING, value);
            }
        }

        /// <summary>
        /// 下一步工作计划
        /// </summary>
        public StringEX WorkPlan
        {
            get
            {
                return (StringEX)GetAttrib(Table.HR_PF_FEEDBACK.VNEXTWORK);
            }
            set
            {
                SetAttrib(Table.HR_PF_FEEDBACK.VNEXTWORK, value);
            }
        }

        /// <summary>
        /// 获取员工、职务及考核表信息
        /// </summary>
        private void GetRefData()
        {
            // Without a person, nothing is queried and every cache stays null.
            if (PersonID.IsNull) return;
            // Single quotes are doubled so the ID can sit inside a quoted SQL literal; for
            // example, O'Neil becomes O''Neil.
            string personID = Convert.ToString(PersonID.Value).Replace("'", "''");
            // Joins the person to their department by department code. Only the first matching row
            // is read.
            string sqlStmt = "select hr_hi_person.cpsn_name,department.cDepName from hr_hi_person,department where hr_hi_person.cdept_num=department.cdepcode and hr_hi_person.cpsn_num='" + personID + "'";
            ADODB.Recordset rst;
            PersistBroker br = new PersistBroker();
            rst = br.Query(sqlStmt);
            // When no row is found, the caches get empty but non-null values, so the lazy getters
            // do not query again.
            if (rst.EOF)
            {
                _PersonName = new StringEX();
                _DepartmentName = new StringEX();
            }
            else
            {
                _PersonName = new StringEX(rst.Fields["cpsn_name"].Value.ToString().Trim());
                _DepartmentName = new StringEX(rst.Fields["cDepName"].Value.ToString().Trim());
            }

            // Each recordset is closed before the variable is reused for the next query.
            rst.Close();

            // Job name and code come from the person's job info joined to the job table. If the
            // person has several job rows, only the first is read.
            sqlStmt = "select hr_om_job.vjobname , hr_hi_jobinfo.cjobcode from hr_om_job, hr_hi_jobInfo where  hr_hi_jobinfo.cjobcode=hr_om_job.cjobcode"
                       + "  and hr_hi_jobinfo.cpsn_num='" + personID + "'";
            rst = br.Query(sqlStmt);
            if (rst.EOF)
            {
                _JobName = new StringEX();
                _JobCode = new StringEX();
            }
            else
            {
                _JobName = new StringEX(rst.Fields["vjobname"].Value.ToString().Trim());
                _JobCode = new StringEX(rst.Fields["cjobcode"].Value.ToString().Trim());
            }
            rst.Close();

            // This lookup is keyed by TableID, not by the person. The measure-table key is cast to
            // a 40-character string and compared with TableID's text, which yields the table name,
            // plan name and plan key.
            sqlStmt = "select PK_hr_pf_PfTable,pk_hr_pf_plan,vmeasuretablename,vplanname from hr_pf_pftable ,hr_pf_plan where hr_pf_pftable.fk_pk_hr_pf_plan=hr_pf_plan.pk_hr_pf_plan"
                     + " and  cast( PK_hr_pf_PfTable as char(40))='" + Convert.ToString(TableID.Value).Replace("'", "''") + "'";
            rst = br.Query(sqlStmt);
            if (rst.EOF)
            {
                _TableName = new StringEX();
                _PerformancePlanName = new StringEX();
                _PerformancePlanID = new GuidEX();
            }
            else
            {
                _TableName = new StringEX(rst.Fields["vmeasuretablename"].Value.ToString().Trim());
                _PerformancePlanName = new StringEX(rst.Fields["vplanname"].Value.ToString().Trim());
                _PerformancePlanID = new GuidEX(rst.Fields["pk_hr_pf_plan"].Value.ToString().Trim());
            }
            rst.Close();
        }

        /// <summary>
        /// 表名
        /// </summary>
        public StringEX TableName
        {
            get
            {
                if (_TableName == null)
                    GetRefData();
                return _TableName;
            }
        }

        /// <summary>
        /// 表主键
        /// </summary>
        public GuidEX TableID
        {
            get
            {
                // Wraps the foreign key field's raw Value in a new GuidEX on every call.
                return new GuidEX(GetAttrib("FK_PK_HR_PF_PFTABLE").Value);
            }
            set
            {
                // The key is stored as a StringEX holding the GUID's value, not as a GuidEX.
                SetAttrib(Table.HR_PF_FEEDBACK.FK_HR_PF_PFTABLE, new StringEX(value.Value));
            }
        }

        /// <summary>
        /// 绩效方案名称
        /// </summary>
        public StringEX PerformancePlanName
        {
            get
            {
                if (_PerformancePlanName == null)
                    GetRefData();
                return _PerformancePlanName;
            }
        }

        /// <summary>
        /// 绩效方案ID
        /// </summary>
        public GuidEX PerformancePlanID
        {
            get
            {
                // There is no lazy load here. This returns null until another getter, such as
                // TableName or PerformancePlanName, has run GetRefData.
                return _PerformancePlanID;
            }

        }

    }
}
