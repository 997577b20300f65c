namespace SelsaRo.U8.Report.BaseDefinition
{
	#region 相关枚举


	/// <summary>
	/// Units of 0.01 inch and 0.1 mm; one inch is 100 of the first and 254 of the second.
	/// </summary>
	public enum ReportUnit
	{
		//以英寸的百分之一为单位
		HundredthsOfAnInch,
		
		//以毫米的1/10为单位
		TenthsOfAMillimeter
	}

	public enum ColumnType 
	{
		TextBoxColumn,
		BoolColumn,
		DateTimeColumn,
		EnumerateColumn,
		DropDownListColumn,
		ModalListColumn,
		ImageColumn
	}
	
	public enum SortDirection
	{
		Asc,
		Desc
	}
		
	public enum WindowType
	{
		GeneralReport,//综合报表
		CrossReport,//交叉报表
		/// <summary>
		/// The voucher style treats the header and body together as the body.
		/// </summary>
		Voucher, //U8单据样式,单据头单据体一起作为单据体
		PrintTemplate,  //打印模板
		ChartReport  //图表报表
	}

	public enum AuditStyle
	{
		NoneAudit,
		AuditWithPostil,
		AuditOnly
	}

	internal enum CommandType
	{
		StoreProcedure,
		SQL,
		File,
		None
	}
	
	/// <summary>
	/// 交叉表列头或行头汇总栏位置
	/// </summary>
	public enum GridSummaryPosition
	{
		/// <summary>
		/// 列头位置
		/// </summary>
		Top,
		/// <summary>
		/// 行头位置
		/// </summary>
		Bottom
	}
	

	/// <summary>
	/// RB_NONE - 没有拉伸,RB_TOP - 上边拉伸,RB_RIGHT - 右边拉伸,RB_BOTTOM - 下边拉伸,RB_LEFT - 左边拉伸
	/// </summary>
	public enum Resize_Border
	{
		/// <summary>
		/// 没有拉伸 用户做移动
		/// </summary>
		RB_NONE = 0,

		/// <summary>
		/// 上边拉伸
		/// </summary>
		RB_TOP = 1,
		
		/// <summary>
		/// 右边拉伸
		/// </summary>
		RB_RIGHT,
		
		/// <summary>
		/// 下边拉伸
		/// </summary>
		RB_BOTTOM,
		
		/// <summary>
		/// 左边拉伸
		/// </summary>
		RB_LEFT

	}

	/// <summary>
	/// FuncExpression 的摘要说明。
	/// </summary>
	public enum FuncExpression
	{// 汇总方式
		/// <summary>
		/// Members take implicit numbers from 0, so stored values depend on this order; add new
		/// members only at the end.
		/// </summary>
		Sum, //汇总
		Avg, //平均
		Max, //最大 
		Min, //最小
		Count, //统计个数count(distinct (column))
		Algorithm,//自定义
		PageIndex,//当前页
		Pages,//总页数
		LogDate,//打印日期
		User, //打印人
		UnitName,//单位名称
		HomeMoneyFlag,//本位币名称
		/// <summary>
		/// None sits in the middle, not first, so a default value of this enum is Sum, not None.
		/// </summary>
		None,//是否统计
		First,//第一笔数据
		Last,//最后一笔数据
		UnitNameInEnglish,//单位名称(英文)
		UnitAddress,//单位地址
		UnitAddressInEnglishOne,//单位地址(英文1)
		UnitAddressInEnglishTwo,//单位地址(英文2)
		UnitAddressInEnglishThree,//单位地址(英文3)
		UnitAddressInEnglishFour,//单位地址(英文4)
		UnitZipCode,//邮编
		UnitTelephone,//单位电话
		UnitFaxNo,//单位传真号
		UnitEmail,//单位邮箱
		UnitTaxNo,//单位税号
		ConvertMoneyToEnglishFormat,//转换为英文大写样式
		ConvertMoneyToChineseFormat,//转换为人民币中文大写样式
		ConvertSumMoneyToEnglishFormat,//汇总数据转换为英文大写样式
		ConvertSumMoneyToChineseFormat,//汇总数据转换为人民币中文大写样式
		ConvertMakerIdToName//创建人转换为姓名
		
	}

	/// <summary>
	/// 浮动范围
	/// </summary>
	public enum FuncLevel
	{
		Report,//整体报表
		Group,//分组级
		Row,//行级
		None//无
    }
    #endregion
    /// <summary>
    /// 显示模式
    /// </summary>
    public enum ShowStyle
    {
        /// <summary>
        /// 按页显示
        /// </summary>
        PageByPage,//按页显示
        /// <summary>
        /// 按行显示
        /// </summary>
        Sequence//按行显示
    }

    /// <summary>
    /// 精度类型
    /// </summary>
    public enum PrecisionType
    {
        None,
        Money,
        Weight,
        Volume,
        Rate,
        Quality,
        PieceNum,
        ExchangeRate,
        TaxRate,
        BillPrice
    }
   
    public enum CusDefineType
    {
        None,
        //自由项        
        cFree1,
        cFree2,
        cFree3,
        cFree4,
        cFree5,
        cFree6,
        cFree7,
        cFree8,
        cFree9,
        cFree10,
        //客户自定义项
        cCusDefine1,
        cCusDefine2,
        cCusDefine3,
        cCusDefine4,
        cCusDefine5,
        cCusDefine6,
        cCusDefine7,
        cCusDefine8,
        cCusDefine9,
        cCusDefine10,
        cCusDefine11,
        cCusDefine12,
        cCusDefine13,
        cCusDefine14,
        cCusDefine15,
        cCusDefine16,
        //存货自定义项
        cInvDefine1,
        cInvDefine2,
        cInvDefine3,
        cInvDefine4,
        cInvDefine5,
        cInvDefine6,
        cInvDefine7,
        cInvDefine8,
        cInvDefine9,
        cInvDefine10,
        cInvDefine11,
        cInvDefine12,
        cInvDefine13,
        cInvDefine14,
        cInvDefine15,
        cInvDefine16,
        //单据头自定义项
        cDefine1,
        cDefine2,
        cDefine3,
        cDefine4,
        cDefine5,
        cDefine6,
        cDefine7,
        cDefine8,
        cDefine9,
        cDefine10,
        cDefine11,
        cDefine12,
        cDefine13,
        cDefine14,
        cDefine15,
        cDefine16,
        /// <summary>
        /// The header custom fields skip from cDefine16 to cDefine22, and every member is numbered
        /// by its position, so insertions would shift stored values.
        /// </summary>
        cDefine22,
        cDefine23,
        cDefine24,
        cDefine25,
        cDefine26,
        cDefine27,
        cDefine28,
        cDefine29,
        cDefine30,
        cDefine31,
        cDefine32,
        cDefine33,
        cDefine34,
        cDefine35,
        cDefine36,
        cDefine37
    }

}
