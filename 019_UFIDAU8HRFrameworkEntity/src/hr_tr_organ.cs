using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 教育机构
	/// </summary>
	public class hr_tr_organ : UFIDA.U8.HR.Framework.EM.EntityManaged 
	{	
		/// <summary>
		/// 机构名称
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rorganname		
		{
			// Unlike the other classes above, this entity has no ID override and no explicit
			// constructor. It relies on whatever the base class provides.
			get {return this.Items["rorganname"];}
		}
		/// <summary>
		/// 机构类型
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rorgantype		
		{
			get {return this.Items["rorgantype"];}
		}
		/// <summary>
		/// 机构地址
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vorganaddress		
		{
			get {return this.Items["vorganaddress"];}
		}
		/// <summary>
		/// 联系人
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vconnectpsn		
		{
			get {return this.Items["vconnectpsn"];}
		}
		/// <summary>
		/// 联系电话
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vconnectphone		
		{
			get {return this.Items["vconnectphone"];}
		}
		/// <summary>
		/// 机构简介
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vorganbrief		
		{
			get {return this.Items["vorganbrief"];}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vremark		
		{
			get {return this.Items["vremark"];}
		}
		/// <summary>
		/// The primary key getter; the key string must keep the exact case used in the column name.
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem PK_hr_tr_organ		
		{
			get {return this.Items["PK_hr_tr_organ"];}
		}
		/// <summary>
		/// 启用标志
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem bvalid		
		{
			// The enabled flag is read as stored. This class does not filter out rows that are
			// turned off.
			get {return this.Items["bvalid"];}
		}
		/// <summary>
		/// 流水号
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem irecordid		
		{
			get {return this.Items["irecordid"];}
		}
		/// <summary>
		/// 最后标志
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem blastflag		
		{
			get {return this.Items["blastflag"];}
		}
		/// <summary>
		/// 备用字段二
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2		
		{
			get {return this.Items["nstatus2"];}
		}
		/// <summary>
		/// 备用字段一
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1		
		{
			get {return this.Items["vstatus1"];}
		}
		/// <summary>
		/// 时间戳
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem hrts		
		{
			// The timestamp is declared last here, while other classes declare it earlier.
			// Declaration order has no effect on the key lookup.
			get {return this.Items["hrts"];}
		}
	}
}
