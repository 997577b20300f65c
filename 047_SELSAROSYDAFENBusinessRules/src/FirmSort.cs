using System;
using System.Data;
using System.Resources; 
using System.Collections.Specialized;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// FirmSort the abstract of 。
	/// </summary>
	public class FirmSort : RuleBase
	{
		ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		#region 构造函数
		public FirmSort(string AccConnStr):base(AccConnStr)
		{}

		#endregion

		#region 公共方法
		/// <summary>
		/// 根据单位集合过滤单位结构树,将存在于单位树结构而不存在于单位集合的节点移除
		/// </summary>
		/// <param name="fsData"></param>
		/// <param name="firmData"></param>
		/// <param name="strFirmCodeColumn"></param>
		/// <returns></returns>
		public FirmSortData GetNodeInList(FirmSortData fsData,DataSet firmData,string strFirmCodeColumn)
		{
			// Filters the table in place, so the caller's FirmSortData is changed and returned
			// itself.
			int rowLength=fsData.Tables[0].Rows.Count;
			int firmLength=firmData.Tables[0].Rows.Count;
			StringCollection firmList=new StringCollection();
			for(int i=0;i<firmLength;i++)
			{
				// Codes are lower-cased on both sides so the match ignores case, e.g. "A01" keeps
				// node "a01".
				firmList.Add(firmData.Tables[0].Rows[i][strFirmCodeColumn].ToString().ToLower());
			}

			/// 把不存在于集合中的单位移除结构树
			for(int i=rowLength-1;i>=0;i--)
			{
				// Rows are walked from the end so RemoveAt does not shift rows still to be
				// visited. An empty firm list removes every node.
				if(!firmList.Contains(fsData.Tables[0].Rows[i]["NodeCode"].ToString().ToLower()))fsData.Tables[0].Rows.RemoveAt(i);
			}
			return fsData;
		}
 
		/// <summary>
		/// 获取全部启用的叶子节点: the applied leaf entities under the nodes of NodeIDString, as rows of
		/// ROOT, NODEIDSTRING, NODENAME and PROPERTY, the columns in the order the procedure gives them;
		/// a non-empty firmCodeList (codes separated by ',') keeps only the entities it names.
		/// </summary>
		public string[,] GetAllApplyedChildEntityByIDList(string NodeIDString, string firmCodeList)
		{
			DataTable table;
			using(DataAccess.FirmSortAccess access = new DataAccess.FirmSortAccess(GetAccConnStr()))
			{
				table = access.GetAllApplyedChildEntityByIDList(NodeIDString).Tables[0];
			}
			StringCollection firmList = new StringCollection();
			if(firmCodeList != null)
			{
				foreach(string firmCode in firmCodeList.Split(','))
				{
					if(firmCode.Trim().Length > 0) firmList.Add(firmCode.Trim().ToLower());
				}
			}
			System.Collections.ArrayList rows = new System.Collections.ArrayList();
			foreach(DataRow row in table.Rows)
			{
				if(firmList.Count == 0 || firmList.Contains(row[1].ToString().Trim().ToLower())) rows.Add(row);
			}
			string[,] result = new string[rows.Count, 4];
			for(int i = 0; i < rows.Count; i++)
			{
				for(int j = 0; j < 4; j++) result[i, j] = ((DataRow)rows[i])[j].ToString();
			}
			return result;
		}

		#endregion
	}
}
