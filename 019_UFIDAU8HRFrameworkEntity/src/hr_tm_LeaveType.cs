/*
 * Exposes the columns of an hr_tm_LeaveType record as read-only properties. Each getter fetches
 * the EntityItem stored under its own name in the inherited Items collection. The class holds no
 * fields and no logic, so values, validation and persistence come from EntityManaged and its
 * callers. Reads can happen in any order, because each getter is an independent lookup.
 */
using System;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// Marks the type for runtime serialization. The class declares no fields, so whatever gets
	/// serialized is state inherited from EntityManaged, which must itself be serializable for
	/// serialization to succeed.
	/// </summary>
	[Serializable]
	public class hr_tm_LeaveType : EntityManaged
	{
			/// <summary>
			/// Every getter below follows the same pattern, with no caching and no null check. What
			/// comes back for an absent key is decided by Items.
			/// </summary>
			public EntityItem cCode
			{
				get
				{
					return  Items["cCode"];
				}
			}
		
			public EntityItem vName
			{
				get
				{
					return  Items["vName"];
				}
			}
		
			/// <summary>
			/// bSumTime and vSumField are separate keys, as are bCountTime and vCountField below.
			/// Setting one item of a pair does not touch the other through this class.
			/// </summary>
			public EntityItem bSumTime
			{
				get
				{
					return  Items["bSumTime"];
				}
			}
		
			public EntityItem vSumField
			{
				get
				{
					return  Items["vSumField"];
				}
			}
		
			public EntityItem bCountTime
			{
				get
				{
					return  Items["bCountTime"];
				}
			}
		
			public EntityItem vCountField
			{
				get
				{
					return  Items["vCountField"];
				}
			}
		
			public EntityItem bIncludeDuty
			{
				get
				{
					return  Items["bIncludeDuty"];
				}
			}
		
			public EntityItem bIncludeRest
			{
				get
				{
					return  Items["bIncludeRest"];
				}
			}
		
			public EntityItem bSalaryHoliday
			{
				get
				{
					return  Items["bSalaryHoliday"];
				}
			}
		
			public EntityItem bCanDeduct
			{
				get
				{
					return  Items["bCanDeduct"];
				}
			}
		
			public EntityItem vSumHoursField
			{
				get
				{
					return  Items["vSumHoursField"];
				}
			}
		
			public EntityItem vSumDaysField
			{
				get
				{
					return  Items["vSumDaysField"];
				}
			}
		
			/// <summary>
			/// The key string is used verbatim, so it must match the stored column name character
			/// for character. The property and its key share one spelling here.
			/// </summary>
			public EntityItem iDeductSequece
			{
				get
				{
					return  Items["iDeductSequece"];
				}
			}
		
			public EntityItem vPreMothSumLeave
			{
				get
				{
					return  Items["vPreMothSumLeave"];
				}
			}
		
			/// <summary>
			/// The four vCurrent properties that start here are independent keys. None is derived
			/// from another in this class.
			/// </summary>
			public EntityItem vCurrentSumField
			{
				get
				{
					return  Items["vCurrentSumField"];
				}
			}
		
			public EntityItem vCurrentDeductField
			{
				get
				{
					return  Items["vCurrentDeductField"];
				}
			}
		
			public EntityItem vCurrentTotalField
			{
				get
				{
					return  Items["vCurrentTotalField"];
				}
			}
		
			public EntityItem vCurrentBalanceField
			{
				get
				{
					return  Items["vCurrentBalanceField"];
				}
			}
		
			public EntityItem iBalanceFunc
			{
				get
				{
					return  Items["iBalanceFunc"];
				}
			}
		
			public EntityItem iTimeUnit
			{
				get
				{
					return  Items["iTimeUnit"];
				}
			}
		
			public EntityItem bUsed
			{
				get
				{
					return  Items["bUsed"];
				}
			}
		
			public EntityItem iVacPeriodType
			{
				get
				{
					return  Items["iVacPeriodType"];
				}
			}
		
			/// <summary>
			/// vVacFormular and vVacFormularDesc are separate items, and this class does not keep
			/// them in step.
			/// </summary>
			public EntityItem vVacFormular
			{
				get
				{
					return  Items["vVacFormular"];
				}
			}
		
			public EntityItem vVacFormularDesc
			{
				get
				{
					return  Items["vVacFormularDesc"];
				}
			}
		
			public EntityItem vBeginDate
			{
				get
				{
					return  Items["vBeginDate"];
				}
			}
		
			public EntityItem nMinLeaveTime
			{
				get
				{
					return  Items["nMinLeaveTime"];
				}
			}
		
		
		
	}
}
