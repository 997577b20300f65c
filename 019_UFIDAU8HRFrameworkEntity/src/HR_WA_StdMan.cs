/*
 * Wraps one HR_WA_StdMan record in six read-only properties. Each returns the EntityItem that the
 * inherited Items collection holds under the identical key. No state lives in this class, so every
 * read indexes Items again.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_WA_StdMan : EntityManaged
	{
			public EntityItem vStdcode
			{
				get
				{
					return  Items["vStdcode"];
				}
			}
		
			public EntityItem vStdName
			{
				get
				{
					return  Items["vStdName"];
				}
			}
		
			public EntityItem iType
			{
				get
				{
					return  Items["iType"];
				}
			}
		
			public EntityItem vWageitem
			{
				get
				{
					return  Items["vWageitem"];
				}
			}
		
			public EntityItem vcatalogcode
			{
				get
				{
					return  Items["vcatalogcode"];
				}
			}
		
			/// <summary>
			/// vWageitem and vwageitemcode are distinct keys. Keep both strings exactly as written
			/// rather than merging them.
			/// </summary>
			public EntityItem vwageitemcode
			{
				get
				{
					return  Items["vwageitemcode"];
				}
			}
		
		
		
	}
}
