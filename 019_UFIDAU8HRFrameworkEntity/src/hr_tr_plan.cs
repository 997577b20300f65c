/*
 * Exposes the columns of an hr_tr_plan record as read-only properties. Each fetches its EntityItem
 * from the inherited Items collection under an identical string key. Plan fields come first,
 * followed by PK_hr_tr_plan, irecordid, blastflag, nstatus2, vstatus1 and hrts. The last five also
 * occur as keys in other entity classes here, one with different casing.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_tr_plan : EntityManaged
	{
			public EntityItem vplanname
			{
				get
				{
					return  Items["vplanname"];
				}
			}
		
			public EntityItem rplanlevel
			{
				get
				{
					return  Items["rplanlevel"];
				}
			}
		
			public EntityItem rplandpt
			{
				get
				{
					return  Items["rplandpt"];
				}
			}
		
			public EntityItem rplantype
			{
				get
				{
					return  Items["rplantype"];
				}
			}
		
			/// <summary>
			/// iplanyear, iplanseason and iplanmonth are independent items. Nothing here checks
			/// that they agree with one another.
			/// </summary>
			public EntityItem iplanyear
			{
				get
				{
					return  Items["iplanyear"];
				}
			}
		
			public EntityItem iplanseason
			{
				get
				{
					return  Items["iplanseason"];
				}
			}
		
			public EntityItem iplanmonth
			{
				get
				{
					return  Items["iplanmonth"];
				}
			}
		
			public EntityItem nplanbudget
			{
				get
				{
					return  Items["nplanbudget"];
				}
			}
		
			public EntityItem rorganizer
			{
				get
				{
					return  Items["rorganizer"];
				}
			}
		
			public EntityItem dauthorize
			{
				get
				{
					return  Items["dauthorize"];
				}
			}
		
			public EntityItem vremark
			{
				get
				{
					return  Items["vremark"];
				}
			}
		
			public EntityItem PK_hr_tr_plan
			{
				get
				{
					return  Items["PK_hr_tr_plan"];
				}
			}
		
			/// <summary>
			/// This key is spelled irecordid in lower case, whereas the other classes here use
			/// iRecordID. The string is passed to Items verbatim, so whether case matters is
			/// decided by Items.
			/// </summary>
			public EntityItem irecordid
			{
				get
				{
					return  Items["irecordid"];
				}
			}
		
			public EntityItem blastflag
			{
				get
				{
					return  Items["blastflag"];
				}
			}
		
			public EntityItem nstatus2
			{
				get
				{
					return  Items["nstatus2"];
				}
			}
		
			public EntityItem vstatus1
			{
				get
				{
					return  Items["vstatus1"];
				}
			}
		
			public EntityItem hrts
			{
				get
				{
					return  Items["hrts"];
				}
			}
		
		
		
	}
}
