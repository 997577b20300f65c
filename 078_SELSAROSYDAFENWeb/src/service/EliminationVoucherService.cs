/*
 * Exposes session-enabled ASP.NET web methods that read and write consolidation elimination
 * vouchers and voucher templates, converting between XML strings and typed DataSets. Every method
 * first reads the accounting connection string from session and returns null if it is missing,
 * then creates an EliminationVoucherSystem or VoucherTemplateSystem with that string for exactly
 * one facade call. Read methods serialize the header and item tables to XML with
 * CommonFunction.ConvertDataTableToXml, using semicolon-separated column lists to pick the fields.
 * Write methods first parse the incoming XML into the tables, pass the DataSet to the facade, and
 * then answer with XML, IDs or timestamps read back from that same DataSet. Results are plain
 * strings: null on failure, or text starting with "Exception&" when the facade throws a
 * CommonException.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.Web.service
{
	/// <summary>
	/// Apart from the designer container the class keeps no fields, so each web method depends only
	/// on its arguments and the session connection string.
	/// </summary>
	public class EliminationVoucherService : WebServiceBase
	{
		#region 设计器生成的代码

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent is empty, so construction adds nothing to the designer container.
		/// </summary>
		public EliminationVoucherService()
		{
			//CODEGEN: 该调用是 ASP.NET Web 服务设计器所必需的
			InitializeComponent();
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned in this class, so the check skips disposal unless
			// something else has filled it; base.Dispose runs in either case.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region 按照类型、编码获得抵销分录

		/// <summary>按照类型、编码获得指定的单户抵销分录。</summary>
		/// <param name="sampleID">账套ID</param>
		/// <param name="instanceID">合并企业编码</param>
		/// <param name="firmCode">本企业编码</param>
		/// <param name="voucherSort">类型</param>
		/// <param name="voucherCode">编码</param>
		[WebMethod(EnableSession=true)]
		public string GetSingleEliminationVoucherBySortCodeAndInstance( string sampleID, string instanceID, 
			string firmCode, string voucherSort, string voucherCode )
		{
			// Looks up one elimination voucher by account set, consolidation instance, firm, sort
			// and code, and returns it as "<root>header-xml item-xml</root>", or null for a
			// missing session, a facade exception or a header count other than one.
			int il_SampleID;
			int il_InstanceID;
			string ls_Table1Structure;
			string ls_Table2Structure;
			EliminationVoucherData ids_EliminationVoucher;
			string ls_xmlTable1;
			string ls_xmlTable2;
			string ls_returnXML;
            // The connection string comes from session; a null value means the session holds none,
            // and the method returns before any facade is built.
            string ls_ConnectionString = base.GetSessionStringValue(WebServiceBase.SESSION_ACCCONNSTR);
            if (null == ls_ConnectionString)
            {
                return null;
            }
			// The empty DataSet is only a starting value; the facade result replaces it on
			// success.
			ids_EliminationVoucher=new EliminationVoucherData();
			// Non-numeric IDs are passed through SYDAFENString.GetInt. Whatever it returns for bad
			// input is sent to the facade unchecked.
			il_SampleID=SYDAFENString.GetInt(sampleID);
			il_InstanceID=SYDAFENString.GetInt(instanceID);
			try
			{
                // Any exception from the facade turns into a null response, the same value
                // returned for a missing session, so callers cannot tell the two apart.
                ids_EliminationVoucher = new EliminationVoucherSystem(ls_ConnectionString).GetSingleEliminationVoucherBySortCodeAndInstance(il_SampleID, il_InstanceID, firmCode, voucherSort, voucherCode);
			}
			catch(Exception exp)
			{
				return null;
			}
			// These lists choose which columns reach the XML and in what order; the header list
			// has no During column, and the item list includes the other-firm columns.
			ls_Table1Structure="EliminationVoucherID;ConsolidateInstanceID;VoucherCode;VoucherSort;" +
					"EliminationRelateID;Status;DateFill;Filler;FirmCode;FirmName;VoucherTimeStamp";
			ls_Table2Structure="VoucherItemID;EliminationVoucherID;VoucherSummary;ConsolidateItemCode;ConsolidateItemName;" +
					"LenderMoney;DebtorMoney;OtherFirmCode;OtherFirmName";
			// Exactly one header row is required: if the facade returns zero rows, or two rows
			// such as two vouchers with the same sort and code, i is 0 or 2 and the method returns
			// null.
			int i=ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE].Rows.Count;
			if(i==1)
			{
				ls_xmlTable1 = CommonFunction.ConvertDataTableToXml( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE],
					EliminationVoucherData.ELIMINATIONVOUCHERDATATABLE,EliminationVoucherData.ELIMINATIONVOUCHER_TABLE,ls_Table1Structure);
				ls_xmlTable2 = CommonFunction.ConvertDataTableToXml( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE],
					EliminationVoucherData.ELIMINATIONVOUCHERITEMDATATABLE,EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE,ls_Table2Structure);
				// The header XML comes before the item XML inside a single root element, and
				// callers parse the two tables in that order.
				ls_returnXML="<root>"+ls_xmlTable1+ls_xmlTable2+"</root>";
				return ls_returnXML;
			}
			return null;
		}

		/// <summary>按照类型获得最近保存的单户抵销分录。</summary>
		/// <param name="sampleID">账套ID</param>
		/// <param name="instanceID">合并企业编码</param>
		/// <param name="firmCode">本企业编码</param>
		/// <param name="voucherSort">类型</param>
		[WebMethod(EnableSession=true)]
		public string GetBottomEliminationVoucherByInstanceAndSort( string sampleID, string instanceID, 
			string firmCode, string voucherSort )
		{
			// Same flow as the lookup by code, but without a voucher code, so the facade chooses
			// the most recently saved voucher of the given sort; the single-row rule and null
			// results are the same.
			int il_SampleID;
			int il_InstanceID;
			string ls_Table1Structure;
			string ls_Table2Structure;
			EliminationVoucherData ids_EliminationVoucher;
			string ls_xmlTable1;
			string ls_xmlTable2;
			string ls_returnXML;
            string ls_ConnectionString = base.GetSessionStringValue(WebServiceBase.SESSION_ACCCONNSTR);
            if (null == ls_ConnectionString)
            {
                return null;
            }
			ids_EliminationVoucher=new EliminationVoucherData();
			il_SampleID=SYDAFENString.GetInt(sampleID);
			il_InstanceID=SYDAFENString.GetInt(instanceID);
			try
			{
                ids_EliminationVoucher = new EliminationVoucherSystem(ls_ConnectionString).GetBottomEliminationVoucherByInstanceAndSort(il_SampleID, il_InstanceID, firmCode, voucherSort);
			}
			catch(Exception exp)
			{
				return null;
			}
			ls_Table1Structure="EliminationVoucherID;ConsolidateInstanceID;VoucherCode;VoucherSort;" +
					"EliminationRelateID;Status;DateFill;Filler;FirmCode;FirmName;VoucherTimeStamp";
			// This item list ends at DebtorMoney, so OtherFirmCode and OtherFirmName are not
			// included in this method's XML.
			ls_Table2Structure="VoucherItemID;EliminationVoucherID;VoucherSummary;ConsolidateItemCode;ConsolidateItemName;" +
					"LenderMoney;DebtorMoney";
			int i=ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE].Rows.Count;
			if(i==1)
			{
				ls_xmlTable1 = CommonFunction.ConvertDataTableToXml( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE],
					EliminationVoucherData.ELIMINATIONVOUCHERDATATABLE,EliminationVoucherData.ELIMINATIONVOUCHER_TABLE,ls_Table1Structure);
				ls_xmlTable2 = CommonFunction.ConvertDataTableToXml( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE],
					EliminationVoucherData.ELIMINATIONVOUCHERITEMDATATABLE,EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE,ls_Table2Structure);
				ls_returnXML="<root>"+ls_xmlTable1+ls_xmlTable2+"</root>";
				return ls_returnXML;
			}
			return null;
		}
		#endregion

		#region 向导工具操作

		#region 向导工具-手工抵销

		/// <summary>向导工具-手工抵销-插入新的单户抵销分录</summary>
		///<param name="sampleID">账套ID</param> 
		///<param name="voucherList">EliminationVoucher表数据XML格式</param>
		///<param name="voucherItemList">EliminationVoucherItem表数据XML格式</param>
		[WebMethod(EnableSession=true)]
		public string InsertSingleManualEliminationVoucher(string sampleID, 
			string voucherList, string voucherItemList)
		{
			// Inserts a manual single-firm elimination voucher: it parses the header and item XML
			// into one DataSet, passes it to the facade, and on success returns that DataSet as
			// root-wrapped XML.
			EliminationVoucherData ids_EliminationVoucher=new EliminationVoucherData();
			int il_SampleID=SYDAFENString.GetInt(sampleID);
			string ls_Table1Structure;
			string ls_Table2Structure;
            string ls_ConnectionString = base.GetSessionStringValue(WebServiceBase.SESSION_ACCCONNSTR);
            if (null == ls_ConnectionString)
            {
                return null;
            }
			// Unlike the lookup lists, this header list includes During; the same list both parses
			// the input and builds the response, so the two always share one column layout.
			ls_Table1Structure="EliminationVoucherID;ConsolidateInstanceID;VoucherCode;VoucherSort;" +
					"EliminationRelateID;Status;DateFill;Filler;FirmCode;FirmName;During;VoucherTimeStamp";
			ls_Table2Structure="VoucherItemID;EliminationVoucherID;VoucherSummary;ConsolidateItemCode;ConsolidateItemName;" +
					"LenderMoney;DebtorMoney;OtherFirmCode;OtherFirmName";
			bool ib_InsertResult;
			bool ib_InsertResult2;
			bool ib_InsertResult3;
			ib_InsertResult=false;
			ib_InsertResult2=false;
			ib_InsertResult3=false;
			// Both tables are parsed before the result is checked, so a bad item XML still lets
			// the header conversion run first.
			ib_InsertResult = CommonFunction.ConvertXmlToDataTable( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE],
				voucherList, ls_Table1Structure);
			ib_InsertResult2 = CommonFunction.ConvertXmlToDataTable( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE],
				voucherItemList, ls_Table2Structure);
			// If either conversion reports failure, null is returned before any database work
			// starts.
			if(!ib_InsertResult||!ib_InsertResult2)
			{
				return null;
			}
			try
			{
                // The facade receives the very DataSet that is serialized afterwards, so the
                // response shows the tables as they stand after the call, including any values the
                // facade writes into them.
                ib_InsertResult3 = new EliminationVoucherSystem(ls_ConnectionString).InsertSingleManualEliminationVoucher(il_SampleID,
					ids_EliminationVoucher);
			}
			catch(SELSARO.SYDAFEN.SystemFramework.UserException.CommonException cexp)
			{
				// Business errors are returned as "Exception&" followed directly by the cause and
				// the resolution text, with no separator between them and no error title.
				return "Exception&"+ cexp.ErrorCause + cexp.ErrorResolve;
			}
			catch(Exception exp)
			{
				return null;
			}
			// A false result from the facade is reported as null, the same value used for parse
			// failures and unexpected exceptions.
			if(!ib_InsertResult3)
			{
				return null;
			}
			if(null!=ids_EliminationVoucher)
			{
				string ls_xmlTable1;
				string ls_xmlTable2;
				string ls_returnXML;
				ls_xmlTable1 = CommonFunction.ConvertDataTableToXml( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE],
					EliminationVoucherData.ELIMINATIONVOUCHERDATATABLE,EliminationVoucherData.ELIMINATIONVOUCHER_TABLE,ls_Table1Structure);
				ls_xmlTable2 = CommonFunction.ConvertDataTableToXml( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE],
					EliminationVoucherData.ELIMINATIONVOUCHERITEMDATATABLE,EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE,ls_Table2Structure);
				ls_returnXML="<root>"+ls_xmlTable1+ls_xmlTable2+"</root>";
				return ls_returnXML;
			}
			return null;
		}
	
		/// <summary>
		/// 向导工具-手工抵销-更新单户抵销分录
		/// </summary>
		[WebMethod(EnableSession=true)]
		public string UpdateSingleManualEliminationVoucher(string sampleID,string voucherList,string voucherItemList)
		{
			// Updates a manual single-firm elimination voucher. It follows the insert flow, but
			// first prepares the header row so the facade treats it as an existing record, and it
			// returns the saved DataSet as root-wrapped XML.
			EliminationVoucherData ids_EliminationVoucher=new EliminationVoucherData();
			
			int il_SampleID=SYDAFENString.GetInt(sampleID);
			string ls_Table1Structure;
			string ls_Table2Structure;
            string ls_ConnectionString = base.GetSessionStringValue(WebServiceBase.SESSION_ACCCONNSTR);
            if (null == ls_ConnectionString)
            {
                return null;
            }
			ls_Table1Structure="EliminationVoucherID;ConsolidateInstanceID;VoucherCode;VoucherSort;" +
					"EliminationRelateID;Status;DateFill;Filler;FirmCode;FirmName;During;VoucherTimeStamp";
			ls_Table2Structure="VoucherItemID;EliminationVoucherID;VoucherSummary;ConsolidateItemCode;" +
				"ConsolidateItemName;LenderMoney;DebtorMoney;OtherFirmCode;OtherFirmName";
			bool ib_InsertResult;
			bool ib_InsertResult2;
			bool ib_InsertResult3;
			ib_InsertResult=false;
			ib_InsertResult2=false;
			ib_InsertResult3=false;
			ib_InsertResult = CommonFunction.ConvertXmlToDataTable( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE],
				voucherList, ls_Table1Structure);
			ib_InsertResult2 = CommonFunction.ConvertXmlToDataTable( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE],
				voucherItemList, ls_Table2Structure);
			if(!ib_InsertResult||!ib_InsertResult2)
			{
				return null;
			}
			// The header XML must yield at least one row; this Rows[0] read sits outside the try
			// block, so an empty header table raises an exception to the caller instead of
			// returning null.
			DataRow row = ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE].Rows[0];
			int ii_VoucherID=SYDAFENString.ToInt(row[EliminationVoucherData.ELIMINATIONVOUCHERID]);
			// AcceptChanges clears the pending-insert state the parse gave the header rows;
			// writing the ID back afterwards puts a change on the first row again. Only the header
			// table is accepted, and the item rows keep their state.
			ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE].AcceptChanges();
			row[EliminationVoucherData.ELIMINATIONVOUCHERID]=ii_VoucherID;
			try
			{
                ib_InsertResult3 = new EliminationVoucherSystem(ls_ConnectionString).UpdateSingleManualEliminationVoucher(il_SampleID,
                    ids_EliminationVoucher);
			}
			catch(SELSARO.SYDAFEN.SystemFramework.UserException.CommonException cexp)
			{
				// Error strings take the same "Exception&" plus cause plus resolution form as the
				// insert method.
				return "Exception&"+ cexp.ErrorCause + cexp.ErrorResolve;
			}
			catch(Exception exp)
			{
				return null;
			}
			if(!ib_InsertResult3)
			{
				return null;
			}
			if(null!=ids_EliminationVoucher)
			{
				string ls_xmlTable1;
				string ls_xmlTable2;
				string ls_returnXML;
				ls_xmlTable1 = CommonFunction.ConvertDataTableToXml( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE],
					EliminationVoucherData.ELIMINATIONVOUCHERDATATABLE,EliminationVoucherData.ELIMINATIONVOUCHER_TABLE,ls_Table1Structure);
				ls_xmlTable2 = CommonFunction.ConvertDataTableToXml( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE],
					EliminationVoucherData.ELIMINATIONVOUCHERITEMDATATABLE,EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE,ls_Table2Structure);
				ls_returnXML="<root>"+ls_xmlTable1+ls_xmlTable2+"</root>";
				return ls_returnXML;
			}
			return null;
		}

		/// <summary>
		/// 向导工具-手工抵销-更新单户抵销分录状态
		/// </summary>
		[WebMethod(EnableSession=true)]
		public string UpdateSingleManualEliminationVoucherStatus(string sampleID,string eliminationVoucherID, string status, 
			string voucherTimeStamp, string connectionString)
		{
			
			// Changes the status of one manual elimination voucher. The client sends the voucher
			// timestamp, and the response is the timestamp string the facade returns, or an
			// "Exception&" message, or null.
			int il_SampleID=SYDAFENString.GetInt(sampleID);
			int il_EliminationVoucherID=SYDAFENString.GetInt(eliminationVoucherID);
			string ls_TimeStamp;
            // The connection string used is the one from session, not the connectionString
            // argument.
            string ls_ConnectionString = base.GetSessionStringValue(WebServiceBase.SESSION_ACCCONNSTR);
            if (null == ls_ConnectionString)
            {
                return null;
            }
			try
			{
                // The facade receives the client's voucherTimeStamp together with the new status
                // and returns the timestamp string that becomes the response.
                ls_TimeStamp = new EliminationVoucherSystem(ls_ConnectionString).UpdateSingleManualEliminationVoucherStatus(il_SampleID,
                    il_EliminationVoucherID, status, voucherTimeStamp);
			}
			catch(SELSARO.SYDAFEN.SystemFramework.UserException.CommonException cexp)
			{
				// A CommonException is turned into the response text instead of null, so a caller
				// must check for the "Exception&" prefix before treating the result as a
				// timestamp.
				ls_TimeStamp="Exception&"+ cexp.ErrorCause + cexp.ErrorResolve;
				return ls_TimeStamp;
			}
			catch(Exception exp)
			{
				return null;
			}
			// A null timestamp from the facade yields null; any other string, including an empty
			// one, is returned as it is.
			if(null!=ls_TimeStamp)
			{
				return ls_TimeStamp;
			}
			return null;
		}
		#endregion

		#region 向导工具-凭证模式
		/// <summary>
		/// 向导工具-凭证模式-获得指定的凭证模式
		/// </summary>
		[WebMethod(EnableSession=true)]
		public string GetSingleVoucherTemplateByVoucherID(string firmCode,string voucherID)
		{
			// Loads one voucher template by ID and firm, but returns only the item table as XML,
			// without a root wrapper, and only when exactly one template header row comes back.
			int il_VoucherID;
			string ls_Table2Structure;
            string ls_ConnectionString = base.GetSessionStringValue(WebServiceBase.SESSION_ACCCONNSTR);
            if (null == ls_ConnectionString)
            {
                return null;
            }
			VoucherTemplateData ids_VoucherTemplate=new VoucherTemplateData();
			il_VoucherID=SYDAFENString.GetInt(voucherID);
			try
			{
                ids_VoucherTemplate = new VoucherTemplateSystem(ls_ConnectionString).GetVoucherTemplateByVoucherID(il_VoucherID, firmCode);
			}
			catch(Exception exp)
			{
				return null;
			}
			// The item list uses Summary and ItemID rather than the elimination voucher's
			// VoucherSummary and VoucherItemID.
			ls_Table2Structure="ItemID;VoucherID;Summary;ConsolidateItemCode;ConsolidateItemName;" +
					"LenderMoney;DebtorMoney";
			// The header count is the gate even though the header table itself is not serialized;
			// zero or several headers return null.
			int i=ids_VoucherTemplate.Tables[VoucherTemplateData.VOUCHERTEMPLATE_TABLE].Rows.Count;
			if(i==1)
			{
				string ls_xmlTable1;
				string ls_returnXML;
				ls_xmlTable1 = CommonFunction.ConvertDataTableToXml( ids_VoucherTemplate.Tables[VoucherTemplateData.VOUCHERITEMTEMPLATE_TABLE],
					VoucherTemplateData.VOUCHERITEMTEMPLATEDATATABLE,VoucherTemplateData.VOUCHERITEMTEMPLATE_TABLE,ls_Table2Structure);
				ls_returnXML=ls_xmlTable1;
				return ls_returnXML;
			}
			return null;
		}

		/// <summary>
		/// 向导工具-凭证模式-插入单个凭证模式
		/// </summary>
		///<param name="firmCode">本企业编码</param>
		///<param name="voucherList">VoucherTemplate表数据XML格式</param>
		///<param name="voucherItemList">VoucherItemTemplate表数据XML格式</param>
		[WebMethod(EnableSession=true)]
		public string InsertSingleVoucherTemplate(string firmCode,string voucherList, string voucherItemList)
		{
			// Inserts a voucher template from header and item XML and, on success, returns
			// "VoucherID&DateFill&VoucherTimeStamp" from the first header row, for example
			// "12&fill-date&stamp" for a template saved with ID 12.
			VoucherTemplateData ids_VoucherTemplate=new VoucherTemplateData();
            string ls_ConnectionString = base.GetSessionStringValue(WebServiceBase.SESSION_ACCCONNSTR);
            if (null == ls_ConnectionString)
            {
                return null;
            }
			// These layouts differ from the elimination voucher's: the header has VoucherName and
			// Type, and the item list puts DebtorMoney before LenderMoney and has no
			// ConsolidateItemName.
			string ls_Table1Structure="VoucherID;VoucherCode;VoucherName;FirmCode;Type;DateFill;Filler;VoucherTimeStamp";
			string ls_Table2Structure="ItemID;VoucherID;Summary;ConsolidateItemCode;DebtorMoney;LenderMoney";
			bool ib_InsertResult;
			bool ib_InsertResult2;
			bool ib_InsertResult3;
			ib_InsertResult=false;
			ib_InsertResult2=false;
			ib_InsertResult3=false;
			ib_InsertResult = CommonFunction.ConvertXmlToDataTable( ids_VoucherTemplate.Tables[VoucherTemplateData.VOUCHERTEMPLATE_TABLE],
				voucherList, ls_Table1Structure);
			ib_InsertResult2 = CommonFunction.ConvertXmlToDataTable( ids_VoucherTemplate.Tables[VoucherTemplateData.VOUCHERITEMTEMPLATE_TABLE],
				voucherItemList, ls_Table2Structure);
			if(!ib_InsertResult||!ib_InsertResult2)
			{
				return null;
			}
			try
			{
                // The firm code goes to the facade as a separate argument next to the DataSet.
                ib_InsertResult3 = new VoucherTemplateSystem(ls_ConnectionString).InsertSingleVoucherTemplate(firmCode,
                    ids_VoucherTemplate);
			}
			catch(SELSARO.SYDAFEN.SystemFramework.UserException.CommonException cexp)
			{
				// Template errors also carry ErrorTitle ahead of the cause and resolution, unlike
				// the elimination voucher methods.
				string ls_returnString="Exception&"+ cexp.ErrorTitle + cexp.ErrorCause + cexp.ErrorResolve;
				return ls_returnString;
			}
			catch(Exception exp)
			{
				return null;
			}
			if(!ib_InsertResult3)
			{
				return null;
			}
			if(null!=ids_VoucherTemplate)
			{
				string ls_returnString;
				// These three values are read from the same DataSet after the facade call, so they
				// show what the facade left in the first header row; SYDAFENString.ToString turns
				// each cell into text for the ampersand-joined reply.
				string ls_VoucherID=SYDAFENString.ToString(ids_VoucherTemplate.Tables[VoucherTemplateData.VOUCHERTEMPLATE_TABLE].Rows[0][VoucherTemplateData.VOUCHERID]);
				string ls_DateFill=SYDAFENString.ToString(ids_VoucherTemplate.Tables[VoucherTemplateData.VOUCHERTEMPLATE_TABLE].Rows[0][VoucherTemplateData.DATEFILL]);
				string ls_VoucherTimeStamp=SYDAFENString.ToString(ids_VoucherTemplate.Tables[VoucherTemplateData.VOUCHERTEMPLATE_TABLE].Rows[0][VoucherTemplateData.VOUCHERTIMESTAMP]);
				ls_returnString=ls_VoucherID+"&"+ls_DateFill+"&"+ls_VoucherTimeStamp;
				return ls_returnString;
			}
			return null;
		}
	
		/// <summary>
		/// 向导工具-凭证模式-更新一条凭证模式
		/// </summary>
		///<param name="firmCode">本企业编码</param>
		///<param name="voucherList">VoucherTemplate表数据XML格式</param>
		///<param name="voucherItemList">VoucherItemTemplate表数据XML格式</param>
		[WebMethod(EnableSession=true)]
		public string UpdateSingleVoucherTemplate(string firmCode,string voucherList,string voucherItemList)
		{
			// Updates a voucher template and returns only the header's VoucherTimeStamp as read
			// after the facade call, or null or an "Exception&" message on failure.
			VoucherTemplateData ids_VoucherTemplate=new VoucherTemplateData();
			string ls_ConnectionString = base.GetSessionStringValue(WebServiceBase.SESSION_ACCCONNSTR);
            if (null == ls_ConnectionString)
            {
                return null;
            }			
			string ls_Table1Structure="VoucherID;VoucherCode;VoucherName;FirmCode;Type;DateFill;Filler;VoucherTimeStamp";
			string ls_Table2Structure="ItemID;VoucherID;Summary;ConsolidateItemCode;DebtorMoney;LenderMoney";
			bool ib_InsertResult;
			bool ib_InsertResult2;
			bool ib_InsertResult3;
			ib_InsertResult=false;
			ib_InsertResult2=false;
			ib_InsertResult3=false;
			ib_InsertResult = CommonFunction.ConvertXmlToDataTable( ids_VoucherTemplate.Tables[VoucherTemplateData.VOUCHERTEMPLATE_TABLE],
				voucherList, ls_Table1Structure);
			ib_InsertResult2 = CommonFunction.ConvertXmlToDataTable( ids_VoucherTemplate.Tables[VoucherTemplateData.VOUCHERITEMTEMPLATE_TABLE],
				voucherItemList, ls_Table2Structure);
			if(!ib_InsertResult||!ib_InsertResult2)
			{
				return null;
			}
			// As in the voucher update, the first header row is needed here outside the try block,
			// and AcceptChanges followed by writing the ID back puts a change on that row; the
			// item table is left with its parsed state.
			DataRow row = ids_VoucherTemplate.Tables[VoucherTemplateData.VOUCHERTEMPLATE_TABLE].Rows[0];
			int ii_VoucherID=SYDAFENString.ToInt(row[VoucherTemplateData.VOUCHERID]);
			ids_VoucherTemplate.Tables[VoucherTemplateData.VOUCHERTEMPLATE_TABLE].AcceptChanges();
			row[VoucherTemplateData.VOUCHERID]=ii_VoucherID;
			try
			{
                ib_InsertResult3 = new VoucherTemplateSystem(ls_ConnectionString).UpdateSingleVoucherTemplate(firmCode,
                    ids_VoucherTemplate);
			}
			catch(SELSARO.SYDAFEN.SystemFramework.UserException.CommonException cexp)
			{
				string ls_returnString="Exception&"+ cexp.ErrorTitle + cexp.ErrorCause + cexp.ErrorResolve;
				return ls_returnString;
			}
			catch(Exception exp)
			{
				return null;
			}
			if(!ib_InsertResult3)
			{
				return null;
			}
			if(null!=ids_VoucherTemplate)
			{
				string ls_returnString;
				// Only the timestamp is sent back, so the caller must keep the ID and other header
				// values it already holds.
				string ls_VoucherTimeStamp=SYDAFENString.ToString(ids_VoucherTemplate.Tables[VoucherTemplateData.VOUCHERTEMPLATE_TABLE].Rows[0][VoucherTemplateData.VOUCHERTIMESTAMP]);
				ls_returnString=ls_VoucherTimeStamp;
				return ls_returnString;
			}
			return null;
		}
		#endregion

		#region 宽表模型抵销分录

		/// <summary>宽表模型抵销分录-获得指定的宽表模型抵销分录</summary>
		/// <param name="sampleID">账套ID</param>
		/// <param name="during">年度期间</param>
		/// <param name="firmCode">本企业编码</param>
		[WebMethod(EnableSession=true)]
		public string GetSingleRegulateVoucherBySortCodeAndFirmCode( string sampleID,string during, string firmCode, string voucherSort,string voucherCode)
		{
			// Looks up one wide-table regulating voucher by account set, period, firm, sort and
			// code. There is no consolidation instance argument, and the period string goes to the
			// facade unparsed.
			int il_SampleID;		
			string ls_Table1Structure;
			string ls_Table2Structure;
			EliminationVoucherData ids_EliminationVoucher;
			string ls_xmlTable1;
			string ls_xmlTable2;
			string ls_returnXML;
			string ls_ConnectionString = base.GetSessionStringValue(WebServiceBase.SESSION_ACCCONNSTR);
            if (null == ls_ConnectionString)
            {
                return null;
            }
			ids_EliminationVoucher =new EliminationVoucherData();
			il_SampleID=SYDAFENString.GetInt(sampleID);			
			try
			{
				ids_EliminationVoucher = new EliminationVoucherSystem(ls_ConnectionString).GetSingleRegulateVoucherBySortCodeAndFirmCode(il_SampleID,during, firmCode, voucherSort,voucherCode);
			}
			catch(Exception exp)
			{
				return null;
			}
			// The header list here includes During, so the response carries the period that the
			// instance-based lookups leave out.
			ls_Table1Structure="EliminationVoucherID;ConsolidateInstanceID;VoucherCode;VoucherSort;" +
				"EliminationRelateID;Status;DateFill;Filler;FirmCode;FirmName;During;VoucherTimeStamp";
			ls_Table2Structure="VoucherItemID;EliminationVoucherID;VoucherSummary;ConsolidateItemCode;ConsolidateItemName;" +
				"LenderMoney;DebtorMoney;OtherFirmCode;OtherFirmName";
			// The same single-header rule applies: only a count of exactly one yields
			// "<root>header-xml item-xml</root>".
			int i=ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE].Rows.Count;
			if(i==1)
			{
				ls_xmlTable1 = CommonFunction.ConvertDataTableToXml( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE],
					EliminationVoucherData.ELIMINATIONVOUCHERDATATABLE,EliminationVoucherData.ELIMINATIONVOUCHER_TABLE,ls_Table1Structure);
				ls_xmlTable2 = CommonFunction.ConvertDataTableToXml( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE],
					EliminationVoucherData.ELIMINATIONVOUCHERITEMDATATABLE,EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE,ls_Table2Structure);
				ls_returnXML="<root>"+ls_xmlTable1+ls_xmlTable2+"</root>";
				return ls_returnXML;
			}
			return null;
		}

		/// <summary>宽表模型抵销分录-获取最近保存的宽表模型抵销分录</summary>
		/// <param name="sampleID">账套ID</param>
		/// <param name="during">年度期间</param>
		/// <param name="firmCode">本企业编码</param>
		/// <param name="voucherSort">类型</param>
		[WebMethod(EnableSession=true)]
		public string GetBottomRegulateVoucherBySortCodeAndFirmCode( string sampleID, string during, string firmCode, string voucherSort )
		{
			// Returns the most recently saved wide-table regulating voucher for a period, firm and
			// sort, using the same column lists and single-row rule as the lookup by code.
			int il_SampleID;
			string ls_Table1Structure;
			string ls_Table2Structure;
			EliminationVoucherData ids_EliminationVoucher;
			string ls_xmlTable1;
			string ls_xmlTable2;
			string ls_returnXML;
			string ls_ConnectionString = base.GetSessionStringValue(WebServiceBase.SESSION_ACCCONNSTR);
            if (null == ls_ConnectionString)
            {
                return null;
            }
			ids_EliminationVoucher =new EliminationVoucherData();
			il_SampleID=SYDAFENString.GetInt(sampleID);
			try
			{
				// Only sampleID is converted to an integer; period, firm code and sort pass
				// through as strings.
				ids_EliminationVoucher = new EliminationVoucherSystem(ls_ConnectionString).GetBottomRegulateVoucherBySortCodeAndFirmCode(il_SampleID, during, firmCode, voucherSort);
			}
			catch(Exception exp)
			{
				return null;
			}
			ls_Table1Structure="EliminationVoucherID;ConsolidateInstanceID;VoucherCode;VoucherSort;" +
				"EliminationRelateID;Status;DateFill;Filler;FirmCode;FirmName;During;VoucherTimeStamp";
			ls_Table2Structure="VoucherItemID;EliminationVoucherID;VoucherSummary;ConsolidateItemCode;ConsolidateItemName;" +
				"LenderMoney;DebtorMoney;OtherFirmCode;OtherFirmName";
			// If no voucher of this sort exists for the period, the header count is zero and the
			// response is null, the same as for a facade exception.
			int i=ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE].Rows.Count;
			if(i==1)
			{
				ls_xmlTable1 = CommonFunction.ConvertDataTableToXml( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE],
					EliminationVoucherData.ELIMINATIONVOUCHERDATATABLE,EliminationVoucherData.ELIMINATIONVOUCHER_TABLE,ls_Table1Structure);
				ls_xmlTable2 = CommonFunction.ConvertDataTableToXml( ids_EliminationVoucher.Tables[EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE],
					EliminationVoucherData.ELIMINATIONVOUCHERITEMDATATABLE,EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE,ls_Table2Structure);
				ls_returnXML="<root>"+ls_xmlTable1+ls_xmlTable2+"</root>";
				return ls_returnXML;
			}
			return null;
		}
		#endregion

		#endregion
	}
}
