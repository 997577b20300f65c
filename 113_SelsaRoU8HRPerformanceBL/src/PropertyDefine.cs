namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	///关键指标库分级级别枚举类型 
	/// </summary>
	public enum KPIKind
	{
		/// <summary>
		/// Values start at 1, so a default of 0 matches no member.
		/// </summary>
		Qualitative = 1, //定性指标
		Quantitative = 2//定量指标
	}

	/// <summary>
	/// 考核表审核状态枚举类型
	/// </summary>
	public enum PlanStatus
	{
		/// <summary>构建</summary>
		Institute =1,

		/// <summary>充实</summary>
		Deeping =2,

		/// <summary>绩效评估</summary>
		Evaluating=3,

		/// <summary>等待审核</summary>
		WaitingChecking=4,

		/// <summary>结果反馈</summary>
		FeedBacking=5,

		/// <summary>结束</summary>
        Closed = 6
	}

	/// <summary>
	/// 二维表中的列是评核项目还是评核对象的枚举类型
	/// </summary>
	public enum EvaluateTargetType
	{
		/// <summary>部门</summary>
		Department =1, 

		/// <summary>人员</summary>
		Staff=2
	}

    /// <summary>
    /// Values 1 to 5 match AttendeeType; 6 to 8 are viewing rights, not evaluator kinds.
    /// </summary>
    public enum ReadPowerType
    {
        /// <summary>上级</summary>
        IndirectSuperior = 1,

        /// <summary>直接上级</summary>
        DirectnessSuperior = 2,

        /// <summary>同事</summary>
        Fellow = 3,

        /// <summary>自己</summary>
        Self = 4,

        /// <summary>下级</summary>
        Underling = 5,

        /// <summary>汇总看分（规划指标）</summary>
        GatherGrade = 6,

        /// <summary>汇总看分细节</summary>
        GradeDetail = 7,

        /// <summary>访谈看薪</summary>
        InterView = 8
    }

	/// <summary>
	/// 评价人类型枚举类型
	/// </summary>
	public enum AttendeeType
	{
		/// <summary>间接上级</summary>
		IndirectSuperior =1,

		/// <summary>直接上级</summary>
		DirectnessSuperior=2,
		
		/// <summary>同事</summary>
		Fellow=3,
		
		/// <summary>自己</summary>
		Self=4,
		
		/// <summary>下级</summary>
		Underling=5,

        /// <summary>
        /// Shares value 6 with ReadPowerType.GatherGrade but means something else, so values must
        /// not be cast between these enums.
        /// </summary>
        Principal = 6
	}

	/// <summary>
	/// 考核项目的分数类型
	/// </summary>
	public struct CheckPersonInfo
	{
		/// <summary>
		/// 被考核人
		/// </summary>
		public string Checkee;

		/// <summary>
		/// 考核权重
		/// </summary>
		public float CheckPersonPower;

		/// <summary>
		/// 考核分数
		/// </summary>
		public float CheckScore ;
	}

    /// <summary>
    /// 存储关键指标的当前权重
    /// </summary>
    public struct IndexPowerInfo
    {
        /// <summary>
        /// 关键指标PK
        /// </summary>
        public string IndexPK;

        /// <summary>
        /// 关键指标权重
        /// </summary>
        public float IndexPower;

        /// <summary>
        /// 关键指标分数
        /// </summary>
        public float IndexScore;
    }
    /// <summary>
    /// 保存权重的类型
    /// </summary>
    public struct Power
    {
        /// <summary>
        /// 关键指标权重
        /// </summary>
        public float TopIndexPower;
        /// <summary>
        /// Plain float fields with no range checks; nothing here keeps weights summing to any
        /// total.
        /// </summary>
        public float indexPower;
        public float relationPower;
        public float checkerPower;
    }

    public interface IScore
    {
        SelsaRo.U8.HR.Common.DataType.StringEX Value
        {
            get;
            set;
        }
    }

    public interface IScoreGroupItem
    {
        SelsaRo.U8.HR.Common.DataType.StringEX vGradeModeCode
        {
            get;
            set;
        }
        SelsaRo.U8.HR.Common.DataType.StringEX vGradeModeName
        {
            get;
            set;
        }
        SelsaRo.U8.HR.Common.DataType.StringEX rGradeModeType
        {
            get;
            set;
        }
        SelsaRo.U8.HR.Common.DataType.StringEX vRemark
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Weight is held as a string in sTopKPIPower while dbKPIPowerSum is decimal, so a parse is
    /// needed to move between them.
    /// </summary>
    internal struct TOPKPIINTEMP
    {
        public string sTopKPIKey;
        public string sTopKPITempKey;
        public string sTopKPITemp;
        public string sTopKPIPower;
        public decimal dbKPIPowerSum;
    }
}
