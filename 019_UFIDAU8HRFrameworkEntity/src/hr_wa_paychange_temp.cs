/*
 * Exposes an hr_wa_paychange_temp record through read-only properties. Each returns the EntityItem
 * held under the same name in the inherited Items collection. After its own primary-key item, the
 * next five keys match those in hr_wa_pay_temp. Date, type, reason, amount and level or grade
 * change items follow. The class performs no validation across them.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_wa_paychange_temp : EntityManaged
	{
			public EntityItem PK_hr_wa_paychange_temp
			{
				get
				{
					return  Items["PK_hr_wa_paychange_temp"];
				}
			}
		
			public EntityItem cPsn_Num
			{
				get
				{
					return  Items["cPsn_Num"];
				}
			}
		
			public EntityItem iRecordID
			{
				get
				{
					return  Items["iRecordID"];
				}
			}
		
			public EntityItem blastflag
			{
				get
				{
					return  Items["blastflag"];
				}
			}
		
			public EntityItem vstatus1
			{
				get
				{
					return  Items["vstatus1"];
				}
			}
		
			public EntityItem nstatus2
			{
				get
				{
					return  Items["nstatus2"];
				}
			}
		
			/// <summary>
			/// dpaychangedate and dstartdate are separate items. Nothing here requires one to
			/// precede the other.
			/// </summary>
			public EntityItem dpaychangedate
			{
				get
				{
					return  Items["dpaychangedate"];
				}
			}
		
			public EntityItem cpaychangetype
			{
				get
				{
					return  Items["cpaychangetype"];
				}
			}
		
			public EntityItem cchangereason
			{
				get
				{
					return  Items["cchangereason"];
				}
			}
		
			public EntityItem cdeplayfile
			{
				get
				{
					return  Items["cdeplayfile"];
				}
			}
		
			public EntityItem naddlevels
			{
				get
				{
					return  Items["naddlevels"];
				}
			}
		
			public EntityItem naddgrade
			{
				get
				{
					return  Items["naddgrade"];
				}
			}
		
			/// <summary>
			/// nchangeamt and nchgeditemamt are read independently. Neither is derived from the
			/// other in this class.
			/// </summary>
			public EntityItem nchangeamt
			{
				get
				{
					return  Items["nchangeamt"];
				}
			}
		
			public EntityItem cchgpaylevel
			{
				get
				{
					return  Items["cchgpaylevel"];
				}
			}
		
			public EntityItem cchgpaygrade
			{
				get
				{
					return  Items["cchgpaygrade"];
				}
			}
		
			public EntityItem dstartdate
			{
				get
				{
					return  Items["dstartdate"];
				}
			}
		
			public EntityItem cpassfile
			{
				get
				{
					return  Items["cpassfile"];
				}
			}
		
			public EntityItem nchgeditemamt
			{
				get
				{
					return  Items["nchgeditemamt"];
				}
			}
		
		
		
	}
}
