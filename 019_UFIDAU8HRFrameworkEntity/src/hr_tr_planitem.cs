using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 培训计划项目
	/// </summary>
	public class hr_tr_planitem : UFIDA.U8.HR.Framework.EM.EntityManaged 
	{
		/// <summary>
		/// 培训计划
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem fk_PK_hr_tr_plan		
		{
			// This key links the item to its parent training plan. The getter reads the column and
			// does not check that the plan exists.
			get {return this.Items["fk_PK_hr_tr_plan"];}
		}
		/// <summary>
		/// 培训名称
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vtrainname		
		{
			get {return this.Items["vtrainname"];}
		}
		/// <summary>
		/// 培训项目
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rtrainitem		
		{
			// Item, type and code are three separate columns. Setting one leaves the other two as
			// they were.
			get {return this.Items["rtrainitem"];}
		}
		/// <summary>
		/// 培训类型
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rtraintype		
		{
			get {return this.Items["rtraintype"];}
		}
		/// <summary>
		/// 培训代码
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rtraincode		
		{
			get {return this.Items["rtraincode"];}
		}
		/// <summary>
		/// 培训目的
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vtrainaim		
		{
			get {return this.Items["vtrainaim"];}
		}
		/// <summary>
		/// 培训内容
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vtraincontent		
		{
			get {return this.Items["vtraincontent"];}
		}
		/// <summary>
		/// 培训科目
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vtrainsubject		
		{
			get {return this.Items["vtrainsubject"];}
		}
		/// <summary>
		/// 培训地点
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vtrainaddress		
		{
			get {return this.Items["vtrainaddress"];}
		}
		/// <summary>
		/// 教师来源
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rteachertype		
		{
			get {return this.Items["rteachertype"];}
		}
		/// <summary>
		/// 计划开始日
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem dplanstart		
		{
			// The planned start and end dates are independent items. No ordering between them is
			// enforced in this class.
			get {return this.Items["dplanstart"];}
		}
		/// <summary>
		/// 计划结束日
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem dplanend		
		{
			get {return this.Items["dplanend"];}
		}
		/// <summary>
		/// 培训课时
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem ntrainperiod		
		{
			get {return this.Items["ntrainperiod"];}
		}
		/// <summary>
		/// 培训对象
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vtrainobject		
		{
			get {return this.Items["vtrainobject"];}
		}
		/// <summary>
		/// 参加人数
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem itrainpsnnum		
		{
			// The attendance count and the budget are returned as raw items. Any range checks must
			// be done by the caller.
			get {return this.Items["itrainpsnnum"];}
		}
		/// <summary>
		/// 培训预算
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem ntrainbudget		
		{
			get {return this.Items["ntrainbudget"];}
		}
		/// <summary>
		/// 重要级别
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rimportantdegree		
		{
			get {return this.Items["rimportantdegree"];}
		}
		/// <summary>
		/// 执行状态
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rimplementstate		
		{
			get {return this.Items["rimplementstate"];}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vremark		
		{
			get {return this.Items["vremark"];}
		}
		/// <summary>
		/// The primary key sits in the middle of the property list. Property order here has no link
		/// to column order.
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem PK_hr_tr_planitem		
		{
			get {return this.Items["PK_hr_tr_planitem"];}
		}
		/// <summary>
		/// 时间戳
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem hrts		
		{
			// The timestamp, serial number, last flag and spare columns repeat across these
			// tables. Each class names them separately with its own key string.
			get {return this.Items["hrts"];}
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
		/// 教育机构名称
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rorgname		
		{
			// The institution name is held here as its own column. Reading it does not follow a
			// link to the institution table.
			get {return this.Items["rorgname"];}
		}

	}
}
