/*
 * Exposes two EntityItem properties, iID and vXml, that look up Items by matching string keys. The
 * class does not parse the vXml item itself.
 */
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;


namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		HR_BD_QueryXML 的摘要说明。
	///HR统计报表XML实体
	/// </summary>
	public class HR_BD_QueryXML : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		#region 字段

		public EntityItem iID
		{
			get { return this.Items["iID"]; }
		}     
        
		public EntityItem vXml
		{
			get { return this.Items["vXml"]; }
		}     
        
		#endregion        
	}
}
