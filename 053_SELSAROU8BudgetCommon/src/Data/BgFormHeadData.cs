/*
 * Builds the single budget form head row from a form XML and a skeleton body table from a layout
 * XML, and wraps a compression helper for storing form XML. GetBgFormHeadData maps the first
 * node's attributes to columns through a shared name-to-index table. It stores the whole XML
 * compressed in cStyle and marks the row as new or existing. GetTmpBgBody reuses BgFormBodyData's
 * schema to get an empty body table, and DoZip and DoUnZip fall back to their input when the
 * compressor returns nothing.
 */
using System;
using System.Data;
using System.Collections;
using System.Xml;
using System.ComponentModel;
using System.IO;
using BudgetZip;

namespace SELSARO.U8.Budget.Common.Data
{
	/// <summary>
	///  BGFormHead表
	/// </summary>
  [Serializable]
  [DesignerCategory("Code")]
  public class BgFormHeadData : DataTable
	{
		//BGFormHead表ID
		public string[] c_strDataID=new string[]{"cFormCode","cFormName","cGenreCode","cPeriod","iFormType","cDesign","cAudit","cUnit","bDepartment","iSource","iState","cStyle","iConsultYear","tBuildTime"
								};
		
		//BGFormHead表Name
		public string[] c_strDataName=new string[]{"预算表编号","预算表名称","预算类型编号","编制周期","预算表类型","设计人","审核人","单位","是否按部门编制","来源","状态","预算表样式","参照年度","时间戳"
								  };
		
		/// <summary>
		/// Shared by all instances, filled on the first GetBgFormHeadData call and not rebuilt
		/// afterwards.
		/// </summary>
		static Hashtable XmlPropIns;
		public BgFormHeadData():base()
		{
			this.TableName="BGFormHead";
			//构造
		}
		/// <summary>
		/// 加载XML
		/// </summary>
		/// <param name="strXml">预算表XML</param>
		/// <param name="bNew">是否为新建预算表</param>
		/// <returns>加载数据后的动态表</returns>
		public DataTable GetBgFormHeadData(string strXml,bool bNew)
		{
			// Eleven attribute names map to the case numbers in the switch below. Hashtable string
			// keys are case-sensitive, so an attribute named ID would not match id.
			if(XmlPropIns ==null)
			{	//XML的
				Hashtable propIndexes=new Hashtable(22,0.5f);
				propIndexes.Add("id",0);
				propIndexes.Add("name",1);
				propIndexes.Add("GenreCode",2);
				propIndexes.Add("Period",3);
				propIndexes.Add("Type",4);
				propIndexes.Add("designer",5);
				propIndexes.Add("auditor",6);
				propIndexes.Add("unit",7);
				propIndexes.Add("Dept",8);
				propIndexes.Add("source",9);
				propIndexes.Add("iConsultYear",10);
				XmlPropIns=propIndexes;
			}
			
			DataSet ds=new DataSet("DataSet");
			//加载预算表报表头档案Schema文件
			ds.ReadXmlSchema(System.Environment.SystemDirectory+"\\BgFormHeadData.xsd");
			//预算表基本信息动态表
			DataTable dt=ds.Tables[0];
			//当XML为空时直接返回空动态表
			if(strXml=="")
				return dt;

			DataRow dr=dt.NewRow();
			// Every loaded head row starts with iState 1, whatever the XML contains.
			dr["iState"]=1;
			dr["cStyle"] = BgFormHeadData.DoZip(strXml);

			XmlTextReader reader=new XmlTextReader(new StringReader(strXml));
			reader.XmlResolver=null;
			if(reader.Read())
			{
				// Only the attributes of the first node read are examined, and names absent from
				// XmlPropIns are skipped.
				while(reader.MoveToNextAttribute())
				{
					string strName=reader.Name;
					object objIndex=XmlPropIns[strName];
					if(objIndex==null)
						continue;
					switch((int)objIndex)
					{	
						case 0:
							dr["cFormCode"]=reader.Value;
							break;
						case 1:
							dr["cFormName"]=reader.Value;
							break;
						case 2:
							dr["cGenreCode"]=reader.Value;
							break;
						case 3:
							dr["cPeriod"]=reader.Value;
							break;
						case 4:
							dr["iFormType"]=reader.Value;
							break;
						case 5:
							dr["cDesign"]=reader.Value;
							break;
						case 6:
							dr["cAudit"]=reader.Value;
							break;
						case 7:
							dr["cUnit"]=reader.Value;
							break;
						case 8:
							// Dept becomes a flag: any non-empty value sets bDepartment to 1, and
							// an empty one sets it to 0.
							if(reader.Value=="")
								dr["bDepartment"]=0;
							else
								dr["bDepartment"]=1;
							break;
						case 9:
							dr["iSource"]=reader.Value;
							break;
						case 10:
							dr["iConsultYear"]=reader.Value;
							break;
					}
				}
			}

			dt.Rows.Add(dr);
			// For an existing form, AcceptChanges marks the row Unchanged so it is not treated as
			// an insert; for a new form the row stays Added.
			if(!bNew)			
			{
				dt.AcceptChanges();
				dt.Rows[0].BeginEdit();
				dt.Rows[0].EndEdit();
			}
			return dt;
		}

		/// <summary>
		/// 预算表框架数据填充
		/// </summary>
		/// <param name="strXml"></param>
		/// <returns></returns>
		public DataTable GetTmpBgBody(string strXml,string strID)
		{
			// Passing empty XML returns the schema-only table before the null department array is
			// used.
			DataTable dt=new BgFormBodyData().GetBgFormBodyData("","","",null);

			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.XmlResolver=null;
			xmlDoc.LoadXml(strXml);
			XmlNode root=xmlDoc.DocumentElement;

			// For example, a Project node with two children under the first section gives two
			// rows, each with cItemCode from a child's id. An Archive node with id D and three
			// children gives three rows keyed D in caliber slot 1.
			for(int i=0;i<root.ChildNodes.Count;i++)  //row,col
			{
				for(int j=0;j<root.ChildNodes[i].ChildNodes.Count;j++)
				{
					if(root.ChildNodes[i].ChildNodes[j].Name=="Project")
					{
						for(int d=0;d<root.ChildNodes[i].ChildNodes[j].ChildNodes.Count;d++)
						{
							DataRow dr=dt.NewRow();
							dr["cFormCode"]=strID;
							dr["cItemCode"]=root.ChildNodes[i].ChildNodes[j].ChildNodes[d].Attributes["id"].Value;
							dt.Rows.Add(dr);
						}
					}

					if(root.ChildNodes[i].ChildNodes[j].Name=="Archive")
					{
						for(int d=0;d<root.ChildNodes[i].ChildNodes[j].ChildNodes.Count;d++)
						{
							DataRow dr=dt.NewRow();
							dr["cFormCode"]=strID;
							dr["cCaliberKey1"]=root.ChildNodes[i].ChildNodes[j].Attributes["id"].Value;
							dr["cCaliberCode1"]=root.ChildNodes[i].ChildNodes[j].ChildNodes[d].Attributes[0].Value;
							dt.Rows.Add(dr);
						}
					}
				}
			}
			return dt;
		}


		#region 取得表的XML
		/// <summary>
		/// 取得表的XML
		/// </summary>
		/// <returns></returns>
		public string getXml()
		{
			DataSet ds=new DataSet("DataSet");
			ds.Tables.Add(this.Copy());
			return ds.GetXml();
		}
		#endregion
		public static string DoZip(string strUnZip)
		{
			// Empty input short-circuits to an empty string. If compression yields an empty
			// string, the raw XML is returned, so cStyle may hold either form.
			if(strUnZip=="")
				return "";
			BudgetZip.clsZipClass zipObject=new BudgetZip.clsZipClass();

			string strZiped=zipObject.CompBuffer2(strUnZip);
			if(strZiped=="")
				return strUnZip;
			return strZiped;
		}
		public static string DoUnZip(string strZip)
		{
			if(strZip=="")
				return "";
            
			BudgetZip.clsZipClass zipObject=new BudgetZip.clsZipClass();
			// The same fallback applies in reverse: an empty decompressed result returns the input
			// unchanged.
			string strUnZiped=zipObject.UnCompBuffer2(strZip).ToString();
			if(strUnZiped=="")
				return strZip;
			return strUnZiped;
		}
	}
}
