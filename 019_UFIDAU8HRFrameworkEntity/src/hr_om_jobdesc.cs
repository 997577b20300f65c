/*
 * Presents eighteen entries of the inherited Items collection as read-only EntityItem properties.
 * Each getter looks its key up again on every call, and nothing is cached or checked here.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.EM;

	/// <summary>
	/// hr_om_jobdesc
	/// </summary>
	public class hr_om_jobdesc : EntityManaged
	{

		/// <summary>
		/// The lookup uses the string literal, not the property name. Renaming a property leaves
		/// its key unchanged, while editing the literal changes which entry is read.
		/// </summary>
		public EntityItem pk_hr_om_jobdesc
		{
			get { return Items["pk_hr_om_jobdesc"]; }
		}
		/// <summary>
		/// This key and the four after it, cJobcode through nstatus2, appear with the same spelling
		/// and order in hr_om_jobdevpro. Code handling both entities can therefore share those key
		/// strings.
		/// </summary>
		public EntityItem cJobcode
		{
			get { return Items["cJobcode"]; }
		}
		public EntityItem iRecordID
		{
			get { return Items["iRecordID"]; }
		}
		public EntityItem blastflag
		{
			get { return Items["blastflag"]; }
		}
		public EntityItem vstatus1
		{
			get { return Items["vstatus1"]; }
		}
		public EntityItem nstatus2
		{
			get { return Items["nstatus2"]; }
		}
		public EntityItem vDescription
		{
			get { return Items["vDescription"]; }
		}
		public EntityItem vName
		{
			get { return Items["vName"]; }
		}
		public EntityItem cFrom
		{
			get { return Items["cFrom"]; }
		}
		public EntityItem cWhere
		{
			get { return Items["cWhere"]; }
		}
		public EntityItem vConditionQueryItem
		{
			get { return Items["vConditionQueryItem"]; }
		}
		public EntityItem vEdu
		{
			get { return Items["vEdu"]; }
		}
		public EntityItem vMajor
		{
			get { return Items["vMajor"]; }
		}
		public EntityItem vExperience
		{
			get { return Items["vExperience"]; }
		}
		public EntityItem vAge
		{
			get { return Items["vAge"]; }
		}
		public EntityItem vSex
		{
			get { return Items["vSex"]; }
		}
		public EntityItem vTech
		{
			get { return Items["vTech"]; }
		}
		public EntityItem vOther
		{
			get { return Items["vOther"]; }
		}

	}
}
