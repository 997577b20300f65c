/*
 * Gives read-only access to three columns of an HR_TR_CodeGen record. Each getter fetches the
 * EntityItem stored under its own name in the inherited Items collection.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_TR_CodeGen : EntityManaged
	{
			public EntityItem TypeID
			{
				get
				{
					return  Items["TypeID"];
				}
			}
		
			public EntityItem GenDate
			{
				get
				{
					return  Items["GenDate"];
				}
			}
		
			public EntityItem MAXCode
			{
				get
				{
					return  Items["MAXCode"];
				}
			}
		
		
		
	}
}
