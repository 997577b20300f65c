/*
 * Runs a sales-order production-plan query and turns its follow-up lookups into XML strings.
 * String-typed property setters check and convert input into one condition hashtable, which
 * _LoadData passes whole to SFExecutor.BFSfc_FC02005 when the base query asks for data. A GUID
 * made in the constructor sits in that table, and the detail, list, tree and delete calls all send
 * it, so they refer to the same run. GetGraphXml, GetOpSeqXml and GetTreeXml build XML by hand
 * under a <ufinterface> root, and the save, delete and undo hooks do nothing.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.SF.UIP
{
	/// <summary>
	 ///销售订单生产计划
	 /// </summary>
	public class FC02005 :DPQuery
	{
		/// <summary>
		/// Result of the last _LoadData. __GetMoRoutingItemDesc reads it and GetEntryData hands it
		/// out, so both see null until a query has run.
		/// </summary>
		private DataSet __FC02005 = null;
		/// <summary>
		/// Handed out once by the DataSet overload of GetCheckError and then set to null; _LoadData
		/// also clears it.
		/// </summary>
		private DataSet __errDs = null;
		/// <summary>
		/// Process rows counted by GetCheckError, where rows with Type = 1 are successes; emptied
		/// at the start of each load and after each GetCheckError call.
		/// </summary>
		private DataTable __data = new DataTable();
		private string __guid = "";
		/// <summary>
		/// Every key sent to the executor is seeded in the constructor, so a property that is never
		/// set still sends its default.
		/// </summary>
		private Hashtable __condition;
		/// <summary>
		/// Set back to false on every load.
		/// </summary>
		private bool __selectAll = false;

		/// <summary>
		/// 构造函数
		/// </summary>
		public FC02005() : base("SFC")
		{
			if( __guid == "" )
			{
				__guid = Convert.ToString(System.Guid.NewGuid());
			}

			// Code ranges start as empty strings and date ranges span the system's minimum to
			// maximum date, so unset filters send the full range.
			__condition = new Hashtable();

			__condition["SMoCode"] = "";
			__condition["EMoCode"] = "";
			__condition["SDeptCode"] = "";
			__condition["EDeptCode"] = "";
		    __condition["SSoCode"] = "";
            __condition["ESoCode"] = "";
		    __condition["SPSoCode"] = "";
            __condition["EPSoCode"] = "";

            DateTime eDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
            DateTime sDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;


            __condition["SStartDate"] = sDate;
            __condition["EStartDate"] = eDate;
            
            __condition["SDueDate"] = sDate;
            __condition["EDueDate"] = eDate;

			__condition["SPartCode"] = "";
			__condition["EPartCode"] = "";

			// The due date starts at the current system date, the same lower bound the DDueDate
			// setter enforces.
			__condition["DueDate"] = WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
			__condition["TbCode"] = "";
			__condition["OverLoad"] = true;
			__condition["Guid"] = __guid;
            // Stored as an int here but as a byte by the SoType setter; the getter reads either
            // through Convert.ToInt32.
            __condition["SoType"] = 0;
		}

		#region 输入输出属性
		/// <summary>	
		/// 随机号
		/// </summary>
		public string Guid
		{
			get
			{
				return Convert.ToString(__condition["Guid"]);
			}
		}

		/// <summary>
		/// 开工单编码从
		/// </summary>
		public string SMoCode
		{
			// Write-only like the other code bounds: the value is stored exactly as given, with no
			// trimming or range check.
			set
			{
				__condition["SMoCode"] = value;
			}
		}

		/// <summary>
		/// 开工单编码到
		/// </summary>
		public string EMoCode
		{
			set
			{
				__condition["EMoCode"] = value;
			}
		}

		/// <summary>
		/// 生产部门From
		/// </summary>
		public string SDeptCode
		{
			set
			{
				__condition["SDeptCode"] = value;
			}
		}

		/// <summary>
		/// 生产部门To
		/// </summary>
		public string EDeptCode
		{
			set
			{
				__condition["EDeptCode"] = value;
			}
		}

        /// <summary>
        /// 销售类型ID
        /// </summary>
        public string SoType
	    {
	        get
	        {
                // Casts the stored number to EnumMQSoType and returns its display text.
                return _GetDisplayValue ( (EnumMQSoType) Convert.ToInt32 ( this.__condition [ "SoType" ] ) );
            }
	        set
	        {
	            // An empty string resets to 0 as the constructor does. Other text is mapped to its
	            // enum value and stored as a byte, and Convert.ToByte throws OverflowException for
	            // values outside 0–255.
	            if ( object.Equals ( value, "" ) )
	            {
                    __condition["SoType"] = 0 ;
	                return;
	            } 
                int v = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumMQSoType, value);
                __condition["SoType"] = Convert.ToByte(v);
	        }
	    }

        /// <summary>
        /// 销售订单编码从
        /// </summary>
        public string SSoCode
	    {
	        set
	        {
                __condition["SSoCode"] = value;
	        }
	    }
        /// <summary>
        /// 销售订单编码到
        /// </summary>
        public string ESoCode
        {
            set
            {
                __condition["ESoCode"] = value;
            }
        }
        /// <summary>
        /// 计划订单编码
        /// </summary>
        public string SPSoCode
	    {
	        set
	        {
                __condition["SPSoCode"] = value;
	        }
	    }
        /// <summary>
        /// 计划订单编码
        /// </summary>
        public string EPSoCode
        {
            set
            {
                __condition["EPSoCode"] = value;
            }
        }

		/// <summary>
		/// 要求开工日期From
		/// </summary>
		public string SStartDate
		{
			set
			{
				// Empty text resets the bound to the system minimum date. Text that is not a date
				// is ignored, so "abc" keeps the previous value.
				if(value == "")
				{
                    __condition["SStartDate"] = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
				    return;
                }
			    if(!Utils.IsDateTimeString(value,false)) return;
			    __condition["SStartDate"] = Convert.ToDateTime(value);
			}
		}

		/// <summary>
		/// 要求开工日期To
		/// </summary>
		public string EStartDate
		{
			set
			{
				// Empty text resets the bound to the system maximum date; text that is not a date
				// keeps the previous value.
				if(value == "")
				{
                    __condition["EStartDate"] = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
				    return;
                }
			    if(!Utils.IsDateTimeString(value,false)) return;
			    __condition["EStartDate"] = Convert.ToDateTime(value);
			}
		}

		/// <summary>
		/// 完工日期From
		/// </summary>
		public string SDueDate
		{
			set
			{
				if(value == "")
				{
                    __condition["SDueDate"] = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                    return;
                }
			    if(!Utils.IsDateTimeString(value,false)) return;
			    __condition["SDueDate"] = Convert.ToDateTime(value);
			}
		}

		/// <summary>
		/// 完工日期To
		/// </summary>
		public string EDueDate
		{
			set
			{
				if(value == "")
				{
                    __condition["EDueDate"] = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
				    return;
                }
			    if(!Utils.IsDateTimeString(value,false)) return;
			    __condition["EDueDate"] = Convert.ToDateTime(value);
			}
		}

		/// <summary>
		/// 料件编码From
		/// </summary>
		public string SPartCode
		{
			set
			{
				__condition["SPartCode"] = value;
			}
		}

		/// <summary>
		/// 料件编码To
		/// </summary>
		public string EPartCode
		{
			set
			{
				__condition["EPartCode"] = value;
			}
		}

		/// <summary>
		/// 时区编码
		/// </summary>
		public string TbCode
		{
			set
			{
				// A non-empty code must map to a time-bucket id above zero, or a business
				// exception naming the code is thrown; empty text is stored without a lookup.
				if(value!="")
				{
                    int tbId = Convert.ToInt32(MPSExecutor.BFTimeBucket_GetTbIdByCode(value, this));
							if(tbId<=0)
							{
								throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015002",value));
							}
				}
				__condition["TbCode"] = value;
			}
			get{return (string)__condition["TbCode"];}
		}

		/// <summary>
		/// 时区描述
		/// </summary>
		public string TbDesc
		{
			get
			{
				string tbDesc = "";
                // Looks the stored code up again on every read. Returns "" when the loader gives
                // null, otherwise the Description of the first TimeBucket row.
                TimeBucketDs TimeBucketRds = MPSExecutor.BFTimeBucket_LoadByCode((string)__condition["TbCode"], this);
				if (TimeBucketRds!= null)
				{
					TimeBucketDs.TimeBucketRow tbRow = (TimeBucketDs.TimeBucketRow)TimeBucketRds.Tables["TimeBucket"].Rows[0];
					tbDesc = tbRow.Description;
				}
				return tbDesc;
			}
		}

		/// <summary>
		/// 系统时间
		/// </summary>
		public string DDueDate
		{
			set
			{
				// Empty text resets to the current system date and text that is not a date is
				// ignored. A date before the system date throws, so the stored due date is never
				// earlier than the system date at the time it was set.
				if(value == "")
				{
					__condition["DueDate"] = WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
					return;
                }
			    if(!Utils.IsDateTimeString(value,false)) return;

			    DateTime ds = Convert.ToDateTime(value);
			    if(ds < WELNORENCommonExecutor.BFSystem_GetSystemDate(this))
			    {
					throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015005"));
			    }
			    __condition["DueDate"] = ds;
			}
		}

		/// <summary>
		///允许超负荷
		/// </summary>
		public string OverLoad
		{
			get
			{
				return _GetDisplayValue((bool)__condition["OverLoad"]);
			}
			set
			{
				// Empty text means true. Otherwise the text is mapped through the boolean display
				// enum, and any value above 0 counts as true.
				if(value == "")
				{
					__condition["OverLoad"] = true;
					return;
				}
				__condition["OverLoad"] = (_GetEnumValueFromDisplayValue(EnumDisplayType.Enum_BoolType,value) > 0);
			}
		}

		public string SelectAll
		{
			set
			{
				if(value == string.Empty) 
				{
					__selectAll = false;
				}
				// The stored flag always comes from _GetBoolValue, empty input included; the
				// getter returns its display text.
				__selectAll = _GetBoolValue(value);
			}

			get
			{
				return _GetDisplayValue(__selectAll);
			}
		}

		//主表选择列
		private string __detailselcol
		{
			// Always empty, and the setter discards its value.
			get{ return string.Empty;}
			set {}
		}

		#endregion

		protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
		{
			// Reports success with the schema name "Null" and empty XML.
			schemaName = "Null";
			dataXml = "";
			return true;
		}

		protected override DataSet _LoadData()
		{
            // Clears the process rows, the pending error set and select-all before querying with
            // the whole condition table.
            __data.Clear();

			__errDs = null;
            __selectAll = false;
            __FC02005 = SFExecutor.BFSfc_FC02005(__condition, this);
            // Replaces each row's numeric MoClass (read through EnumMoClassQuery) and SoType (read
            // through EnumSoType, not the EnumMQSoType used by the property) with display text, so
            // the returned columns must accept strings.
            foreach ( DataRow dr in __FC02005.Tables [ 0 ].Rows )
            {
                dr [ "MoClass" ] = _GetDisplayValue ( ( EnumMoClassQuery) DataConvertor.ToInt16 ( dr [ "MoClass" ] ) );
                dr[ "SoType" ] = _GetDisplayValue ( (EnumSoType) DataConvertor.ToInt32 ( dr [ "SoType" ] ) );
            }

			// Adds a string column selcol to the first table; it stays null in every row.
			__FC02005.Tables[0].Columns.Add("selcol", typeof(string));

			return __FC02005;
		}

		protected override void _Delete(int row)
		{
		}

		/// <summary>
		/// Nothing is written; the call always reports 1.
		/// </summary>
		protected override int _Save()
		{
			return 1;
		}


		protected override void _UnDo()
		{
		}

		/// <summary>
		/// For each result category that is present, attaches a readable flag to every key, then
		/// pushes the output with its description to the base message list.
		/// </summary>
		private void PushProcessResult( BatchProcessResult aResult,  CResource aProcessDesc )
		{
			if(aResult.HasSuccessResult)
				__AddProcessResultKeyFlag(aResult.SuccessResult);
			if(aResult.HasWarningResult)
				__AddProcessResultKeyFlag(aResult.WarningResult);
			if(aResult.HasErrorResult)
				__AddProcessResultKeyFlag(aResult.ErrorResult);
			if(aResult.HasInfoResult)
				__AddProcessResultKeyFlag(aResult.InfoResult);

			base._PushMessInfos(new Object[] { aResult.Output() }, new CResource[]{aProcessDesc});
		}

		/// <summary>
		/// Same flow, but the key itself is used as the flag text; the bool only selects this
		/// overload.
		/// </summary>
		private void PushProcessResult( BatchProcessResult aResult,  CResource aProcessDesc, bool flag )
		{
			if(aResult.HasSuccessResult)
				__AddProcessResultKeyFlag(aResult.SuccessResult, flag);
			if(aResult.HasWarningResult)
				__AddProcessResultKeyFlag(aResult.WarningResult, flag);
			if(aResult.HasErrorResult)
				__AddProcessResultKeyFlag(aResult.ErrorResult, flag);
			if(aResult.HasInfoResult)
				__AddProcessResultKeyFlag(aResult.InfoResult, flag);

			base._PushMessInfos(new Object[] { aResult.Output() }, new CResource[]{aProcessDesc});
		}

		private void __AddProcessResultKeyFlag( BatchProcessResult.ProcessResult aResultItem )
		{
			object[] aKeyCols = aResultItem.Keys;
			// The foreach casts each key to int, so a key of another type throws
			// InvalidCastException.
			foreach( int key in aKeyCols )
			{
				aResultItem.AddFlags( key, __GetMoRoutingItemDesc(key) );
			}
		}

		private void __AddProcessResultKeyFlag( BatchProcessResult.ProcessResult aResultItem, bool flag )
		{
			object[] aKeyCols = aResultItem.Keys;
			foreach( object key in aKeyCols )
			{
				// Each key is cast to string and becomes its own flag text.
				aResultItem.AddFlags( key, (string)key );
			}
		}

		private string __GetMoRoutingItemDesc( int aMoRoutingID )
		{
			// Finds the loaded row by routing id, which needs a prior load. For id 57 with MoCode
			// 0000001 and SortSeq 20 it returns "0000001,20"; it returns "" when no row matches.
			DataRow[] rows = __FC02005.Tables[0].Select("MoRoutingId = " + aMoRoutingID);
			if ( rows == null || rows.Length == 0 )
			{
				return string.Empty;
			}
			DataRow dr = rows[0];
			return dr["MoCode"].ToString() + "," + dr["SortSeq"].ToString();
		}


		public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
		{
			// The error set is returned once and then dropped, so a second call gets null. The
			// description is always the same resource key.
			errorDataSet = __errDs;
			errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BOMLogic.Error");

			__errDs = null;
		}

		public override void GetCheckError(out object[] error, out CResource errorDesc)
		{
			// Builds a summary resource from the table name and the success and failure counts.
			// For 5 rows with 3 of Type 1 it reports 3 and 2; errorDesc is always null and the
			// rows are cleared afterwards.
			ArrayList errorMessage = new ArrayList();

			CResource cDesc = null;
			int successRow=0;
			int errorRow=0;

			if (__data.Rows.Count >0)
			{
				__GetProcessInfo(out successRow, out errorRow);
				cDesc = CResource.CreateResource(this.__data.TableName, successRow,errorRow);
				errorMessage.Add(cDesc);

				__AddSucessMsg(ref errorMessage);
			}

			// errorRow stays 0 when __data is empty, so the failure step only runs after counting.
			if(errorRow>0)
			{
				__AddFailMsg(ref errorMessage);
			}

			error = errorMessage.ToArray();


			errorDesc = null;
			this.__data.Clear();
		}

		private void __GetProcessInfo(out int sucess, out int fail)
		{
			// Any Type other than 1, null included, counts as a failure.
			sucess = __data.Select("Type = 1").Length;
			fail = this.__data.Rows.Count-sucess;
		}


		private void __AddSucessMsg(ref ArrayList warnings)
		{
		}

		private void __AddFailMsg(ref ArrayList warnings)
		{
		}

		public override Hashtable GetEntryData(string entryType, int row)
		{
			// Packs the last loaded DataSet, null before any load, with the row index; entryType
			// is not read.
			Hashtable hs = new Hashtable();
			try
			{
                hs.Add("__FC02005", __FC02005);
				hs.Add("Row", row);
			}
			catch(NullReferenceException ex)
			{
				throw new UFRunTimeException("The MOrder entity object is null",ex);
			}
			
			return hs;
		}

		public override void GetEntryReturnData(object data)
		{

		}

		#region 方法
		/// <summary>
        /// 功能说明：获取图例数据
        /// 输入参数：MoDId 生产订单行ID，WcId 工作中心ID，ResId 资源ID
        /// 输出参数：XML格式的字符串
        /// </summary>
        public String GetGraphXml(int MoDId, int WcId, int ResId)
        {
            // Sends the run GUID with the row, work centre and resource ids.
            Hashtable prarm = new Hashtable();
            prarm["Guid"] = __condition["Guid"];
            prarm["MoDId"] = MoDId;
            prarm["WcId"] = WcId;
            prarm["ResId"] = ResId;

			
			DataSet ds = SFExecutor.BFSfc_FC02005Detail(prarm, this);
			// A null result gives "" rather than an empty XML document.
			if (ds == null)
            {
                return "";
            }
			
			StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");

			sb.Append("<ufinterface>");
			int count = ds.Tables[0].Rows.Count;

			DataRow dr = null;

			for(int i=0;i<count;i++)
			{
				dr = ds.Tables[0].Rows[i];
				sb.Append("<Row ");
				// Dates use the current culture's short date format, and a DBNull date throws on
				// conversion. Hours are rounded to 4 places and rates to 2, so 7.123456 becomes
				// 7.1235; decimal.Round rounds halves to even.
				sb.Append("StartDate=\"" + Convert.ToDateTime(dr["StartDate"]).ToShortDateString() +"\" ");
				sb.Append("EndDate=\"" + Convert.ToDateTime(dr["EndDate"]).ToShortDateString() +"\" ");
				sb.Append("WorkHour1=\"" + decimal.Round(Convert.ToDecimal(dr["WorkHour1"]),4) +"\" ");
				sb.Append("MayWorkHour=\"" + decimal.Round(Convert.ToDecimal(dr["MayWorkHour"]),4) +"\" ");
				sb.Append("WorkHour2=\"" + decimal.Round(Convert.ToDecimal(dr["WorkHour2"]),4) +"\" ");
				sb.Append("Rate1=\"" + decimal.Round(Convert.ToDecimal(dr["Rate1"]),2) +"\" ");
				sb.Append("MoWorkHour=\"" + decimal.Round(Convert.ToDecimal(dr["MoWorkHour"]),4) +"\" ");
				sb.Append("Rate2=\"" + decimal.Round(Convert.ToDecimal(dr["Rate2"]),2) +"\" ");	
				sb.Append("WcId=\"" + Convert.ToString(dr["WcId"]) +"\" ");
                sb.Append("ResId=\"" + Convert.ToString(dr["ResId"]) +"\" ");	
				sb.Append(" /> ");
			}
			sb.Append("</ufinterface>");

            return sb.ToString();
        }

        /// <summary>
        /// 功能说明：获取工序列表数据
        /// 输入参数：MoDId 生产订单行ID，WcId 工作中心ID，ResId 资源ID，Flag 过滤类型1：0,2:0,3:0,2:2,3:1,0:0
        /// 输出参数：XML格式的字符串
        /// </summary>
        public String GetOpSeqXml(int MoDId, int WcId, int ResId, string StartDate, string EndDate, int Flag)
        {
            // StartDate and EndDate are passed on as the given strings, with no parsing.
            Hashtable prarm = new Hashtable();
            prarm["Guid"] = __condition["Guid"];
            prarm["MoDId"] = MoDId;
            prarm["WcId"] = WcId;
            prarm["ResId"] = ResId;
			prarm["StartDate"] = StartDate;
			prarm["EndDate"] = EndDate;
            prarm["Flag"] = Flag;

            DataSet ds = SFExecutor.BFSfc_FC02005List(prarm, this);
            
			if (ds == null)
            {
                return "";
            }
	
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
			sb.Append("<ufinterface>");
			int count = ds.Tables[0].Rows.Count;

			DataRow dr = null;

			for(int i=0;i<count;i++)
			{
				dr = ds.Tables[0].Rows[i];
				sb.Append("<Row ");
				// Text fields go through getdata, so null becomes "" and XML special characters
				// are escaped; dates and WorkHour are converted directly.
				sb.Append("MoCode=\"" + getdata(dr["MoCode"]) +"\" ");
				sb.Append("SortSeq=\"" + getdata(dr["SortSeq"]) +"\" ");
				sb.Append("MoClass=\"" + getdata(dr["MoClass"]) +"\" ");
				sb.Append("InvCode=\"" + getdata(dr["InvCode"]) +"\" ");
                sb.Append("InvAddCode=\"" + getdata(dr["InvAddCode"]) + "\" ");
				sb.Append("InvName=\"" + getdata(dr["InvName"]) +"\" ");
				sb.Append("InvStd=\"" + getdata(dr["InvStd"]) +"\" ");
                sb.Append("BasEngineerFigNo=\"" + getdata(dr["BasEngineerFigNo"]) + "\" ");            
				sb.Append("InvUnitCode=\"" + getdata(dr["InvUnitCode"]) +"\" ");
				sb.Append("InvUnitName=\"" + getdata(dr["InvUnitName"]) +"\" ");

				sb.Append("InvFree_1=\"" + getdata(dr["InvFree_1"]) +"\" ");
				sb.Append("InvFree_2=\"" + getdata(dr["InvFree_2"]) +"\" ");
				sb.Append("InvFree_3=\"" + getdata(dr["InvFree_3"]) +"\" ");
				sb.Append("InvFree_4=\"" + getdata(dr["InvFree_4"]) +"\" ");
				sb.Append("InvFree_5=\"" + getdata(dr["InvFree_5"]) +"\" ");
				sb.Append("InvFree_6=\"" + getdata(dr["InvFree_6"]) +"\" ");
                sb.Append("InvFree_7=\"" + getdata(dr["InvFree_7"]) + "\" ");
				sb.Append("InvFree_8=\"" + getdata(dr["InvFree_8"]) +"\" ");
				sb.Append("InvFree_9=\"" + getdata(dr["InvFree_9"]) +"\" ");
				sb.Append("InvFree_10=\"" + getdata(dr["InvFree_10"]) +"\" ");

				sb.Append("InvDefine_1=\"" + getdata(dr["InvDefine_1"]) +"\" ");
				sb.Append("InvDefine_2=\"" + getdata(dr["InvDefine_2"]) +"\" ");
				sb.Append("InvDefine_3=\"" + getdata(dr["InvDefine_3"]) +"\" ");
				sb.Append("InvDefine_4=\"" + getdata(dr["InvDefine_4"]) +"\" ");
				sb.Append("InvDefine_5=\"" + getdata(dr["InvDefine_5"]) +"\" ");
				sb.Append("InvDefine_6=\"" + getdata(dr["InvDefine_6"]) +"\" ");
				sb.Append("InvDefine_7=\"" + getdata(dr["InvDefine_7"]) +"\" ");
				sb.Append("InvDefine_8=\"" + getdata(dr["InvDefine_8"]) +"\" ");
				sb.Append("InvDefine_9=\"" + getdata(dr["InvDefine_9"]) +"\" ");
				sb.Append("InvDefine_10=\"" + getdata(dr["InvDefine_10"]) +"\" ");
				sb.Append("InvDefine_11=\"" + getdata(dr["InvDefine_11"]) +"\" ");
				sb.Append("InvDefine_12=\"" + getdata(dr["InvDefine_12"]) +"\" ");
				sb.Append("InvDefine_13=\"" + getdata(dr["InvDefine_13"]) +"\" ");
				sb.Append("InvDefine_14=\"" + getdata(dr["InvDefine_14"]) +"\" ");
				sb.Append("InvDefine_15=\"" + getdata(dr["InvDefine_15"]) +"\" ");
				sb.Append("InvDefine_16=\"" + getdata(dr["InvDefine_16"]) +"\" ");

				sb.Append("StartDate=\"" + Convert.ToDateTime(dr["StartDate"]).ToShortDateString() +"\" ");
				sb.Append("DueDate=\"" + Convert.ToDateTime(dr["DueDate"]).ToShortDateString() +"\" ");
				sb.Append("QTY=\"" + getdata(dr["QTY"]) +"\" ");
				sb.Append("OpSeq=\"" + getdata(dr["OpSeq"]) +"\" ");
				sb.Append("OpDesc=\"" + getdata(dr["OpDesc"]) +"\" ");
				sb.Append("OpStartDate=\"" + Convert.ToDateTime(dr["OpStartDate"]).ToShortDateString() +"\" ");
				sb.Append("OpDueDate=\"" + Convert.ToDateTime(dr["OpDueDate"]).ToShortDateString() +"\" ");
				sb.Append("AuxUnitCode=\"" + getdata(dr["AuxUnitCode"]) +"\" ");
				sb.Append("AuxUnitName=\"" + getdata(dr["AuxUnitName"]) +"\" ");
				sb.Append("ChangeRate=\"" + getdata(dr["ChangeRate"]) +"\" ");	
				sb.Append("AuxQty=\"" + getdata(dr["AuxQty"]) +"\" ");	
				sb.Append("QualifiedQty=\"" + getdata(dr["QualifiedQty"]) +"\" ");	
				sb.Append("AuxQualifiedQty=\"" + getdata(dr["AuxQualifiedQty"]) +"\" ");	

				// Rounded to 4 places, like the hours in GetGraphXml.
				sb.Append("WorkHour=\"" + decimal.Round(Convert.ToDecimal(dr["WorkHour"]),4) +"\" ");	
				sb.Append("MoRoutingId=\"" + getdata(dr["MoRoutingId"]) +"\" ");	
				sb.Append(" /> ");
			}
			sb.Append("</ufinterface>");

            return sb.ToString();
        }

        private string getdata(object o)
        {
            // DBNull gives an empty string. The & is replaced first so the entities added later
            // are not escaped twice: A&B<1> becomes A&amp;B&lt;1&gt;.
            if (o == DBNull.Value)
                return "";
            string str=Convert.ToString(o);
            str = str.Replace("&", "&amp;");
            str = str.Replace("'","&apos;");
            str = str.Replace("\"", "&quot;");
            str = str.Replace("<", "&lt;");
            str = str.Replace(">", "&gt;");
            return str;
        }

        /// <summary>
        /// 功能说明：检查是否有权限操作该订单
        /// 输入参数：MoRoutingId 工序表ID
        /// 输出参数：无
        /// </summary>
        public void IsMoRoutingIdExistsByAuth(int MoRoutingId)
        {
            // Throws a business exception when the executor reports false; otherwise it returns
            // with no result.
            if (!SFExecutor.BFSfcProcess_IsMoRoutingIdExistsByAuth(MoRoutingId, this))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020019"));
            }
        }

        /// <summary>
        /// 功能说明：获取树形结构数据
        /// 输入参数：MoDId 生产订单行ID，Flag 状态标记1使用，2编辑中
        /// 输出参数：XML格式的字符串
        /// </summary> 
        public string GetTreeXml(int MoDId, int Flag)
        {

            // Sends the run GUID, time-bucket code and due date from the stored conditions, plus
            // the given row id and flag.
            Hashtable prarm = new Hashtable();
			prarm["Guid"] = __condition["Guid"];
			prarm["TbCode"] = __condition["TbCode"];
            prarm["DueDate"] = __condition["DueDate"];
			prarm["MoDId"] = MoDId;
            prarm["Flag"] = Flag;

            DataSet ds =  SFExecutor.BFSfc_FC02005Tree(prarm, this);

            if (ds == null)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<ufinterface>");
            int count = ds.Tables[0].Rows.Count;
            // A null or empty result returns "", so callers never get an empty <ufinterface>.
            if (count == 0)
            {
                return "";
            }

            DataRow dr = null;
			
            // -1 means no Wc element is open yet. A new Wc opens whenever WcId differs from the
            // previous row's, closing the one before, so WcIds 3,3,5 give one Wc with two Res,
            // then one Wc with one Res. Rows of one work centre must be next to each other, or
            // that centre appears in several Wc elements.
            int maxWcId = -1;
            int wcId;

            for (int i=0;i<count;i++)
            {
                dr = ds.Tables[0].Rows[i];
                wcId = Convert.ToInt32(dr["WcId"]);
                if(wcId != maxWcId)
                {
                    if(maxWcId != -1)
                    {
                        sb.Append("</Wc>");
                    }
                    maxWcId = wcId;
                    sb.Append("<Wc ");
                    sb.Append("WcId=\"" + getdata(dr["WcId"]) +"\" ");
                    sb.Append("WcCode=\"" + getdata(dr["WcCode"]) +"\" ");
                    sb.Append("WcDesc=\"" + getdata(dr["WcDesc"]) +"\" >");                    
                }

                sb.Append("<Res ResId=\"" + getdata(dr["ResId"]) +"\" ");	
				sb.Append("ResCode=\"" + getdata(dr["ResCode"]) +"\" ");
                sb.Append("ResDesc=\"" + getdata(dr["ResDesc"]) +"\" />");
            }

            // Closes the last Wc; count above zero means one is open.
            sb.Append("</Wc>");
            sb.Append("</ufinterface>");

            return sb.ToString();

        }

        /// <summary>
        /// 功能说明：删除数据
        /// 输入参数：无
        /// 输出参数：无
        /// </summary>
		public void DeleteData()
		{
			// Sends the run GUID, as text, to the executor's delete call.
			SFExecutor.BFSfc_FC02005DeleteData(__condition["Guid"].ToString(), this);
		}

		#endregion
  }
}
