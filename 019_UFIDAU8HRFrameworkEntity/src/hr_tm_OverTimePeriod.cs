/*
 * Exposes one hr_tm_OverTimePeriod record through read-only properties. Each indexes the inherited
 * Items collection with its own name. Time points, flags and limits all come back as raw
 * EntityItem objects, and any conversion or comparison between them is left to callers.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_tm_OverTimePeriod : EntityManaged
	{
			public EntityItem uRecordId
			{
				get
				{
					return  Items["uRecordId"];
				}
			}
		
			public EntityItem uOverTimeCode
			{
				get
				{
					return  Items["uOverTimeCode"];
				}
			}
		
			/// <summary>
			/// iOrder is only another lookup. This class does not sort or renumber periods.
			/// </summary>
			public EntityItem iOrder
			{
				get
				{
					return  Items["iOrder"];
				}
			}
		
			public EntityItem dDutyTime
			{
				get
				{
					return  Items["dDutyTime"];
				}
			}
		
			/// <summary>
			/// bOverDate sits next to dDutyTime and bOverDate2 next to dOffTime, but each is a
			/// separate key. No link between them is enforced here.
			/// </summary>
			public EntityItem bOverDate
			{
				get
				{
					return  Items["bOverDate"];
				}
			}
		
			public EntityItem dOffTime
			{
				get
				{
					return  Items["dOffTime"];
				}
			}
		
			public EntityItem bOverDate2
			{
				get
				{
					return  Items["bOverDate2"];
				}
			}
		
			public EntityItem dBeginTime
			{
				get
				{
					return  Items["dBeginTime"];
				}
			}
		
			public EntityItem dEndTime
			{
				get
				{
					return  Items["dEndTime"];
				}
			}
		
			public EntityItem nMaxDelay
			{
				get
				{
					return  Items["nMaxDelay"];
				}
			}
		
			public EntityItem nMaxLeave
			{
				get
				{
					return  Items["nMaxLeave"];
				}
			}
		
			public EntityItem nAbsent0
			{
				get
				{
					return  Items["nAbsent0"];
				}
			}
		
			public EntityItem nAbsent1
			{
				get
				{
					return  Items["nAbsent1"];
				}
			}
		
			public EntityItem nRestTime
			{
				get
				{
					return  Items["nRestTime"];
				}
			}
		
		
		
	}
}
