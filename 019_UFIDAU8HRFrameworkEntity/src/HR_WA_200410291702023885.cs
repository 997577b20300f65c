/*
 * Wraps three columns as EntityItem properties; each returns the Items entry whose key repeats the
 * property name.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_WA_200410291702023885 : EntityManaged
	{
		/// <summary>
		/// This key embeds the class name after PK_, so renaming the class does not change the key
		/// string it reads.
		/// </summary>
		public EntityItem PK_HR_WA_200410291702023885{ get{ return this.Items["PK_HR_WA_200410291702023885"];}}
		public EntityItem a0{ get{ return this.Items["a0"];}}
		public EntityItem hr_hi_paycsalarylevel{ get{ return this.Items["hr_hi_paycsalarylevel"];}}

		public HR_WA_200410291702023885()
		{

		}
	}

}
