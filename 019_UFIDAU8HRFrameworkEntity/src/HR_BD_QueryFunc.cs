/*
 * Exposes five read-only EntityItem properties over the Items collection inherited from
 * EntityManaged. Each getter indexes Items with a string literal equal to its own property name.
 */
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;


namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		HR_BD_QueryFunc 的摘要说明。
	///HR统计系统函数实体类
	/// </summary>
	public class HR_BD_QueryFunc : UFIDA.U8.HR.Framework.EM.EntityManaged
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
        
		public EntityItem iForDataType
		{
			get { return this.Items["iForDataType"]; }
		}     
        
		/// <summary>
		/// iForDataType above and iRtnDataType are separate keys, and nothing in this class ties or
		/// converts them.
		/// </summary>
		public EntityItem iRtnDataType
		{
			get { return this.Items["iRtnDataType"]; }
		}     
		#endregion        
	}
}
