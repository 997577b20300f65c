namespace SELSARO.SYDAFEN.Common.Enum
{
	/// <summary>
	/// 读取汇总表基础信息时的参数
	/// </summary>
	public enum ReportInfoEnum
	{
		/// <summary>
		/// 合并单位所有单位名，例：“A,B,C”
		/// </summary>
		AllFirmName=1,
		/// <summary>
		/// 合并单位所有单位编码，例：“A,B,C”
		/// </summary>
		AllFirmCode=3,
		/// <summary>
		/// 合并单位的简易下级单位，例：“A,B”
		/// </summary>
		SonSimpleFirmName=2,
		/// <summary>
		/// 合并单位的简易下级单位编码，例：“A,B”
		/// </summary>
		SonSimpleFirmCode=4,
		/// <summary>
		/// 合并单位的规范下级单位编码，例：“C”
		/// </summary>
		SonRegulateFirmName=5,
		/// <summary>
		/// 合并单位的规范下级单位编码，例：“C”
		/// </summary>
		SonRegulateFirmCode=6,
		/// <summary>
		/// 合并单位的简易下级单位,关联着调整单位明细编码
		/// </summary>
		ChildSimpleFirmName=7,
		/// <summary>
		/// 合并单位的简易下级单位,关联着调整单位明细编码
		/// </summary>
		ChildSimpleFirmCode=8,
		/// <summary>
		/// 合并单位的规范下级单位编码,关联着调整单位明细编码
		/// </summary>
		ChildRegulageFirmName=9,
		/// <summary>
		/// 合并单位的规范下级单位编码,关联着调整单位明细编码
		/// </summary>
		ChildRegulageFirmCode=10,
		/// <summary>
		/// 与独立下级单位编码,关联着调整单位明细编码
		/// </summary>
		BranchFirmName=11,
		/// <summary>
		/// 与独立下级单位编码,关联着调整单位明细编码
		/// </summary>
		BranchFirmCode=12,
        /// <summary>
        /// 与独立下级单位编码,关联着调整单位明细编码
        /// </summary>
        BranchVerisionID = 13,
        JoinFirmName = 14,
        JoinFirmCode = 15,
        SubsidiaryName = 16,
        SubsidiaryCode = 17,
        CurrentDataName = 18,
        CurrentDataCode = 19,
        RelatedCompanyName = 20,
        RelatedCompanyCode = 21,
        RelatedSubsidiaryName = 22,
        RelatedSubsidiaryCode = 23,
        RelatedCurrentDataName = 24,
        RelatedCurrentDataCode = 25,
        RelatedJoinFirmVersion = 26,
        ParentFirmCode = 27,
        SonFirmCode = 28,
        APPDetailFirmCode = 29,
        APPDetailFeeCode = 30,
        ReceivedDigestReportFirms = 31,
        ReceivedDrivedReportFirms = 32,
        ReceivedReInputedReportFirms = 33,
        Hashtable_ZS_VERSIONArray = 34,
        Hashtable_ItemCode_Version = 35,
        Hashtable_ItemCode_VersionArray = 36,
        Hashtable_Code_VersionArray = 37,
	}
}
