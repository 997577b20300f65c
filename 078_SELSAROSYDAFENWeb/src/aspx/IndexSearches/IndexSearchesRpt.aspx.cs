/*
 * Builds the chart XML and the flags for an index-search report page. On the first request,
 * Page_Load takes the search parameters from the session, or reloads them first when a positive ID
 * is in the query string, and asks IndexSearchesSystem for the result DataSet. When the first
 * table has rows, the result is turned into one XML string stored in a hidden field.
 * GetResultXmlByDataAndPara picks one of three layouts from IndexSearchesType. Each builder
 * appends the axis nodes (TimeData, IndexData or FirmData) under a root first. The SampleData step
 * then finds those nodes by child position, so the order of appends must be kept.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using static SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum;

namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
	/// <summary>
	/// IndexSearchesRpt 的摘要说明。
	/// </summary>
	public class IndexSearchesRpt : PageBase
	{
		#region 控件声明
		/// <summary>
		/// 资源文件变量
		/// </summary>
		ResourceManager rm=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		/// <summary>
		/// 表单
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		/// <summary>
		/// 单位名标题
		/// </summary>
		protected System.Web.UI.WebControls.Label lblFirmTitle;
		protected System.Web.UI.WebControls.Label Label1;
		/// <summary>
		/// 类型下拉框
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList drpSearchesType;
		/// <summary>
		/// 指标体系统计数据
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtTotalDataString;
		/// <summary>
		/// 指标体系查询结果
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtResultXmlData;
		#endregion
		
		/// <summary>
		/// Connection string taken from the session; Page_Load and each XML builder read it again
		/// before use.
		/// </summary>
		private string strConn;

		/// <summary>
		/// 采样期年
		/// </summary>
		private string YEAR_PERIOD="";
		/// <summary>
		/// 采样期半年
		/// </summary>
		private string HALFYEAR_PERIOD="" ;
		/// <summary>
		/// 采样期季度
		/// </summary>
		private string SEASON_PERIOD ="" ;
		/// <summary>
		/// 采样期月
		/// </summary>
		private string MONTH_PERIOD="";
		/// <summary>
		/// 采样期日
		/// </summary>
		private string DAY_PERIOD="";

		/// <summary>
		/// 查询结果数据
		/// </summary>
		private DataSet resultData;

		/// <summary>
		/// Page_Load事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// All of the loading and XML building happens only on the first request; postbacks
			// rebuild nothing here.
			if(!IsPostBack)
			{				
				strConn=GetSessionStringValue(SESSION_ACCCONNSTR);
				
				YEAR_PERIOD=rm.GetString("Content.SampleTypeYear");
				HALFYEAR_PERIOD=rm.GetString("Content.SampleTypeHalfYear");
				SEASON_PERIOD =rm.GetString("Content.SampleTypeSeason");
				MONTH_PERIOD=rm.GetString("Content.SampleTypeMonth");
				DAY_PERIOD=rm.GetString("Content.SampleTypeDay");

				// A positive IndexSearchesParaID reloads the parameters for the session's firm
				// into the session. A value of zero or less uses whatever parameters are already
				// stored there.
				int sampleID=SYDAFENString.ToInt(Request["IndexSearchesParaID"]);
				if(sampleID>0)
				{
					IndexSearchesSystem indexSearchesSystem=new IndexSearchesSystem(strConn);
					Session.Add("IndexSearchesParaInfo",indexSearchesSystem.GetIndexSearchesParaInfoByID(sampleID,GetSessionStringValue(SESSION_FIRMCODE)));

				}
				object temp=Session["IndexSearchesParaInfo"];
				IndexSearchesParaInfo indexSearchesPara=new IndexSearchesParaInfo();

				// The fresh instance made above is replaced, so the page works only with the
				// object held in the session.
				indexSearchesPara=(IndexSearchesParaInfo) temp;
			
				string sampleType=SYDAFENString.ToString(indexSearchesPara.SampleID);
				string indexName=indexSearchesPara.SampleName;
				string searchesTableName=indexSearchesPara.SearchesTableName;
				string searchesTypeName=indexSearchesPara.SearchesTypeName;

				// Without a sample ID the page stops with a CommonException that carries the
				// Error.ParaIsNull resource text.
				if(sampleType==""||sampleType.Equals(null))
				{
					CommonException commonException =new CommonException();
					commonException.ErrorCause=rm.GetString("Error.ParaIsNull");
					throw commonException;
				}
				
				lblFirmTitle.Text=searchesTableName;

				// The analysis type becomes an item index (Normal 0, FixRate 1, LoopRate 2,
				// anything else 3), so the drop-down needs at least four items for the last case.
				int analyType =this.GetSearchesAnalyType(indexSearchesPara.AnalyType);
				drpSearchesType.Items[analyType].Selected=true;
				
				// For the four by-time search types the analysis drop-down is locked and greyed
				// with RGB 213,213,213.
				if(indexSearchesPara.IndexSearchesType ==IndexSearchesTypeEnum.ByTimeXFirmSortYIndex ||
					indexSearchesPara.IndexSearchesType ==IndexSearchesTypeEnum.ByTimeXFirmYIndex ||
					indexSearchesPara.IndexSearchesType ==IndexSearchesTypeEnum.ByTimeXIndexYFirm||
					indexSearchesPara.IndexSearchesType ==IndexSearchesTypeEnum.ByTimeXIndexYFirmSort)
				{
					drpSearchesType.Enabled=false;
					drpSearchesType.BackColor=Color.FromArgb(213,213,213);
				}

				string indexNamesTitle="";
				// indexNamesTitle is filled by reference and ends up in txtTotalDataString only
				// when there are results.
				this.resultData=new IndexSearchesSystem(strConn).GetIndexSearchesReslultData(sampleType,indexSearchesPara,ref indexNamesTitle);
				
				// Tables.Count is checked first so that an empty DataSet does not fail on
				// Tables[0]; with no rows the page flags HasResult N and also locks the drop-down.
				if(this.resultData.Tables.Count !=0 && this.resultData.Tables[0].Rows.Count!=0)
				{
					string resultXml=this.GetResultXmlByDataAndPara(this.resultData,indexSearchesPara);
					txtResultXmlData.Value=resultXml;
					txtTotalDataString.Value=indexNamesTitle;
					SetAssistantData("SearchesPara","HasResult","Y");
				}
				else
				{
					SetAssistantData("SearchesPara","HasResult","N");
					drpSearchesType.Enabled=false;
					drpSearchesType.BackColor=Color.FromArgb(213,213,213);
				}
				
				// These flags are written in both the result and no-result cases, so HasResult is
				// what tells the two apart.
				SetAssistantData("SearchesPara","XIsTotal",indexSearchesPara.XAxesIsTotal);
				SetAssistantData("SearchesPara","YIsTotal",indexSearchesPara.YAxesIsTotal);
				SetAssistantData("SearchesPara","SampleType",indexSearchesPara.SampleType);
				SetAssistantData("SearchesPara","SearchesType",SYDAFENString.ToString(indexSearchesPara.IndexSearchesType));
				SetAssistantData("SearchesPara","AnalyType",SYDAFENString.ToString(indexSearchesPara.AnalyType));
				SetAssistantData("SearchesPara","FormTitle",searchesTableName);
				SetAssistantData("SearchesPara","SearchesTypeName",searchesTypeName);
			}

		}

		/// <summary>
		/// OnInit
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			FunctionCode="IndexSearches";
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}

		/// <summary>
		/// 获取类型编号
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private int GetSearchesAnalyType(AnalyTypeEnum type)
		{
			// Example: LoopRate returns 2, which selects the third drop-down item in Page_Load.
			if(type==AnalyTypeEnum.Normal)
				return 0;
			else if(type==AnalyTypeEnum.FixRate)
				return 1;
			else if(type==AnalyTypeEnum.LoopRate)
				return 2;
			else
				return 3;
		}

		/// <summary>
		/// 获取类型名称
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private string GetSearchesAnalyTypeName(AnalyTypeEnum type)
		{
			if(type==AnalyTypeEnum.Normal)
				return "Normal";
			else if(type==AnalyTypeEnum.FixRate)
				return "FixRate";
			else if(type==AnalyTypeEnum.LoopRate)
				return "LoopRate";
			else
				return "";
		}

		/// <summary>
		/// 根据查询的数据和查询条件一起生成查询结果的Xml
		/// </summary>
		/// <param name="data">查询的数据集合</param>
		/// <param name="para">查询条件</param>
		/// <returns>生成的Xml</returns>
		private string GetResultXmlByDataAndPara(System.Data.DataSet data,IndexSearchesParaInfo para)
		{
			strConn=GetSessionStringValue(SESSION_ACCCONNSTR);
			string xmlString="";
			// The same XmlDocument goes to the chosen builder, which loads its own root into it
			// and returns the document's InnerXml.
			XmlDocument xmlDom=new XmlDocument();

			//时间比较生成结果
			if(para.IndexSearchesType ==IndexSearchesTypeEnum.ByTimeXFirmYIndex ||
				para.IndexSearchesType ==IndexSearchesTypeEnum.ByTimeXIndexYFirm ||
				para.IndexSearchesType ==IndexSearchesTypeEnum.ByTimeXFirmSortYIndex||
				para.IndexSearchesType ==IndexSearchesTypeEnum.ByTimeXIndexYFirmSort)
			{
				// By-time layout: root holds IndexData, then FirmData, then SampleData.
				xmlString=this.GetByTimeSearchesResultXml(data,para,xmlDom);
			}
				//指标比较生成结果
			else if(para.IndexSearchesType ==IndexSearchesTypeEnum.ByIndexXTimeYFirm ||
				para.IndexSearchesType ==IndexSearchesTypeEnum.ByIndexXFirmYTime ||
				para.IndexSearchesType ==IndexSearchesTypeEnum.ByIndexXTimeYFirmSort||
				para.IndexSearchesType ==IndexSearchesTypeEnum.ByIndexXFirmSortYTime)
			{
				// By-index layout: root holds TimeData, then FirmData, then SampleData. Every
				// other search type gets the by-firm layout of TimeData, IndexData and SampleData.
				xmlString=this.GetByIndexSearchesResultXml(data,para,xmlDom);
			}
				//单位比较生成结果
			else 
				xmlString=this.GetByFirmSearchesResultXml(data,para,xmlDom);

			return xmlString;
		}

		/// <summary>
		/// 根据Para参数设置生成指标对比的用于显示图表的Xml
		/// </summary>
		/// <param name="data">资料</param>
		/// <param name="para">参数</param>
		/// <param name="xmlDom">老的</param>
		/// <returns>返回的Xml</returns>
		private string GetByIndexSearchesResultXml(System.Data.DataSet data,IndexSearchesParaInfo para,XmlDocument xmlDom)
		{
			strConn=GetSessionStringValue(SESSION_ACCCONNSTR);
			string xmlString="";
			
			//获取采样期时间
			string sampleBeginTime=para.TimeArray[0,0];
			// TimeArray row 0 and row 1, column 0, give the start and end times. They are used
			// only to choose ascending or descending period order.
			string sampleEndTime=para.TimeArray[1,0];
			
			//获取采样期Xml
			xmlString="<root>"+this.GetTimeDataXmlNodeString(para.SampleType,sampleBeginTime,sampleEndTime,data)+"</root>";
			// Loading replaces any earlier content, leaving TimeData as the root's first child.
			// The firm list added next becomes child 1, which the SampleData step reads.
			xmlDom.LoadXml(xmlString);
			
			//加入单位列表
			if(para.FirmSpreadType==FirmSpreadTypeEnum.ByFirm)
				xmlDom=this.GetFirmDataXmlNode(xmlDom,para.FirmCodeArray);
			else if(para.FirmSpreadType==FirmSpreadTypeEnum.ByFirmSort)
				xmlDom=this.GetFirmDataXmlNode(xmlDom,para.FirmSortArray);
			
			//设置统计资料节点
			xmlDom=this.GetByIndexSearchesResultDataXmlNode(data,xmlDom);
			
			xmlString=xmlDom.InnerXml;
			
			return xmlString;
		}
		
		/// <summary>
		/// 查询单位指标体系对比的统计结果
		/// </summary>
		/// <param name="data">资料</param>
		/// <param name="xmlResultDom">页面的Xml</param>
		/// <returns>返回的Xml</returns>
		private XmlDocument GetByIndexSearchesResultDataXmlNode(System.Data.DataSet data,XmlDocument xmlResultDom)
		{
			// indexCode receives each Firm node's second attribute, which GetFirmDataXmlNode sets
			// as FirmName.
			string firm,indexCode;

			XmlNode dataRootNode=xmlResultDom.DocumentElement;

			XmlNode sampleDataNode=xmlResultDom.CreateElement("SampleData");

			XmlNode timeDataNode=dataRootNode.ChildNodes[0];
			XmlNode firmDataNode=dataRootNode.ChildNodes[1];

			// FindRows searches on the view's sort key, so the view must be sorted by FirmCode.
			// This also replaces the Period sort set while the time nodes were built, which by
			// then are already done.
			DataView defaultView=data.Tables[0].DefaultView;
			defaultView.Sort="FirmCode";
			
			//循环单位
			for(int i=0;i<firmDataNode.ChildNodes.Count;i++)
			{
				// Attribute positions follow the order GetFirmDataXmlNode appends them: 0 is
				// FirmCode, 1 is FirmName.
				firm=firmDataNode.ChildNodes[i].Attributes[0].Value;
				indexCode=firmDataNode.ChildNodes[i].Attributes[1].Value;

				// A firm with no matching rows gets no Data node at all.
				DataRowView[] rows=defaultView.FindRows(firm);

				if(rows.Length>0)
				{
					XmlNode dataNode=xmlResultDom.CreateElement("Data");
					
					XmlAttribute codeAttribute=xmlResultDom.CreateAttribute("Code");
					codeAttribute.Value=firm;
					XmlAttribute nameAttribute=xmlResultDom.CreateAttribute("Name");
					nameAttribute.Value=indexCode;
					
					dataNode.Attributes.Append(codeAttribute);
					dataNode.Attributes.Append(nameAttribute);

					//添加相关的值
					for(int j=0;j<rows.Length;j++)
					{
						XmlNode itemNode=xmlResultDom.CreateElement("Item");
					
						XmlAttribute indexNameAttribute=xmlResultDom.CreateAttribute("Name");
						// Each matching row adds one Item: column 2, the same column
						// GetTimeDataXmlNodeString reads as the period, becomes Name, and column 3
						// becomes Value.
						indexNameAttribute.Value=SYDAFENString.ToString(rows[j].Row[2]);
						XmlAttribute indexValueAttribute=xmlResultDom.CreateAttribute("Value");
						indexValueAttribute.Value=SYDAFENString.ToString(rows[j].Row[3]);
					
						itemNode.Attributes.Append(indexNameAttribute);
						itemNode.Attributes.Append(indexValueAttribute);
					
						dataNode.AppendChild(itemNode);
					}				
					sampleDataNode.AppendChild(dataNode);
				}
			}
			dataRootNode.AppendChild(sampleDataNode);
			return xmlResultDom;
		}

		/// <summary>
		/// 根据Para参数设置，生成单位指标体系的统计结果
		/// </summary>
		/// <param name="data">资料</param>
		/// <param name="para">参数</param>
		/// <param name="xmlDom">老的Xml</param>
		/// <returns>新的Xml</returns>
		private string GetByFirmSearchesResultXml(System.Data.DataSet data,IndexSearchesParaInfo para,XmlDocument xmlDom)
		{
			strConn=GetSessionStringValue(SESSION_ACCCONNSTR);
			
			string sampleBeginTime=para.TimeArray[0,0];
			string sampleEndTime=para.TimeArray[1,0];
			
			string xmlString="<root>"+this.GetTimeDataXmlNodeString(para.SampleType,sampleBeginTime,sampleEndTime,data)+"</root>";
			
			xmlDom.LoadXml(xmlString);
			xmlDom.LoadXml(xmlString);
			//添加指标数据
			xmlDom=this.GetIndexDataXmlNodeString(para,xmlDom);
			
			//设置统计资料节点
			xmlDom=this.GetByFirmSearchesResultDataXmlNode(data,xmlDom,para.SampleType);

			xmlString=xmlDom.InnerXml;
			
			return xmlString;
		}

		/// <summary>
		/// 设置单位指标体系对比中的统计结果
		/// </summary>
		/// <param name="data">资料</param>
		/// <param name="xmlResultDom">页面的Xml</param>
		/// <param name="sampleType">采样期</param>
		/// <returns>Xml</returns>
		private XmlDocument GetByFirmSearchesResultDataXmlNode(System.Data.DataSet data,XmlDocument xmlResultDom,string sampleType)
		{
			string firm,dataItem,dataValue;

			XmlNode dataRootNode=xmlResultDom.DocumentElement;
			XmlNode sampleDataNode=xmlResultDom.CreateElement("SampleData");			
			// Child 1 of the root is the IndexData node added just before this call, after
			// TimeData.
			XmlNode indexRootNode=dataRootNode.ChildNodes[1];

			// Columns from position 3 on hold the index values. Column i is paired with IndexData
			// child i-3, so column 3 goes with the first Index node and column 5 with the third.
			// IndexArray therefore needs at least Columns.Count-3 rows.
			for(int i=3;i<data.Tables[0].Columns.Count;i++)
			{
				dataItem=SYDAFENString.ToString(data.Tables[0].Columns[i].ColumnName);
		
				// Attribute 1 of an Index node is IndexName, so each Data node carries the column
				// name as Alias and the index's display name as Name.
				dataValue=indexRootNode.ChildNodes[i-3].Attributes[1].Value;
				
				XmlNode indexDataNode=xmlResultDom.CreateElement("Data");
					
				XmlAttribute aliasAttribute=xmlResultDom.CreateAttribute("Alias");
				aliasAttribute.Value=dataItem;
				XmlAttribute nameAttribute=xmlResultDom.CreateAttribute("Name");
				nameAttribute.Value=dataValue;
					
				indexDataNode.Attributes.Append(aliasAttribute);
				indexDataNode.Attributes.Append(nameAttribute);

				for(int j=0;j<data.Tables[0].Rows.Count;j++)
				{
					DataRow dataRow=data.Tables[0].Rows[j];
					// Column 2 of each row gives the item's Name; every row of the table adds one
					// Item under every index column.
					firm=SYDAFENString.ToString(dataRow[2]);

					dataValue=SYDAFENString.ToString(dataRow[i]);
					// An empty cell text is written as "0", so each Item has a Value.
					if(dataValue=="")
						dataValue="0";
					XmlNode itemNode=xmlResultDom.CreateElement("Item");
					
					XmlAttribute itemNameAttribute=xmlResultDom.CreateAttribute("Name");
					itemNameAttribute.Value=firm;
					XmlAttribute itemValueAttribute=xmlResultDom.CreateAttribute("Value");
				    itemValueAttribute.Value=dataValue;
					
					itemNode.Attributes.Append(itemNameAttribute);
					itemNode.Attributes.Append(itemValueAttribute);
					
					indexDataNode.AppendChild(itemNode);
				}
				sampleDataNode.AppendChild(indexDataNode);
			}
			dataRootNode.AppendChild(sampleDataNode);
			
			return xmlResultDom;
		}
		
		/// <summary>
		/// 根据Para参数设置生成时点对比的用于显示图表的Xml
		/// </summary>
		/// <param name="data">资料</param>
		/// <param name="para">参数</param>
		/// <param name="xmlDom">老的</param>
		/// <returns>返回的Xml</returns>
		private string GetByTimeSearchesResultXml(System.Data.DataSet data,IndexSearchesParaInfo para,XmlDocument xmlDom)
		{
			strConn=GetSessionStringValue(SESSION_ACCCONNSTR);
			string xmlString="";
			// The root starts empty, so IndexData becomes child 0 and FirmData child 1, the
			// position read below.
			xmlString="<root></root>";
			
			xmlDom.LoadXml(xmlString);
			
			xmlDom=this.GetIndexDataXmlNodeString(para,xmlDom);
			
			if(para.FirmSpreadType==FirmSpreadTypeEnum.ByFirm)
				xmlDom=this.GetFirmDataXmlNode(xmlDom,para.FirmCodeArray);
			else if(para.FirmSpreadType==FirmSpreadTypeEnum.ByFirmSort)
				xmlDom=this.GetFirmDataXmlNode(xmlDom,para.FirmSortArray);

			//设置统计资料节点
			xmlDom=this.GetByTimeSearchesResultDataXmlNode(data,xmlDom);

			xmlString=xmlDom.InnerXml;

			return xmlString;
		}

		/// <summary>
		/// 查询单位指标按时间的统计结果
		/// </summary>
		/// <param name="data">资料</param>
		/// <param name="xmlResultDom">页面的Xml</param>
		/// <returns>返回的Xml</returns>
		private XmlDocument GetByTimeSearchesResultDataXmlNode(System.Data.DataSet data,XmlDocument xmlResultDom)
		{
			string firm,firmName,dataItem,dataValue;

			XmlNode dataRootNode=xmlResultDom.DocumentElement;

			XmlNode sampleDataNode=xmlResultDom.CreateElement("SampleData");

			XmlNode timeDataNode=dataRootNode.ChildNodes[0];
			XmlNode firmDataNode=dataRootNode.ChildNodes[1];

			DataView defaultView=data.Tables[0].DefaultView;
			// Sorting by FirmCode is required for the FindRows lookup below.
			defaultView.Sort="FirmCode";
			
			//循环单位
			for(int i=0;i<firmDataNode.ChildNodes.Count;i++)
			{
				firm=firmDataNode.ChildNodes[i].Attributes[0].Value;
				firmName=firmDataNode.ChildNodes[i].Attributes[1].Value;

				DataRowView[] rows=defaultView.FindRows(firm);

				if(rows.Length>0)
				{
					XmlNode dataNode=xmlResultDom.CreateElement("Data");
					
					XmlAttribute codeAttribute=xmlResultDom.CreateAttribute("Code");
					codeAttribute.Value=firm;
					XmlAttribute nameAttribute=xmlResultDom.CreateAttribute("Name");
					nameAttribute.Value=firmName;
					
					dataNode.Attributes.Append(codeAttribute);
					dataNode.Attributes.Append(nameAttribute);

					//添加相关的值
					for(int j=3;j<data.Tables[0].Columns.Count;j++)
					{
						dataItem=SYDAFENString.ToString(data.Tables[0].Columns[j].ColumnName);
						// Only the first row found for a firm is used. Each column from position 3
						// on gives one Item, named after the column and holding that row's cell,
						// so a column named X at position 3 yields Item Name="X".
						dataValue=SYDAFENString.ToString(rows[0].Row[j]);

						XmlNode itemNode=xmlResultDom.CreateElement("Item");
					
						XmlAttribute indexNameAttribute=xmlResultDom.CreateAttribute("Name");
						indexNameAttribute.Value=dataItem;
						XmlAttribute indexValueAttribute=xmlResultDom.CreateAttribute("Value");
						indexValueAttribute.Value=dataValue;
					
						itemNode.Attributes.Append(indexNameAttribute);
						itemNode.Attributes.Append(indexValueAttribute);
					
						dataNode.AppendChild(itemNode);
					}				
					sampleDataNode.AppendChild(dataNode);
				}
			}
			dataRootNode.AppendChild(sampleDataNode);
			return xmlResultDom;
		}

		/// <summary>
		/// 获取前台指标Xml的节点
		/// </summary>
		/// <param name="para">相关的参数设置</param>
		/// <param name="xmlDom">Dom文档</param>
		/// <returns>返回修改后的Dom</returns>
		private XmlDocument GetIndexDataXmlNodeString(IndexSearchesParaInfo para,XmlDocument xmlDom)
		{
			// Each IndexArray row gives one Index node: column 0 becomes IndexValue and column 3
			// becomes IndexName.
			string[,] indexArray=para.IndexArray;
			int total;
			XmlElement indexDomNode=xmlDom.CreateElement("IndexData");
			// IndexData is appended at the end of the root, so its child position depends on what
			// the caller added before.
			XmlNode newNode=xmlDom.DocumentElement.AppendChild(indexDomNode);

			for(total=0;total<indexArray.GetLength(0);total++)
			{
				XmlNode node=xmlDom.CreateElement("Index");
				XmlAttribute indexValue=xmlDom.CreateAttribute("IndexValue");
				indexValue.Value=indexArray[total,0];
				node.Attributes.Append(indexValue);

				XmlAttribute indexName=xmlDom.CreateAttribute("IndexName");
				indexName.Value=indexArray[total,3];
				node.Attributes.Append(indexName);

				newNode.AppendChild(node);
			}
			
			return xmlDom;
		}

		/// <summary>
		/// 获取前台单位Xml的节点
		/// </summary>
		/// <param name="firmDataArray">单位数据数组</param>
		/// <param name="xmlDom">Dom文档</param>
		/// <returns>Dom文档</returns>
		private XmlDocument GetFirmDataXmlNode(XmlDocument xmlDom,string[,] firmDataArray)
		{
			string firm,firmName;
			int total;

			XmlElement indexDomNode=xmlDom.CreateElement("FirmData");
			XmlNode newNode=xmlDom.DocumentElement.AppendChild(indexDomNode);

			// Length/2 equals the row count only for a two-column array: a 10-by-2 array has
			// Length 20 and yields 10 Firm nodes.
			for(total=0;total<firmDataArray.Length/2;total++)
			{
				XmlNode node=xmlDom.CreateElement("Firm");
				
				firm=firmDataArray[total,0];
				firmName=firmDataArray[total,1];

				XmlAttribute firmCode=xmlDom.CreateAttribute("FirmCode");
				firmCode.Value=firm;
				node.Attributes.Append(firmCode);
				
				XmlAttribute firmNameAttribute=xmlDom.CreateAttribute("FirmName");
				firmNameAttribute.Value=firmName;
				node.Attributes.Append(firmNameAttribute);

				newNode.AppendChild(node);
			}
			
			return xmlDom;
		}

		/// <summary>
		/// 根据采样期的查询条件，设置Xml中获取时间节点
		/// </summary>
		/// <param name="sampleType">采样期类型</param>
		/// <param name="startTime">开始时间</param>
		/// <param name="endTime">结束时间</param>
		/// <param name="data">数据资源</param>
		/// <returns></returns>
		private string GetTimeDataXmlNodeString(string sampleType,string startTime,string endTime,System.Data.DataSet data)
		{
			// The time list is built in its own document and returned as text, which the caller
			// wraps in its root element.
			XmlDocument doc=new XmlDocument();
			doc.LoadXml("<TimeData></TimeData>");
			XmlNode docNode=doc.DocumentElement;

			DataTable dataTable=data.Tables[0];
			DataView view=dataTable.DefaultView;

			// When the start is later than the end, periods are listed newest first, so the axis
			// follows the order the user asked for.
			if(SYDAFENDate.GetDateTime(startTime)>SYDAFENDate.GetDateTime(endTime) )
				view.Sort="Period DESC";
			else
				view.Sort="Period";

			StringDictionary temp=new StringDictionary();
			string sampleTime="";

			for(int i=0;i<view.Count;i++)
			{
				// Column 2 holds the period. The StringDictionary drops repeats, so each period
				// appears once, at its first place in sorted order; its keys ignore case.
				sampleTime=SYDAFENString.ToString(view[i][2]);
				if(!temp.ContainsKey(sampleTime))
				{
					XmlNode node=doc.CreateElement("Time");
					XmlAttribute attributeValue=doc.CreateAttribute("TimeValue");
					XmlAttribute attributeName=doc.CreateAttribute("TimeName");

					attributeValue.Value=sampleTime;
					// The display name comes from SYDAFENDate.GetChinesePeriod for the sample
					// type, while TimeValue keeps the raw period text.
					attributeName.Value=SYDAFENDate.GetChinesePeriod(sampleTime,sampleType);

					node.Attributes.Append(attributeValue);
					node.Attributes.Append(attributeName);

					docNode.AppendChild(node);

					temp.Add(sampleTime,SYDAFENDate.GetChinesePeriod(sampleTime,sampleType));
				}
			}

			return doc.InnerXml;
		}
		
		/// <summary>
		/// 选择查询类型事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void drpSearchesType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Item 1 records FixRate and item 2 LoopRate; item 0, item 3 and no selection all
			// record Normal.
			if(drpSearchesType.SelectedIndex ==1)
				SetAssistantData("SearchesPara","AnalyType","FixRate");
			else if(drpSearchesType.SelectedIndex ==2)
				SetAssistantData("SearchesPara","AnalyType","LoopRate");
			else 
				SetAssistantData("SearchesPara","AnalyType","Normal");
		}

	}
}
