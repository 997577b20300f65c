/*
 * Exposes twenty-three get-only accessors over the inherited Items collection, each indexing Items
 * with the literal key that matches its property name. The class adds no fields, conversions or
 * checks, and every read is a fresh lookup.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_rt_abiltrai:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	#region hr_rt_abiltrai
	#region property

	public EntityItem PK_hr_rt_abiltrai
	{
		get
		{
			return this.Items["PK_hr_rt_abiltrai"];
		}
	}
	public EntityItem cAbBillNo
	{
		get
		{
			return this.Items["cAbBillNo"];
		}
	}
	public EntityItem cbusinessid
	{
		get
		{
			return this.Items["cbusinessid"];
		}
	}
	public EntityItem rtra_Type
	{
		get
		{
			return this.Items["rtra_Type"];
		}
	}
	public EntityItem rtra_chara
	{
		get
		{
			return this.Items["rtra_chara"];
		}
	}
	public EntityItem rtra_mode
	{
		get
		{
			return this.Items["rtra_mode"];
		}
	}
	/// <summary>
	/// dbegindate and denddate are independent entries with all-lower-case keys; no accessor
	/// relates them or checks their order.
	/// </summary>
	public EntityItem dbegindate
	{
		get
		{
			return this.Items["dbegindate"];
		}
	}
	public EntityItem denddate
	{
		get
		{
			return this.Items["denddate"];
		}
	}
	public EntityItem itra_time
	{
		get
		{
			return this.Items["itra_time"];
		}
	}
	public EntityItem vtra_content
	{
		get
		{
			return this.Items["vtra_content"];
		}
	}
	public EntityItem vtra_className
	{
		get
		{
			return this.Items["vtra_className"];
		}
	}
	public EntityItem vtra_act
	{
		get
		{
			return this.Items["vtra_act"];
		}
	}
	/// <summary>
	/// ntra_cost and ntra_score are returned as the EntityItem found in Items. No arithmetic,
	/// rounding or range check is done here.
	/// </summary>
	public EntityItem ntra_cost
	{
		get
		{
			return this.Items["ntra_cost"];
		}
	}
	public EntityItem ntra_score
	{
		get
		{
			return this.Items["ntra_score"];
		}
	}
	public EntityItem rtra_result
	{
		get
		{
			return this.Items["rtra_result"];
		}
	}
	public EntityItem vChargeUnit
	{
		get
		{
			return this.Items["vChargeUnit"];
		}
	}
	public EntityItem rcuType
	{
		get
		{
			return this.Items["rcuType"];
		}
	}
	public EntityItem vStudyUnit
	{
		get
		{
			return this.Items["vStudyUnit"];
		}
	}
	public EntityItem rsuType
	{
		get
		{
			return this.Items["rsuType"];
		}
	}
	public EntityItem iRecordID
	{
		get
		{
			return this.Items["iRecordID"];
		}
	}
	/// <summary>
	/// bLastFlag, vStatus1 and nStatus2 here use a capital L and S, whereas hr_hi_party spells its
	/// keys blastflag, vstatus1 and nstatus2. Each class passes its own spelling to Items.
	/// </summary>
	public EntityItem bLastFlag
	{
		get
		{
			return this.Items["bLastFlag"];
		}
	}
	public EntityItem vStatus1
	{
		get
		{
			return this.Items["vStatus1"];
		}
	}
	public EntityItem nStatus2
	{
		get
		{
			return this.Items["nStatus2"];
		}
	}
	#endregion
	#endregion
	}
}
