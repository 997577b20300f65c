using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///统计分析方案框架实体
	///</summary>	
	public class HR_BD_AnalyQrys : EntityManaged
	{		
		///<summary>
		///iAnalysisID
		///</summary>
		public EntityItem iAnalysisID{ get { return Items["iAnalysisID"]; } }
		///<summary>
		///iQueryItemID
		///</summary>
		public EntityItem iQueryItemID{ get { return Items["iQueryItemID"]; } }
		///<summary>
		///vQueryItemName
		///</summary>
		public EntityItem vQueryItemName{ get { return Items["vQueryItemName"]; } }
		///<summary>
		///iRowColType
		///</summary>
		public EntityItem iRowColType{ get { return Items["iRowColType"]; } }
		///<summary>
		///vFilterExpress
		///</summary>
		public EntityItem vFilterExpress{ get { return Items["vFilterExpress"]; } }
		///<summary>
		///iOrderID
		///</summary>
		public EntityItem iOrderID{ get { return Items["iOrderID"]; } }
		///<summary>
		///iXmlID
		///</summary>
		public EntityItem iXmlID{ get { return Items["iXmlID"]; } }
		///<summary>
		///iJoinMethod
		///</summary>
		public EntityItem iJoinMethod{ get { return Items["iJoinMethod"]; } }
		///<summary>
		///bRepeat
		///</summary>
		public EntityItem bRepeat{ get { return Items["bRepeat"]; } }
		/// <summary>
		/// Each row is one query item within an analysis given by iAnalysisID. iOrderID sets its
		/// position and iRowColType tells whether it is placed on rows or columns.
		/// </summary>
		public HR_BD_AnalyQrys()
			:base()
		{
		}
	}
}
