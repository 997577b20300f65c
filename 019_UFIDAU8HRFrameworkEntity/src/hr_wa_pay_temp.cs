/*
 * Exposes an hr_wa_pay_temp record as read-only properties that index the inherited Items
 * collection by their own names. It holds a primary-key item, a cPsn_Num item, record and status
 * items, then a run of salary-named amount and code columns. The class adds no fields and no
 * arithmetic, so totals such as nsalaryamt are never computed from the other amounts here.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_wa_pay_temp : EntityManaged
	{
			public EntityItem PK_hr_wa_pay_temp
			{
				get
				{
					return  Items["PK_hr_wa_pay_temp"];
				}
			}
		
			/// <summary>
			/// cPsn_Num appears with the same casing in hr_wa_paychange_temp and as cpsn_num in
			/// hr_wm_pay_wm52. Each class passes its own spelling to Items.
			/// </summary>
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
		
			/// <summary>
			/// blastflag, vstatus1 and nstatus2 recur with identical key strings in hr_tr_plan,
			/// hr_wa_paychange_temp and hr_wm_pay_wm52. Code that handles these items generically
			/// can use the same keys across those classes.
			/// </summary>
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
		
			public EntityItem nsalary
			{
				get
				{
					return  Items["nsalary"];
				}
			}
		
			/// <summary>
			/// nsalaryamt is a stored item like the rest. Changing nsalary or any component amount
			/// does not update it through this class.
			/// </summary>
			public EntityItem nsalaryamt
			{
				get
				{
					return  Items["nsalaryamt"];
				}
			}
		
			public EntityItem csalarygrade
			{
				get
				{
					return  Items["csalarygrade"];
				}
			}
		
			public EntityItem csalarylevel
			{
				get
				{
					return  Items["csalarylevel"];
				}
			}
		
			public EntityItem nbasesalary
			{
				get
				{
					return  Items["nbasesalary"];
				}
			}
		
			public EntityItem ndutysalary
			{
				get
				{
					return  Items["ndutysalary"];
				}
			}
		
			public EntityItem nlevelsalary
			{
				get
				{
					return  Items["nlevelsalary"];
				}
			}
		
			public EntityItem nagesalary
			{
				get
				{
					return  Items["nagesalary"];
				}
			}
		
			public EntityItem ntrysalary
			{
				get
				{
					return  Items["ntrysalary"];
				}
			}
		
			public EntityItem nbackshish
			{
				get
				{
					return  Items["nbackshish"];
				}
			}
		
			public EntityItem njhsalary
			{
				get
				{
					return  Items["njhsalary"];
				}
			}
		
			public EntityItem nfoodshish
			{
				get
				{
					return  Items["nfoodshish"];
				}
			}
		
			public EntityItem nareasubsidy
			{
				get
				{
					return  Items["nareasubsidy"];
				}
			}
		
			public EntityItem nhardsubsidy
			{
				get
				{
					return  Items["nhardsubsidy"];
				}
			}
		
			public EntityItem nprize
			{
				get
				{
					return  Items["nprize"];
				}
			}
		
			/// <summary>
			/// csalaryleveltype, like csalarygrade and csalarylevel, returns the EntityItem as
			/// stored. No lookup of grades or levels happens here.
			/// </summary>
			public EntityItem csalaryleveltype
			{
				get
				{
					return  Items["csalaryleveltype"];
				}
			}
		
			public EntityItem ngradesalary
			{
				get
				{
					return  Items["ngradesalary"];
				}
			}
		
			public EntityItem njobsubsidy
			{
				get
				{
					return  Items["njobsubsidy"];
				}
			}
		
			public EntityItem norther
			{
				get
				{
					return  Items["norther"];
				}
			}
		
		
		
	}
}
