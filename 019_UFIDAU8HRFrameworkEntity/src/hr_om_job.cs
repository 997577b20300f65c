using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 岗位
	/// </summary>
	public class hr_om_job : UFIDA.U8.HR.Framework.EM.EntityManaged 
	{		
		/// <summary>
		/// This overrides ID with the table name, as hr_tr_subjectscore does. Keep it equal to the
		/// table name.
		/// </summary>
		override public string ID 
		{
			// A fixed string, so renaming the class does not change this ID.
			get {return "hr_om_job";}
		}
		/// <summary>
		/// 岗位编码
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem cJobcode		
		{
			// cJobcode and cDepCode follow their own casing, which must match the columns as they
			// are.
			get {return this.Items["cJobcode"];}
		}
		/// <summary>
		/// 岗位名称
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vjobname		
		{
			get {return this.Items["vjobname"];}
		}
		/// <summary>
		/// 部门编码
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem cDepCode		
		{
			get {return this.Items["cDepCode"];}
		}
		/// <summary>
		/// 职务编码
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem cDutycode		
		{
			get {return this.Items["cDutycode"];}
		}
		/// <summary>
		/// 是否部门负责人
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem bdeptrespon		
		{
			// The department-head flag and the direct superior are separate. The superior is
			// stored as text.
			get {return this.Items["bdeptrespon"];}
		}
		/// <summary>
		/// 直接上级
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vsuporior		
		{
			get {return this.Items["vsuporior"];}
		}
		/// <summary>
		/// 设置日期
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem dbuilddate		
		{
			get {return this.Items["dbuilddate"];}
		}
		/// <summary>
		/// 停用
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem bisAbort		
		{
			// The stop flag and the stop date are independent. The date is not cleared when the
			// flag is unset.
			get {return this.Items["bisAbort"];}
		}
		/// <summary>
		/// 停用日期
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem dabortdate		
		{
			get {return this.Items["dabortdate"];}
		}
		/// <summary>
		/// 职务类别
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rjobseries		
		{
			get {return this.Items["rjobseries"];}
		}
		/// <summary>
		/// 职务等级
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rjobrank		
		{
			get {return this.Items["rjobrank"];}
		}
		/// <summary>
		/// 岗位摘要
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vworksumm		
		{
			get {return this.Items["vworksumm"];}
		}
		/// <summary>
		/// 时间戳
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem hrts		
		{
			get {return this.Items["hrts"];}
		}
		/// <summary>
		/// The primary key, keyed in lowercase and declared after hrts.
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_om_job		
		{
			get {return this.Items["pk_hr_om_job"];}
		}
		/// <summary>
		/// 是否关键岗位
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem bKeyJob		
		{
			get {return this.Items["bKeyJob"];}
		}
		/// <summary>
		/// 岗位目标
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vJobAim		
		{
			get {return this.Items["vJobAim"];}
		}
		/// <summary>
		/// 岗位要求
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vJobRequire		
		{
			get {return this.Items["vJobRequire"];}
		}
		/// <summary>
		/// 岗位场所
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vJobPlace		
		{
			get {return this.Items["vJobPlace"];}
		}
		/// <summary>
		/// 工作条件
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vJobCondition		
		{
			get {return this.Items["vJobCondition"];}
		}

		/// <summary>
		/// 无参数构造函数
		/// </summary>
		public hr_om_job() 
		{
		}
	}
}
