/*
 * Presents nine entries of the inherited Items collection as read-only EntityItem properties, each
 * a plain literal-key lookup repeated on every get.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.EM;

	/// <summary>
	/// hr_pf_NumMode
	/// </summary>
	public class hr_pf_NumMode : EntityManaged
	{

		public EntityItem PK_hr_pf_NumMode
		{
			get { return Items["PK_hr_pf_NumMode"]; }
		}
		public EntityItem fk_PK_hr_pf_grademode
		{
			get { return Items["fk_PK_hr_pf_grademode"]; }
		}
		/// <summary>
		/// Neither getter compares nMaxValue with nMinValue. Any ordering between the two values is
		/// left to the code that fills or reads Items.
		/// </summary>
		public EntityItem nMaxValue
		{
			get { return Items["nMaxValue"]; }
		}
		public EntityItem nMinValue
		{
			get { return Items["nMinValue"]; }
		}
		public EntityItem hrts
		{
			get { return Items["hrts"]; }
		}
		public EntityItem iRecordID
		{
			get { return Items["iRecordID"]; }
		}
		public EntityItem nStatus2
		{
			get { return Items["nStatus2"]; }
		}
		public EntityItem vStatus1
		{
			get { return Items["vStatus1"]; }
		}
		public EntityItem blastflag
		{
			get { return Items["blastflag"]; }
		}

	}
}
