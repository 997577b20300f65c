/*
 * Gathers query conditions into a Hashtable, sends them to the shop-floor service that carries
 * production orders over to their routings, and reports the per-row outcome as a message box.
 * `_ApplyProcessXmlSchema` names the schema and fills every condition key with its default. The UI
 * then writes user input through the string properties, which convert each value into the type
 * stored under its key. `Process` passes the table to `SFExecutor.BFSfcProcess_MoToMoRouting` and
 * keeps the returned `DataSet`. `GetCheckError` turns that data into messages and then drops it,
 * so every report needs a fresh `Process`.
 */
using System;
using System.Collections;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Resource;
using System.Data;

namespace SelsaRo.U8.SF.UIP
{
    public class FC02001 : DPProcess
    {
      	/// <summary>
      	/// Result of the latest `Process` call; it is null before the first run and again after
      	/// `GetCheckError` has reported it.
      	/// </summary>
      	private DataSet __ds;
  		/// <summary>
  		/// Query conditions keyed by the property names; it stays null until
  		/// `__getdefaultcondition` runs, and every setter writes into it without a null check.
  		/// </summary>
  		private Hashtable __condition = null;
		/// <summary>
		/// FC02001构造函数
		/// </summary>
		public FC02001() : base("SFC"){}


		#region 如果有条件属性的话，请在选择查询条件后，在这个函数中设置默认值
		/// <summary>
		/// Overwrites every key in place, so calling it again resets all earlier input. Empty
		/// strings for codes and the system minimum and maximum dates for date ranges leave each
		/// range open.
		/// </summary>
		private void __getdefaultcondition()
		{
			if(__condition == null)
			{
				__condition = new Hashtable();
			}
			__condition["Type"] = 1;
			__condition["SMoCode"] = "";
			__condition["SMoSeq"] = 0;
			__condition["EMoCode"] = "";
			//首位版本号为-1
			__condition["EMoSeq"] = -1;
			
			// Both date ranges default to the full span the system allows.
			DateTime dtMax = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
			DateTime dtMin = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
			
			__condition["SDate"] = dtMin;
			__condition["EDate"] = dtMax;
			
			__condition["SoType"] = 0;
			__condition["SSoCode"] = "";
			__condition["ESoCode"] = "";
			__condition["SPSoCode"] = "";
			__condition["EPSoCode"] = "" ;
			__condition["SReasonCode"] = "";
			__condition["EReasonCode"] = "";
			__condition["SDepCode"] = "";
			__condition["EDepCode"] = "";
			__condition["SPartCode"] = "";
			__condition["EPartCode"] = "";
			__condition["SWcCode"] = "";
			__condition["EWcCode"] = "";


			__condition["SDueDate"] = dtMin;
			__condition["EDueDate"] = dtMax;
			
			__condition["SMoType"] = "";
			__condition["EMoType"] = "";

		}
		#endregion

        #region 标题
		/// <summary>
		/// The title is built from a resource on every read, so it follows the current resource
		/// language.
		/// </summary>
		public string ProcessDesc
		{
			get
			{
				CResource cr = CResource.CreateResource("U8.SF.UIP.BO01004.LowLevelCodeProcessDesc");
				return ResourceFormatter.Format(cr);
			}
		}
        #endregion
        /// <summary>
		/// 设置查询类型
		/// string
		/// </summary>
		public string Type
		{
			get
			{
				// `Convert.ToInt32` accepts the int default and the byte the setter stores, then
				// maps the number to its enum display text.
				return _GetDisplayValue((EnumMoOrderRange)Convert.ToInt32(__condition["Type"]));
			}
			set
			{
				// Empty input restores the default 1; any other text is mapped from display text
				// back to its enum number and stored as a byte.
				if (object.Equals(value,""))
				{
					__condition["Type"] = 1;//默认值
					return;
				}
				int iIndex = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumMoOrderRange,value);
				__condition["Type"] = Convert.ToByte(iIndex);//properyt的数据类型
			}
		}
		/// <summary>
		/// 设置起始生产订单号
		/// string
		/// </summary>
		public string SMoCode
		{
			// The code getters all return an empty string, so these properties only carry input
			// into the condition table and never show it back.
			get
			{
				return "";
			}
			set
			{
				__condition["SMoCode"] = value;
			}
		}
		/// <summary>
		/// 设置起始生产订单版本号
		/// string
		/// </summary>
		public string SMoSeq
		{
			get
			{
				return "";
			}
			set
			{
				// Empty input stores 0; other text goes through `Convert.ToInt32`, which throws on
				// non-numeric text such as "a1".
				if (object.Equals(value,""))
				{
					__condition["SMoSeq"] = 0;//默认值
					return;
				}
                __condition["SMoSeq"] = Convert.ToInt32(value);//properyt的数据类型
			}
		}
		/// <summary>
		/// 设置截止生产订单号
		/// string
		/// </summary>
		public string EMoCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["EMoCode"] = value;
			}
		}
		/// <summary>
		/// 设置截止生产订单版本号
		/// string
		/// </summary>
		public string EMoSeq
		{
			get
			{
				return "";
			}
			set
			{
				// Empty input stores -1, the same value `__getdefaultcondition` uses for this key.
				if (object.Equals(value,""))
				{
					__condition["EMoSeq"] = -1;//首位默认值
					return;
				}
                __condition["EMoSeq"] = Convert.ToInt32(value);//properyt的数据类型
			}
		}
		/// <summary>
		/// 设置开工日期
		/// string
		/// </summary>
		public string SDate
		{
			get
			{
				// The date is shown in the short format of the current culture.
				return Convert.ToDateTime(__condition["SDate"]).ToShortDateString();
			}
			set
			{
				// Text that `Utils.IsDateTimeString` rejects is ignored and the previous date is
				// kept. The reset to `MinSystemDate` is reached only when an empty string passes
				// that check.
				if (! Utils.IsDateTimeString(value)) return;
				if (!object.Equals(value,""))
				{
					__condition["SDate"] = Convert.ToDateTime(value);//properyt的数据类型
					return;
				}
				__condition["SDate"] = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;//默认值
			}
		}
		/// <summary>
		/// 设置完工日期
		/// string
		/// </summary>
		public string EDate
		{
			get
			{
				return Convert.ToDateTime(__condition["EDate"]).ToShortDateString();
			}
			set
			{
				// As with `SDate`, rejected text is ignored; an empty string that passes the check
				// resets the end date to `MaxSystemDate`.
				if (! Utils.IsDateTimeString(value)) return;
				if (!object.Equals(value,""))
				{
					__condition["EDate"] = Convert.ToDateTime(value);//properyt的数据类型
					return;
				}
				__condition["EDate"] = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;//默认值
			}
		}
		/// <summary>
		/// 设置物料需求单据类型
		/// string
		/// </summary>
		public string SoType
		{
			get
			{
				return _GetDisplayValue((EnumMQSoType)Convert.ToInt32(__condition["SoType"]));
			}
			set
			{
				if (object.Equals(value,""))
				{
					__condition["SoType"] = 0;//默认值
					return;
				}
				int iIndex = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumMQSoType,value);
				// Unlike `Type`, this enum value is stored as an int.
				__condition["SoType"] = Convert.ToInt32(iIndex);//properyt的数据类型
			}
		}
		/// <summary>
		/// 设置起始物料需求单据号
		/// string
		/// </summary>
		public string SSoCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["SSoCode"] = value;
			}
		}
		/// <summary>
		/// 设置截止物料需求单据号
		/// string
		/// </summary>
		public string ESoCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["ESoCode"] = value;
			}
		}
		/// <summary>
		/// 设置起始物料需求父单据号
		/// string
		/// </summary>
		public string SPSoCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["SPSoCode"] = value;
			}
		}
		/// <summary>
		/// 设置截止物料需求父单据号
		/// string
		/// </summary>
		public string EPSoCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["EPSoCode"] = value;
			}
		}
		/// <summary>
		/// 设置开始变更原因
		/// string
		/// </summary>
		public string SReasonCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["SReasonCode"] = value;
			}
		}
		/// <summary>
		/// 设置截止变更原因
		/// string
		/// </summary>
		public string EReasonCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["EReasonCode"] = value;
			}
		}
		/// <summary>
		/// 设置起始部门编码
		/// string
		/// </summary>
		public string SDepCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["SDepCode"] = value;
			}
		}
		/// <summary>
		/// 设置截止部门编码
		/// string
		/// </summary>
		public string EDepCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["EDepCode"] = value;
			}
		}

		/// <summary>
		/// 设置起始物料编码
		/// string
		/// </summary>
		public string SPartCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["SPartCode"] = value;
			}
		}
		/// <summary>
		/// 设置截止物料编码
		/// string
		/// </summary>
		public string EPartCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["EPartCode"] = value;
			}
		}
		/// <summary>
		/// 设置起始加工中心
		/// string
		/// </summary>
		public string SWcCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["SWcCode"] = value;
			}
		}
		/// <summary>
		/// 设置截止加工中心
		/// string
		/// </summary>
		public string EWcCode
		{
			get
			{
				return "";
			}
			set
			{
				__condition["EWcCode"] = value;
			}
		}
		/// <summary>
		/// 设置起始到期日
		/// string
		/// </summary>
		public string SDueDate
		{
			get
			{
				return Convert.ToDateTime(__condition["SDueDate"]).ToShortDateString();
			}
			set
			{
				// Follows the same rules as `SDate`, with `MinSystemDate` as the fallback.
				if (! Utils.IsDateTimeString(value)) return;
				if (!object.Equals(value,""))
				{
					__condition["SDueDate"] = Convert.ToDateTime(value);//properyt的数据类型
					return;
				}
				__condition["SDueDate"] = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;//默认值
			}
		}
		/// <summary>
		/// 设置截止到期日
		/// string
		/// </summary>
		public string EDueDate
		{
			get
			{
				return Convert.ToDateTime(__condition["EDueDate"]).ToShortDateString();
			}
			set
			{
				// Follows the same rules as `EDate`, with `MaxSystemDate` as the fallback.
				if (! Utils.IsDateTimeString(value)) return;
				if (!object.Equals(value,""))
				{
					__condition["EDueDate"] = Convert.ToDateTime(value);//properyt的数据类型
					return;
				}
				__condition["EDueDate"] = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;//默认值
			}
		}
		/// <summary>
		/// 设置开始订单类型
		/// string
		/// </summary>
		public string SMoType
		{
			get
			{
				return "";
			}
			set
			{
				__condition["SMoType"] = value;
			}
		}
		/// <summary>
		/// 设置截止订单类型
		/// string
		/// </summary>
		public string EMoType
		{
			get
			{
				return "";
			}
			set
			{
				__condition["EMoType"] = value;
			}
		}

        #region 取数据使用的BP名和方法名
		/// <summary>
		/// Besides naming the schema, this is where the condition table is created and filled with
		/// defaults. Returning true means the data is fetched on the server side.
		/// </summary>
		protected override bool _ApplyProcessXmlSchema(out string schemaName)
		{
			schemaName = "SF02001";//这里填XML SCHEMA名
			#region 设置取默认值
			__getdefaultcondition();
			#endregion

			return true;//服务器端取数据，返回true
		}
        #endregion

		// Process每次显示都可能调用，它应该可以做些防错处理， 如果需要自动查询在这里设置
		public override void Process()
		{
			// Each call replaces the previous result with the rows the service returns for the
			// current conditions.
			__ds = SFExecutor.BFSfcProcess_MoToMoRouting(__condition,this);
		}

        #region 检查错误

		/// <summary>
		/// With no result, both outputs are null. Otherwise, rows in the first table are split by
		/// `SuccFlag`: 1 for success, 0 for failure and 3 for system error. Rows with any other
		/// flag are not reported.
		/// </summary>
		public override void GetCheckError(out object[] error, out CResource errorDesc)
		{
			if (__ds == null)
			{
				error = null;
				errorDesc = null;
				return;
			}
			DataTable dt = __ds.Tables[0];
			// Success and failure rows are sorted by order code, then by sequence, so the lines
			// appear in that order.
			DataRow[] drXF = dt.Select("SuccFlag = 1", "MoCode, SortSeq");			
			DataRow[] drXFJ = dt.Select("SuccFlag = 0", "MoCode, SortSeq");
			DataRow[] drError = dt.Select("SuccFlag = 3");
			ArrayList arrayList = new ArrayList();
			CResource cr = null;
			// A single system-error row replaces the whole report with one system-error message;
			// the per-row lists are skipped.
			if (drError.Length > 0)  //有系统出错
			{
				cr = CResource.CreateResource("U8.SFC.1019998");	//系统错误，请检查网络连接是否正常，或重新注册企业和用户！
				arrayList.Add(cr);			
			}
			else
			{
				// For example, 3 success rows and 1 failure row give a summary with 3 and 1, a
				// success header and three success lines. Then come a line break, a failure
				// header, one failure line, a tab and that row's reason.
				cr = CResource.CreateResource("U8.SFC.1014091",drXF.Length, drXFJ.Length);	//共更新了 {0} 行，有 {1} 行发生了错误！
				arrayList.Add(cr);

				if (drXF.Length >0 )
				{
					arrayList.Add(CResource.CreateResource("U8.SFC.1014094"));	//以下是更新成功的行：
				}
				string sMoCode, sSortSeq;
				foreach (DataRow dr in drXF)
				{
					sMoCode = Convert.ToString(dr["MoCode"]);
					sSortSeq = Convert.ToString(dr["SortSeq"]);
					arrayList.Add(CResource.CreateResource("U8.SFC.1014092",sMoCode, sSortSeq));	
				}

				if (drXFJ.Length >0 )
				{
					arrayList.Add("\r\n");
					arrayList.Add(CResource.CreateResource("U8.SFC.1014095"));	//以下是更新失败的行：
				}
				string strRes ;
				foreach (DataRow dr in drXFJ)
				{
					sMoCode = Convert.ToString(dr["MoCode"]);
					sSortSeq = Convert.ToString(dr["SortSeq"]);
					arrayList.Add(CResource.CreateResource("U8.SFC.1014093",sMoCode, sSortSeq));	
					arrayList.Add("\t");
					// The `CResource` column holds a resource key for the failure reason; a null
					// or blank key adds no reason text.
					strRes = Convert.ToString(dr["CResource"]);			
					if (strRes != null && strRes.Trim() !="" )
					{
						arrayList.Add(CResource.CreateResource(strRes));
					}
				}
			}
			error = arrayList.ToArray();
			errorDesc = CResource.CreateResource("U8.WELNOREN.Information.Title");
			// Clearing the result means the same outcome is not reported twice if the check is
			// called again without a new `Process`.
			__ds = null;
		}
		protected override EnumDPInfoShowType _CheckErrorShowType 
		{  
			get
			{
				// The assembled messages and title are shown together in a message box.
				return EnumDPInfoShowType.MessageBox;
			}
		}
        #endregion
	}
}
