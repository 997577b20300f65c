/*
 * Maps eight read-only properties onto the Items collection inherited from EntityManaged. Every
 * getter is a plain keyed lookup, so the string literal, not the property name, decides which item
 * is returned.
 */
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;


namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		HR_BD_StatstcDim 的摘要说明。
	///HR统计维度实体类
	/// </summary>
	public class HR_BD_StatstcDim : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		#region 字段

		public EntityItem iStatstcID
		{
			get { return this.Items["iStatstcID"]; }
		}     
        
		public EntityItem iDirWay
		{
			get { return this.Items["iDirWay"]; }
		}     
        
		public EntityItem iOrderID
		{
			get { return this.Items["iOrderID"]; }
		}     
        
		public EntityItem iDirID
		{
			get { return this.Items["iDirID"]; }
		}     
        
		public EntityItem iDepth
		{
			get { return this.Items["iDepth"]; }
		}     
        
		/// <summary>
		/// cDimTable and cDimField are read as plain items, and this class neither combines them
		/// nor checks one against the other.
		/// </summary>
		public EntityItem cDimTable
		{
			get { return this.Items["cDimTable"]; }
		}     
        
		public EntityItem cDimField
		{
			get { return this.Items["cDimField"]; }
		}     
        
		public EntityItem cFieldDesc
		{
			get { return this.Items["cFieldDesc"]; }
		}     
        
		#endregion    
	}
}
