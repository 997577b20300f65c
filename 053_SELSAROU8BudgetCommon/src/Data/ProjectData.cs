using System;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.Common.Data
{
	/// <summary>
	/// ProjectData 的摘要说明。
	/// </summary>	
	[Serializable()] 
	[System.ComponentModel.DesignerCategory("Code")]
	public class ProjectData : DataTable
    {
        /// <summary>
        /// 预算数据的键(与XSD定义对应)
        /// </summary>
        public static string[] c_strDataID = new string[]{ "cItemCode","cItemName",
            "iItemType","bDepartment","bEnd","bQuantity","bForeignCurrency",
            "cForeignCurrency","cCaliberKey1","cCaliberKey2","cCaliberKey3","iSource","iGrade"};

        /// <summary>
        ///  标题名称。
        /// </summary>
        public static string[] c_strDataName = new string[] {"预算项目编号","预算项目名称",
            "预算项目类型编号","是否按部门编制","是否末级","是否数量核算","是否外币核算",
            "外币","关联口径1","关联口径2","关联口径3","来源","级次"}; 

        public ProjectData()
		{
			TableName = "BG_Item";
		}
		
		/// <summary>
		/// 由字符串返回DataTable数据。
		/// </summary>
		public DataTable getProjectData(string strXml)
		{
			try
			{
				return XmlFunction.BgXmlToTable(strXml,"BG_Item","ProjectData.xsd");
			}
			catch
			{
				return XmlFunction.BgXmlToTable(strXml,"BG_Item","ProjectDataNoGrade.xsd");
			}
		}

		/// <summary>
		/// 返回DataTable的Xml
		/// </summary>
		public string getXml()
		{	
			DataSet objXml = new DataSet("DataSet");
			// A copy of this table is added, so the table itself may already belong to another DataSet
			// and this can be called repeatedly.
			objXml.Tables.Add(this.Copy());
			return objXml.GetXml();			
		}
	}
}
