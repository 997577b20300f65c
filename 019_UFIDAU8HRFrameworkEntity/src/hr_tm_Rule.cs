/*
 * Marked [Serializable], the class exposes six read-only EntityItem properties that each index the
 * inherited Items collection with a literal equal to the property name.
 */
using System;
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		hr_tm_Rule 的摘要说明。
	/// </summary>
	[Serializable]
	public class hr_tm_Rule : UFIDA.U8.HR.Framework.EM.EntityManaged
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

		public EntityItem nAllowDelay
		{
			get { return this.Items["nAllowDelay"]; }
		}     

		public EntityItem nAllowLeave
		{
			get { return this.Items["nAllowLeave"]; }
		}     

		public EntityItem cDefaultDuty
		{
			get { return this.Items["cDefaultDuty"]; }
		}     

		/// <summary>
		/// cRestType is returned as a plain item, and nothing here loads an hr_tm_RestType from it.
		/// </summary>
		public EntityItem cRestType
		{
			get { return this.Items["cRestType"]; }
		}    
    
		#endregion
	}
}
