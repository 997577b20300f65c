/*
 * Exposes sixteen read-only EntityItem properties over the Items collection inherited from
 * EntityManaged, each fetched by a literal that equals its property name. Unlike hr_tr_demand, it
 * does not override ID and carries no [Serializable] attribute.
 */
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		hr_tr_reference 的摘要说明。
	/// </summary>
	public class hr_tr_reference : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		#region 字段

		public EntityItem vrefcode
		{
			get { return this.Items["vrefcode"]; }
		}     

		public EntityItem vrefname
		{
			get { return this.Items["vrefname"]; }
		}     

		public EntityItem rreftype
		{
			get { return this.Items["rreftype"]; }
		}     

		public EntityItem vrefbrief
		{
			get { return this.Items["vrefbrief"]; }
		}     

		public EntityItem vrefauthor
		{
			get { return this.Items["vrefauthor"]; }
		}     

		public EntityItem nrefcharge
		{
			get { return this.Items["nrefcharge"]; }
		}     

		public EntityItem vpubliccmp
		{
			get { return this.Items["vpubliccmp"]; }
		}     

		public EntityItem vdepositplace
		{
			get { return this.Items["vdepositplace"]; }
		}     

		public EntityItem vremark
		{
			get { return this.Items["vremark"]; }
		}     

		public EntityItem PK_hr_tr_reference
		{
			get { return this.Items["PK_hr_tr_reference"]; }
		}     

		/// <summary>
		/// bvalid is only returned as an item, and this class does not filter on it or act on it.
		/// </summary>
		public EntityItem bvalid
		{
			get { return this.Items["bvalid"]; }
		}     

		public EntityItem irecordid
		{
			get { return this.Items["irecordid"]; }
		}     

		public EntityItem blastflag
		{
			get { return this.Items["blastflag"]; }
		}     

		public EntityItem nstatus2
		{
			get { return this.Items["nstatus2"]; }
		}     

		public EntityItem vstatus1
		{
			get { return this.Items["vstatus1"]; }
		}     

		/// <summary>
		/// hrts closes the list as in the other entity classes. It is read like any other key, and
		/// nothing here updates it.
		/// </summary>
		public EntityItem hrts
		{
			get { return this.Items["hrts"]; }
		} 
    
		#endregion
	}
}
