/*
 * Gives typed access to three entries of the inherited Items collection. vName, vDesc and LocaleID
 * each index Items by their own name on every read, with no setter and no caching in this class.
 */
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;


namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		HR_BD_QueryLogicSign 的摘要说明。
	///系统统计关系类
	/// </summary>
	public class HR_BD_QueryLogicSign : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		#region 字段

		public EntityItem vName
		{
			get { return this.Items["vName"]; }
		}     
        
		public EntityItem vDesc
		{
			get { return this.Items["vDesc"]; }
		}     
        
		public EntityItem LocaleID
		{
			get { return this.Items["LocaleID"]; }
		}     
        
		#endregion        
	}
        
}
