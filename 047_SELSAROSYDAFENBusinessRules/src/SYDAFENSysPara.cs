/*
 * Holds system parameters in one shared, lazily created object with a Hashtable of defaults.
 * SYDAFENSysPara wraps it, so every SYDAFENSysPara reads the same values, and each getter converts
 * a table entry with Convert.ToInt32.
 */
using System;
using System.Collections;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// 表示向子系统提供单例模式系统参数
	/// </summary>
	public class SYDAFENSysParaSingleton
	{
		// 此类的唯一实例
		private static SYDAFENSysParaSingleton instance = null;
		// 系统参数集合
		private static Hashtable hash = null;

		/// <summary>
		/// Public names double as Hashtable keys; only the keys added in the constructor have
		/// stored values.
		/// </summary>
		public const string Para_LineNumPerPage = "lineNumPerPage";
		private const int defLineNumPerPage = 10;
		public const string Para_DevolveManage = "devolveManagePara";
		public const string Para_FirmSpilthField = "firmSpilthField";
		public const string Para_ConsolidatedFunction = "consolidatedFunction";
		public const string Para_MaxFirmNum = "maxFirmNum";
		public const string Para_MaxAnalyseFirmNum = "maxAnalyseFirmNum";
		public const string Para_FirmCodeLen = "firmCodeLen";
		public const string Flag_NoDefineFirmField = "no";
		private const int defFirmCodeLen = 5;
		private const int defMaxAnalyseFirmNum = 10;
		private const int defMaxFirmNum = 100;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="accConnStr"></param>
		private SYDAFENSysParaSingleton(string accConnStr)
		{
			// Five defaults are stored; FirmCodeLen defaults to defFirmCodeLen.
			hash = new Hashtable();
			hash.Add(Para_FirmCodeLen, defFirmCodeLen);
			hash.Add(Para_ConsolidatedFunction, true);
			hash.Add(Para_MaxAnalyseFirmNum, defMaxAnalyseFirmNum);
			hash.Add(Para_MaxFirmNum, defMaxFirmNum);
			hash.Add(Para_LineNumPerPage,defLineNumPerPage);
		}

		/// <summary>
		/// 静态变量instance的访问点
		/// </summary>
		/// <returns></returns>
		public static SYDAFENSysParaSingleton SysParaInstance(string accConnStr)
		{
			// The first call creates the instance, and later calls return it whatever connection
			// string they pass.
			if (instance == null)
			{
				instance = new SYDAFENSysParaSingleton(accConnStr); 
			}
			return instance;
		}

		/// <summary>
		/// 报表分页参数
		/// </summary>
		public int LineNumPerPage
		{
			get
			{
				// A missing key would give null, which Convert.ToInt32 turns into 0; all four
				// getters read keys the constructor stored, for example 10 here.
				return Convert.ToInt32(hash[Para_LineNumPerPage]);
			}
		}
		
		/// <summary>
		/// 单位编码长度
		/// </summary>
		public int FirmCodeLen
		{
			get
			{
				return Convert.ToInt32(hash[Para_FirmCodeLen]);
			}
		}

		/// <summary>
		/// 进入查询表样单位最大数
		/// </summary>
		public int MaxAnalyseFirmNum
		{
			get
			{
				return Convert.ToInt32(hash[Para_MaxAnalyseFirmNum]);
			}
		}

		/// <summary>
		/// 企业最大数量
		/// </summary>
		public int MaxFirmNum
		{
			get
			{
				return Convert.ToInt32(hash[Para_MaxFirmNum]);
			}
		}

	}

	public class SYDAFENSysPara : RuleBase
	{
		#region Members
		public const string Flag_NoDefineFirmField = "no";
		/// <summary>
		/// Points to the shared singleton, so these getters return the stored defaults, for example
		/// FirmCodeLen 5 and MaxFirmNum 100.
		/// </summary>
		private SYDAFENSysParaSingleton sysParaSingleton = null;
		#endregion

		#region Construct
		public SYDAFENSysPara(string AccConnStr):base(AccConnStr)
		{
			// All SYDAFENSysPara objects share one set of parameters, whatever connection string they
			// are given.
			sysParaSingleton = SYDAFENSysParaSingleton.SysParaInstance(AccConnStr);
		}
		#endregion 

		/// <summary>
		/// 报表分页参数
		/// </summary>
		public int LineNumPerPage
		{
			get
			{
				return sysParaSingleton.LineNumPerPage;
			}
		}
		
		/// <summary>
		/// 单位编码长度
		/// </summary>
		public int FirmCodeLen
		{
			get
			{
				return sysParaSingleton.FirmCodeLen;
			}
		}

		/// <summary>
		/// 进入查询表样单位最大数
		/// </summary>
		public int MaxAnalyseFirmNum
		{
			get
			{
				return sysParaSingleton.MaxAnalyseFirmNum;
			}
		}

		/// <summary>
		/// 企业最大数量
		/// </summary>
		public int MaxFirmNum
		{
			get
			{
				return sysParaSingleton.MaxFirmNum;
			}
		}
	}
}
