/*
 * Holds one control-rule detail record as plain settable values, with no validation, conversion or
 * behaviour beyond storing and returning each one. Each public property reads and writes only its
 * own private backing field, so a value is returned exactly as it was set and no property depends
 * on another. A new instance starts with Note, OverMessage and CtrlCaliberGroupName as empty
 * strings and OverColor as a fixed digit string. The other string fields start as null and the
 * numeric fields start at zero.
 */
using System.Data.SqlClient;
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 实体类CtrlRulesDetail。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    public class CtrlRulesDetail
    {
        #region Model

        /// <summary>
        /// Backing value for ID. It stays null until set, because no default is given.
        /// </summary>
        private string mID;
        private int mSequenceNum;
        /// <summary>
        /// Starts as an empty string, so reading Note before any assignment yields "" rather than
        /// null.
        /// </summary>
        private string mNote="";
        /// <summary>
        /// Period, CtrlBase, CtrlType and CtrlMode are plain ints that read 0 until set, so an
        /// unset value looks the same as an explicit 0.
        /// </summary>
        private int mPeriod;
        private string mTargetCode;
        private int mCtrlBase;
        private int mCtrlType;
        /// <summary>
        /// Comparison sign kept as free text. Nothing here restricts which signs can be stored.
        /// </summary>
        private string mCtrlSign;
        /// <summary>
        /// A double that reads 0.0 until set. No range or scale is enforced on assignment.
        /// </summary>
        private double mCtrlPoint;
        private int mCtrlMode;
        /// <summary>
        /// The colour is kept as a string of digits rather than a numeric type. Any caller that
        /// needs a number must parse whatever text was last assigned, starting from this default.
        /// </summary>
        private string mOverColor="16777215";
        /// <summary>
        /// Starts empty so the message can be read before it is set without a null check.
        /// </summary>
        private string mOverMessage="";
        /// <summary>
        /// The stamp is kept as a string, and no date or number format is imposed here.
        /// </summary>
        private string mStamp;
        private string mCtrlCaliberGroupCode;
        /// <summary>
        /// The group name starts as "", while the matching group code field starts null.
        /// </summary>
        private string mCtrlCaliberGroupName="";
        private string mCtrlVersionCode;


		/// <summary>
		/// 编码
		/// </summary>
        public string ID
        {
            // Setters assign as given, with no trimming or null check. Null, empty or duplicate
            // values are stored unchanged.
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
        /// 序号
        /// </summary>
        public int SequenceNum
        {
            set
            {
                this.mSequenceNum = value;
            }
            get
            {
                return this.mSequenceNum;
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Note
        {
            set
            {
                this.mNote = value;
            }
            get
            {
                return this.mNote;
            }
        }
        /// <summary>
        /// 控制期间
        /// </summary>
        public int Period
        {
            set
            {
                this.mPeriod = value;
            }
            get
            {
                return this.mPeriod;
            }
        }
        /// <summary>
        /// 控制项目
        /// </summary>
        public string TargetCode
        {
            set
            {
                this.mTargetCode = value;
            }
            get
            {
                return this.mTargetCode;
            }
        }
        /// <summary>
        /// 控制依据
        /// </summary>
        public int CtrlBase
        {
            set
            {
                this.mCtrlBase = value;
            }
            get
            {
                return this.mCtrlBase;
            }
        }
        /// <summary>
        /// 控制方式
        /// </summary>
        public int CtrlType
        {
            set
            {
                this.mCtrlType = value;
            }
            get
            {
                return this.mCtrlType;
            }
        }
        /// <summary>
        /// 比较符号
        /// </summary>
        public string CtrlSign
        {
            set
            {
                this.mCtrlSign = value;
            }
            get
            {
                return this.mCtrlSign;
            }
        }
        /// <summary>
        /// 控制百分比数
        /// </summary>
        public double CtrlPoint
        {
            set
            {
                this.mCtrlPoint = value;
            }
            get
            {
                return this.mCtrlPoint;
            }
        }
        /// <summary>
        /// 控制方法
        /// </summary>
        public int CtrlMode
        {
            set
            {
                this.mCtrlMode = value;
            }
            get
            {
                return this.mCtrlMode;
            }
        }
        /// <summary>
        /// 控制预警颜色
        /// </summary>
        public string OverColor
        {
            set
            {
                this.mOverColor = value;
            }
            get
            {
                return this.mOverColor;
            }
        }
        /// <summary>
        /// 控制预警提示语
        /// </summary>
        public string OverMessage
        {
            set
            {
                this.mOverMessage = value;
            }
            get
            {
                return this.mOverMessage;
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
        /// 控制口径组编码
        /// </summary>
        public string CtrlCaliberGroupCode
        {
            set
            {
                this.mCtrlCaliberGroupCode = value;
            }
            get
            {
                return this.mCtrlCaliberGroupCode;
            }
        }
        /// <summary>
        /// 口径组名称
        /// </summary>
        public string CtrlCaliberGroupName
        {
            set
            {
                this.mCtrlCaliberGroupName = value;
            }
            get
            {
                return this.mCtrlCaliberGroupName;
            }
        }
        /// <summary>
        /// 控制预算版本
        /// </summary>
        public string CtrlVersionCode
        {
            set
            {
                this.mCtrlVersionCode = value;
            }
            get
            {
                return this.mCtrlVersionCode;
            }
        }
        #endregion Model

    }
}
