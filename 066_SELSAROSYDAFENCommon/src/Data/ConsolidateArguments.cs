/*
 * Carries the settings of one consolidation run as a single serializable object: the operator and
 * firm identity, the selected sample, instance and category, the periods, a connection string, a
 * status list, a work-data set and a table of joined firms. Every member is a plain get/set pair
 * over a private field with no checks, so callers must fill in what a later step needs before
 * passing the object on. Fields start from sentinel defaults rather than null, so readers can test
 * for "not set" without null checks.
 */
using System;
using System.Collections;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// ConsolidateArguments 的摘要说明。
	/// </summary>
	[Serializable]
	public class ConsolidateArguments
	{
		#region 公开属性

		/// <summary>
		/// 获取或设置 当前操作员代码。
		/// </summary>
		public string UserCode
		{
			get{ return userCode; }
			set{ userCode = value;}
		}
		/// <summary>
		/// 获取或设置 当前操作员名称。
		/// </summary>
		public string UserName
		{
			get{ return userName; }
			set{ userName = value;}
		}
		/// <summary>
		/// 获取或设置 当前主机构企业代码。
		/// </summary>
		public string DealFirmCode
		{
			get{ return dealFirmCode; }
			set{ dealFirmCode = value;}
		}
		/// <summary>
		/// 获取或设置 当前主机构企业名称。
		/// </summary>
		public string DealFirmName
		{
			get{ return dealFirmName; }
			set{ dealFirmName = value;}
		}

		/// <summary>
		/// 合并方案名。
		/// </summary>
		public string SampleName
		{
			get{ return sampleName; }
			set{ sampleName = value;}
		}
		/// <summary>
		/// 合并方案ID
		/// </summary>
		public int SampleID
		{
			get{ return sampleID; }
			set{ sampleID = value;}
		}
		/// <summary>
		/// 合并方案类型。
		/// </summary>
		public string SampleType
		{
			get{ return sampleType; }
			set{ sampleType = value;}
		}
		/// <summary>
		/// 合并实例ID。
		/// </summary>
		public int InstanceID
		{
			get{ return instanceID; }
			set{ instanceID = value;}
		}
		/// <summary>
		/// 合并期间。
		/// </summary>
		public string During
		{
			get{ return strDuring; }
			set{ strDuring = value;}
		}
		/// <summary>
		/// 会计期间(年度)。
		/// </summary>
		public string FisPeriod
		{
			get{ return fisPeriod; }
			set{ fisPeriod = value;}
		}
		/// <summary>
		/// 报表期间。
		/// </summary>
		public string ReportPeriod
		{
			get{ return reportPeriod; }
			set{ reportPeriod = value;}
		}

		/// <summary>
		/// 分类指标名称。
		/// </summary>
		public string CategoryName
		{
			get{ return categoryName; }
			set{ categoryName = value;}
		}

		/// <summary>
		/// 分类指标ID。
		/// </summary>
		public int CategoryID
		{
			get{ return categoryID; }
			set{ categoryID = value;}
		}

		/// <summary>
		/// 执行合并时使用的分类指标。
		/// </summary>
		public int FirmSortID
		{
			get{ return firmSortID; }
			set{ firmSortID = value;}
		}

		/// <summary>
		/// 父企业名称。
		/// </summary>
		public string ParentFirmName
		{
			get{ return parentFirmName; }
			set{ parentFirmName = value;}
		}
		/// <summary>
		/// 父企业代码。
		/// </summary>
		public string ParentFirmCode
		{
			get{ return parentFirmCode; }
			set{ parentFirmCode = value;}
		}

		/// <summary>
		/// 工作方案状态。
		/// </summary>
		public string[] WorkParaStatusList
		{
			get{ return workParaStatusList; }
			set{ workParaStatusList = value;}
		}

		/// <summary>
		/// 数据库连接字符串。
		/// </summary>
		public string ConnString
		{
			get{ return cnnString; }
			set{ cnnString = value;}
		}
		/// <summary>
		/// 是否根据母公司追溯追溯。
		/// </summary>
		public bool IsCalcTotalByPrevious
		{
			get{ return isCalcTotalByPrevious; }
			set{ isCalcTotalByPrevious = value;}
		}
		/// <summary>
		/// 保存填报工作时用到的值。
		/// </summary>
		public ConsolidateWorkParaData WorkData
		{
			get{ return workData; }
			set{ workData = value;}
		}
		/// <summary>
		/// 合并分类-分企业。
		/// </summary>
		public Hashtable JoinFirmInfo
		{
			// Read-only: callers cannot replace the table, only add or remove entries in the one
			// created with the object, so every holder of this instance sees the same entries.
			get{ return joinFirmInfo; }
			
		}

		#endregion

		/// <summary>
		/// Every string field starts as string.Empty, so a getter returns an empty string until a
		/// value is assigned; a setter can still store null.
		/// </summary>
		private string strDuring = string.Empty;
		private string userCode = string.Empty;
		private string userName = string.Empty;
		private	string dealFirmCode = string.Empty;
		private	string dealFirmName = string.Empty;

		private string sampleName = string.Empty;
		/// <summary>
		/// int.MinValue marks an ID that has not been set; compare against it, not against 0,
		/// because no setter here rejects 0 or negative values.
		/// </summary>
		private int sampleID = int.MinValue;
		private string sampleType = string.Empty;
		private int instanceID = int.MinValue;
		private string fisPeriod = string.Empty;
		private string reportPeriod = string.Empty;
		private string categoryName = string.Empty;
		private int categoryID = int.MinValue;

		private int firmSortID = int.MinValue;

		private string parentFirmName = string.Empty;
		private string parentFirmCode = string.Empty;

		/// <summary>
		/// An empty array instead of null lets callers loop or read Length without a null check;
		/// the setter replaces the whole array.
		/// </summary>
		private string[] workParaStatusList = new string[0];

		private string cnnString = string.Empty;

		private bool isCalcTotalByPrevious = false;


		/// <summary>
		/// Created eagerly, so WorkData is non-null on a new object; as members of a [Serializable]
		/// class, it and every value put into the Hashtable must themselves be serializable for the
		/// whole object to serialize.
		/// </summary>
		private ConsolidateWorkParaData workData = new ConsolidateWorkParaData();

		private System.Collections.Hashtable joinFirmInfo = new System.Collections.Hashtable();

		public ConsolidateArguments()
		{
		}
	}
}
