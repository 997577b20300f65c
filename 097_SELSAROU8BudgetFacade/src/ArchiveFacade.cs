/*
 * Serves archive, exchange-rate, budget-item and hypothesis reference data as XML strings, mostly
 * by passing calls to ArchiveAccess, ProjectAccess and HypothesisAccess. Budget-item XML is built
 * here by recursion over project rows by grade, under a fixed root Sort element. Hypothesis XML
 * can be narrowed by caliber types and then, like budget items, by text. Both filters repeat
 * passes over the leaf Sort nodes, removing those that fail and turning emptied parents into
 * leaves, until a pass removes nothing.
 */
using System;
using System.Data;
using System.Xml;

using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Common.Data;

namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// Facade类中对摘要业务的实现
	/// 主要完成对AccessBase中摘要相关功能的相应。
	/// </summary>
	public class ArchiveFacade : FacadeBase
	{
		/// <summary>
		/// Shared instance built from the constructor's connStr; only some methods use it, while
		/// others create an ArchiveAccess on AccountSqlConnectionString per call.
		/// </summary>
		private ArchiveAccess m_arcAccess = null;
		
		public ArchiveFacade(string connStr):base(connStr)
		{
			m_arcAccess = new ArchiveAccess(connStr);
		}
		/// <summary>
		/// 根据Key值查找摘要（用于摘要编辑时）
		/// </summary>
		/// <param name="sArcKey"></param>
		/// <returns>string,strMatch可以为空</returns>
		public string GetArchiveDataByXml(string sArcKey,string strMatch)
		{
			return m_arcAccess.GetArchiveDataByXml(sArcKey, strMatch);
		}

		/// <summary>
		/// 获取已经设置的预算项目为大项的摘要Key值，用于报表预算事项的控制显示
		/// </summary>
		/// <returns></returns>
		public string GetItemBigSortArcKeys()
		{
			string[] keys = m_arcAccess.GetItemBigSortArcKeys();
			// Joins the keys with commas and no trailing comma, e.g. {"01","03"} gives "01,03"; an
			// empty array gives "".
			string strKeys = "";
			for(int i=0; i<keys.Length; i++)
			{
				strKeys += keys[i];
				if(i < keys.Length-1)
					strKeys += ",";
			}
			return strKeys;
		}

		/// <summary>
		/// 根据Key值及录入参照条件,返回摘要/经济科目/部门树xml
		/// (根据查找条件模糊匹配)
		/// sNeededEndGradeCodes控制经济科目不在范围内的去除
		/// sNeededEndGradeCodes可以为空
		/// </summary>
		/// <param name="strKey"></param>
		/// <returns></returns>
		public string GetArchiveRefernceData(string strKey,string strInput,
			string sNeededEndGradeCodes,string strAuthCodes)
		{
			ArchiveAccess arcref = new ArchiveAccess(this.AccountSqlConnectionString);
			return arcref.GetArchiveRefernceData(strKey,strInput,sNeededEndGradeCodes,strAuthCodes);
		}

		/// <summary>
		/// 根据Key值找到摘要对象
		/// </summary>
		/// <param name="strKey"></param>
		/// <returns></returns>
		public SELSARO.U8.Budget.Common.Data.Archive GetArchive(string strKey)
		{
			ArchiveAccess arcAccess = new ArchiveAccess(this.AccountSqlConnectionString);
			return arcAccess.GetArchive(strKey);
		}

		/// <summary>
		/// 获取汇率数据集的xml
		/// 主要给账务处理使用
		/// </summary>
		/// <returns></returns>
		public string GetRateList()
		{
			return m_arcAccess.GetRateList();
		}
		/// <summary>
		/// 更新汇率数据集
		/// </summary>
		/// <param name="updateXml"></param>
		/// <returns></returns>
		public string UpdateRateList(string updateXml)
		{
			// The result is read from ShareString on this same instance after UpdateRateList, so
			// both calls must use one object in this order.
			ArchiveAccess arcAccess=new ArchiveAccess(this.AccountSqlConnectionString);

			arcAccess.UpdateRateList(updateXml);

			return arcAccess.ShareString;
		}

		/// <summary>
		/// 返回预算事项的xml
		/// </summary>
		/// <returns></returns>
		public string GetBgItemReferenceData(string inputText)
		{
			// The root has bEnd='False', so the leaf filters do not select it while it still has
			// children.
			string strInitXml = "<?xml version=\"1.0\" encoding=\"GB2312\"?>"+
				"<Sort code='' name='' sName=\"预算项目\" bSort=\"true\" bHasOrg=\"false\" bEnd='False'/>";
			System.Xml.XmlDocument doc = new XmlDocument();
			doc.LoadXml(strInitXml);
			ProjectAccess pjAccess = new ProjectAccess(this.AccountSqlConnectionString);
			ProjectData pjData = pjAccess.ProjectList(0);	//按层次查找预算项目列表

			// A null row starts the recursion at the grade 1 items.
			CreateBgItemXmlByGrade(doc,doc.DocumentElement,pjData,null);	//根据层建树

			if(inputText != null)
				return FilterSortsXml(doc.InnerXml,inputText);	//按传入的参照条件过滤
			else
				return doc.InnerXml;
		}
		/// <summary>
		/// 按预算项目层创建xml(至少预算项目为2层才有用)
		/// </summary>
		/// <param name="doc">待生成的xml文档</param>
		/// <param name="itemEle">逻辑树的父节点</param>
		/// <param name="pjData">预算项目数据集</param>
		/// <param name="row">当前预算项目行</param>
		private void CreateBgItemXmlByGrade(XmlDocument doc,XmlElement itemEle,ProjectData pjData,DataRow row)
		{
			DataRow[] rows;
			if(row == null)
				rows = pjData.Select("iGrade=1");
			else
			{
				string strItemCode = (string)(row["cItemCode"]);
				// The iGrade value is unboxed as byte, so the column must hold a byte or the cast
				// throws.
				int iGrade = (byte)row["iGrade"];
				int iNextGrade = iGrade+1;
				// Selects direct children by code prefix and next grade, e.g. code "01" at grade 1
				// gives "(substring(cItemCode,1,2)='01') and (iGrade=2)", matching "0101" but not
				// grade-3 rows.
				string strClause = "(substring(cItemCode,1,"+strItemCode.Length+")"+
					"='"+strItemCode+"') and (iGrade="+iNextGrade.ToString()+")";
				rows = pjData.Select(strClause);
			}

			for(int i=0; i<rows.Length; i++)
			{
				System.Xml.XmlElement newele;
				System.Xml.XmlAttribute attr;

				newele = doc.CreateElement("Sort",null);

				attr = newele.SetAttributeNode("code",null);
				attr.Value=rows[i]["cItemCode"].ToString();
				
				attr = newele.SetAttributeNode("name",null);
				attr.Value=rows[i]["cItemName"].ToString();

				attr = newele.SetAttributeNode("iGrade",null);
				attr.Value=rows[i]["iGrade"].ToString();

				attr = newele.SetAttributeNode("bEnd",null);
				attr.Value = rows[i]["bEnd"].ToString();

				itemEle.AppendChild(newele);

				// Builds depth-first; recursion stops when a row has no rows at the next grade
				// under its prefix.
				CreateBgItemXmlByGrade(doc,newele,pjData,rows[i]);
			}
		}

		/// <summary>
		/// 返回假设的xml
		/// </summary>
		/// <returns></returns>
		public string GetHypReferenceData(string inputText,string sCaliberTypes)
		{
			HypothesisAccess hypAccess = new HypothesisAccess(this.AccountSqlConnectionString);
			string strXml = hypAccess.GetHypReferenceData();
			
			// Caliber filtering runs first, so the text filter only sees hypotheses that passed
			// it.
			if(sCaliberTypes != null)	//过滤资金口径类型
				strXml = FilterHypByCaliberTypes(strXml,sCaliberTypes);

			if(inputText != null)
				return FilterSortsXml(strXml,inputText);
			else
				return strXml;
		}

		/// <summary>
		/// 根据资金口径类型过滤假设列表
		/// </summary>
		/// <param name="strXml"></param>
		/// <param name="sCaliberTypes"></param>
		/// <returns></returns>
		private string FilterHypByCaliberTypes(string strXml,string sCaliberTypes)
		{
			try
			{
				//按资金口径类型过滤假设列表
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(strXml);
				string strPath = ".//Sort[@bEnd='True']";
				bool bFinish = false;	//循环结束标志
				// Each pass re-selects leaves, because removing children turns their parents into
				// leaves that must be tested too.
				while(!bFinish)
				{
					bFinish = true;	//假设循环已完成过滤
					XmlNodeList tempNodes = doc.SelectNodes(strPath);	//在循环里求取记录集，因为过滤会改变记录集		
					int tempNodesCount = tempNodes.Count;
					string[] caliberArray = sCaliberTypes.Split(',');

					for(int i=0; i<tempNodes.Count; i++)
					{ 					
						XmlNode tempNode = tempNodes[i];
						XmlNode attrNode = tempNode.SelectSingleNode("@caliberTypes");
						// Every leaf needs a caliberTypes attribute; a missing one throws and
						// surfaces as AppException from the catch below.
						string currTypes = attrNode.Value;
						string[] typeArray = currTypes.Split(',');
						
						bool b = IsCaliberTypeInTypeSet(typeArray,caliberArray);

						if(!b)
						{	
							// When the root itself fails, the whole filtering stops and the tree
							// is returned as it stands, so it is never emptied.
							if(tempNode == doc.DocumentElement)	//根节点不能被过滤掉
							{
								bFinish = true;	//跳出while,树不会被过滤为空
								break;
							}

							XmlNode parentNode = tempNode.ParentNode;
							parentNode.RemoveChild(tempNode);
							//如果过滤后没有子节点，则自己设置为叶子
							if(!parentNode.HasChildNodes)
							{
								XmlAttribute endAttr = parentNode.Attributes["bEnd"];
								endAttr.Value = "True";
								XmlAttribute attr = doc.CreateAttribute("caliberTypes",null);
								// An emptied parent gets caliberTypes "?", which fails the next
								// pass unless "?" is in sCaliberTypes, so such parents are removed
								// in turn.
								attr.Value = "?";
								parentNode.Attributes.Append(attr);//加入?，如果客户删除了现数据集，假设无法编辑时可以加以区别。
							}
							bFinish = false;//还需继续循环过滤
						}
					}
				}

				return doc.InnerXml;
			}
			catch(Exception ex)
			{
				// Any failure, including malformed XML, is rethrown as AppException carrying only
				// the message.
				throw new AppException(ex.Message);
			}
		}

		/// <summary>
		/// Passes only if every type of the hypothesis is in the set, e.g. "1,2" against "1,2,3"
		/// passes, "1,4" fails; an empty first entry means unrestricted.
		/// </summary>
		private bool IsCaliberTypeInTypeSet(string[] typeArray,string[] typeSet)
		{
			//假设项目集没有指定资金口径类型，则所有的假设都满足资金口径类型
			if(typeArray[0] == "")
				return true;			

			for(int i=0; i<typeArray.Length; i++)
			{
				bool bFind = false;
				for(int j=0; j<typeSet.Length; j++)
				{
					if(typeArray[i] == typeSet[j])
					{
						bFind = true;
						break;
					}
				}
				//如果假设项目的资金口径类型数组中任一类型没有在口径类型集中找到，
				//则说明不满足输入参数的资金口径类型，应当过滤出去
				if(!bFind)
					return false;
			}
			return true;
		}


		/// <summary>
		/// 根据Xml中的名称，编码进行模糊查找过滤(预算事项，假设)
		/// </summary>
		/// <param name="strSortXml"></param>
		/// <param name="strMatch"></param>
		/// <returns></returns>
		private string FilterSortsXml(string strSortXml,string strMatch)
		{
			//用循环技术，按名称过滤记录集
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(strSortXml);
				// A leaf is kept when its code or name contains strMatch as a case-sensitive
				// substring, e.g. "01" keeps code "0102".
				string strPath = ".//Sort[@bEnd='True']";
				bool bFinish = false;	//循环结束标志
				while(!bFinish)
				{			
					bFinish = true;	//假设已按模糊匹配过滤完毕
					XmlNodeList tempNodes = doc.SelectNodes(strPath);	//在循环里求取记录集，因为过滤会改变记录集		
					int tempNodesCount = tempNodes.Count;

					for(int i=0; i<tempNodesCount; i++)//循环找到每个记录集
					{		
						XmlNode tempNode = tempNodes[i];
						
						string strCode = tempNode.SelectSingleNode("@code").Value;	//取出当前节点的编码
						string strName = tempNode.SelectSingleNode("@name").Value;  //取出当前节点的名字
						bool b1 = false,b2 = false ;

						if(strCode.IndexOf(strMatch)!=-1)
							b1 = true;					
						if(strName.IndexOf(strMatch)!=-1)
							b2 = true;		
					
						if(!b1 && !b2)
						{
							// As with the caliber filter, a failing root ends the loop rather than
							// being removed.
							if(tempNode == doc.DocumentElement)	//根节点不能被过滤掉
							{
								bFinish = true;	//跳出while,树不会被过滤为空
								break;
							}
							XmlNode parentNode = tempNode.ParentNode;
							parentNode.RemoveChild(tempNode);
							//如果过滤后没有子节点，则自己设置为叶子
							if(!parentNode.HasChildNodes)
							{
								// The emptied parent becomes a leaf and is matched against
								// strMatch on the next pass, so a parent whose own code or name
								// matches survives as a leaf.
								XmlAttribute endAttr = parentNode.Attributes["bEnd"];
								endAttr.Value = "True";
							}
							bFinish = false;//还需继续循环过滤
						}
					}
				}

				return doc.InnerXml;
			}
			catch(Exception ex)
			{
				// Errors from loading or querying the XML are rethrown as AppException with the
				// original message.
				throw new AppException(ex.Message);
			}
		}

	}
}
