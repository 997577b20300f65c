/*
 * Holds one training course-score row as read-only EntityItem accessors over the inherited Items
 * collection, each keyed by a string equal to its name. It also overrides ID to return a fixed
 * string. Start and end dates are separate items from the start and end time strings. Nothing here
 * combines or orders them, or ties the score to the result.
 */
using System;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 课程成绩
	/// </summary>
	[Serializable]
	public class hr_tr_subjectscore : UFIDA.U8.HR.Framework.EM.EntityManaged 
	{		
		/// <summary>
		/// Overrides the inherited ID with a constant equal to the class name. Classes here without
		/// this override keep whatever the base returns.
		/// </summary>
		override public string ID 
		{
			get {return "hr_tr_subjectscore";}
		}
		/// <summary>
		/// 课程
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem fk_PK_hr_tr_subject		
		{
			// fk_PK_hr_tr_subject and fk_PK_hr_hi_training are plain items, and this class does
			// not look up or check the records they name.
			get {return this.Items["fk_PK_hr_tr_subject"];}
		}
		/// <summary>
		/// 培训
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem fk_PK_hr_hi_training		
		{
			get {return this.Items["fk_PK_hr_hi_training"];}
		}
		/// <summary>
		/// 授课人
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rteacher		
		{
			get {return this.Items["rteacher"];}
		}
		/// <summary>
		/// 授课地点
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vteachaddress		
		{
			get {return this.Items["vteachaddress"];}
		}
		/// <summary>
		/// 授课内容
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vteachcontent		
		{
			get {return this.Items["vteachcontent"];}
		}
		/// <summary>
		/// 课时
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem nteachperiod		
		{
			get {return this.Items["nteachperiod"];}
		}
		/// <summary>
		/// 授课开始日期
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem dteachstart		
		{
			// dteachstart and vteachstarttime are separate keys, so the start date and start time
			// are stored apart, and the same holds for the end pair.
			get {return this.Items["dteachstart"];}
		}
		/// <summary>
		/// 开始时间
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vteachstarttime		
		{
			get {return this.Items["vteachstarttime"];}
		}
		/// <summary>
		/// 授课结束日期
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem dteachend		
		{
			get {return this.Items["dteachend"];}
		}
		/// <summary>
		/// 结束时间
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem vteachendtime		
		{
			get {return this.Items["vteachendtime"];}
		}
		/// <summary>
		/// 培训成绩
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem ntra_score		
		{
			// ntra_score and rtra_result are independent, and nothing here derives the result from
			// the score.
			get {return this.Items["ntra_score"];}
		}
		/// <summary>
		/// 培训结果
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem rtra_result		
		{
			get {return this.Items["rtra_result"];}
		}
		/// <summary>
		/// 时间戳
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem hrts		
		{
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
		public UFIDA.U8.HR.Framework.EM.EntityItem PK_hr_tr_subjectscore		
		{
			get {return this.Items["PK_hr_tr_subjectscore"];}
		}

		/// <summary>
		/// 无参数构造函数
		/// </summary>
		public hr_tr_subjectscore() 
		{
		}
	}
}
