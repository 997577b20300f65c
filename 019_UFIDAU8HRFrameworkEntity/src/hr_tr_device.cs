using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///培训设施
	///</summary>	
	public class hr_tr_device : EntityManaged
	{		
		///<summary>
		///设施编码
		///</summary>
		public EntityItem vdevicecode{ get { return Items["vdevicecode"]; } }
		///<summary>
		///设施名称
		///</summary>
		public EntityItem vdevicename{ get { return Items["vdevicename"]; } }
		///<summary>
		///设施类型
		///</summary>
		public EntityItem rdevicetype{ get { return Items["rdevicetype"]; } }
		///<summary>
		///设施简介
		///</summary>
		public EntityItem vdevicebrief{ get { return Items["vdevicebrief"]; } }
		///<summary>
		///联系人
		///</summary>
		public EntityItem vconnectpsn{ get { return Items["vconnectpsn"]; } }
		///<summary>
		///联系电话
		///</summary>
		public EntityItem vconnectphone{ get { return Items["vconnectphone"]; } }
		///<summary>
		///备注
		///</summary>
		public EntityItem vremark{ get { return Items["vremark"]; } }
		///<summary>
		///PK_hr_tr_device
		///</summary>
		public EntityItem PK_hr_tr_device{ get { return Items["PK_hr_tr_device"]; } }
		///<summary>
		///时间戳
		///</summary>
		public EntityItem hrts{ get { return Items["hrts"]; } }
		///<summary>
		///版本记录
		///</summary>
		public EntityItem irecordid{ get { return Items["irecordid"]; } }
		///<summary>
		///差异分析标记
		///</summary>
		public EntityItem blastflag{ get { return Items["blastflag"]; } }
		///<summary>
		///是否有效
		///</summary>
		public EntityItem bvalid{ get { return Items["bvalid"]; } }
		///<summary>
		///合并信息
		///</summary>
		public EntityItem nstatus2{ get { return Items["nstatus2"]; } }
		///<summary>
		///视图控制信息
		///</summary>
		public EntityItem vstatus1{ get { return Items["vstatus1"]; } }
		/// <summary>
		/// bvalid marks whether the facility is usable; the row is kept with its key, version and
		/// merge fields either way.
		/// </summary>
		public hr_tr_device()
			:base()
		{
		}
	}
}
