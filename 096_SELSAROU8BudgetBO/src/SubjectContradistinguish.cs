/*
 * Holds one subject-mapping record as plain settable string values, with no validation, parsing or
 * behaviour. Each property reads and writes only its own private backing field, so values come
 * back exactly as they were set. Three parallel caliber slots each carry a type, a code and a
 * name. A new instance starts with SubjectName and the three caliber names as empty strings, while
 * every other field starts as null.
 */
using System.Data.SqlClient;
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 实体类SubjectContradistinguish。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    public class SubjectContradistinguish
    {
        #region Model

        /// <summary>
        /// The account layer value is null until set. No default is given.
        /// </summary>
        private string mAccountID;
        private string mItemCode;
        /// <summary>
        /// Backing value for ID. Like most fields here, it has no default and reads null before
        /// assignment.
        /// </summary>
        private string mID;
        private string mTargetGroup;
        private string mSubjectCode;
        /// <summary>
        /// Starts as "", so the name can be read safely before the subject code is filled in.
        /// </summary>
        private string mSubjectName="";
        /// <summary>
        /// First caliber slot. The type and code start null, but the name starts as "". A record
        /// can therefore show a name with no code, and callers should test the code to see whether
        /// the slot is used.
        /// </summary>
        private string mCaliberType1;
        private string mCaliberCode1;
        private string mCaliberName1="";
        /// <summary>
        /// Second caliber slot, with the same defaults as the first: the type and code are null and
        /// the name is "".
        /// </summary>
        private string mCaliberType2;
        private string mCaliberCode2;
        private string mCaliberName2="";
        /// <summary>
        /// Third caliber slot, again with a null type and code and an empty name. The three slots
        /// are independent fields, and nothing requires them to be filled in order.
        /// </summary>
        private string mCaliberType3;
        private string mCaliberCode3;
        private string mCaliberName3="";
        /// <summary>
        /// The direction is kept as text. No set of allowed values is checked when it is assigned.
        /// </summary>
        private string mCtrlDirection;
        /// <summary>
        /// Free-text note. It starts null, unlike the name fields.
        /// </summary>
        private string mExplain;
        /// <summary>
        /// The stamp is stored as a string, with no format imposed here.
        /// </summary>
        private string mStamp;
        /// <summary>
        /// The operator is free text. Any meaning given to particular symbols is applied outside
        /// this class.
        /// </summary>
        private string mCalcOperator;
        /// <summary>
        /// The control data type is held as a string here, so numeric codes are stored as text.
        /// </summary>
        private string mCtrlDataType;

		/// <summary>
		/// 科目对应关系发生核算科目的账层
		/// </summary>
        public string AccountID
        {
            // Setters store the value as given, with no trimming or null check. An empty or null
            // string is kept unchanged.
            set
            {
                this.mAccountID = value;
            }
            get
            {
                return this.mAccountID;
            }
        }
        /// <summary>
        /// 明细类型
        /// </summary>
        public string ItemCode
        {
            set
            {
                this.mItemCode = value;
            }
            get
            {
                return this.mItemCode;
            }
        }
        /// <summary>
        /// 编码
        /// </summary>
        public string ID
        {
            set
            {
                this.mID = value;
            }
            get
            {
                return this.mID;
            }
        }
        /// <summary>
        /// 核算标版科目分类
        /// </summary>
        public string TargetGroup
        {
            set
            {
                this.mTargetGroup = value;
            }
            get
            {
                return this.mTargetGroup;
            }
        }
        /// <summary>
        /// 核算标版科目编码
        /// </summary>
        public string SubjectCode
        {
            set
            {
                this.mSubjectCode = value;
            }
            get
            {
                return this.mSubjectCode;
            }
        }

        /// <summary>
        /// 核算标版科目名称
        /// </summary>
        public string SubjectName
        {
            set
            {
                this.mSubjectName = value;
            }
            get
            {
                return this.mSubjectName;
            }
        }

        /// <summary>
        /// 辅助项目类型1
        /// </summary>
        public string CaliberType1
        {
            set
            {
                this.mCaliberType1 = value;
            }
            get
            {
                return this.mCaliberType1;
            }
        }
        /// <summary>
        /// 辅助项目分类编码1
        /// </summary>
        public string CaliberCode1
        {
            set
            {
                this.mCaliberCode1 = value;
            }
            get
            {
                return this.mCaliberCode1;
            }
        }

        /// <summary>
        /// 辅助项目分类名称1
        /// </summary>
        public string CaliberName1
        {
            set
            {
                this.mCaliberName1 = value;
            }
            get
            {
                return this.mCaliberName1;
            }
        }   
        /// <summary>
        /// 辅助项目类型2
        /// </summary>
        public string CaliberType2
        {
            set
            {
                this.mCaliberType2 = value;
            }
            get
            {
                return this.mCaliberType2;
            }
        }
        /// <summary>
        /// 辅助项目分类编码2
        /// </summary>
        public string CaliberCode2
        {
            set
            {
                this.mCaliberCode2 = value;
            }
            get
            {
                return this.mCaliberCode2;
            }
        }
        /// <summary>
        /// 辅助项目分类名称2
        /// </summary>
        public string CaliberName2
        {
            set
            {
                this.mCaliberName2 = value;
            }
            get
            {
                return this.mCaliberName2;
            }
        }
        /// <summary>
        /// 辅助项目类型3
        /// </summary>
        public string CaliberType3
        {
            set
            {
                this.mCaliberType3 = value;
            }
            get
            {
                return this.mCaliberType3;
            }
        }
        /// <summary>
        /// 辅助项目分类编码3
        /// </summary>
        public string CaliberCode3
        {
            set
            {
                this.mCaliberCode3 = value;
            }
            get
            {
                return this.mCaliberCode3;
            }
        }
        /// <summary>
        /// 辅助项目分类名称3
        /// </summary>
        public string CaliberName3
        {
            set
            {
                this.mCaliberName3 = value;
            }
            get
            {
                return this.mCaliberName3;
            }
        }
        /// <summary>
        /// 科目方向
        /// </summary>
        public string CtrlDirection
        {
            set
            {
                this.mCtrlDirection = value;
            }
            get
            {
                return this.mCtrlDirection;
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Explain
        {
            set
            {
                this.mExplain = value;
            }
            get
            {
                return this.mExplain;
            }
        }
        /// <summary>
        /// 制单时戳
        /// </summary>
        public string Stamp
        {
            set
            {
                this.mStamp = value;
            }
            get
            {
                return this.mStamp;
            }
        }
        /// <summary>
        /// 运算符
        /// </summary>
        public string CalcOperator
        {
            set
            {
                this.mCalcOperator = value;
            }
            get
            {
                return this.mCalcOperator;
            }
        }
        /// <summary>
        /// 控制类型
        /// </summary>
        public string CtrlDataType
        {
            set
            {
                this.mCtrlDataType = value;
            }
            get
            {
                return this.mCtrlDataType;
            }
        }
        #endregion Model

    }
}
