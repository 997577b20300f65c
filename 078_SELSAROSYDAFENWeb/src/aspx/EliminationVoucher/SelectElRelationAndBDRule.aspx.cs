/*
 * Prepares the data a client page needs to pick trade relations and balance elimination rules for
 * the current user's consolidation work. On the first request it reads the user's work parameters,
 * which must be exactly one row, to get the sample and instance IDs. It finds the firm that owns
 * the sample, then loads that firm's elimination relations and the balance rules for the sample,
 * instance and session firm. GetRelationAndRuleXmlData merges relations and rules into one XML
 * string, with one element per relation built by GetRelationAndRuleXmlDocument.
 * GetFirmListItemListString flattens the participating firms, and both results go into hidden
 * inputs for client script. Missing data stops the page with a CommonException carrying a resource
 * message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;



using System.Xml;
using System.Resources;

using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;


namespace SELSARO.SYDAFEN.Web.aspx.EliminationVoucher
{
	/// <summary>
	/// 选择交易关系及平衡抵销规则。
	/// </summary>
	public class SelectElRelationAndBDRule : Web.common.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		protected System.Web.UI.WebControls.Label Label1;
		/// <summary>
		/// Carries the merged relation and rule XML to client script.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtRelationXmlData;
		/// <summary>
		/// Carries the participating firm list as the delimited string built by
		/// GetFirmListItemListString.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtFirmList;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				string firmCode = GetSessionStringValue(SESSION_FIRMCODE);				//公司代码
				string userCode = GetSessionStringValue(SESSION_USERCODE);
				string connStr = GetSessionStringValue(SESSION_ACCCONNSTR);

				//获取当前用户的汇总参数
				ConsolidateWorkParaSystem workParaSys = new ConsolidateWorkParaSystem(connStr);
				ConsolidateWorkParaData workParaData = workParaSys.GetConsolidateWorkParaByUserCode(userCode);
				int rowCount = workParaData.Tables["ConsolidateWorkPara"].Rows.Count;
				CommonException exception;
				// Both no row and several rows stop the page, since the sample and instance would
				// otherwise be unknown or ambiguous.
				if( rowCount != 1)
				{
					exception = new CommonException();
					exception.ErrorCause = rm.GetString("Info.UserEliminationWorkParaIsNull");
					throw exception;
				}
				DataRow workParaDataRow = workParaData.Tables["ConsolidateWorkPara"].Rows[0];
				string strSampleID = SYDAFENString.ToString(workParaDataRow["SampleID"]);
				string strInstanceID = SYDAFENString.ToString(workParaDataRow["InstanceID"]);

				// An empty sample ID is rejected before any lookup that uses it.
				if (strSampleID == "" || strSampleID.Equals(null))
				{
					exception = new CommonException();
					exception.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw exception;
				}
				int sampleID = SYDAFENString.ToInt(strSampleID);
				int instanceID = SYDAFENString.ToInt(strInstanceID);

				//根据当前用户的样本ID查询HB_SampleAttrib表获得样板所属公司代码
				SampleAttribSystem sampleAttribSys = new SampleAttribSystem(connStr);
				SampleAttribData sampleAttribData = sampleAttribSys.GetSampleAttribByID(sampleID);
				// Only the first SampleAttrib row is read; its FirmCode, not the session firm,
				// decides which firm's relations are loaded below.
				string strSampleFirmCode = SYDAFENString.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["FirmCode"]);
				if (strSampleFirmCode == "" || strSampleFirmCode.Equals(null))
				{
					exception = new CommonException();
					exception.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw exception;
				}
				
				//获得交易关系信息
				EliminationRelateSystem eliminationRelateSys = new EliminationRelateSystem(strSampleFirmCode,GetSessionStringValue(SESSION_ACCCONNSTR));
				// A null relation list raises the GetTradeRelateFailed resource message.
				EliminationRelateData eliminationRelateData =eliminationRelateSys.RetrieveEliminationRelateList(-1);
				if (eliminationRelateData==null)
				{
					exception = new CommonException();
					exception.ErrorCause = rm.GetString(GETTRADERELATEFAILED);
					throw exception;
				}
				
				//获得平衡抵销规则信息
				BalanceDealRuleSystem  balanceDealRuleSys = new BalanceDealRuleSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				// The rules, unlike the relations, are filtered by the session firm code together
				// with the sample and instance IDs.
				BalanceDealRuleData balanceDealRuleData = balanceDealRuleSys.GetBalanceDealRuleDataBySampleAndInstanceID(sampleID,instanceID,firmCode);

				//将上面两个信息用XML语言合并到一起
				this.txtRelationXmlData.Value = GetRelationAndRuleXmlData(eliminationRelateData,balanceDealRuleData);

				this.txtFirmList.Value = GetFirmListItemListString(workParaData);
			}
		}

		/// <summary>
		/// 得到ListItemList字符串
		/// </summary>
		/// <param name="paraData"></param>
		/// <returns></returns>
		private string GetFirmListItemListString(ConsolidateWorkParaData paraData)
		{
			DataTable workParaTable = paraData.Tables["ConsolidateWorkPara"];
			
			DataTable sonFirmTable = paraData.Tables["ConsolidateWorkParaSon"];
			// An empty work-parameter table raises ERROR_INSTANCEDELETE before any son rows are
			// read.
			if (workParaTable.Rows.Count==0)
			{
				throw new CommonException(ERROR_INSTANCEDELETE);
			}




			// The result always starts with this literal, and each participating firm adds "<",
			// its code, a space and its name. For example, rows 01/FirmA and 02/FirmB give "无<01
			// FirmA<02 FirmB"; with no son rows, the literal alone is returned.
			string listItemListString="无";

			int intFirmCount = sonFirmTable.Rows.Count;
			string strJoinfirmCode="";
			string strJoinfirmName="";

			for (int i = 0; i < intFirmCount; i++)
			{
				strJoinfirmCode = SYDAFENString.ToString(sonFirmTable.Rows[i]["JoinFirmCode"]);
				strJoinfirmName = SYDAFENString.ToString(sonFirmTable.Rows[i]["JoinFirmName"]);

				listItemListString +="<"+strJoinfirmCode
					+" "+strJoinfirmName;
			}
			return listItemListString;
		}



		/// <summary>
		/// 将交易关系的基本信息与该交易关系所对应的平衡抵销处理规则数据用XML语言合并成前台易于识别的字符串格式
		/// </summary>
		/// <param name="relationData">交易关系信息数据集</param>
		/// <param name="bDRuleData">平衡抵销规则信息数据集</param>
		/// <returns>前台可以识别的字符串格式</returns>
		private string GetRelationAndRuleXmlData(EliminationRelateData relationData,BalanceDealRuleData bDRuleData)
		{
			DataTable relationTable =  relationData.Tables["EliminationRelate"];
			DataTable bDRuleTable = bDRuleData.Tables["BalanceDealRule"];
			
			//初始化Xml文档结构区
			string xmlNode = "<root></root>";
			XmlDocument xmlDom = new XmlDocument();
			xmlDom.LoadXml(xmlNode);
			
			string eLID,eLName,firmCode,firmName,balanceRule,isInclude;

			int bDRuleRowCount = bDRuleTable.Rows.Count;
			for(int i=0;i<relationTable.Rows.Count;i++)
			{
				
				//获得一个交易关系的ID、名称、是否包含
				DataRow relationRow = relationTable.Rows[i];

				eLID = SYDAFENString.ToString(relationRow["EliminationRelateID"]);
				eLName = SYDAFENString.ToString(relationRow["EliminationRelateName"]);
				isInclude = SYDAFENString.ToString(relationRow["IsInclude"]);
				// Without a stored rule, IsInclude is inverted from the relation row: the text
				// "False" becomes "T" and anything else becomes "F". When a rule is found, the
				// rule's own IsInclude replaces this value.
				if(isInclude == false.ToString())
					isInclude = "T";
				else
					isInclude = "F";
				//同时将该交易关系所对应的平衡抵销规则相关的数据获得
				if(bDRuleRowCount>0)
				{
					// FindRows needs Sort set on the key column. Because this is the table's
					// DefaultView, the sort stays on the table for later iterations. Only the
					// first matching rule is used when a relation has several.
					DataView dataView = bDRuleTable.DefaultView;
					dataView.Sort = "EliminationRelateID";
					DataRowView[] rows = dataView.FindRows(eLID);
					if(rows.Length>0)
					{
						firmCode = SYDAFENString.ToString(rows[0]["PriorityFirmCode"]);
						firmName = SYDAFENString.ToString(rows[0]["PriorityFirmName"]);
						balanceRule = SYDAFENString.ToString(rows[0]["BalanceRule"]);
						isInclude = SYDAFENString.ToString(rows[0]["IsInclude"]);

						//将一条交易关系的所有需要合并的信息写成Xml节点增加到xml文档结构区中
						xmlDom = GetRelationAndRuleXmlDocument(xmlDom,eLID,eLName,"1",firmCode,firmName,balanceRule,isInclude);
					}
					else//前台传过来的交易关系没有历史交易规则，将其数据也传过去
					{
						// A relation with no stored rule gets IsOld "0" and empty firm and rule
						// fields.
						xmlDom = GetRelationAndRuleXmlDocument(xmlDom,eLID,eLName,"0","","","",isInclude);
					}
				}
				else
				{
					xmlDom = GetRelationAndRuleXmlDocument(xmlDom,eLID,eLName,"0","","","",isInclude);
				}

			
			}
			// For example, one relation with ID 5, name R1, IsInclude "False" and no rule yields
			// <root><EliminationRelate ID="5" Name="R1" IsOld="0" PriorityFirm=" " BalanceRule=""
			// IsInclude="T" /></root>; InnerXml escapes special characters in attribute values.
			return xmlDom.InnerXml;
		}
		
		
		/// <summary>
		/// 返回一个交易关系相关的信息所构成的XML文档
		/// </summary>
		/// <param name="xmlDom">XML文档结构区</param>
		/// <param name="eLID">交易关系ID</param>
		/// <param name="eLName">交易关系名称</param>
		/// <param name="isOld">是否为历史交易规则</param>
		/// <param name="firmCode">优先合并公司代码</param>
		/// <param name="firmName">优先合并公司名称</param>
		/// <param name="balanceRule">优先规则</param>
		/// <param name="isInclude">是否包含</param>
		/// <returns>将一条交易关系的详细信息写入xml文档结构区</returns>
		private XmlDocument GetRelationAndRuleXmlDocument(XmlDocument xmlDom,string eLID,string eLName,string isOld,string firmCode,string firmName,string balanceRule,string isInclude)
		{
			//初始化XML文档结构区
			XmlNode root = xmlDom.DocumentElement;
			// The element is added to the passed document, and that same document is returned, so
			// the caller's reassignment keeps one growing document.
			XmlNode xn = xmlDom.CreateElement("EliminationRelate");

			//初始化XML文档结构区的节点ID属于DOM结构的元素节点的属性
			XmlAttribute xaId = xmlDom.CreateAttribute("ID");
			xaId.Value  = eLID;

			//初始化XML文档结构区的节点Name属于DOM结构的元素节点的属性
			XmlAttribute xaName = xmlDom.CreateAttribute("Name");
			xaName.Value = eLName;

			//初始化XML文档结构区的节点名称IsOld属于DOM结构的元素节点的属性
			XmlAttribute xaIsOld = xmlDom.CreateAttribute("IsOld");
			xaIsOld.Value = isOld;

			//初始化XML文档结构区的节点PriorityFirm属于DOM结构的元素节点的属性
			XmlAttribute xaPriorityFirm = xmlDom.CreateAttribute("PriorityFirm");
			// Code and name are joined by one space, so with no priority firm the attribute is a
			// single space.
			xaPriorityFirm.Value = firmCode+" "+firmName;

			//初始化XML文档结构区的节点BalanceRule属于DOM结构的元素节点的属性
			XmlAttribute xaBalanceRule = xmlDom.CreateAttribute("BalanceRule");
			xaBalanceRule.Value = balanceRule;

			//初始化XML文档结构区的节点IsInclude属于DOM结构的元素节点的属性
			XmlAttribute xaIsInclude = xmlDom.CreateAttribute("IsInclude");
			xaIsInclude.Value = isInclude;

			// The attributes appear in this fixed order in the serialized XML.
			xn.Attributes.Append(xaId);
			xn.Attributes.Append(xaName);
			xn.Attributes.Append(xaIsOld);
			xn.Attributes.Append(xaPriorityFirm);
			xn.Attributes.Append(xaBalanceRule);
			xn.Attributes.Append(xaIsInclude);
			root.AppendChild(xn);
			return xmlDom;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

		/// <summary>
		/// 资源文件的ResourceManager的实例变量
		/// </summary>
		private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		//查询交易关系失败
		private const string GETTRADERELATEFAILED = "GetTradeRelateFailed";

		private const long ERROR_INSTANCEDELETE = 1090;//实例已被删除
		
	}
}
