/*
 * Carries one activity header: its codes, subject and content, plan and actual dates, alert
 * settings, sixteen custom slots, audit and approval stamps, and the codes and names labelled in
 * the second field group. Each property setter stores the value in its private field and then
 * writes it to the base EntityObject indexer under the property's own name. Each getter returns
 * the field alone. ActiveViewData holds one instance as its Header and reassigns six of its
 * DateTime properties when a header is assigned to it.
 */
using System;
using System.Xml.Serialization;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Actives
{
    /// <summary>
    /// ActiveHeaderViewData 					
    /// </summary>
    [Serializable]
    public class ActiveHeaderViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
    {
        #region 成员变量
        /// <summary>
        /// The header's text key. VT_ID and ID below are separate int values and read 0 until set.
        /// </summary>
        private string mOID; // OID			
        private int mVT_ID; // VT_ID
        private int mID;
        /// <summary>
        /// mcActType is stored here, while a type code and name have their own fields,
        /// mcActTypeCode and mcActTypeName, further down. The three are set independently and
        /// nothing in this class keeps them in step.
        /// </summary>
        private string mcActType;
        private string mcActCode; // 单据编号			
        private string mcActSubject; // 活动主题			
        private string mcActContent; // 活动内容			
        /// <summary>
        /// Priority is kept as a string. The cActPriorityCode and cActPriorityName pair further
        /// down is a separate set of fields, filled on its own.
        /// </summary>
        private string mbcActPriority; // 优先级			
        private string mcActAddress; // 活动地点			
        private string mcActMaker; // 活动组织者			
        private string mcActPerformer; // 活动参与角色			
        /// <summary>
        /// Each plan and actual moment is split into a DateTime date and a string time. The class
        /// never parses or joins the two parts, and nothing here checks that an end date falls on
        /// or after its begin date.
        /// </summary>
        private DateTime mdPlanBeginDate; //计划开始日期			
        private string mdPlanBeginTime; //计划开始时间			
        private DateTime mdPlanEndDate; //计划结束时期			
        private string mdPlanEndTime; //计划结束时间			
        private DateTime mdFactBeginDate; //实际开始时期			
        private string mdFactBeginTime; //实际开始时间			
        private DateTime mdFactEndDate; //实际结束时期			
        private string mdFactEndTime; //实际结束时间			
        /// <summary>
        /// Status text. Like priority, it has a separate code and name pair further down that is
        /// set on its own.
        /// </summary>
        private string mbcActStatus; // 活动状态			
        private bool mbIsAllday; // 全天事件			
        private bool mbCalendarShow; // 日历Calendar上显示			
        /// <summary>
        /// The alert flag and the three offset strings are independent: setting bAlert to false
        /// leaves any offset values in place.
        /// </summary>
        private bool mbAlert; // 提醒			
        private string mcAlertOffset; // 提前X提醒			
        private string mcAlertOffsetCode; //偏移时间			
        private string mcAlertOffsetName; //偏移时间名称			
        /// <summary>
        /// Sixteen custom slots of mixed type. Slots 5 and 15 are int and slots 7 and 16 are
        /// decimal, so those four read as 0 when never set; the other twelve read as null.
        /// </summary>
        private string mcDefine1; // 自定义项1			
        private string mcDefine2; // 自定义项2			
        private string mcDefine3; // 自定义项3			
        private string mcDefine4; // 自定义项4			
        private int mcDefine5; // 自定义项5			
        private string mcDefine6; // 自定义项6			
        private decimal mcDefine7; // 自定义项7			
        private string mcDefine8; // 自定义项8			
        private string mcDefine9; // 自定义项9			
        private string mcDefine10; // 自定义项10			
        private string mcDefine11; // 自定义项11			
        private string mcDefine12; // 自定义项12			
        private string mcDefine13; // 自定义项13			
        private string mcDefine14; // 自定义项14			
        private int mcDefine15; // 自定义项15			
        private decimal mcDefine16; // 自定义项16			
        /// <summary>
        /// Creator and revisor are strings, each with a DateTime stamp. An unset stamp reads as
        /// DateTime.MinValue, the default of the struct.
        /// </summary>
        private string mcCreator; // 制单人			
        private DateTime mdCreatDate; // 制单日期			
        private string mcRevisor; // 修改人			
        private DateTime mdModifyDate; // 修改日期			
        /// <summary>
        /// Raw byte array that this class only stores and returns; its contents are never read
        /// here.
        /// </summary>
        private byte[] mufts;
        private string mcSource;//来源			
        /// <summary>
        /// Approval person, time and text are three separate stores; setting one neither fills nor
        /// clears the others.
        /// </summary>
        private string mcApprover;//批准
        private DateTime mdApprovetime;//批准时间
        private string mcApprovetext;//批准意见

        #region  作为业务流程的顶级结点，预设单据（选择源头单据检查单据是否为空）时“上级单据”返回值
        /// <summary>
        /// The verifier fields follow the same pattern as the approval fields and are not linked to
        /// them.
        /// </summary>
        private string mcVerifier;    //审核人
        private DateTime mdVerifytime; //审核日期
        #endregion

        #endregion

        #region 其他属性
        /// <summary>
        /// The fields from here on hold the codes and names labelled in their comments. They are
        /// set and read exactly like the stored fields above; the class draws no distinction
        /// between the two groups.
        /// </summary>
        private string mcActTypeCode; // 活动类型编码			
        private string mcActTypeName; // 活动类型名称			
        private string mcCustOID; // 客户OID			
        private string mcCustCode; // 客户代码			
        private string mcCustName; // 客户名称			
        private string mcCusAbbName; // 客户简称			
        private string mcOpptOID; //机会OID			
        private string mcOpptCode; //机会代码			
        private string mcOpptName; //机会名称			
        private string mcOpptSeqOID; //进程规则明细OID			
        /// <summary>
        /// The only int code in this group, so an unset value reads as 0 where the string codes
        /// read as null.
        /// </summary>
        private int mcOpptSeqCode; //机会阶段代码			
        private string mcOpptSeqName; // 机会阶段名称			
        /// <summary>
        /// These two are public fields. Code that assigns mcContactOID or mcContactCode directly
        /// bypasses the cContactOID and cContactCode setters, so no indexer entry is written for
        /// that assignment.
        /// </summary>
        public string mcContactOID; // 联系人			
        public string mcContactCode; // 联系人编码			
        private string mcContactName; // 联系人姓名			
        private string mcActMakerCode; // 活动组织者编码			
        private string mcActMakerName; // 活动组织者名称			
        private string mcActPerformerCode; // 活动执行者编码			
        private string mcActPerformerName; // 活动执行者编称			
        private string mcDepname; // 部门名称			
        private string mcCreatorCode; // 制单人Code			
        private string mcCreatorName; // 制单人名称			
        private string mcRevisorCode; // 修改人Code			
        private string mcRevisorName; // 修改人名称			
        private string mcActPriorityCode; // 优先级Code			
        private string mcActPriorityName; // 优先级名称			
        private string mcActStatusCode;//活动状态Code
        private string mcActStatusName;//活动状态名称
        /// <summary>
        /// Separate from mbAlert; the two flags are set independently.
        /// </summary>
        private bool mboverdueAlert;//过期活动提醒
        /// <summary>
        /// Typed as a string, so it reads as null when unset.
        /// </summary>
        private string misReference;//实施参考手册活动过账


        /// <summary>
        /// 机会销售阶段
        /// </summary>
        private string mcSalPhaseName;

        #endregion

        #region 属性

        /// <summary>
        /// "OID"属性 
        /// </summary>
        public string OID
        {
            get { return mOID; }
            // Every setter in this class follows this order: field first, then the base indexer
            // under the property's own name. The getter returns the field alone and never reads
            // the indexer.
            set
            {
                mOID = value;
                this["OID"] = value;
            }
        }

        /// <summary>
        /// "VT_ID"属性 
        /// </summary>
        public int VT_ID
        {
            get { return mVT_ID; }
            // An unset header reports 0 here.
            set
            {
                mVT_ID = value;
                this["VT_ID"] = value;
            }
        }

        /// <summary>
        /// "ID"属性 
        /// </summary>
        public int ID
        {
            get { return mID; }
            // Independent of VT_ID and OID; assigning one key does not touch the others.
            set
            {
                mID = value;
                this["ID"] = value;
            }
        }




        /// <summary>
        /// "cActCode"属性 
        /// </summary>
        public string cActCode
        {
            get { return mcActCode; }
            // No format or uniqueness check is made; any string, null included, is stored and
            // forwarded to the indexer as given.
            set
            {
                mcActCode = value;
                this["cActCode"] = value;
            }
        }

        /// <summary>
        /// "cActSubject"属性 
        /// </summary>
        public string cActSubject
        {
            get { return mcActSubject; }
            set
            {
                mcActSubject = value;
                this["cActSubject"] = value;
            }
        }

        /// <summary>
        /// "cActContent"属性 
        /// </summary>
        public string cActContent
        {
            get { return mcActContent; }
            // Content may be any length; the class imposes no limit and does not trim.
            set
            {
                mcActContent = value;
                this["cActContent"] = value;
            }
        }

        /// <summary>
        /// "bcActPriority"属性 
        /// </summary>
        public string bcActPriority
        {
            get { return mbcActPriority; }
            // Stores any string; it is not checked against cActPriorityCode or cActPriorityName.
            set
            {
                mbcActPriority = value;
                this["bcActPriority"] = value;
            }
        }

        /// <summary>
        /// "cActAddress"属性 
        /// </summary>
        public string cActAddress
        {
            get { return mcActAddress; }
            set
            {
                mcActAddress = value;
                this["cActAddress"] = value;
            }
        }

        /// <summary>
        /// "cActMaker"属性 
        /// </summary>
        public string cActMaker
        {
            get { return mcActMaker; }
            // The organiser string is stored independently of cActMakerCode and cActMakerName.
            set
            {
                mcActMaker = value;
                this["cActMaker"] = value;
            }
        }

        /// <summary>
        /// "cActPerformer"属性 
        /// </summary>
        public string cActPerformer
        {
            get { return mcActPerformer; }
            // Stored apart from cActPerformerCode and cActPerformerName; nothing here keeps them
            // matching.
            set
            {
                mcActPerformer = value;
                this["cActPerformer"] = value;
            }
        }

        /// <summary>
        /// "dPlanBeginDate"属性 
        /// </summary>
        public DateTime dPlanBeginDate
        {
            get { return mdPlanBeginDate; }
            // ActiveViewData.convertDateTime assigns this property again when the header is
            // attached, so this setter runs a second time and the indexer entry ends up holding
            // the converted value.
            set
            {
                mdPlanBeginDate = value;
                this["dPlanBeginDate"] = value;
            }
        }

        /// <summary>
        /// "dPlanBeginTime"属性 
        /// </summary>
        public string dPlanBeginTime
        {
            get { return mdPlanBeginTime; }
            // A plain string with no parsing, so a malformed time is stored as given.
            set
            {
                mdPlanBeginTime = value;
                this["dPlanBeginTime"] = value;
            }
        }

        /// <summary>
        /// "dPlanEndDate"属性 
        /// </summary>
        public DateTime dPlanEndDate
        {
            get { return mdPlanEndDate; }
            // Also reassigned by convertDateTime. An end date earlier than dPlanBeginDate is
            // accepted without complaint.
            set
            {
                mdPlanEndDate = value;
                this["dPlanEndDate"] = value;
            }
        }

        /// <summary>
        /// "dPlanEndTime"属性 
        /// </summary>
        public string dPlanEndTime
        {
            get { return mdPlanEndTime; }
            // Like the other time strings, this is not touched by convertDateTime; only the
            // DateTime dates are.
            set
            {
                mdPlanEndTime = value;
                this["dPlanEndTime"] = value;
            }
        }

        /// <summary>
        /// "dFactBeginDate"属性 
        /// </summary>
        public DateTime dFactBeginDate
        {
            get { return mdFactBeginDate; }
            // Reads as DateTime.MinValue until an actual start is set. convertDateTime still
            // passes that default value through Communal.ToDateTime.
            set
            {
                mdFactBeginDate = value;
                this["dFactBeginDate"] = value;
            }
        }

        /// <summary>
        /// "dFactBeginTime"属性 
        /// </summary>
        public string dFactBeginTime
        {
            get { return mdFactBeginTime; }
            set
            {
                mdFactBeginTime = value;
                this["dFactBeginTime"] = value;
            }
        }

        /// <summary>
        /// "dFactEndDate"属性 
        /// </summary>
        public DateTime dFactEndDate
        {
            get { return mdFactEndDate; }
            set
            {
                mdFactEndDate = value;
                this["dFactEndDate"] = value;
            }
        }

        /// <summary>
        /// "dFactEndTime"属性 
        /// </summary>
        public string dFactEndTime
        {
            get { return mdFactEndTime; }
            set
            {
                mdFactEndTime = value;
                this["dFactEndTime"] = value;
            }
        }

        /// <summary>
        /// "bcActStatus"属性 
        /// </summary>
        public string bcActStatus
        {
            get { return mbcActStatus; }
            // Status text is stored as given. cActStatusCode and cActStatusName are set separately
            // and are not updated from it.
            set
            {
                mbcActStatus = value;
                this["bcActStatus"] = value;
            }
        }

        /// <summary>
        /// "bIsAllday"属性 
        /// </summary>
        public bool bIsAllday
        {
            get { return mbIsAllday; }
            // Setting this to true leaves the four time strings unchanged; the class does not
            // blank them.
            set
            {
                mbIsAllday = value;
                this["bIsAllday"] = value;
            }
        }

        /// <summary>
        /// "bCalendarShow"属性 
        /// </summary>
        public bool bCalendarShow
        {
            get { return mbCalendarShow; }
            // Independent of bIsAllday and of the dates; it is a stored flag only.
            set
            {
                mbCalendarShow = value;
                this["bCalendarShow"] = value;
            }
        }

        /// <summary>
        /// "bAlert"属性 
        /// </summary>
        public bool bAlert
        {
            get { return mbAlert; }
            // Only flips this flag. It neither validates nor clears cAlertOffset, cAlertOffsetCode
            // or cAlertOffsetName.
            set
            {
                mbAlert = value;
                this["bAlert"] = value;
            }
        }

        /// <summary>
        /// "cAlertOffset"属性 
        /// </summary>
        public string cAlertOffset
        {
            get { return mcAlertOffset; }
            // The offset is text, so no numeric range is enforced; an empty string or null is
            // stored as given.
            set
            {
                mcAlertOffset = value;
                this["cAlertOffset"] = value;
            }
        }


        /// <summary>
        /// cAlertOffsetCode属性 
        /// </summary>
        public string cAlertOffsetCode
        {
            get { return mcAlertOffsetCode; }
            // Code and name of the offset are set one at a time; setting the code does not fill
            // cAlertOffsetName.
            set
            {
                mcAlertOffsetCode = value;
                this["cAlertOffsetCode"] = value;
            }
        }

        /// <summary>
        /// cAlertOffsetName属性 
        /// </summary>
        public string cAlertOffsetName
        {
            get { return mcAlertOffsetName; }
            set
            {
                mcAlertOffsetName = value;
                this["cAlertOffsetName"] = value;
            }
        }


        /// <summary>
        /// "cDefine1"属性 
        /// </summary>
        public string cDefine1
        {
            get { return mcDefine1; }
            // The string slots accept null and any text; no slot has a length limit here.
            set
            {
                mcDefine1 = value;
                this["cDefine1"] = value;
            }
        }

        /// <summary>
        /// "cDefine2"属性 
        /// </summary>
        public string cDefine2
        {
            get { return mcDefine2; }
            set
            {
                mcDefine2 = value;
                this["cDefine2"] = value;
            }
        }

        /// <summary>
        /// "cDefine3"属性 
        /// </summary>
        public string cDefine3
        {
            get { return mcDefine3; }
            set
            {
                mcDefine3 = value;
                this["cDefine3"] = value;
            }
        }

        /// <summary>
        /// "cDefine4"属性 
        /// </summary>
        public string cDefine4
        {
            get { return mcDefine4; }
            set
            {
                mcDefine4 = value;
                this["cDefine4"] = value;
            }
        }

        /// <summary>
        /// "cDefine5"属性 
        /// </summary>
        public int cDefine5
        {
            get { return mcDefine5; }
            // An int slot. It reads 0 when never set, so a stored 0 and an absent value look the
            // same through this getter.
            set
            {
                mcDefine5 = value;
                this["cDefine5"] = value;
            }
        }

        /// <summary>
        /// "cDefine6"属性 
        /// </summary>
        public string cDefine6
        {
            get { return mcDefine6; }
            set
            {
                mcDefine6 = value;
                this["cDefine6"] = value;
            }
        }

        /// <summary>
        /// "cDefine7"属性 
        /// </summary>
        public decimal cDefine7
        {
            get { return mcDefine7; }
            // A decimal slot. The same rule as for the int slots applies, with 0m as the unset
            // value.
            set
            {
                mcDefine7 = value;
                this["cDefine7"] = value;
            }
        }

        /// <summary>
        /// "cDefine8"属性 
        /// </summary>
        public string cDefine8
        {
            get { return mcDefine8; }
            set
            {
                mcDefine8 = value;
                this["cDefine8"] = value;
            }
        }

        /// <summary>
        /// "cDefine9"属性 
        /// </summary>
        public string cDefine9
        {
            get { return mcDefine9; }
            set
            {
                mcDefine9 = value;
                this["cDefine9"] = value;
            }
        }

        /// <summary>
        /// "cDefine10"属性 
        /// </summary>
        public string cDefine10
        {
            get { return mcDefine10; }
            set
            {
                mcDefine10 = value;
                this["cDefine10"] = value;
            }
        }

        /// <summary>
        /// "cDefine11"属性 
        /// </summary>
        public string cDefine11
        {
            get { return mcDefine11; }
            set
            {
                mcDefine11 = value;
                this["cDefine11"] = value;
            }
        }

        /// <summary>
        /// "cDefine12"属性 
        /// </summary>
        public string cDefine12
        {
            get { return mcDefine12; }
            set
            {
                mcDefine12 = value;
                this["cDefine12"] = value;
            }
        }

        /// <summary>
        /// "cDefine13"属性 
        /// </summary>
        public string cDefine13
        {
            get { return mcDefine13; }
            set
            {
                mcDefine13 = value;
                this["cDefine13"] = value;
            }
        }

        /// <summary>
        /// "cDefine14"属性 
        /// </summary>
        public string cDefine14
        {
            get { return mcDefine14; }
            set
            {
                mcDefine14 = value;
                this["cDefine14"] = value;
            }
        }

        /// <summary>
        /// "cDefine15"属性 
        /// </summary>
        public int cDefine15
        {
            get { return mcDefine15; }
            set
            {
                mcDefine15 = value;
                this["cDefine15"] = value;
            }
        }

        /// <summary>
        /// "cDefine16"属性 
        /// </summary>
        public decimal cDefine16
        {
            get { return mcDefine16; }
            // The second decimal slot; like cDefine7, it reads 0m when unset.
            set
            {
                mcDefine16 = value;
                this["cDefine16"] = value;
            }
        }

        /// <summary>
        /// "cCreator"属性 
        /// </summary>
        public string cCreator
        {
            get { return mcCreator; }
            // cCreator is stored separately from cCreatorCode and cCreatorName; nothing copies one
            // into the others.
            set
            {
                mcCreator = value;
                this["cCreator"] = value;
            }
        }

        /// <summary>
        /// "dCreatDate"属性 
        /// </summary>
        public DateTime dCreatDate
        {
            get { return mdCreatDate; }
            // Rewritten through this setter by convertDateTime, together with dModifyDate and the
            // four plan and actual dates.
            set
            {
                mdCreatDate = value;
                this["dCreatDate"] = value;
            }
        }

        /// <summary>
        /// "cRevisor"属性 
        /// </summary>
        public string cRevisor
        {
            get { return mcRevisor; }
            // The revisor and dModifyDate are set independently; changing the revisor does not
            // stamp a time.
            set
            {
                mcRevisor = value;
                this["cRevisor"] = value;
            }
        }

        /// <summary>
        /// "dModifyDate"属性 
        /// </summary>
        public DateTime dModifyDate
        {
            get { return mdModifyDate; }
            // Never changed by this class on its own. It changes only when assigned, or when
            // convertDateTime rewrites it.
            set
            {
                mdModifyDate = value;
                this["dModifyDate"] = value;
            }
        }


        /// <summary>
        /// cActType属性 
        /// </summary>
        public string cActType
        {
            get { return mcActType; }
            // The cActType property is declared among the code and name properties, but its field
            // mcActType sits with the stored fields.
            set
            {
                mcActType = value;
                this["cActType"] = value;
            }
        }

        /// <summary>
        /// cActTypeCode属性 
        /// </summary>
        public string cActTypeCode
        {
            get { return mcActTypeCode; }
            set
            {
                mcActTypeCode = value;
                this["cActTypeCode"] = value;
            }
        }

        /// <summary>
        /// cActTypeName属性 
        /// </summary>
        public string cActTypeName
        {
            get { return mcActTypeName; }
            set
            {
                mcActTypeName = value;
                this["cActTypeName"] = value;
            }
        }

        /// <summary>
        /// cCustOID属性 
        /// </summary>
        public string cCustOID
        {
            get { return mcCustOID; }
            set
            {
                mcCustOID = value;
                this["cCustOID"] = value;
            }
        }

        /// <summary>
        /// cCustCode属性 
        /// </summary>
        public string cCustCode
        {
            get { return mcCustCode; }
            set
            {
                // Stored without any check that it belongs to cCustOID. The customer OID, code,
                // name and short name are four separate values.
                mcCustCode = value;
                this["cCustCode"] = value;
            }
        }

        /// <summary>
        /// cCustName属性 
        /// </summary>
        public string cCustName
        {
            get { return mcCustName; }
            set
            {
                mcCustName = value;
                this["cCustName"] = value;
            }
        }

        /// <summary>
        /// cCusAbbName属性 
        /// </summary>
        public string cCusAbbName
        {
            get { return mcCusAbbName; }
            set
            {
                mcCusAbbName = value;
                this["cCusAbbName"] = value;
            }
        }

        /// <summary>
        /// cOpptOID属性 
        /// </summary>
        public string cOpptOID
        {
            get { return mcOpptOID; }
            set
            {
                // Opportunity OID, code and name, and stage OID, code and name, are six
                // independent values. Changing cOpptOID does not reset the stage fields.
                mcOpptOID = value;
                this["cOpptOID"] = value;
            }
        }

        /// <summary>
        /// cOpptCode属性 
        /// </summary>
        public string cOpptCode
        {
            get { return mcOpptCode; }
            set
            {
                mcOpptCode = value;
                this["cOpptCode"] = value;
            }
        }

        /// <summary>
        /// cOpptName属性 
        /// </summary>
        public string cOpptName
        {
            get { return mcOpptName; }
            set
            {
                mcOpptName = value;
                this["cOpptName"] = value;
            }
        }
        /// <summary>
        /// cOpptSeqOID属性 
        /// </summary>
        public string cOpptSeqOID
        {
            get { return mcOpptSeqOID; }
            set
            {
                mcOpptSeqOID = value;
                this["cOpptSeqOID"] = value;
            }
        }

        /// <summary>
        /// cOpptSeqCode属性 
        /// </summary>
        public int cOpptSeqCode
        {
            get { return mcOpptSeqCode; }
            set
            {
                mcOpptSeqCode = value;
                this["cOpptSeqCode"] = value;
            }
        }

        /// <summary>
        /// cOpptSeqName属性 
        /// </summary>
        public string cOpptSeqName
        {
            get { return mcOpptSeqName; }
            set
            {
                mcOpptSeqName = value;
                this["cOpptSeqName"] = value;
            }
        }
        /// <summary>
        /// cContactOID属性 
        /// </summary>
        public string cContactOID
        {
            get { return mcContactOID; }
            // Reads the public field mcContactOID, so a direct assignment to that field is visible
            // here even though it skipped the indexer.
            set
            {
                mcContactOID = value;
                this["cContactOID"] = value;
            }
        }

        /// <summary>
        /// cContactCode属性 
        /// </summary>
        public string cContactCode
        {
            get { return mcContactCode; }
            set
            {
                mcContactCode = value;
                this["cContactCode"] = value;
            }
        }

        /// <summary>
        /// cContactName属性 
        /// </summary>
        public string cContactName
        {
            get { return mcContactName; }
            set
            {
                mcContactName = value;
                this["cContactName"] = value;
            }
        }

        /// <summary>
        /// cActMakerCode属性 
        /// </summary>
        public string cActMakerCode
        {
            get { return mcActMakerCode; }
            set
            {
                mcActMakerCode = value;
                // Independent of cActMaker and cActMakerName; setting the code does not look up or
                // change the name.
                this["cActMakerCode"] = value;
            }
        }

        /// <summary>
        /// cActMakerName属性 
        /// </summary>
        public string cActMakerName
        {
            get { return mcActMakerName; }
            set
            {
                mcActMakerName = value;
                this["cActMakerName"] = value;
            }
        }

        /// <summary>
        /// cActPerformerCode属性 
        /// </summary>
        public string cActPerformerCode
        {
            get { return mcActPerformerCode; }
            set
            {
                mcActPerformerCode = value;
                this["cActPerformerCode"] = value;
            }
        }

        /// <summary>
        /// cActPerformerName属性 
        /// </summary>
        public string cActPerformerName
        {
            get { return mcActPerformerName; }
            set
            {
                mcActPerformerName = value;
                this["cActPerformerName"] = value;
            }
        }

        /// <summary>
        /// cDepname属性 
        /// </summary>
        public string cDepname
        {
            get { return mcDepname; }
            set
            {
                mcDepname = value;
                // The key is spelled "cDepname" with a lower-case n, exactly as the property is.
                this["cDepname"] = value;
            }
        }

        /// <summary>
        /// cCreatorCode属性 
        /// </summary>
        public string cCreatorCode
        {
            get { return mcCreatorCode; }
            set
            {
                mcCreatorCode = value;
                this["cCreatorCode"] = value;
            }
        }

        /// <summary>
        /// cCreatorName属性 
        /// </summary>
        public string cCreatorName
        {
            get { return mcCreatorName; }
            set
            {
                mcCreatorName = value;
                this["cCreatorName"] = value;
            }
        }

        /// <summary>
        /// cRevisorCode属性 
        /// </summary>
        public string cRevisorCode
        {
            get { return mcRevisorCode; }
            set
            {
                mcRevisorCode = value;
                this["cRevisorCode"] = value;
            }
        }

        /// <summary>
        /// cRevisorName属性 
        /// </summary>
        public string cRevisorName
        {
            get { return mcRevisorName; }
            set
            {
                mcRevisorName = value;
                this["cRevisorName"] = value;
            }
        }

        /// <summary>
        /// cActStatusCode属性 
        /// </summary>
        public string cActStatusCode
        {
            get { return mcActStatusCode; }
            set
            {
                mcActStatusCode = value;
                this["cActStatusCode"] = value;
            }
        }

        /// <summary>
        /// cActStatusName属性 
        /// </summary>
        public string cActStatusName
        {
            get { return mcActStatusName; }
            set
            {
                mcActStatusName = value;
                this["cActStatusName"] = value;
            }
        }

        /// <summary>
        /// cActPriorityCode属性 
        /// </summary>
        public string cActPriorityCode
        {
            get { return mcActPriorityCode; }
            set
            {
                mcActPriorityCode = value;
                this["cActPriorityCode"] = value;
            }
        }

        /// <summary>
        /// cActPriorityName属性 
        /// </summary>
        public string cActPriorityName
        {
            get { return mcActPriorityName; }
            set
            {
                mcActPriorityName = value;
                this["cActPriorityName"] = value;
            }
        }


        /// <summary>
        /// ufts属性 
        /// </summary>
        public byte[] ufts
        {
            get { return mufts; }
            // The getter hands back the stored array itself, not a copy, so changing its elements
            // changes what this property holds.
            set
            {
                mufts = value;
                this["ufts"] = value;
            }
        }

        /// <summary>
        /// overdueAlert属性 
        /// </summary>
        public bool boverdueAlert
        {
            get { return mboverdueAlert; }
            set
            {
                mboverdueAlert = value;
                this["boverdueAlert"] = value;
            }
        }

        /// <summary>
        /// isReference属性 
        /// </summary>
        public string isReference
        {
            get { return misReference; }
            set
            {
                misReference = value;
                this["isReference"] = value;
            }
        }

        /// <summary>
        /// cSalPhaseName属性 
        /// </summary>		
        public string cSalPhaseName
        {
            get { return mcSalPhaseName; }
            // Stored apart from cOpptSeqName; the two names are not kept in step.
            set
            {
                mcSalPhaseName = value;
                this["cSalPhaseName"] = value;
            }
        }
        /// <summary>
        /// 来源属性 
        /// </summary>
        public string cSource
        {
            get { return mcSource; }
            // Free text; no link to any other field is kept.
            set
            {
                mcSource = value;
                this["cSource"] = value;
            }
        }
        /// <summary>
        /// 批准属性 
        /// </summary>
        public string cApprover
        {
            get { return mcApprover; }
            set
            {
                mcApprover = value;
                this["cApprover"] = value;
            }
        }
        /// <summary>
        /// 批准意见属性 
        /// </summary>
        public string cApprovetext
        {
            get { return mcApprovetext; }
            // Free text of any length; null is allowed.
            set
            {
                mcApprovetext = value;
                this["cApprovetext"] = value;
            }
        }
        /// <summary>
        /// 批准时间属性 
        /// </summary>
        public DateTime dApprovetime
        {
            get { return mdApprovetime; }
            // Unlike the six dates handled by convertDateTime, this one is left exactly as
            // assigned.
            set
            {
                mdApprovetime = value;
                this["dApprovetime"] = value;
            }
        }



        #region 作为业务流程的顶级结点，预设单据（选择源头单据检查单据是否为空）时“上级单据”返回值
        /// <summary>
        /// 审核人属性
        /// </summary>
        public string cVerifier
        {
            get { return mcVerifier; }
            // Not linked to cApprover; the two can hold different values.
            set
            {
                mcVerifier = value;
                this["cVerifier"] = value;
            }
        }


        /// <summary>
        /// 审核日期属性
        /// </summary>
        public DateTime dVerifytime
        {
            get { return mdVerifytime; }
            // Also left untouched by convertDateTime; when unset it reads as DateTime.MinValue.
            set
            {
                mdVerifytime = value;
                this["dVerifytime"] = value;
            }
        }
        #endregion


        #endregion
    }


}
