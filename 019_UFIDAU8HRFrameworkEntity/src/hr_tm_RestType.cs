/*
 * Marked [Serializable], the class exposes nine read-only EntityItem properties. Each is a lookup
 * in the inherited Items collection by a literal equal to the property name.
 */
using System;
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		hr_tm_RestType 的摘要说明。
	/// </summary>
	[Serializable]
	public class hr_tm_RestType : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		#region 字段

		public EntityItem cCode
		{
			get { return this.Items["cCode"]; }
		}     

		public EntityItem vName
		{
			get { return this.Items["vName"]; }
		}     

		/// <summary>
		/// The seven b...Rest keys, bMonRest through bSunRest, are read one at a time, and this
		/// class does not combine them.
		/// </summary>
		public EntityItem bMonRest
		{
			get { return this.Items["bMonRest"]; }
		}     

		public EntityItem bTuesRest
		{
			get { return this.Items["bTuesRest"]; }
		}     

		public EntityItem bWedRest
		{
			get { return this.Items["bWedRest"]; }
		}     

		public EntityItem bThurRest
		{
			get { return this.Items["bThurRest"]; }
		}     

		public EntityItem bFriRest
		{
			get { return this.Items["bFriRest"]; }
		}     

		public EntityItem bSatRest
		{
			get { return this.Items["bSatRest"]; }
		}     

		public EntityItem bSunRest
		{
			get { return this.Items["bSunRest"]; }
		} 
    
		#endregion
	}
}
