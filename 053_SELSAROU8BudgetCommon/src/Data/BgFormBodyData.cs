/*
 * Builds budget form body rows from a form layout XML: one row per row or column entry for each
 * department. Each row is filled with item, period, target, column, position and up to three
 * caliber key/code pairs. GetBgFormBodyData takes its table shape from an external schema file and
 * uses GetArchiveIdx to give each distinct archive key a fixed caliber slot for the whole call.
 * The two parallel arrays pair each column ID with a display name by index, and getXml serializes
 * a copy of this table.
 */
using System;
using System.Data;
using System.Xml;
using System.ComponentModel;

namespace SELSARO.U8.Budget.Common.Data
{
	/// <summary>
	/// BgFormBody表
	/// </summary>
  [Serializable]
  [DesignerCategory("Code")]
public class BgFormBodyData : System.Data.DataTable
	{
		//BgFormBody表ID
		public string[] c_strDataID=new string[]{"cFId","cFormCode","iDirection","iPosition","cItemCode","iPeriod","cTargetCode","cColumnCode","cCaliberKey1","cCaliberCode1","cCaliberKey2","cCaliberCode2","cCaliberKey3","cCaliberCode3"
								};
		
		//BgFormBody表Name
		public string[] c_strDataName=new string[]{"编号","预算表编号","行列维度","位置","预算项目编号","预算周期","指标","栏目","口径关键字1","口径编码1","口径关键字2","口径编码2","口径关键字3","口径编码3"
								  };
		public BgFormBodyData():base()
		{
			this.TableName="BgFormBody";
			//构造
		}

		/// <summary>
		/// Returns a new table built from BgFormBodyData.xsd, not this instance. An empty strXml
		/// returns that empty table before DeptArr is touched, which is why GetTmpBgBody can pass
		/// null for it.
		/// </summary>
		public DataTable GetBgFormBodyData(string strXml,string strReportID,string DepartmentKey,string [] DeptArr)
		{
			string strGroup = "项目";
			DataSet ds=new DataSet("DataSet");
			ds.ReadXmlSchema(System.Environment.SystemDirectory+"\\BgFormBodyData.xsd");
			DataTable dt=ds.Tables[0];

			if(strXml == "")
				return dt;

			#region 读Xml文件，查询编码行列对应编码
			XmlDocument xdoc=new XmlDocument();
			xdoc.XmlResolver=null;
			xdoc.LoadXml(strXml);
			XmlNode root = xdoc.FirstChild;
			// Slot 0 is reserved for the department key when one is given, so department calibers
			// land in cCaliberKey1/cCaliberCode1 and archive keys fill slots 2 and 3. With an
			// empty DepartmentKey, the first archive key claims slot 1.
			string[] arrArchive = new string[3];
			arrArchive[0] = "";
			arrArchive[1] = "";
			arrArchive[2] = "";
			if(DepartmentKey !="")
				arrArchive[0]=DepartmentKey;
			#endregion

			#region 填充DataTable
			//循环所有部门
			for(int i=0;i<DeptArr.Length;i++)
			{
				//分别循环项目和行列档案节点
				for(int n =1;n>=0;n--)
				{
					//循环行列档案节点
					for(int j=0;j<root.ChildNodes[n].ChildNodes.Count;j++)
					{	
						DataRow dr=dt.NewRow();
						if(DeptArr[i]!="" && DeptArr[i]!=null)
						{
							dr["cCaliberCode1"] = DeptArr[i];
							dr["cCaliberKey1"] = arrArchive[0];
						}

						if(root.ChildNodes[n].Name == "Row")
						{
							dr["iDirection"] = 0;
						}
						else if(root.ChildNodes[n].Name == "Col")
						{
							dr["iDirection"] = 1;
						}
						dr["cFormCode"]=strReportID;

						for(int k=0;k<root.ChildNodes[n].ChildNodes[j].ChildNodes.Count;k++)
						{
							XmlNode xn = root.ChildNodes[n].ChildNodes[j].ChildNodes[k];
							switch(xn.Name)
							{
								case "Archive":
									// GetArchiveIdx fixes the slot for each key. For example, with
									// department key D and archive keys X then Y, X maps to 2 and
									// Y to 3 on every later row.
									string strIdx=System.Convert.ToString(GetArchiveIdx(arrArchive,xn.Attributes[1].Value),10);
									dr["cCaliberCode"+strIdx]=xn.Attributes[0].Value;
									dr["cCaliberKey"+strIdx]=xn.Attributes[1].Value;
									break;
								case "Department":
									dr["cCaliberCode1"] = xn.Attributes[0].Value;
									dr["cCaliberKey1"] = arrArchive[0];
									break;
								case "Project":
									dr["cItemCode"]=xn.Attributes[0].Value;
									dr["cItemGroup"]=xn.Attributes[2].Value;
									// Group values carry over: a row without its own Project or
									// GroupArea takes the last group seen, across rows and
									// departments, or the default set at the start.
									strGroup=xn.Attributes[2].Value;
									break;
								case "GroupArea":
									dr["cItemGroup"]=xn.Attributes[0].Value;
									strGroup=xn.Attributes[0].Value;
									break;
								case "Position":
									dr["iPosition"]=xn.Attributes[0].Value;
									break;
								case "Target":
									if(xn.Attributes[1].Value=="指标")
										dr["cTargetCode"]=xn.Attributes[0].Value;
									else
										dr["cColumnCode"]=xn.Attributes[0].Value;
									break;
								case "Period":
									dr["iPeriod"]=xn.Attributes[0].Value;
									break;
							}
						}
						if(dr["cItemGroup"].ToString() == "")
							dr["cItemGroup"]=strGroup;
						dt.Rows.Add(dr);
					}
				}
			}
			#endregion
			return dt;
		}


		/// <summary>
		/// Returns the 1-based slot holding ss, or claims the first empty slot and returns its
		/// number. The array is changed in place, so assignments persist across calls. Returns 0
		/// when all three slots hold other keys.
		/// </summary>
		private int GetArchiveIdx(string[] sArray,string ss)
		{
			for (int i =0;i<sArray.Length;i++)
			{
				if(ss.CompareTo(sArray[i])==0)
				{
					return (i+1);
				}
				if(sArray[i]=="")
				{
					sArray[i]=ss;
					return (i+1);
				}		
			}
			return 0;
		}



		#region 取得表的XML
		/// <summary>
		/// 取得表的XML
		/// </summary>
		/// <returns></returns>
		public string getXml()
		{
			// A copy is added because a DataTable that already belongs to a DataSet, as this one
			// can inside BgFormData, cannot be added to a second one.
			DataSet ds=new DataSet();
			ds.Tables.Add(this.Copy());
			return ds.GetXml();
		}
		#endregion
	}
}
