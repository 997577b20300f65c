/*
 * Drives the production-order scheduling query screen. String setters fill one Hashtable of filter
 * conditions, and _LoadData sends that table to SFExecutor.BFSfc_GetMoRoutingDetails4Shift. It
 * then adds display text to the returned routing-detail rows. GetEntryData turns one chosen grid
 * row into the data handed to the next screen. The constructor gives every condition key a
 * default, so the query gets a full set even when no setter runs. GetEntryData needs _LoadData to
 * have filled __ds first, because GetMoRoutingDs reads the routing, detail and part ids and the
 * quantity from that DataSet before it loads the full routing entity and its order data.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
namespace SelsaRo.U8.SF.UIP
{
	/// <summary>
	/// 生产订单排产
	/// </summary>
	public class FC03006 : DPQuery
	{
        /// <summary>
        /// 查询数据
        /// </summary>
        DataSet __ds;

        /// <summary>
        /// 查询条件
        /// </summary>
        Hashtable __condition;

        /// <summary>
        /// 选择的
        /// </summary>
        private MoRouting __moRouting;

        /// <summary>
        /// 排产单
        /// </summary>
        DataSet __orderdata;

        /// <summary>
        /// 全选
        /// </summary>
        private bool __selectAll;

        /// <summary>
        /// 排产业务对象实例
        /// </summary>
        public FC03006()
            : base("SFC")
        {
            // Every key the query reads is seeded here, and the setters below only overwrite
            // entries, so a field the user never touches keeps its default. Only the standard
            // class flag starts at 1 (MoClassStd), while MoClass, MoClassNonStd and MoClassRept
            // start at 0, and IsClosed starts at 0.
            __condition = new Hashtable();
            __condition["MoClass"] = 0;
            __condition["MoClassStd"] = 1;
            __condition["MoClassNonStd"] = 0;
            __condition["MoClassRept"] = 0;

            __condition["IsClosed"] = 0;

            __condition["SMoCode"] = "";
            __condition["EMoCode"] = "";

            __condition["SMoSeq"] = 0;
            __condition["EMoSeq"] = 0;

            __condition["SMoTypeCode"] = "";
            __condition["EMoTypeCode"] = "";

            __condition["SReasonCode"] = "";
            __condition["EReasonCode"] = "";

            __condition["SoType"] = 0;
            __condition["SDeptCode"] = "";
            __condition["EDeptCode"] = "";

            __condition["SWcCode"] = "";
            __condition["EWcCode"] = "";

            __condition["SSoCode"] = "";
            __condition["ESoCode"] = "";

            __condition["SPSoCode"] = "";
            __condition["EPSoCode"] = "";

            // Both the planned-start and the due-date ranges default to the span from the system's
            // minimum date to its maximum date. The date setters fall back to these same bounds
            // when given an empty string.
            System.DateTime endDate = SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
            System.DateTime startDate = SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
            __condition["SStartDate"] = startDate;
            __condition["EStartDate"] = endDate;

            __condition["SDueDate"] = startDate;
            __condition["EDueDate"] = endDate;

            __condition["SPartCode"] = "";
            __condition["EPartCode"] = "";

            __condition["SCustCode"] = "";
            __condition["ECustCode"] = "";

            // Both dispatch options start at 1, the same value their setters store for the text
            // "1".
            __condition["Dispatched"] = 1;
            __condition["Dispatching"] = 1;
        }

        /// <summary>
        /// 生产类型
        /// </summary>
        [Obsolete()]        
        public string MoClass
        {
            get 
            {
                // Reads the stored integer back as EnumMoClassQuery display text. Convert.ToInt32
                // accepts both the int stored by the constructor and the enum value stored by the
                // setter.
                return _GetDisplayValue((EnumMoClassQuery)Convert.ToInt32(__condition["MoClass"]));
            }
            set
            {
                // An empty display value sets the class filter to 0. Any other text is mapped back
                // to its EnumMoClassQuery number through _GetEnumValueFromDisplayValue.
                if (value == "")
                {
                    __condition["MoClass"] = 0;
                }
                else
                {
                    __condition["MoClass"] = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumMoClassQuery, value);
                }
            }
        }

        /// <summary>
        /// 标准类型生产
        /// </summary>
        public string MoClassStd
        {
            set
            {
                // Same mapping as MoClass. Each of the three class flags is its own key, holding
                // the enum value of its display text, or 0 when the text is empty.
                if (value == "")
                {
                    __condition["MoClassStd"] = 0;
                }
                else
                {
                    __condition["MoClassStd"] = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumMoClassQuery, value);
                }
            }

        }

        /// <summary>
        /// 非标准类型生产
        /// </summary>
        public string MoClassNonStd
        {
            set
            {
                if (value == "")
                {
                    __condition["MoClassNonStd"] = 0;
                }
                else
                {
                    __condition["MoClassNonStd"] = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumMoClassQuery, value);
                }
            }

        }

        /// <summary>
        /// 返修类型生产
        /// </summary>
        public string MoClassRept
        {
            set
            {
                if (value == "")
                {
                    __condition["MoClassRept"] = 0;
                }
                else
                {
                    __condition["MoClassRept"] = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumMoClassQuery, value);
                }
            }
        }

        /// <summary>
        /// 是否结案
        /// </summary>
        public string IsClosed
        {
            set
            {
                // An empty value stores the boolean false. Any other text stores 4 when its
                // Enum_BoolType value is positive and 0 otherwise, so a display text mapping to 1
                // stores 4.
                if (value == "")
                {
                    __condition["IsClosed"] = false;
                }
                else
                {
                    __condition["IsClosed"] = _GetEnumValueFromDisplayValue(EnumDisplayType.Enum_BoolType, value) > 0 ? 4 : 0;
                }
            }
        }

        /// <summary>
        /// 生产订单起编码
        /// </summary>
        public string SMoCode
        {
            set
            {
                // Code range bounds are stored exactly as given. An empty string stays an empty
                // string, matching the constructor default.
                __condition["SMoCode"] = value;
            }
        }

        /// <summary>
        /// 生产终编码
        /// </summary>
        public string EMoCode
        {
            set
            {
                __condition["EMoCode"] = value;
            }
        }

        
        /// <summary>
        /// 部门起编码
        /// </summary>
        public string SDeptCode
        {
            set
            {
                __condition["SDeptCode"] = value;
            }
        }
        /// <summary>
        ///　部门终编码
        /// </summary>
        public string EDeptCode
        {
            set
            {
                __condition["EDeptCode"] = value;
            }
        }

        /// <summary>
        /// 工作中心起编码
        /// </summary>
        public string SWcCode
        {
            set
            {
                __condition["SWcCode"] = value;
            }
        }
        /// <summary>
        ///　工作中心终编码
        /// </summary>
        public string EWcCode
        {
            set
            {
                __condition["EWcCode"] = value;
            }
        }
        /// <summary>
        /// 销售订单类型
        /// </summary>
        public string SoType
        {
            set
            {
                // Empty sets the sales-order type to 0. Otherwise the EnumMQSoType value is stored
                // as a byte, and Convert.ToByte throws OverflowException if that value lies
                // outside 0 to 255.
                if (System.Object.Equals(value, ""))
                {
                    __condition["SoType"] = 0;
                }
                else
                {
                    int v = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumMQSoType, value);
                    __condition["SoType"] = System.Convert.ToByte(v);
                }
            }
        }
        /// <summary>
        /// 销售订单起编码
        /// </summary>
        public string SSoCode
        {
            set
            {
                __condition["SSoCode"] = value;
            }
        }

        /// <summary>
        ///　销售订单终编码
        /// </summary>
        public string ESoCode
        {
            set
            {
                __condition["ESoCode"] = value;
            }
        }
        /// <summary>
        /// 项目订单起编码
        /// </summary>
        public string SPSoCode
        {
            set
            {
                __condition["SPSoCode"] = value;
            }
        }

        /// <summary>
        ///　项目订单终编码
        /// </summary>
        public string EPSoCode
        {
            set
            {
                __condition["EPSoCode"] = value;
            }
        }
        /// <summary>
        /// 计划开工起日期
        /// </summary>
        public string SStartDate
        {
            set
            {
                // Empty resets the bound to MinSystemDate. Text that Utils.IsDateTimeString
                // rejects is ignored and the bound stored before is kept, so an unparsable value
                // set after a valid one leaves the valid one in place.
                if (value == "")
                {
                    __condition["SStartDate"] = SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                }
                else if (Utils.IsDateTimeString(value, false) == false)
                {
                    return;
                }
                else
                {
                    __condition["SStartDate"] = System.Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// 计划开工终日期
        /// </summary>
        public string EStartDate
        {
            set
            {
                // Mirrors SStartDate but falls back to MaxSystemDate, which puts an empty end
                // bound at the top of the range.
                if (value == "")
                {
                    __condition["EStartDate"] = SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
                }
                else if (Utils.IsDateTimeString(value, false) == false)
                {
                    return;
                }
                else
                {
                    __condition["EStartDate"] = System.Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// 要求完工起日期
        /// </summary>
        public string SDueDate
        {
            set
            {
                // The due-date bounds follow the same rules: empty gives MinSystemDate here and
                // MaxSystemDate for EDueDate, and unparsable text leaves the old value untouched.
                if (value == "")
                {
                    __condition["SDueDate"] = SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                }
                else if (Utils.IsDateTimeString(value, false) == false)
                {
                    return;
                }
                else
                {
                    __condition["SDueDate"] = System.Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// 要求完工终日期
        /// </summary>
        public string EDueDate
        {
            set
            {
                if (value == "")
                {
                    __condition["EDueDate"] = SelsaRo.U8.WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
                }
                else if (Utils.IsDateTimeString(value, false) == false)
                {
                    return;
                }
                else
                {
                    __condition["EDueDate"] = System.Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// 物料起编码
        /// </summary>
        public string SPartCode
        {
            set
            {
                __condition["SPartCode"] = value;
            }
        }

        /// <summary>
        /// 物料终编码
        /// </summary>
        public string EPartCode
        {
            set
            {
                __condition["EPartCode"] = value;
            }
        }

        /// <summary>
        /// 客户起编码
        /// </summary>
        public string SCustCode
        {
            set
            {
                __condition["SCustCode"] = value;
            }
        }

        /// <summary>
        /// 客户终编码
        /// </summary>
        public string ECustCode
        {
            set
            {
                __condition["ECustCode"] = value;
            }
        }
        /// <summary>
        /// 生产订单类别起编码
        /// </summary>
        public string SMoTypeCode
        {
            set
            {
                __condition["SMoTypeCode"] = value;
            }
        }

        /// <summary>
        /// 生产订单类别终编码
        /// </summary>
        public string EMoTypeCode
        {
            set
            {
                __condition["EMoTypeCode"] = value;
            }
        }

        /// <summary>
        /// 生产行起号
        /// </summary>
        public string SMoSeq
        {
            set
            {
                // An empty line number is stored as 0. Other text goes through Convert.ToInt32,
                // which throws FormatException for non-numeric input such as "a1".
                if (value == "")
                {
                    __condition["SMoSeq"] = 0;
                }
                else
                {
                    __condition["SMoSeq"] = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// 生产行终号
        /// </summary>
        public string EMoSeq
        {
            set
            {
                if (value == "")
                {
                    __condition["EMoSeq"] = 0;
                }
                else
                {
                    __condition["EMoSeq"] = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// 生产行业务类型起编码
        /// </summary>
        public string SReasonCode
        {
            set
            {
                __condition["SReasonCode"] = value;
            }
        }


        /// <summary>
        ///生产行业务类型终编码
        /// </summary>
        public string EReasonCode
        {
            set
            {
                __condition["EReasonCode"] = value;
            }
        }

        /// <summary>
        /// 是否选择全部工序
        /// </summary>
        public string SelectAll
        {
            get
            {
                return _GetDisplayValue(__selectAll);
            }
            set
            {
                if (value == System.String.Empty)
                {
                    __selectAll = false;
                }

                __selectAll = _GetBoolValue(value);
            }
        }

        /// <summary>
        /// "当前可排" 选择项
        /// </summary>
        public string Dispatched
        {
            set
            {
                // The option is stored as a short parsed from the raw text, so "1" gives 1. Empty
                // gives 0, and non-numeric text makes Convert.ToInt16 throw FormatException.
                if (value == "")
                {
                    __condition["Dispatched"] = 0;
                }
                else
                {
                    __condition["Dispatched"] = System.Convert.ToInt16(value);
                }
            }
        }

        /// <summary>
        /// "已排完工序" 选择项
        /// </summary>
        public string Dispatching
        {
            set
            {
                if (value == "")
                {
                    __condition["Dispatching"] = 0;
                }
                else
                {
                    __condition["Dispatching"] = System.Convert.ToInt16(value);
                }
            }
        }

        /// <summary>
        /// 排产属性是否更改
        /// </summary>
        private string __detailselcol
        {
            get
            {
                return System.String.Empty;
            }
            set
            {
            }
        }
        /// <summary>
        /// xml
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="dataXml"></param>
        /// <returns></returns>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
		{
            // No query XML schema is used: the schema name is the literal "Null", the data XML is
            // empty, and the method reports success.
            schemaName = "Null";
            dataXml = "";
            return true;
		}
	
		/// <summary>
		/// 根据查询条件加载数据
		/// </summary>
		/// <returns></returns>
		protected override DataSet _LoadData()
		{
			// Loading clears the select-all flag, so a select-all choice made before never carries
			// over to freshly queried rows.
			__selectAll = false;
            // The whole condition table goes to the business-function call, defaults included. The
            // result is kept in __ds so GetMoRoutingDs can later read rows from it by grid index.
            __ds = SFExecutor.BFSfc_GetMoRoutingDetails4Shift(__condition, this);
            // These D-prefixed string columns hold display texts beside the raw enum and flag
            // columns. The raw columns keep their values for later reads.
            __ds.Tables[0].Columns.Add("DMoClass", typeof(string));
            __ds.Tables[0].Columns.Add("DStatus", typeof(string));
            __ds.Tables[0].Columns.Add("DSubFlag", typeof(string));
            __ds.Tables[0].Columns.Add("DReportFlag", typeof(string));
            __ds.Tables[0].Columns.Add("DBFFlag", typeof(string));
            __ds.Tables[0].Columns.Add("DFeeFlag", typeof(string));
            __ds.Tables[0].Columns.Add("DPlanSubFlag", typeof(string));

            foreach (DataRow row in __ds.Tables[0].Rows)
            {
                // Each raw code is translated row by row: MoClass and Status through their enums,
                // and the five flags through Convert.ToBoolean, so a flag value of 1 shows the
                // display text for true.
                row["DMoClass"] = _GetDisplayValue((EnumMoClassQuery)DataConvertor.ToInt16(row["MoClass"]));
                row["DStatus"] = _GetDisplayValue((EnumStatus)DataConvertor.ToInt16(row["Status"]));
                // SoType is overwritten in its own column instead of getting a D-column. After
                // loading, that column holds display text rather than the numeric type.
                row["SoType"] = _GetDisplayValue((EnumSoType)DataConvertor.ToInt16(row["SoType"]));
                row["DSubFlag"] = _GetDisplayValue(Convert.ToBoolean(row["SubFlag"]));
                row["DReportFlag"] = _GetDisplayValue(Convert.ToBoolean(row["ReportFlag"]));
                row["DBFFlag"] = _GetDisplayValue(Convert.ToBoolean(row["BFFlag"]));
                row["DFeeFlag"] = _GetDisplayValue(Convert.ToBoolean(row["FeeFlag"]));
                row["DPlanSubFlag"] = _GetDisplayValue(Convert.ToBoolean(row["PlanSubFlag"]));
            }

            // The selection column is added after the loop and stays empty in every row.
            __ds.Tables[0].Columns.Add("selcol", typeof(string));
            return __ds;
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="row"></param>
		protected override void _Delete(int row)
		{
		}
	
		/// <summary>
		/// 保存
		/// </summary>
		/// <returns></returns>
		protected override int _Save()
		{
			// This query screen saves nothing; the method only reports 1.
			return 1;
		}
	
		/// <summary>
		/// 重置查询方案
		/// </summary>
		protected override void _UnDo()
		{
		}

        /// <summary>
        /// 获取传递数据
        /// </summary>
        /// <param name="entryType"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public override Hashtable GetEntryData(string entryType, int row)
        {
            //根据ID获取
            Hashtable hashdata = new Hashtable();
            // GetMoRoutingDs has to run first. It rebuilds __moRouting and __orderdata from the
            // chosen grid row and returns the index of the matching routing detail.
            int selrow = GetMoRoutingDs(row);
            // If __moRouting is null here, the detail lookup throws NullReferenceException. That
            // exception is reported as UFRunTimeException, with the original as the inner
            // exception.
            try
            {
                // The next screen receives the full routing entity, the selected detail and its
                // index, the order data, and the caller name "FC03006".
                hashdata.Add("MoRoutingEntity", __moRouting);
                hashdata.Add("MoRoutingDetail", __moRouting.MoRoutingDetails[selrow]);
                hashdata.Add("Row", selrow);
                hashdata.Add("OrderData", __orderdata);
                hashdata.Add("Program", "FC03006");
            }
            catch (NullReferenceException exp)
            {
                throw new UFRunTimeException("The MoRouting entity object is null", exp);
            }
            return hashdata;
        }

        /// <summary>
        /// 获取DS数据集
        /// </summary>
        /// <param name="row">行号</param>
        private int GetMoRoutingDs(int row)
        {
            // Index 0 is returned in two cases. When __ds is null, __moRouting and __orderdata are
            // left as they were. When no detail id matches, the index stays 0.
            int rowindex = 0;
            if (__ds == null)
            {
                return rowindex;
            }
            // The grid row index addresses __ds.Tables[0] directly, so it must point at the rows
            // loaded by _LoadData. Convert.ToInt32 throws InvalidCastException if any of these ids
            // is DBNull.
            int rid = Convert.ToInt32(__ds.Tables[0].Rows[row]["MoRoutingId"]);
            int did = Convert.ToInt32(__ds.Tables[0].Rows[row]["MoRoutingDId"]);
            int pid = Convert.ToInt32(__ds.Tables[0].Rows[row]["PartId"]);

            EnumMoOrder orderType = EnumMoOrder.What;
            // A DBNull DailyQty selects the What order type, and any value selects When, so a row
            // whose DailyQty is 0 still loads as When.
            if (DBNull.Value == __ds.Tables[0].Rows[row]["DailyQty"])
            {
                orderType = EnumMoOrder.What;
            }
            else
            {
                orderType = EnumMoOrder.When;
            };

            MoRoutingDs ds = null;
            try
            {
                // The routing is reloaded by id rather than built from the grid row. An invalid
                // argument becomes UFRunTimeException. A no-data result clears __moRouting before
                // the same exception is rethrown, so a later GetEntryData does not reuse the
                // previous entity.
                ds = SFExecutor.BFMoRouting_LoadData("LoadById", rid, orderType, this);
            }
            catch (UFArgumentException exp)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", exp);
            }
            catch (UFNoDataException exp)
            {
                __moRouting = null;
                throw exp;
            }

            __moRouting = new SelsaRo.U8.SF.BE.MoRouting(ds);

            #region Add New Part Item
            SelsaRo.U8.BAS.BE.PartRefItem part = null;
            // A PartId of 0 leaves Part null. Any other id is looked up through the PartRef
            // instance indexer.
            if (pid == 0)
            {
                part = null;
            }
            else
            {
                part = SelsaRo.U8.BAS.BE.PartRef.Instance[Convert.ToInt32(pid)];
            }
            __moRouting.Part = part;
            #endregion

            #region SubComponentXml
            // The order quantity comes from the grid row's QTY column, not from the loaded
            // routing.
            __moRouting.MoQty = Convert.ToDecimal(__ds.Tables[0].Rows[row]["QTY"]);
            #endregion

            #region OrderData
            // Order data is fetched by the MoDId of the entity just built, so it belongs to the
            // same routing.
            __orderdata = SFExecutor.BFSfcProcess_GetOrderDataByMoDId(__moRouting.MoDId, this);
            #endregion

            #region MoRoutingDetail
            // The loop finds the detail whose MoRoutingDId equals the grid row's detail id; for
            // details with ids 10, 11 and 12 and a did of 12, it returns 2. Only the first shift
            // of the matched detail gets the row's quantity, and a detail without shifts is left
            // as loaded.
            for (int i = 0; i < __moRouting.MoRoutingDetails.Count; i++)
            {
                if (__moRouting.MoRoutingDetails[i].MoRoutingDId == did)
                {
                    rowindex = i;
                    SelsaRo.U8.SF.BE.MoRoutingDetail detail = __moRouting.MoRoutingDetails[i];
                    if (detail.MoRoutingDShifts.Count > 0)
                    {
                        detail.MoRoutingDShifts[0].MoQty = __moRouting.MoQty;
                    }
                    break;
                }
            }
            #endregion
            return rowindex;
        }
	}
}
