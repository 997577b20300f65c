using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 临时输出表
	/// </summary>
	public class hr_tempoutput : UFIDA.U8.HR.Framework.EM.EntityManaged 
	{
		/// <summary>
		/// 人员编码
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem psnnum		
		{
			// This temporary output table has only a few columns. F_10 and F_11 are named only by
			// their summaries, as gross pay and net pay.
			get {return this.Items["psnnum"];}
		}
		/// <summary>
		/// 人员名称
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem psnname		
		{
			get {return this.Items["psnname"];}
		}
		/// <summary>
		/// 人员类别
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem psntype		
		{
			get {return this.Items["psntype"];}
		}
		/// <summary>
		/// 应发工资
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem F_10		
		{
			// Gross pay comes from column F_10, and this class holds no mapping beyond that key.
			get {return this.Items["F_10"];}
		}
		/// <summary>
		/// 实发工资
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem F_11		
		{
			get {return this.Items["F_11"];}
		}

	}
}
