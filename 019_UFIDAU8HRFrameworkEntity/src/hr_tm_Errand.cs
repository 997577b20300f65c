/*
 * Exposes twenty-five get-only accessors over the inherited Items collection, each returning the
 * entry stored under the literal key matching its name, on a class marked Serializable. No state
 * lives in the class itself, so all values travel in Items. Nothing here computes, checks or links
 * one entry to another.
 */
using System;

using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// Runtime serialization of this type also needs its base class and everything reachable from
	/// Items to be serializable; the attribute alone does not make them so.
	/// </summary>
	[Serializable]
	public class hr_tm_Errand:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	#region hr_tm_Errand
	#region property

	/// <summary>
	/// iRecordId is spelled with a lower-case d here, unlike the iRecordID key used by other
	/// classes in this namespace.
	/// </summary>
	public EntityItem iRecordId
	{
		get
		{
			return this.Items["iRecordId"];
		}
	}
	public EntityItem cPsn_Num
	{
		get
		{
			return this.Items["cPsn_Num"];
		}
	}
	public EntityItem cDepCode
	{
		get
		{
			return this.Items["cDepCode"];
		}
	}
	public EntityItem cErrandType
	{
		get
		{
			return this.Items["cErrandType"];
		}
	}
	/// <summary>
	/// nErrandDates is a stored entry, not computed from dBeginDate and dEndDate. If they must
	/// agree, the code filling Items has to keep them in step.
	/// </summary>
	public EntityItem nErrandDates
	{
		get
		{
			return this.Items["nErrandDates"];
		}
	}
	public EntityItem vReason
	{
		get
		{
			return this.Items["vReason"];
		}
	}
	public EntityItem dBeginDate
	{
		get
		{
			return this.Items["dBeginDate"];
		}
	}
	public EntityItem dEndDate
	{
		get
		{
			return this.Items["dEndDate"];
		}
	}
	public EntityItem vApprover
	{
		get
		{
			return this.Items["vApprover"];
		}
	}
	public EntityItem vRemark
	{
		get
		{
			return this.Items["vRemark"];
		}
	}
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
	public EntityItem pk_hr_tm_Errand
	{
		get
		{
			return this.Items["pk_hr_tm_Errand"];
		}
	}
	public EntityItem iHourUsed
	{
		get
		{
			return this.Items["iHourUsed"];
		}
	}
	public EntityItem cAuditorNum
	{
		get
		{
			return this.Items["cAuditorNum"];
		}
	}
	public EntityItem cAuditor
	{
		get
		{
			return this.Items["cAuditor"];
		}
	}
	public EntityItem dAuditTime
	{
		get
		{
			return this.Items["dAuditTime"];
		}
	}
	public EntityItem bAuditFlag
	{
		get
		{
			return this.Items["bAuditFlag"];
		}
	}
	public EntityItem cCreatorNum
	{
		get
		{
			return this.Items["cCreatorNum"];
		}
	}
	public EntityItem cCreator
	{
		get
		{
			return this.Items["cCreator"];
		}
	}
	public EntityItem dCreatTime
	{
		get
		{
			return this.Items["dCreatTime"];
		}
	}
	public EntityItem cOperatorNum
	{
		get
		{
			return this.Items["cOperatorNum"];
		}
	}
	public EntityItem cOperator
	{
		get
		{
			return this.Items["cOperator"];
		}
	}
	public EntityItem dOperatTime
	{
		get
		{
			return this.Items["dOperatTime"];
		}
	}
	#endregion
	#endregion
	}
}
