/*
 * Carries one over-budget voucher audit record: voucher identity, budget subject, control type,
 * cycle, overrun amount, responsible organization, three caliber key/value pairs, submitter and
 * audit outcome. Every property is a direct get/set over its own field, with no validation or
 * conversion. Dates and times are kept as strings. The base-class key hook returns the audit id,
 * and GetJson emits a three-field JSON summary of the voucher.
 */
namespace SELSARO.U8.Budget.BO.BudgetControl
{
    /// <summary>
    /// 超预算单据审核实体类
    /// </summary>
    public class OverBudgetAuditEntity : EntityBase
    {
        /// <summary>
        /// Backing fields, one per property; strings start null, ints start at 0 and the amount at
        /// 0m until set.
        /// </summary>
        private string fobaid;
        private string vouchertype;
        private string voucherflag;
        private string vouchercode;
        private string voucherdate;
        private string summary;
        private string budgetsubject;
        private string budgetsubjectname;
        private int filtertype;
        private string filtertypename;
        private int budgetcycle;
        private decimal overbudgetvalue;
        private string dutyorg;
        private string dutyorgname;
        private string caliberkey1;
        private string calibercode1;
        private string caliberkey2;
        private string calibercode2;
        private string caliberkey3;
        private string calibercode3;
        private string submiter;
        private string createtime;
        private string pkid;
        private string auditor;
        private string auditopinion;
        private string state;
        private string auditdate;
        private string accountid;
        private string controlobject;
        private string voucherformtype;
        /// <summary>
        /// Overrides the EntityBase key hook with the audit id, the same value cFOBAID exposes;
        /// cPkid is a separate field and is not part of the key.
        /// </summary>
        public override object getEntityPrimaryKey()
        {
            return this.fobaid;
        }
        /// <summary>
        /// 超预算审核ID
        /// </summary>
        public string cFOBAID
        {
            get
            {
                // Setting this also changes what getEntityPrimaryKey and GetJson report.
                return this.fobaid;
            }
            set
            {
                this.fobaid = value;
            }
        }
        /// <summary>
        /// 单据类型
        /// </summary>
        public string cVoucherType
        {
            get
            {
                return this.vouchertype;
            }
            set
            {
                this.vouchertype = value;
            }
        }
        /// <summary>
        /// 单据标志
        /// </summary>
        public string cVoucherFlag
        {
            get
            {
                return this.voucherflag;
            }
            set
            {
                this.voucherflag = value;
            }
        }
        /// <summary>
        /// 单据号
        /// </summary>
        public string cVoucherCode
        {
            get
            {
                return this.vouchercode;
            }
            set
            {
                this.vouchercode = value;
            }
        }
        /// <summary>
        /// 单据日期
        /// </summary>
        public string tVoucherDate
        {
            get
            {
                // Stored as text; nothing here parses the date or checks its format, so any string
                // is accepted.
                return this.voucherdate;
            }
            set
            {
                this.voucherdate = value;
            }
        }
        /// <summary>
        /// 摘要
        /// </summary>
        public string cSummary
        {
            get
            {
                return this.summary;
            }
            set
            {
                this.summary = value;
            }
        }
        /// <summary>
        /// 预算科目
        /// </summary>
        public string iBudgetSubject
        {
            get
            {
                // Typed as string, so subject codes with leading zeros or letters are kept exactly
                // as given.
                return this.budgetsubject;
            }
            set
            {
                this.budgetsubject = value;
            }
        }
        /// <summary>
        /// 预算科目名称
        /// </summary>
        public string cBudgetSubjectName
        {
            get
            {
                return this.budgetsubjectname;
            }
            set
            {
                this.budgetsubjectname = value;
            }
        }
        /// <summary>
        /// 管控职能类型ID
        /// </summary>
        public int iFilterType
        {
            get
            {
                // A numeric id; cFilterTypeName is set separately and is not derived from it.
                return this.filtertype;
            }
            set
            {
                this.filtertype = value;
            }
        }
        /// <summary>
        /// 管控职能类型名称
        /// </summary>
        public string cFilterTypeName
        {
            get
            {
                return this.filtertypename;
            }
            set
            {
                this.filtertypename = value;
            }
        }
        /// <summary>
        /// 预算周期
        /// </summary>
        public int iBudgetCycle
        {
            get
            {
                return this.budgetcycle;
            }
            set
            {
                this.budgetcycle = value;
            }
        }
        /// <summary>
        /// 超预算金额
        /// </summary>
        public decimal iOverBudgetValue
        {
            get
            {
                // Decimal keeps the amount exact, e.g. 1200.50 stays 1200.50 with no binary
                // rounding.
                return this.overbudgetvalue;
            }
            set
            {
                this.overbudgetvalue = value;
            }
        }
        /// <summary>
        /// 责任部门
        /// </summary>
        public string iDutyOrg
        {
            get
            {
                // Like the filter type pair, the organization code and cDutyOrgName are set
                // independently of each other.
                return this.dutyorg;
            }
            set
            {
                this.dutyorg = value;
            }
        }
        /// <summary>
        /// 责任部门名称
        /// </summary>
        public string cDutyOrgName
        {
            get
            {
                return this.dutyorgname;
            }
            set
            {
                this.dutyorgname = value;
            }
        }
        /// <summary>
        /// 口径维字段1
        /// </summary>
        public string cCaliberKey1
        {
            get
            {
                // Key and code fields come in three numbered pairs, and each field is set on its
                // own; nothing here checks that a code has a matching key.
                return this.caliberkey1;
            }
            set
            {
                this.caliberkey1 = value;
            }
        }
        /// <summary>
        /// 口径维值1
        /// </summary>
        public string cCaliberCode1
        {
            get
            {
                return this.calibercode1;
            }
            set
            {
                this.calibercode1 = value;
            }
        }
        /// <summary>
        /// 口径维字段2
        /// </summary>
        public string cCaliberKey2
        {
            get
            {
                return this.caliberkey2;
            }
            set
            {
                this.caliberkey2 = value;
            }
        }
        /// <summary>
        /// 口径维值2
        /// </summary>
        public string cCaliberCode2
        {
            get
            {
                return this.calibercode2;
            }
            set
            {
                this.calibercode2 = value;
            }
        }
        /// <summary>
        /// 口径维字段3
        /// </summary>
        public string cCaliberKey3
        {
            get
            {
                return this.caliberkey3;
            }
            set
            {
                this.caliberkey3 = value;
            }
        }
        /// <summary>
        /// 口径维值3
        /// </summary>
        public string cCaliberCode3
        {
            get
            {
                return this.calibercode3;
            }
            set
            {
                this.calibercode3 = value;
            }
        }
        /// <summary>
        /// 提交人
        /// </summary>
        public string cSubmiter
        {
            get
            {
                return this.submiter;
            }
            set
            {
                this.submiter = value;
            }
        }
        /// <summary>
        /// 建立时间
        /// </summary>
        public string tCreateTime
        {
            get
            {
                // Text like the other time fields; nothing in this class fills it automatically.
                return this.createtime;
            }
            set
            {
                this.createtime = value;
            }
        }
        /// <summary>
        /// 业务对象PKID
        /// </summary>
        public string cPkid
        {
            get
            {
                return this.pkid;
            }
            set
            {
                this.pkid = value;
            }
        }
        /// <summary>
        /// 审核人
        /// </summary>
        public string cAuditor
        {
            get
            {
                return this.auditor;
            }
            set
            {
                this.auditor = value;
            }
        }
        /// <summary>
        /// 审核意见
        /// </summary>
        public string cAuditOpinion
        {
            get
            {
                return this.auditopinion;
            }
            set
            {
                this.auditopinion = value;
            }
        }
        /// <summary>
        /// 审核状态
        /// </summary>
        public string cAuditState
        {
            get
            {
                // Backed by the field named state; any string is accepted, and no fixed set of
                // states is enforced here.
                return this.state;
            }
            set
            {
                this.state = value;
            }
        }
        /// <summary>
        /// 审核日期
        /// </summary>
        public string tAuditDate
        {
            get
            {
                return this.auditdate;
            }
            set
            {
                this.auditdate = value;
            }
        }
        public string cAccountID
        {
            // cAccountID, cControlObject and cVoucherFormType follow the same plain pattern, and
            // none of them is used in the key or in GetJson.
            get
            {
                return this.accountid;
            }
            set
            {
                this.accountid = value;
            }
        }
        public string cControlObject
        {
            get
            {
                return this.controlobject;
            }
            set
            {
                this.controlobject = value;
            }
        }
        public string cVoucherFormType
        {
            get
            {
                return this.voucherformtype;
            }
            set
            {
                this.voucherformtype = value;
            }
        }
        /// <summary>
        /// Builds the JSON by string concatenation: with cFOBAID "A1", cVoucherCode "V001" and
        /// cVoucherType "PO" the result is
        /// {"VoucherId":"A1","VoucherCode":"V001","VoucherType":"PO"}. Values are inserted without
        /// escaping, and a null property becomes an empty string between its quotes. VoucherId
        /// carries the audit id, not cPkid.
        /// </summary>
        public string GetJson()
        {
            return "{\"VoucherId\":\"" + this.cFOBAID + "\",\"VoucherCode\":\"" + this.cVoucherCode + "\",\"VoucherType\":\"" + this.cVoucherType + "\"}";
        }
    }

}
