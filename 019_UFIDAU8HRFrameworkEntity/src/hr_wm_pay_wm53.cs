using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///本地外派地津贴薪资标准表实体
	///</summary>	
	public class hr_wm_pay_wm53 : EntityManaged
	{		
		/// <summary>
		/// Primary key of the allowance payment row. Its key string drops the hr_ prefix that the
		/// class name has, so it must not be made to match the class name.
		/// </summary>
		public EntityItem PK_wm_pay_wm53{ get { return Items["PK_wm_pay_wm53"]; } }
		///<summary>
		///人员编码
		///</summary>
		public EntityItem cpsn_num{ get { return Items["cpsn_num"]; } }
		///<summary>
		///姓名
		///</summary>
		public EntityItem cpsn_name{ get { return Items["cpsn_name"]; } }
		///<summary>
		///核算部门
		///</summary>
		public EntityItem cdepcode{ get { return Items["cdepcode"]; } }
		///<summary>
		///发薪方式
		///</summary>
		public EntityItem rpaytype{ get { return Items["rpaytype"]; } }
		///<summary>
		///发薪日期
		///</summary>
		public EntityItem dpaydate{ get { return Items["dpaydate"]; } }
		///<summary>
		///发薪年份
		///</summary>
		public EntityItem vpayyear{ get { return Items["vpayyear"]; } }
		///<summary>
		///发薪月份
		///</summary>
		public EntityItem vpaymonth{ get { return Items["vpaymonth"]; } }
		///<summary>
		///开始日期
		///</summary>
		public EntityItem dstartdate{ get { return Items["dstartdate"]; } }
		///<summary>
		///结束日期
		///</summary>
		public EntityItem denddate{ get { return Items["denddate"]; } }
		///<summary>
		///发薪月数
		///</summary>
		public EntityItem vpaymonths{ get { return Items["vpaymonths"]; } }
		///<summary>
		///个人数
		///</summary>
		public EntityItem ninviprice{ get { return Items["ninviprice"]; } }
		///<summary>
		///公司数
		///</summary>
		public EntityItem ncorpprice{ get { return Items["ncorpprice"]; } }
		///<summary>
		///公司上浮数
		///</summary>
		public EntityItem ncorppullprice{ get { return Items["ncorppullprice"]; } }
		///<summary>
		///调激个人补发基础
		///</summary>
		public EntityItem nPatchcustbase{ get { return Items["nPatchcustbase"]; } }
		///<summary>
		///调激个人补发比率
		///</summary>
		public EntityItem nPatchinviscale{ get { return Items["nPatchinviscale"]; } }
		///<summary>
		///调激公司补发比例
		///</summary>
		public EntityItem nPatchcorpscale{ get { return Items["nPatchcorpscale"]; } }
		///<summary>
		///调激公司上浮补发比率
		///</summary>
		public EntityItem nPatchcorppullscale{ get { return Items["nPatchcorppullscale"]; } }
		///<summary>
		///调激个人补发金额
		///</summary>
		public EntityItem nPatchinviprice{ get { return Items["nPatchinviprice"]; } }
		///<summary>
		///调激公司补发金额
		///</summary>
		public EntityItem nPatchcorpprice{ get { return Items["nPatchcorpprice"]; } }
		///<summary>
		///调激公司上浮补发金额
		///</summary>
		public EntityItem nPatchcorppullprice{ get { return Items["nPatchcorppullprice"]; } }
		///<summary>
		///发薪原因
		///</summary>
		public EntityItem vpaycause{ get { return Items["vpaycause"]; } }
		///<summary>
		///备注
		///</summary>
		public EntityItem vmemo{ get { return Items["vmemo"]; } }
		///<summary>
		///版本记录
		///</summary>
		public EntityItem iRecordID{ get { return Items["iRecordID"]; } }
		///<summary>
		///差异分析标记
		///</summary>
		public EntityItem blastflag{ get { return Items["blastflag"]; } }
		///<summary>
		///视图控制信息
		///</summary>
		public EntityItem vstatus1{ get { return Items["vstatus1"]; } }
		///<summary>
		///合并信息
		///</summary>
		public EntityItem nstatus2{ get { return Items["nstatus2"]; } }
		///<summary>
		///时间戳
		///</summary>
		public EntityItem hrts{ get { return Items["hrts"]; } }
		/// <summary>
		/// Each back-pay amount pairs with its own base and rate: the individual, company and
		/// company-uplift amounts match the three rate fields. As a worked example, a base of 1000
		/// at an individual rate of 0.1 would give an individual amount of 100. The shown code
		/// performs no such calculation, so the stored amounts are not checked against their base
		/// and rate. The year, month and month-count fields are text, not numbers.
		/// </summary>
		public hr_wm_pay_wm53()
			:base()
		{
		}
	}
}
