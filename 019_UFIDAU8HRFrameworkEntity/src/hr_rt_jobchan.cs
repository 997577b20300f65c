using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///招聘渠道设置实体
	///</summary>	
	public class hr_rt_jobchan : EntityManaged
	{		
		/// <summary>
		/// Primary key of the channel record. Every property reads Items by a literal key, so a
		/// renamed column must be renamed in that string too or the lookup fails.
		/// </summary>
		public EntityItem pk_hr_rt_jobchan{ get { return Items["pk_hr_rt_jobchan"]; } }
		///<summary>
		///渠道类型
		///</summary>
		public EntityItem rChannType{ get { return Items["rChannType"]; } }
		///<summary>
		///渠道代码
		///</summary>
		public EntityItem cChanCode{ get { return Items["cChanCode"]; } }
		///<summary>
		///渠道名称
		///</summary>
		public EntityItem vChanName{ get { return Items["vChanName"]; } }
		///<summary>
		///渠道地址
		///</summary>
		public EntityItem vCorpAddr{ get { return Items["vCorpAddr"]; } }
		///<summary>
		///广告方式
		///</summary>
		public EntityItem rAdMode{ get { return Items["rAdMode"]; } }
		///<summary>
		///广告费用
		///</summary>
		public EntityItem nChanFee{ get { return Items["nChanFee"]; } }
		///<summary>
		///联系人
		///</summary>
		public EntityItem vLinkMan{ get { return Items["vLinkMan"]; } }
		///<summary>
		///联系电话
		///</summary>
		public EntityItem vLinkPhone{ get { return Items["vLinkPhone"]; } }
		///<summary>
		///联系地址
		///</summary>
		public EntityItem vLinkAddr{ get { return Items["vLinkAddr"]; } }
		///<summary>
		///联系地址邮政编码
		///</summary>
		public EntityItem vPostCode{ get { return Items["vPostCode"]; } }
		///<summary>
		///其他信息
		///</summary>
		public EntityItem vOtherInfo{ get { return Items["vOtherInfo"]; } }
		///<summary>
		///附件路径
		///</summary>
		public EntityItem vfilepath{ get { return Items["vfilepath"]; } }
		///<summary>
		///缩略图路径
		///</summary>
		public EntityItem vfilepathqpb{ get { return Items["vfilepathqpb"]; } }
		///<summary>
		///时间戳
		///</summary>
		public EntityItem hrts{ get { return Items["hrts"]; } }
		/// <summary>
		/// Adds no fields of its own; the item collection comes from EntityManaged, and each
		/// property above only indexes it by column name.
		/// </summary>
		public hr_rt_jobchan()
			:base()
		{
		}
	}
}
