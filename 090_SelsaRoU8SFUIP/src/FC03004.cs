/*
 * Collects start/end filter values for a batch job in a shared hashtable, then passes the whole
 * table to SFExecutor.BFWorkHrNoteBatch_BatchSaveWorkHrNote. _ApplyProcessXmlSchema clears any
 * earlier result and fills every key with its default. The property setters then overwrite single
 * entries. Process runs the batch call and keeps its result in __result, which GetCheckError
 * reports once and then clears. _ApplyProcessXmlSchema must run before any setter, because only
 * __getdefaultcondition creates the table.
 */
using System;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.SF.UIP
{
	public class FC03004:DPProcess
	{
		/// <summary>
		/// Filter values keyed by the same names as the properties; the table is passed as a whole
		/// to the batch call, so every key the batch reads must be filled here.
		/// </summary>
		private System.Collections.Hashtable __condition;
		/// <summary>
		/// Result of the last Process call; null means there is nothing to report in GetCheckError.
		/// </summary>
		private BatchProcessResult __result;

		public FC03004():base("SFC"){}
		#region private
		/// <summary>
		/// 获取预定义的条件值，8.61
		/// </summary>
		private void __getdefaultcondition()
		{
			// An existing table is reused, so a repeated call resets every key in place instead of
			// replacing the object.
			if (__condition == null)
            {
				__condition= new System.Collections.Hashtable();
			}
			__condition["SMoCode"]="";
			// SMoSeq 0 and EMoSeq -1 are also what the sequence setters store for an empty string,
			// so a cleared field and an untouched one look the same to the batch call.
			__condition["SMoSeq"]=0;
			__condition["EMoCode"]="";
			__condition["EMoSeq"]=-1;
			// All date ranges default to the system's full minimum-to-maximum span.
			DateTime maxdate = SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
			DateTime mindate = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
			__condition["SDate"]=mindate;
			__condition["EDate"]=maxdate;
			__condition["SoType"]=0;
			__condition["SSoCode"]="";
			__condition["ESoCode"]="";
			__condition["SPSoCode"]="";
			__condition["EPSoCode"]="";
			__condition["SReasonCode"]="";
			__condition["EReasonCode"]="";
			__condition["SDepCode"]="";
			__condition["EDepCode"]="";
			__condition["SPartCode"]="";
			__condition["EPartCode"]="";
			__condition["SWcCode"]="";
			__condition["EWcCode"]="";
			__condition["SDueDate"]=mindate;
			__condition["EDueDate"]=maxdate;
			__condition["SMoType"]="";
			__condition["EMoType"]="";
			__condition["SDocCode"]="";
			__condition["EDocCode"]="";
			__condition["SDocDate"]=mindate;
			__condition["EDocDate"]=maxdate;
			// Stored as an int here, while the Type setter stores a byte.
			__condition["Type"]=0;
			__condition["SOpReasonCode"]="";
			__condition["EOpReasonCode"]="";
			
		}

        public String ProcessDesc
        {
            get {
					// The description text comes from this resource key through ResourceFormatter.
					CResource resource = CResource.CreateResource("U8.SF.UIP.BO01004.LowLevelCodeProcessDesc");
					string retValue= ResourceFormatter.Format(resource);
					return retValue;
            }
        }
        #endregion

        #region 属性
		/// <summary>
		/// 起始生产订单号
		/// </summary>
		public String SMoCode
		{
			// The code getters return an empty string; entered values are kept only in
			// __condition.
			get {
					return "";
			}
			set {
				__condition["SMoCode"]=value;
			}
		}

		/// <summary>
		/// 起始生产订单行号
		/// </summary>
		public string SMoSeq
		{
			get {
					return "";
			}
			set {
				// An empty string maps to 0; otherwise Convert.ToInt32 parses the text, so "12"
				// stores 12, and non-numeric text throws FormatException.
				if (Equals(value, ""))
				{
					__condition["SMoSeq"]=0;
				}
				else
                {
					__condition["SMoSeq"]=Convert.ToInt32(value);
				}
				
			}
		}

		/// <summary>
		/// 终止生产订单号
		/// </summary>
		public String EMoCode
		{
			get {
					return "";
			}
			set {
				__condition["EMoCode"]=value;
			}
		}

		/// <summary>
		/// 终止生产订单行号
		/// </summary>
		public string EMoSeq
		{
			get {
					return "";
			}
			set {
				// An empty string restores -1, the same value __getdefaultcondition sets.
				if (Equals(value, ""))
				{

					__condition["EMoSeq"]=-1;
				}
				else
				{
					__condition["EMoSeq"]=Convert.ToInt32(value);
				}
				
			}
		}

		/// <summary>
		/// 登记日期起始日
		/// </summary>
		public string SDate
		{
			get {
					// Reads the stored DateTime back and formats it as a culture-dependent short
					// date.
					DateTime date = Convert.ToDateTime(__condition["SDate"]);
                    return date.ToShortDateString();
			}
            set
            {
                // Text that Utils.IsDateTimeString rejects leaves the stored date unchanged. The
                // empty-string branch below runs only if that check accepts "", and it falls back
                // to the system minimum date.
                if (!Utils.IsDateTimeString(value)) 
						return;

				if (!Equals(value, ""))

						__condition["SDate"]=Convert.ToDateTime(value);
				else

						__condition["SDate"] = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
				
			}
		}

		/// <summary>
		/// 登记日期终止日
		/// </summary>
		public string EDate
		{
			get {
					DateTime date = Convert.ToDateTime(__condition["EDate"]);
                    return date.ToShortDateString();
			}
            set
            {
                if (!Utils.IsDateTimeString(value)) 
						return;
				// An empty value falls back to the system maximum date, the open upper bound.
				if (!Equals(value, ""))

						__condition["EDate"]=Convert.ToDateTime(value);
				else

						__condition["EDate"] = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
				
			}
		}

		/// <summary>
		/// 来源单类型
		/// </summary>
		public string SoType
		{
			get {
					// Reading this property discards any pending batch result, so GetCheckError
					// afterwards reports nothing.
					__result = null;
					// The stored integer is cast to EnumMQSoType and turned into display text.
					return _GetDisplayValue((EnumMQSoType)Convert.ToInt32(__condition["SoType"]));
			}
			set {
				if (Equals(value, ""))
				{
					__condition["SoType"]=0;
				}
                else
                {
					// Display text is mapped back to its EnumMQSoType integer before storing.
					int intvalue = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumMQSoType,value);
					__condition["SoType"]=intvalue;
				}
				
			}
		}

		public string SSoCode
		{
			get {
					return "";
			}
			set {
				__condition["SSoCode"]=value;
			}
		}

		public string ESoCode
		{
			get {
					return "";
			}
			set {
				__condition["ESoCode"]=value;
			}
		}

		public string SPSoCode
		{
			get {
					return "";
			}
			set {
				__condition["SPSoCode"]=value;
			}
		}

		public string EPSoCode
		{
			get {
					return "";
			}
			set {
				__condition["EPSoCode"]=value;
			}
		}

		public string SReasonCode
		{
			get {
					return "";
			}
			set {
				__condition["SReasonCode"]=value;
			}
		}

		public string EReasonCode
		{
			get {
					return "";
			}
			set {
				__condition["EReasonCode"]=value;
			}
		}

		/// <summary>
		/// 起始部门
		/// </summary>
		public string SDepCode
		{
			get {
					return "";
			}
			set {
				__condition["SDepCode"]=value;
			}
		}

		/// <summary>
		/// 终止部门
		/// </summary>
		public string EDepCode
		{
			get {
					return "";
			}
			set {
				__condition["EDepCode"]=value;
			}
		}

		public string SPartCode
		{
			get {
					return "";
			}
			set {
				__condition["SPartCode"]=value;
			}
		}

		public string EPartCode
		{
			get {
					return "";
			}
			set {
				__condition["EPartCode"]=value;
			}
		}

		public string SWcCode
		{
			get {
					return "";
			}
			set {
				__condition["SWcCode"]=value;
			}
		}

		/// <summary>
		/// 终止工作中心
		/// </summary>
		public string EWcCode
		{
			get {
					return "";
			}
			set {
				__condition["EWcCode"]=value;
			}
		}

		/// <summary>
		/// 要求完工日期起始
		/// </summary>
		public string SDueDate
		{
			get {
					DateTime date = Convert.ToDateTime(__condition["SDueDate"]);
                    return date.ToShortDateString();
			}
            set
            {
                // Same rule as SDate: rejected text is ignored, and empty text falls back to the
                // minimum date.
                if (!Utils.IsDateTimeString(value)) 
						return;

				if (!Equals(value, ""))

						__condition["SDueDate"]=Convert.ToDateTime(value);
				else

						__condition["SDueDate"] = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
				
			}
		}

		/// <summary>
		/// 要求完工日期终止
		/// </summary>
		public string EDueDate
		{
			get {
					DateTime date = Convert.ToDateTime(__condition["EDueDate"]);
                    return date.ToShortDateString();
			}
            set
            {
                // Same rule as EDate: empty text falls back to the maximum date.
                if (!Utils.IsDateTimeString(value)) 
						return;
				if (!Equals(value, ""))

						__condition["EDueDate"]=Convert.ToDateTime(value);
				else

						__condition["EDueDate"] = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
				
			}
		}

		public string SMoType
		{
			get {
					return "";
			}
			set {
				__condition["SMoType"]=value;
			}
		}

		public string EMoType
		{
			get {
					return "";
			}
			set {
				__condition["EMoType"]=value;
			}
		}

		/// <summary>
		/// 起始单据号
		/// </summary>
		public String SDocCode
		{
			get {
					return "";
			}
			set {
				__condition["SDocCode"]=value;
			}
		}

		/// <summary>
		/// 终止单据号
		/// </summary>
		public String EDocCode
		{
			get {
					return "";
			}
			set {
				__condition["EDocCode"]=value;
			}
		}

		/// <summary>
		/// 单据起始日期
		/// </summary>
		public string SDocDate
		{
			get {
					DateTime date = Convert.ToDateTime(__condition["SDocDate"]);
                    return date.ToShortDateString();
			}
            set
            {
                // Rejected text keeps the previous start document date.
                if (!Utils.IsDateTimeString(value)) 
						return;

				if (!Equals(value, ""))

						__condition["SDocDate"]=Convert.ToDateTime(value);
				else

						__condition["SDocDate"] = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
				
			}
		}

		/// <summary>
		/// 单据终止日期
		/// </summary>
		public string EDocDate
		{
			get {
					DateTime date = Convert.ToDateTime(__condition["EDocDate"]);
                    return date.ToShortDateString();
			}
            set
            {
                // Rejected text keeps the previous end document date; empty text means the system
                // maximum.
                if (!Utils.IsDateTimeString(value)) 
						return;
				if (!Equals(value, ""))

						__condition["EDocDate"]=Convert.ToDateTime(value);
				else

						__condition["EDocDate"] = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
				
			}
		}

		/// <summary>
		/// 转换标识
		/// </summary>
		public string Type
		{
			get {
					// As with SoType, reading this clears any unreported batch result.
					__result = null;
					return _GetDisplayValue((EnumTransformTypeSelection)Convert.ToInt32(__condition["Type"]));
			}
			set {
				if (Equals(value, ""))
				{
					__condition["Type"]=0;
				}
                else
                {
					int intvalue = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumTransformTypeSelection,value);
					// Convert.ToByte throws OverflowException if the mapped value lies outside 0
					// to 255.
					__condition["Type"]=Convert.ToByte(intvalue);
				}
				
			}
		}

		public string SOpReasonCode
		{
			get {
					return "";
			}
			set {
				__condition["SOpReasonCode"]=value;
			}
		}

		public string EOpReasonCode
		{
			get {
					return "";
			}
			set {
				__condition["EOpReasonCode"]=value;
			}
		}

		#endregion

		#region override
		protected override bool _ApplyProcessXmlSchema(out string schemaName)
        {
			// Clears the old result and resets all filters, so every run starts from defaults; the
			// schema name "Null" is passed back to the base class.
			__result = null;
			schemaName = "Null";
			__getdefaultcondition();
			return true;
        }

        public override void Process()
        {
			// The filled table and this instance, as context, go to the batch save. The returned
			// result waits for GetCheckError.
			__result = SFExecutor.BFWorkHrNoteBatch_BatchSaveWorkHrNote(__condition,this as IContextContainer);
        }

        public override void GetCheckError(out object[] error, out CResource errorDesc)
        {
			// With no pending result, both outputs are null and no error is shown.
			if (__result == null)
            {
                error = null;
				errorDesc = null;
				return;
			}
			error = new object[1];
			// The batch result's Output is the single error item, shown with resource text
			// U8.SFC.1014119. Clearing __result afterwards makes a second call report nothing.
			error[0] = __result.Output();
			errorDesc = CResource.CreateResource("U8.SFC.1014119");
			__result = null;
		}

		protected override EnumDPInfoShowType _CheckErrorShowType
        {
            // Errors are shown as one batch detail view.
            get { return EnumDPInfoShowType.OneBatchDetail; }
        }
        #endregion
	}
}
