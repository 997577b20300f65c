/*
 * Exposes get-only accessors over the inherited Items collection for a single record, one property
 * per key, each performing a fresh Items lookup with its literal string on every read. The class
 * keeps no fields and no state of its own, so all values live in Items and the accessors can be
 * used in any order. Nothing here checks, converts or defaults a value; whatever the lookup yields
 * is handed back as the EntityItem.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_hi_person_back:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	#region hr_hi_person_back
	#region property

	/// <summary>
	/// cPsn_Num and newPsn_Num, further down, read two distinct keys, so reading one never yields
	/// the other's entry.
	/// </summary>
	public EntityItem cPsn_Num
	{
		get
		{
			return this.Items["cPsn_Num"];
		}
	}
	public EntityItem cPsn_Name
	{
		get
		{
			return this.Items["cPsn_Name"];
		}
	}
	public EntityItem cDept_num
	{
		get
		{
			return this.Items["cDept_num"];
		}
	}
	public EntityItem iRecordID
	{
		get
		{
			return this.Items["iRecordID"];
		}
	}
	public EntityItem rPersonType
	{
		get
		{
			return this.Items["rPersonType"];
		}
	}
	public EntityItem rSex
	{
		get
		{
			return this.Items["rSex"];
		}
	}
	public EntityItem dBirthDate
	{
		get
		{
			return this.Items["dBirthDate"];
		}
	}
	public EntityItem rNativePlace
	{
		get
		{
			return this.Items["rNativePlace"];
		}
	}
	public EntityItem rNational
	{
		get
		{
			return this.Items["rNational"];
		}
	}
	public EntityItem rhealthStatus
	{
		get
		{
			return this.Items["rhealthStatus"];
		}
	}
	public EntityItem rMarriStatus
	{
		get
		{
			return this.Items["rMarriStatus"];
		}
	}
	public EntityItem vIDNo
	{
		get
		{
			return this.Items["vIDNo"];
		}
	}
	/// <summary>
	/// MPicture and MPictureqpb are looked up under different keys, so each returns its own entry.
	/// </summary>
	public EntityItem MPicture
	{
		get
		{
			return this.Items["MPicture"];
		}
	}
	public EntityItem rPerResidence
	{
		get
		{
			return this.Items["rPerResidence"];
		}
	}
	public EntityItem vAliaName
	{
		get
		{
			return this.Items["vAliaName"];
		}
	}
	public EntityItem dJoinworkDate
	{
		get
		{
			return this.Items["dJoinworkDate"];
		}
	}
	public EntityItem dEnterDate
	{
		get
		{
			return this.Items["dEnterDate"];
		}
	}
	public EntityItem dRegularDate
	{
		get
		{
			return this.Items["dRegularDate"];
		}
	}
	public EntityItem rBusinessSort
	{
		get
		{
			return this.Items["rBusinessSort"];
		}
	}
	public EntityItem rWorkMajor
	{
		get
		{
			return this.Items["rWorkMajor"];
		}
	}
	public EntityItem rEmigFlag
	{
		get
		{
			return this.Items["rEmigFlag"];
		}
	}
	public EntityItem vSSNo
	{
		get
		{
			return this.Items["vSSNo"];
		}
	}
	public EntityItem rPerStatus
	{
		get
		{
			return this.Items["rPerStatus"];
		}
	}
	public EntityItem rworkAttend
	{
		get
		{
			return this.Items["rworkAttend"];
		}
	}
	public EntityItem vCardNo
	{
		get
		{
			return this.Items["vCardNo"];
		}
	}
	public EntityItem rtbmRule
	{
		get
		{
			return this.Items["rtbmRule"];
		}
	}
	public EntityItem iRegisterType
	{
		get
		{
			return this.Items["iRegisterType"];
		}
	}
	public EntityItem rCheckInFlag
	{
		get
		{
			return this.Items["rCheckInFlag"];
		}
	}
	public EntityItem dLastDate
	{
		get
		{
			return this.Items["dLastDate"];
		}
	}
	/// <summary>
	/// hrts is read the same way as the other keys. Like every accessor here it has no setter, so a
	/// caller can only work through the returned EntityItem, never replace the entry.
	/// </summary>
	public EntityItem hrts
	{
		get
		{
			return this.Items["hrts"];
		}
	}
	/// <summary>
	/// vstatus1 and nstatus2 use a lower-case s here, while other classes in this namespace read
	/// vStatus1 and nStatus2. Each class passes its own spelling to Items.
	/// </summary>
	public EntityItem vstatus1
	{
		get
		{
			return this.Items["vstatus1"];
		}
	}
	public EntityItem nstatus2
	{
		get
		{
			return this.Items["nstatus2"];
		}
	}
	public EntityItem bPsnPerson
	{
		get
		{
			return this.Items["bPsnPerson"];
		}
	}
	public EntityItem cPsnMobilePhone
	{
		get
		{
			return this.Items["cPsnMobilePhone"];
		}
	}
	public EntityItem cPsnFPhone
	{
		get
		{
			return this.Items["cPsnFPhone"];
		}
	}
	public EntityItem cPsnOPhone
	{
		get
		{
			return this.Items["cPsnOPhone"];
		}
	}
	public EntityItem cPsnInPhone
	{
		get
		{
			return this.Items["cPsnInPhone"];
		}
	}
	public EntityItem cPsnEmail
	{
		get
		{
			return this.Items["cPsnEmail"];
		}
	}
	public EntityItem cPsnPostAddr
	{
		get
		{
			return this.Items["cPsnPostAddr"];
		}
	}
	public EntityItem cPsnPostCode
	{
		get
		{
			return this.Items["cPsnPostCode"];
		}
	}
	public EntityItem cPsnFAddr
	{
		get
		{
			return this.Items["cPsnFAddr"];
		}
	}
	public EntityItem cPsnQQCode
	{
		get
		{
			return this.Items["cPsnQQCode"];
		}
	}
	public EntityItem cPsnURL
	{
		get
		{
			return this.Items["cPsnURL"];
		}
	}
	/// <summary>
	/// The getter passes "CpsnOSeat" with its capital C exactly as written, unlike the neighbouring
	/// cPsn keys. Any change to that casing changes the string handed to Items.
	/// </summary>
	public EntityItem CpsnOSeat
	{
		get
		{
			return this.Items["CpsnOSeat"];
		}
	}
	public EntityItem dEnterUnitDate
	{
		get
		{
			return this.Items["dEnterUnitDate"];
		}
	}
	public EntityItem cPsnProperty
	{
		get
		{
			return this.Items["cPsnProperty"];
		}
	}
	public EntityItem cPsnBankCode
	{
		get
		{
			return this.Items["cPsnBankCode"];
		}
	}
	public EntityItem cPsnAccount
	{
		get
		{
			return this.Items["cPsnAccount"];
		}
	}
	/// <summary>
	/// pk_hr_hi_person is one more ordinary key in Items. This class treats it no differently from
	/// the others, and no accessor enforces its presence or uniqueness.
	/// </summary>
	public EntityItem pk_hr_hi_person
	{
		get
		{
			return this.Items["pk_hr_hi_person"];
		}
	}
	public EntityItem bProbation
	{
		get
		{
			return this.Items["bProbation"];
		}
	}
	public EntityItem cDutyclass
	{
		get
		{
			return this.Items["cDutyclass"];
		}
	}
	public EntityItem bTakeTM
	{
		get
		{
			return this.Items["bTakeTM"];
		}
	}
	public EntityItem MPictureqpb
	{
		get
		{
			return this.Items["MPictureqpb"];
		}
	}
	public EntityItem newPsn_Num
	{
		get
		{
			return this.Items["newPsn_Num"];
		}
	}
	#endregion
	#endregion
	}
}
