/*
 * Builds the consolidated search report page. On the first request it takes the search parameters
 * either from the database (when a positive IndexSearchesParaID is passed) or from what an earlier
 * page put in session. It fetches the result DataSet, turns the first table into XML for the
 * report control and passes it and the totals string to the browser in hidden fields. The XML has
 * a root whose first child, IndexData, lists the selected indexes. A following SampleData element
 * holds one Data element per row, with an Item for each index that matches a column. Page settings
 * go to assistant storage under "SearchesPara", which the dropdown handler later rewrites.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

using System.Resources;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Enum;
using static SELSARO.SYDAFEN.Common.Enum.SearchesTypeEnum;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Web.modules.component;

using SELSARO.SYDAFEN.BusinessFacade;

namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
	/// <summary>
	/// ConsolidateSearchesRpt 的摘要说明。
	/// </summary>
	public class ConsolidateSearchesRpt : common.PageBase
	{
		/// <summary>
		/// Error number passed to CommonException.FindErrorByNumber when the parameters carry no
		/// sample ID.
		/// </summary>
		private const	long			ParaIsNullError		= 1013;	
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		protected System.Web.UI.WebControls.Label lblFirmTitle;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DropDownList drpSearchesType;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtTotalDataString;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtResultXmlData;

		/// <summary>
		/// Connection string taken from session; Page_Load and the XML helpers each re-read it
		/// before use.
		/// </summary>
		private string strConn;

		private System.Resources.ResourceManager rm			= SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		
		//日期中固定的文本
		private	string		YEAR_PERIOD					= "";
		private	string		HALFYEAR_PERIOD				= "";
		private	string		SEASON_PERIOD				= "";
		private	string		MONTH_PERIOD				= "";
		private	string		DAY_PERIOD					= "";

		/// <summary>
		/// Result of the search, set only on the first request.
		/// </summary>
		private System.Data.DataSet resultData;

		public ConsolidateSearchesRpt()
		{
		}

		#region 网页生成时执行页面初始化
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				strConn							= GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);

				YEAR_PERIOD						= rm.GetString("Content.SampleTypeYear");
				HALFYEAR_PERIOD					= rm.GetString("Content.SampleTypeHalfYear");
				SEASON_PERIOD					= rm.GetString("Content.SampleTypeSeason");
				MONTH_PERIOD					= rm.GetString("Content.SampleTypeMonth");
				DAY_PERIOD						= rm.GetString("Content.SampleTypeDay");

				// Only a positive ID reloads parameters from the database; otherwise the session
				// entry left by the calling page is used as is.
				int	   nIndexSearchesParaID		= SYDAFENString.ToInt(Request["IndexSearchesParaID"]);

				//从数据库中取得条件表中保存的数据
				if (nIndexSearchesParaID > 0)
				{
					// Replacing the session entry here makes the read just below see the saved
					// parameters rather than stale ones.
					this.Session.Add("ConsolidateSearchesParaInfo", new IndexSearchesSystem(strConn).GetConsolidateSearchesParaInfoByID(nIndexSearchesParaID, GetSessionStringValue(PageBase.SESSION_FIRMCODE), "0"));
				}

				//从 Session 中取得条件
				object objPara							= Session["ConsolidateSearchesParaInfo"];
				SearchesTypeEnum.ConsolidateSearchesParaInfo summaryPara;
				// The cast relies on the session entry having been set, either just above or by
				// the page that opened this one.
				summaryPara								= (SearchesTypeEnum.ConsolidateSearchesParaInfo) objPara;

				//显示参数中的值
				string sampleID							= SYDAFENString.ToString(summaryPara.SampleID);
				string sampleName						= summaryPara.SampleName;
				string searchesTable					= summaryPara.SearchesTableName;
				string searchesTypeName					= summaryPara.SearchesTypeName;
				string firmName							= GetSessionStringValue(PageBase.SESSION_FIRMNAME);
				// The firm name is put on the parameter object before it is passed to the search
				// call below.
				summaryPara.FirmName					= firmName;

				// An empty sample ID stops the page with the CommonException set up from
				// ParaIsNullError.
				if (sampleID == "" || sampleID.Equals(null))
				{
					CommonException e1 = new CommonException();
					e1.FindErrorByNumber(ParaIsNullError);
					throw e1;
				}

				lblFirmTitle.Text		= searchesTable;

				// The analysis type picks a dropdown position: Normal 0, FixRate 1, LoopRate 2,
				// any other value 3.
				int indexDrop = GetSearchesAnalyType(summaryPara.AnalyType);		//取得分析类型
				drpSearchesType.Items[indexDrop].Selected	= true;	//设置分析类别

				// Span-sort search types lock the analysis dropdown and grey it out.
				if (summaryPara.ConsolidateSearchesType == SearchesTypeEnum.ConsolidateSearchesTypeEnum.BySpanSortXSortYIndex
					|| summaryPara.ConsolidateSearchesType == SearchesTypeEnum.ConsolidateSearchesTypeEnum.BySpanSortXIndexYSort)
				{
					drpSearchesType.Enabled									= false;
					drpSearchesType.BackColor								= System.Drawing.Color.FromArgb(213, 213, 213);
				}

				//取得Data数据集
				string totalData = "";
				// totalData is filled through the ref parameter and later sent to the browser
				// unchanged.
				resultData		= new IndexSearchesSystem(strConn).GetConsolidateSearchesReslultData(sampleID, summaryPara, ref totalData);

				//将查询结果的 DataSet 转化成 XML 供 report 控件显示
				if (resultData.Tables.Count > 0 && resultData.Tables[0].Rows.Count > 0)
				{
					string strResultXmlData = GetResultXmlByDataAndPara(resultData, summaryPara);
					txtResultXmlData.Value			= strResultXmlData;
					txtTotalDataString.Value		= totalData;

					SetAssistantData("SearchesPara", "HasResult", "Y");
				}
				else
				{
					SetAssistantData("SearchesPara", "HasResult", "N");
					drpSearchesType.Enabled			= false;
					drpSearchesType.BackColor		= System.Drawing.Color.FromArgb(213, 213, 213);
				}

				// 将参数放至页面局部存储中
				SetAssistantData("SearchesPara", "XIsTotal", summaryPara.XAxesIsTotal);
				SetAssistantData("SearchesPara", "YIsTotal", summaryPara.YAxesIsTotal);
				SetAssistantData("SearchesPara", "SampleType", summaryPara.SampleType);
				SetAssistantData("SearchesPara", "SearchesType", SYDAFENString.ToString(summaryPara.ConsolidateSearchesType));
				SetAssistantData("SearchesPara", "AnalyType", SYDAFENString.ToString(summaryPara.AnalyType));
				SetAssistantData("SearchesPara", "FormTitle", searchesTable);
				SetAssistantData("SearchesPara", "SearchesTypeName", searchesTypeName);
				SetAssistantData("SearchesPara", "FirmName", firmName);
			}
		}
		#endregion

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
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
		#endregion

		//得到查询类型
		private int GetSearchesAnalyType(AnalyTypeEnum type)
		{
			if (type == AnalyTypeEnum.Normal)
				return 0;
			else if (type == AnalyTypeEnum.FixRate)
				return 1;
			else if (type == AnalyTypeEnum.LoopRate)
				return 2;
			else
				return 3;
		}

		//将数据转化成 XML
		private string GetResultXmlByDataAndPara(System.Data.DataSet data, SearchesTypeEnum.ConsolidateSearchesParaInfo para)
		{
			// Re-reads the connection string, since on this path it is set only in Page_Load.
			strConn				   = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
			string strResultXml = "";

			XmlDocument xmlResultDom = new XmlDocument();

			//生成并取得一个同户别的查询结果字符串
			if (para.ConsolidateSearchesType == ConsolidateSearchesTypeEnum.BySameSortXTimeYIndex
				|| para.ConsolidateSearchesType == ConsolidateSearchesTypeEnum.BySameSortXIndexYTime)
			{
				strResultXml = GetBySameSortSearchesResultXml(data, para, xmlResultDom);
			}
			//生成并取得一个户别轮次对比的查询结果字符串
			else
			{
				strResultXml = GetBySpanSortSearchesResultXml(data, para, xmlResultDom);
			}

			return strResultXml;
		}

		#region 同户别查询 XML 的取得
		//生成并取得一个同户别的查询结果字符串
		private string GetBySameSortSearchesResultXml(System.Data.DataSet data, SearchesTypeEnum.ConsolidateSearchesParaInfo para, XmlDocument xmlDom)
		{
			strConn				   = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
			// The IndexData node must be appended before the data nodes, because the data builders
			// read root.ChildNodes[0] as the index list.
			string strResultXml = "<root></root>";
			xmlDom.LoadXml(strResultXml);

			//生成并取得一个同户别的查询结果字符串
			xmlDom.LoadXml(strResultXml);
			xmlDom = GetIndexDataXmlNodeString(para, xmlDom);
			xmlDom = GetBySampeSortSearchesResultDataXmlNode(data, xmlDom, para.SampleType);
			strResultXml = xmlDom.InnerXml;
			
			return strResultXml;
		}

		//生成并取得一固定时期的档期节点 XMLNode
		private XmlDocument GetBySampeSortSearchesResultDataXmlNode(System.Data.DataSet data, XmlDocument xmlResultDom, string sampleType)
		{
			string strTime,strName,indexValue,indexData;
			int index = 0;
			DataTable dt					= data.Tables[0];						//数据表
			// Maps each result column name to its position, so an index value can be looked up as
			// a column.
			StringDictionary dictAlias		= GetAliasToColumnDictionary(dt);		//别名替代数据

			XmlNode root					= xmlResultDom.DocumentElement;
			XmlNode xmlData					= xmlResultDom.CreateElement("SampleData");	//size 节点
			// First child of the root is the IndexData element added by GetIndexDataXmlNodeString.
			XmlNode xmlIndexNodeRoot		= root.ChildNodes[ 0 ];

			//生成并加入所有时期的 XMLNode
			for(int i=0;i<dt.Rows.Count;i++)
			{
				DataRow dr				    = dt.Rows[i];
				strTime						= SYDAFENString.ToString(dr[0]);
				// Column 0 holds the period value; its display name is derived from it and the
				// sample type.
				strName						= SYDAFENDate.GetChinesePeriod(strTime, sampleType);

				XmlNode periodRoot			= xmlResultDom.CreateElement("Data");
				XmlAttribute timeValue		= xmlResultDom.CreateAttribute("Period");
				timeValue.Value				= strTime;
				XmlAttribute timeName		= xmlResultDom.CreateAttribute("Name");
				timeName.Value				= strName;
				periodRoot.Attributes.Append(timeValue);
				periodRoot.Attributes.Append(timeName);

				for(int j=0;j<xmlIndexNodeRoot.ChildNodes.Count;j++)
				{
					// Attributes[0] is IndexValue, because GetIndexDataXmlNodeString appends it
					// before IndexName.
					indexValue				= xmlIndexNodeRoot.ChildNodes[ j ].Attributes[0].Value;	//取的指标的 Value

					// An index with no matching column gets no Item, so rows can hold fewer Items
					// than IndexData lists.
					if (dictAlias.ContainsKey(indexValue))
					{
						index					= SYDAFENString.ToInt(dictAlias[indexValue]);
						indexData				= SYDAFENString.ToString(dr[index]);							//取得值
						// An empty cell is written as "0", so the report never sees an empty
						// Value.
						if (indexData == "")
							indexData				= "0";
				
						XmlNode item				= xmlResultDom.CreateElement("Item");
						XmlAttribute attValue		= xmlResultDom.CreateAttribute("Name");
						attValue.Value				= indexValue;
						XmlAttribute attNameValue	= xmlResultDom.CreateAttribute("Value");
						attNameValue.Value			= indexData;
						item.Attributes.Append(attValue);
						item.Attributes.Append(attNameValue);
						periodRoot.AppendChild(item);
					}
				}

				xmlData.AppendChild(periodRoot);
			}

			root.AppendChild(xmlData);

			return xmlResultDom;
		}
		#endregion

		#region 户别轮次对比 XML 的取得
		//生成并取得一个户别轮次对比的查询结果字符串
		private string GetBySpanSortSearchesResultXml(System.Data.DataSet data, SearchesTypeEnum.ConsolidateSearchesParaInfo para, XmlDocument xmlDom)
		{
			//生成并取得一个跨期的查询结果字符串
			string strResultXml = "<root></root>";
			xmlDom.LoadXml(strResultXml);

			//生成并取得一个跨期的查询结果字符串
			xmlDom.LoadXml(strResultXml);
			xmlDom = GetIndexDataXmlNodeString(para, xmlDom);
			xmlDom = GetBySpanSortSearchesResultDataXmlNode(data, xmlDom, para.SampleType);
			strResultXml = xmlDom.InnerXml;

			return strResultXml;
		}

		//生成并取得一个划分多个时期的档期节点 XMLNode
		private XmlDocument GetBySpanSortSearchesResultDataXmlNode(System.Data.DataSet data, XmlDocument xmlResultDom, string sampleType)
		{
			string strTime,indexValue,indexData;
			int dataType, index = 0;
			DataTable dt					= data.Tables[0];						//数据表
			// The last column is the sort column; with 6 columns dataType is 5.
			dataType						= dt.Columns.Count - 1;					//序号列
			StringDictionary dictAlias		= GetAliasToColumnDictionary(dt);		//别名替代数据

			XmlNode root					= xmlResultDom.DocumentElement;
			XmlNode xmlData					= xmlResultDom.CreateElement("SampleData");	//size 节点
			XmlNode xmlIndexNodeRoot		= root.ChildNodes[ 0 ];

			//生成并加入所有时期的 XMLNode
			for(int i=0;i<dt.Rows.Count;i++)
			{
				DataRow dr				    = dt.Rows[i];
				// The sort column becomes the Sort attribute and column 1 the Version attribute,
				// in place of Period and Name in the same-sort layout.
				strTime						= SYDAFENString.ToString(dr[dataType]);;

				XmlNode periodRoot			= xmlResultDom.CreateElement("Data");
				XmlAttribute timeValue		= xmlResultDom.CreateAttribute("Version");
				timeValue.Value				= SYDAFENString.ToString(dr[1]);
				XmlAttribute timeName		= xmlResultDom.CreateAttribute("Sort");
				timeName.Value				= strTime;
				periodRoot.Attributes.Append(timeValue);
				periodRoot.Attributes.Append(timeName);

				for(int j=0;j<xmlIndexNodeRoot.ChildNodes.Count;j++)
				{
					indexValue				= xmlIndexNodeRoot.ChildNodes[ j ].Attributes[0].Value;	//取的指标的 Value

					if (dictAlias.ContainsKey(indexValue))
					{
						index					= SYDAFENString.ToInt(dictAlias[indexValue]);
						indexData				= SYDAFENString.ToString(dr[index]);							//取得值
						if (indexData == "")
							indexData				= "0";

						XmlNode item				= xmlResultDom.CreateElement("Item");
						XmlAttribute attValue		= xmlResultDom.CreateAttribute("Name");
						attValue.Value				= indexValue;
						XmlAttribute attNameValue	= xmlResultDom.CreateAttribute("Value");
						attNameValue.Value			= indexData;
						item.Attributes.Append(attValue);
						item.Attributes.Append(attNameValue);
						periodRoot.AppendChild(item);
					}
				}

				xmlData.AppendChild(periodRoot);
			}

			//向xml中追加一个节点
			root.AppendChild(xmlData);

			return xmlResultDom;
		}
		#endregion

		#region 生成并取得选定的指标数据的 Xml 节点
		//生成并取得选定的指标数据的 Xml 节点
		private XmlDocument GetIndexDataXmlNodeString(SearchesTypeEnum.ConsolidateSearchesParaInfo para, XmlDocument xmlDom)
		{
			// Each IndexArray row supplies its column 0 as IndexValue and column 3 as IndexName;
			// columns 1 and 2 are not used here.
			string[,] indexData = para.IndexArray;
			int rows;

			XmlElement child	= xmlDom.CreateElement("IndexData");
			// AppendChild returns the new IndexData element, so the Index nodes below are added
			// under it, not under the document root.
			XmlNode root		= xmlDom.DocumentElement.AppendChild(child);

			for (rows=0;rows<indexData.GetLength(0);rows++)
			{
				XmlNode indexNode = xmlDom.CreateElement("Index");
				XmlAttribute indexValue = xmlDom.CreateAttribute("IndexValue");
				indexValue.Value = indexData[ rows, 0];
				indexNode.Attributes.Append(indexValue);

				XmlAttribute indexName = xmlDom.CreateAttribute("IndexName");
				indexName.Value = indexData[ rows, 3];
				indexNode.Attributes.Append(indexName);

				root.AppendChild(indexNode);
			}

			return xmlDom;
		}
		#endregion

		#region 根据 DataTable 生成别名字段反向索引
		/// <summary>
		/// 根据 DataTable 生成别名字段反向索引
		/// </summary>
		/// <param name="table">数据表</param>
		/// <returns></returns>
		private StringDictionary GetAliasToColumnDictionary(DataTable table)
		{
			string colName;
			StringDictionary stringDictionary = new StringDictionary();

			// Skips columns 0 and 1 and the last column; with 6 columns only positions 2 to 4 are
			// mapped. StringDictionary keys are case-insensitive, so column names differing only
			// in case share one entry and the later column wins.
			for( int j= 2; j<table.Columns.Count-1; j++ )	//去掉 0(Period) 1(VersionNo) 及最后一列序号
			{
				colName = SYDAFENString.ToString(table.Columns[j].ColumnName);
				
				if( stringDictionary.ContainsKey(colName ))
					stringDictionary[colName] = j.ToString();
				else
					stringDictionary.Add(colName, j.ToString());
			}

			return stringDictionary;
		}
		#endregion

		/// <summary>
		/// Maps the dropdown position back to an analysis type name; position 3 and position 0 both
		/// store "Normal".
		/// </summary>
		protected void drpSearchesType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//将查询的选择值重新设置
			if (drpSearchesType.SelectedIndex == 1)
				SetAssistantData("SearchesPara", "AnalyType", "FixRate");
			else if (drpSearchesType.SelectedIndex == 2)
				SetAssistantData("SearchesPara", "AnalyType", "LoopRate");
			else
				SetAssistantData("SearchesPara", "AnalyType", "Normal");
		}
	}
}
