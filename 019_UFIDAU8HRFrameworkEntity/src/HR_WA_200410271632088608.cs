/*
 * Gives read-only access to four columns held in the inherited Items collection. Every getter
 * indexes Items with a string key identical to its property name.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_WA_200410271632088608 : EntityManaged
	{
			/// <summary>
			/// The key string is passed to Items exactly as written, digits included. It must stay
			/// identical to the stored column name, because nothing in this class maps one name to
			/// another.
			/// </summary>
			public EntityItem PK_HR_WA_200410271632088608
			{
				get
				{
					return  Items["PK_HR_WA_200410271632088608"];
				}
			}
		
			public EntityItem a0
			{
				get
				{
					return  Items["a0"];
				}
			}
		
			public EntityItem a1
			{
				get
				{
					return  Items["a1"];
				}
			}
		
			public EntityItem hr_hi_paynbasesalary
			{
				get
				{
					return  Items["hr_hi_paynbasesalary"];
				}
			}
		
		
		
	}
}
