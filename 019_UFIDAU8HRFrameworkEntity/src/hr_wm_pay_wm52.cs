/*
 * Exposes an hr_wm_pay_wm52 record through read-only properties, each fetching the EntityItem
 * stored under its own name in the inherited Items collection. The primary-key property is
 * PK_wm_pay_wm52, without the class's hr_ prefix, and its key string matches that property name.
 * cpsn_num, cpsn_name, cdepcode and the pay-period items come first. Paired price and nPatch items
 * follow, then the record and status items that this class shares with other entities here.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_wm_pay_wm52 : EntityManaged
	{
			public EntityItem PK_wm_pay_wm52
			{
				get
				{
					return  Items["PK_wm_pay_wm52"];
				}
			}
		
			public EntityItem cpsn_num
			{
				get
				{
					return  Items["cpsn_num"];
				}
			}
		
			public EntityItem cpsn_name
			{
				get
				{
					return  Items["cpsn_name"];
				}
			}
		
			public EntityItem cdepcode
			{
				get
				{
					return  Items["cdepcode"];
				}
			}
		
			/// <summary>
			/// rpaytype is returned as the raw EntityItem. Resolving its value against anything
			/// else is left to callers.
			/// </summary>
			public EntityItem rpaytype
			{
				get
				{
					return  Items["rpaytype"];
				}
			}
		
			public EntityItem dpaydate
			{
				get
				{
					return  Items["dpaydate"];
				}
			}
		
			/// <summary>
			/// vpayyear, vpaymonth and vpaymonths are distinct keys. This class derives none of
			/// them from the others or from dstartdate and denddate.
			/// </summary>
			public EntityItem vpayyear
			{
				get
				{
					return  Items["vpayyear"];
				}
			}
		
			public EntityItem vpaymonth
			{
				get
				{
					return  Items["vpaymonth"];
				}
			}
		
			public EntityItem vpaycause
			{
				get
				{
					return  Items["vpaycause"];
				}
			}
		
			public EntityItem dstartdate
			{
				get
				{
					return  Items["dstartdate"];
				}
			}
		
			public EntityItem denddate
			{
				get
				{
					return  Items["denddate"];
				}
			}
		
			public EntityItem vpaymonths
			{
				get
				{
					return  Items["vpaymonths"];
				}
			}
		
			/// <summary>
			/// Each price item has an nPatch counterpart, for example ninviprice and
			/// nPatchinviprice. There are also nPatchcustbase and three nPatch scale items. All are
			/// independent lookups with no arithmetic between them.
			/// </summary>
			public EntityItem ninviprice
			{
				get
				{
					return  Items["ninviprice"];
				}
			}
		
			public EntityItem ncorpprice
			{
				get
				{
					return  Items["ncorpprice"];
				}
			}
		
			public EntityItem ncorppullprice
			{
				get
				{
					return  Items["ncorppullprice"];
				}
			}
		
			public EntityItem nPatchcustbase
			{
				get
				{
					return  Items["nPatchcustbase"];
				}
			}
		
			public EntityItem nPatchinviscale
			{
				get
				{
					return  Items["nPatchinviscale"];
				}
			}
		
			public EntityItem nPatchcorpscale
			{
				get
				{
					return  Items["nPatchcorpscale"];
				}
			}
		
			public EntityItem nPatchcorppullscale
			{
				get
				{
					return  Items["nPatchcorppullscale"];
				}
			}
		
			public EntityItem nPatchinviprice
			{
				get
				{
					return  Items["nPatchinviprice"];
				}
			}
		
			public EntityItem nPatchcorpprice
			{
				get
				{
					return  Items["nPatchcorpprice"];
				}
			}
		
			public EntityItem nPatchcorppullprice
			{
				get
				{
					return  Items["nPatchcorppullprice"];
				}
			}
		
			public EntityItem vmemo
			{
				get
				{
					return  Items["vmemo"];
				}
			}
		
			/// <summary>
			/// hrts uses the same key string here as in hr_tr_plan.
			/// </summary>
			public EntityItem hrts
			{
				get
				{
					return  Items["hrts"];
				}
			}
		
			/// <summary>
			/// iRecordID, blastflag, vstatus1 and nstatus2 use the same key strings as in
			/// hr_wa_pay_temp and hr_wa_paychange_temp.
			/// </summary>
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
			/// nFund and nPatchFund follow the same plain and nPatch pairing as the price items,
			/// again with nothing computed between them.
			/// </summary>
			public EntityItem nFund
			{
				get
				{
					return  Items["nFund"];
				}
			}
		
			public EntityItem nPatchFund
			{
				get
				{
					return  Items["nPatchFund"];
				}
			}
		
		
		
	}
}
