/*
 * Builds the page where a sample's working draft is defined. On the first request it reads the
 * sample's ID, GUID and name from the request and passes a LockInfo describing the user and host
 * to Lock.GetSampleLock. It then loads the draft definition data, the sample edit data and the
 * auto-fetch data through business facade objects that share the session connection string in
 * strConn. The private helpers turn those DataSets into XML fragments and comma lists, which go
 * into hidden fields for client script. Postbacks skip all of this, so the hidden fields keep the
 * values the browser posts back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Net;

using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using Microsoft.Web.UI.WebControls;
using System.Resources;
using Ultra.Toolkit;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.common;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.aspx.Sample;

namespace SELSARO.SYDAFEN.Web.aspx.Sample
{
	/// <summary>
	/// 定义样表工作底稿。
	/// </summary>
	public class DefineSampleDraft : PageBase
	{
		/// <summary>
		/// Source of the localized message used when the sample ID parameter is missing.
		/// </summary>
		private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;

		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtFirm;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox txtSample;
		
		/// <summary>
		/// Holds the XML built from the draft definition data: sheet and alias XML, plus the
		/// existing DraftDefine entries once a definition exists.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtXmlData;
		/// <summary>
		/// Holds the multiply-type list, then "&amp;", then the add-type list, both built by
		/// GetFormulaStringByData.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtFormulaList;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtBasicIndexList;
		/// <summary>
		/// Holds the auto-fetch XML followed by the alias XML from the sample edit data, wrapped in
		/// one root element.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtInvestFetchList;
		
		protected System.Web.UI.WebControls.Button btnPrinte;
		/// <summary>
		/// Set only on the first load, before any facade object is created with it; it stays unset
		/// on postbacks.
		/// </summary>
		private string strConn;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtAllAliasData;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
                this.strConn = GetSessionStringValue(SESSION_ACCCONNSTR);			

				string id = SYDAFENString.ToString(Request.Params["SampleAttribID"]);		//取得传过来样表的ID
				string sampleGUID = SYDAFENString.ToString(Request.Params["SampleGUID"]);	//取得传过来样表的GUID
				string sampleName = SYDAFENString.ToString(Request.Params["SampleName"]);	//取得传过来样表的Name
				LockInfo li = new LockInfo();
				li.sessionID	 = this.Session.SessionID;										//将用户当前的session传入li.sessionID
				li.userName		 = GetSessionStringValue(SESSION_USERNAME);		//将应用户名name传入li
				li.currentTiem	 = DateTime.Now;							//将用户当前时间传入li
				try
				{
					// Reverse DNS lookup of the client address; any failure falls back to the host
					// name ASP.NET reports for the request.
					li.hostName	 = Dns.GetHostByAddress(Request.UserHostAddress).HostName;//解析出主机名传入li
				}
				catch(Exception)
				{
					li.hostName	 = Request.UserHostName;						//将将主机名传入li
				}
				li.funcCode		 = "DefineSampleDraft";									//将工作底稿的FUNCODE传入li
				li.funcData		 = sampleGUID;										//将样表的GUID传入li
				li.operate		 = "正在定义此样表的工作底稿";
				// The lock request is built and sent before the sample ID is checked or any data
				// is loaded.
				Lock.GetSampleLock(li);										//取得对其加锁的许可

				string sFirm = GetSessionStringValue(SESSION_FIRMNAME); 	//取得该企业单位的名称
				bool bDefind=false;		//判断是否被定义过
				string xmlDataStr;		//存放工作底稿相关信息
				string formulaStr;		//样表公式字符串
				string basicIndexStr;	//基本指标字符串
				
				// An empty ID stops the page with a CommonException carrying the resource text for
				// "Error.ParaIsNull".
				if(id == "" || id.Equals(null))
				{
					CommonException sampleite = new CommonException();
					sampleite.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw(sampleite);		//检查样表id是否有效，无效，则抛出异常
				}
				int sampleID=SYDAFENString.ToInt(id);
				txtFirm.Text = sFirm;

				txtSample.Text = sampleName;		

				//该对象存放相关数据,定义工作底稿所需要的所有数据
				DefineDraftSystem defDraft = new DefineDraftSystem(strConn); 
				DefineDraftData data = new DefineDraftData();
				data = defDraft.GetDefineSampleDraftNeedDataBySampleID(sampleID);
				// Kept separately because the multiply list also controls which aliases
				// GetDefineDraftNeedDataXmlString leaves out.
				formulaStr = GetFormulaStringByData(data,"Mul");
				txtFormulaList.Value = GetFormulaStringByData(data,"Mul") + "&" + GetFormulaStringByData(data,"Add");
				basicIndexStr = GetBasicIndexStringByData(data);
				txtBasicIndexList.Value = basicIndexStr;

				//以下是样表相关信息
				SampleEditData omOut = new SampleEditData();
				omOut = new SampleEditSystem(strConn).GetSampleEditData(sampleID);
				string allAliasStr=GetAllAliasXmlString(omOut);//用于前台js来寻找别名

				//以下是transfield的脚本设置
				InvestFetchData InverstData=new InvestFetchData();
				InverstData=new InvestFetchSystem(strConn).GetInvestFetchAndConItemDataBySampleID(sampleID);
				txtInvestFetchList.Value = "<root>" + GetDefinedInvestFetchDataXmlString(InverstData) + allAliasStr + "</root>";

				// An empty DraftDefine table means no draft has been defined yet, so only the data
				// needed to start one is sent.
				if(data.Tables["DraftDefine"].Rows.Count == 0)
				{
					bDefind = false;
					xmlDataStr = "<root>" + GetDefineDraftNeedDataXmlString(data,formulaStr)+"</root>";
				}
				else
				{
					bDefind = true;
					xmlDataStr = "<root>" + GetDefineDraftNeedDataXmlString(data,formulaStr)
										+ GetDefinedDraftDataXmlString(data)+"</root>";
				}
				txtXmlData.Value = xmlDataStr;				
												
				//为工作底稿预览提供的数据
				SetAssistantData("SampleAttrib","SampleID",id);
				SetAssistantData("SampleAttrib","HasDefined",SYDAFENString.ToString(bDefind));		//用来协助工作底稿预览
				SetAssistantData("SampleAttrib","SampleGUID",sampleGUID);
			}
			
		}

		public DefineSampleDraft()
		{
		}
		
		/// <summary>
		/// FunctionCode is assigned before InitializeComponent and base.OnInit, so it is already
		/// set when the base class's OnInit runs.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode = "DraftSampleList";
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
		}

		/// <summary>
		/// Returns an empty string for a null DataSet; otherwise it converts the DraftDefine table.
		/// </summary>
		private string GetDefinedDraftDataXmlString(DefineDraftData data)
		{
			string xmlString;
			
			if(null != data)
			{
				DataTable sTable = data.Tables["DraftDefine"];
				xmlString=GetDefinedDraftXmlStringAttributeTypeByTable(sTable);
			}
			else
				xmlString="";
			return xmlString;
		}

		/// <summary>
		/// 从SampleEditData的别名表生成别名的xml
		/// </summary>
		/// <returns></returns>
		private string GetAllAliasXmlString(SampleEditData sData)
		{
			// Builds one Alias element per SampleAlias row, holding only its SName and CellCoor
			// attributes; an empty table gives just the AliasData element.
			string alias,cellCoor,SheetAttribID;
			DataTable aTable=sData.Tables["SampleAlias"];
			int rowCount=aTable.Rows.Count;
			XmlDocument node=new XmlDocument();
			node.LoadXml("<AliasData></AliasData>");
			XmlNode root=node.DocumentElement;
			for(int i=0;i<rowCount;i++)
			{
				DataRow rowAlias=aTable.Rows[i];
				alias=SYDAFENString.ToString(rowAlias["SName"]);
				cellCoor=SYDAFENString.ToString(rowAlias["CellCoor"]);
				SheetAttribID=SYDAFENString.ToString(rowAlias["SheetAttribID"]);
				XmlNode xmlAlias=node.CreateElement("Alias");
				XmlAttribute xmlAliasAlias=node.CreateAttribute("SName");
				xmlAliasAlias.InnerText=alias;
				xmlAlias.Attributes.Append(xmlAliasAlias);
				XmlAttribute yAliasCellCoor=node.CreateAttribute("CellCoor");
				yAliasCellCoor.InnerText=cellCoor;
				xmlAlias.Attributes.Append(yAliasCellCoor);
				root.AppendChild(xmlAlias);
			}
			return root.OuterXml;
		}

		

		/// <summary>
		/// Produces output only when CellContent has exactly one row; any other count gives an
		/// empty string, and the client then gets no sheet or alias data.
		/// </summary>
		private string GetDefineDraftNeedDataXmlString(DefineDraftData data,string multiplyFormula)
		{
			string sheetAttribFields="SheetAttribID;SName;SOrder;SOrder;Symbol;CaleOrder";
			string xmlString,sheetAttribXml,aliasXml;

			if((null != data) && data.Tables["CellContent"].Rows.Count == 1)
			{
				sheetAttribXml = CommonFunction.ConvertDataTableToXml(data.Tables["SheetAttrib"],"SheetAttribData","SheetAttrib",sheetAttribFields);
				aliasXml = GetAliasXmlStringAttributeTypeByTable(data.Tables["SampleAlias"],multiplyFormula);
				xmlString = sheetAttribXml + aliasXml;
			}
			else
				xmlString="";
			return xmlString;
		}

		/// <summary>
		/// Columns are read by position: 1 as the alias name, 2 as the cell coordinate and 4 as the
		/// worksheet attribute ID, so the SampleAlias column order must stay fixed.
		/// </summary>
		private string GetAliasXmlStringAttributeTypeByTable(DataTable table,string multiplyFormula)
		{
			string alias,cellCoor,sheetAttribID;
			int rowCount=table.Rows.Count;
			XmlDocument node=new XmlDocument();
			node.LoadXml("<AliasData></AliasData>");
			XmlNode root=node.DocumentElement;
			// The surrounding commas let the IndexOf test below also match the first and last
			// entries of the comma-separated list. Each entry is then only matched when it is
			// enclosed by commas.
			multiplyFormula = "," + multiplyFormula + ",";
			for(int i=0;i<rowCount;i++)
			{
				DataRow rowAlias=table.Rows[i];
				alias=SYDAFENString.ToString(rowAlias[1]);
				cellCoor=SYDAFENString.ToString(rowAlias[2]);
				sheetAttribID=SYDAFENString.ToString(rowAlias[4]);//别名所在的工作表属性ID
				//个别别名，如QWSYQYD在公式中已转化为到A35,B35非点定型的别名
				if(multiplyFormula.IndexOf("," + cellCoor + ",") < 0)
				{
					XmlNode xmlAlias=node.CreateElement("Alias");
					XmlAttribute xmlAliasAlias=node.CreateAttribute("SName");
					xmlAliasAlias.InnerText=alias;
					xmlAlias.Attributes.Append(xmlAliasAlias);
					XmlAttribute xmlAliasCellCoor=node.CreateAttribute("CellCoor");
					xmlAliasCellCoor.InnerText=cellCoor;
					xmlAlias.Attributes.Append(xmlAliasCellCoor);
					XmlAttribute crossSheetID=node.CreateAttribute("SheetAttribID");
					crossSheetID.InnerText=sheetAttribID;
					xmlAlias.Attributes.Append(crossSheetID);

					root.AppendChild(xmlAlias);
				}
			}
			return root.OuterXml;
		}

		/// <summary>
		/// Merges consecutive rows that share a cell coordinate (column 4) into one DraftDefine
		/// element, so rows for the same cell must be adjacent in the table.
		/// </summary>
		private string GetDefinedDraftXmlStringAttributeTypeByTable(DataTable table)
		{
			string itemName,cellCoor,strShowType,strColidateItem,strColDerection
				,lastCellCoor="";
			XmlNode node;
			XmlAttribute DraftItemName,strDraftCellCoor,ShowType
				,ColidateItem,ColidateDirection;

			int rowCount=table.Rows.Count;
			XmlDocument doc=new XmlDocument();
			doc.LoadXml("<DraftDefineData></DraftDefineData>");

			XmlNode root=doc.DocumentElement;
			for(int i=0;i<rowCount;i++)
			{
				DataRow rowDefineDraft=table.Rows[i];
				cellCoor=SYDAFENString.ToString(rowDefineDraft[4]);
				//如果当前单元格与上一个相同，则加公式
				if(lastCellCoor == cellCoor)
				{
					strColidateItem =SYDAFENString.ToString(rowDefineDraft[6]);
					strColDerection =SYDAFENString.ToString(rowDefineDraft[7]);
					// Finds the element created by the first row of the current run so the extra
					// item can be added to it.
					node=doc.SelectSingleNode("/DraftDefineData/DraftDefine[@CellCoor='"+cellCoor+"']");
					if(node!=null)
					{
						// Index 3 is ColidateItem, because the attributes below are appended in
						// the order DraftItemName, CellCoor, ShowType, ColidateItem. Reordering
						// those appends would change what this line edits. For example, rows (A1,
						// X, D1) then (A1, Y, D2) produce "X D1+Y D2".
						string strXMLColidateItem=node.Attributes[3].Value;
						strXMLColidateItem=strXMLColidateItem+"+"+strColidateItem+" "+strColDerection;
						node.Attributes[3].Value=strXMLColidateItem;
					}
				}
				else
				{
					itemName=SYDAFENString.ToString(rowDefineDraft[1]);
					strShowType=SYDAFENString.ToString(rowDefineDraft[5]);
					// Only "Y" gives "1"; any other value, including empty, gives "0".
					if(strShowType=="Y")
						strShowType="1";
					else
						strShowType="0";
					strColidateItem =SYDAFENString.ToString(rowDefineDraft[6]);
					strColDerection =SYDAFENString.ToString(rowDefineDraft[7]);
					string DrectionVlaue=SYDAFENString.ToString(rowDefineDraft[8]);
					// Column 8 codes: "J" becomes 借 (debit), "D" becomes 贷 (credit), and anything
					// else becomes an empty string.
					if(DrectionVlaue=="J")
						DrectionVlaue="借";
					else if(DrectionVlaue=="D")
						DrectionVlaue="贷";
					else
						DrectionVlaue="";

					node=doc.CreateElement("DraftDefine");
					DraftItemName=doc.CreateAttribute("DraftItemName");
					DraftItemName.InnerText=itemName;
					node.Attributes.Append(DraftItemName);
					strDraftCellCoor=doc.CreateAttribute("CellCoor");
					strDraftCellCoor.InnerText=cellCoor;
					node.Attributes.Append(strDraftCellCoor);
					ShowType=doc.CreateAttribute("ShowType");
					ShowType.InnerText=strShowType;
					node.Attributes.Append(ShowType);
					ColidateItem=doc.CreateAttribute("ColidateItem");
					ColidateItem.InnerText=strColidateItem + " " + strColDerection;
					node.Attributes.Append(ColidateItem);
					ColidateDirection=doc.CreateAttribute("ColidateDirection");
					ColidateDirection.InnerText=DrectionVlaue;
					node.Attributes.Append(ColidateDirection);
					root.AppendChild(node);
				}
				lastCellCoor=cellCoor;
			}
			return root.OuterXml;
		}
		
		/// <summary>
		/// 根据DefineDraftData中的公式数据，取得公式左边单元格对应的别名，以逗号分隔
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private string GetFormulaStringByData(DefineDraftData data,string type)
		{
			// Both the formula and the alias tables must be present; when there are no formula
			// rows the result is an empty string.
			DataTable formulaTable = data.Tables["SampleFormula"];
			DataTable aliasTable = data.Tables["SampleAlias"];
			int rowLen=formulaTable.Rows.Count;
			if(rowLen == 0)
				return "";
			string[] arrCon = new string[rowLen];		//存放公式数组
			string[] arrFormula = new string[2];		//用于存放公式如AA22=FF2+FFF2的"="两边的内容
			string formula,alias,cellCoor;				//用公式，别名，单元格坐标
			string footStr = "";							//存放返回值
			int r=0;
			DataRow rowSampleForm;
			for(;r<rowLen;r++)
			{
				rowSampleForm = formulaTable.Rows[r];	
				arrCon[r] = SYDAFENString.ToString(rowSampleForm["Content"]);
			}
			
			FormulaClass fc = new FormulaClass(arrCon);
			// GetArrMultiply is called for both types; for "Add" its result is replaced by
			// fc.ArrAdd.
			string[] arrFormulaType = fc.GetArrMultiply();	//取得是乘法型的数值公式
			if(type=="Add")
				arrFormulaType = fc.ArrAdd;					
			int find=-1;
			DataView dv=new DataView(aliasTable);
			// DataView.Find needs Sort set, so lookups here match the formula's left side against
			// SName.
			dv.Sort="SName";
			for(int i=0;i<arrFormulaType.Length;i++)//对算式AA22=FF2+FFF2,AA25=FF5+FFF5进行分割
			{
				formula=arrFormulaType[i];
				// For "AA22=FF2+FFF2" the left part is "AA22". If a SName equals it, that row's
				// third column is appended to the comma list; a left side with no match adds
				// nothing.
				arrFormula = formula.Split("=".ToCharArray());
				cellCoor=arrFormula[0];
				find=dv.Find(cellCoor);
				if(find>-1)
				{
					alias=SYDAFENString.ToString(dv[find][2]);
					if(footStr == "")
						footStr =alias;
					else
						footStr = footStr + "," + alias;
				}
			}
			return footStr;
		}

		/// <summary>
		/// 取得所在企业,单位，主要指标
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private string GetBasicIndexStringByData(DefineDraftData data)
		{
			string fieldsName = "BasicIndexName;BasicIndexCellCoor;BasicIndexAlias";
			string xmlString;
			// Returns an empty string when the BasicIndex table has no rows, so the hidden field
			// is blank.
			if((null != data) && data.Tables["BasicIndex"].Rows.Count > 0)
			{
				xmlString = CommonFunction.ConvertDataTableToXml(data.Tables["BasicIndex"],"BasicIndexData","BasicIndex",fieldsName);
			}
			else
				xmlString = "";
			
			return xmlString;
		}

		/// <summary>
		/// 从自动提数表取出节点值,如期初=C5
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private string GetDefinedInvestFetchDataXmlString(InvestFetchData data)
		{
			// The field list picks the InvestFetch columns given to ConvertDataTableToXml; a null
			// DataSet gives an empty string, leaving only the alias XML inside the root.
			string fieldsName;
			string xmlString;
			if(null != data)
			{
				fieldsName = "ItemID;SampleID;ConsolidateItemCode;ConsolidateItemName;AliasName;CellCoor;Type";
				xmlString = CommonFunction.ConvertDataTableToXml(data.Tables["InvestFetch"],"InvestFetchData","InvestFetch",fieldsName);
			}
			else
				xmlString = "";
			return xmlString;
		}
	}
}
