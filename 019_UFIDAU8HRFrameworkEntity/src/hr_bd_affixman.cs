using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///附件管理
	///</summary>	
	public class hr_bd_affixman : EntityManaged
	{		
		/// <summary>
		/// Primary key of the attachment. vsub_id points to the business record that owns it, so
		/// removing that record leaves this row unless it is removed as well.
		/// </summary>
		public EntityItem PK_hr_bd_affixman{ get { return Items["PK_hr_bd_affixman"]; } }
		///<summary>
		///业务主键vsub_id
		///</summary>
		public EntityItem vsub_id{ get { return Items["vsub_id"]; } }
		///<summary>
		///附件类型
		///</summary>
		public EntityItem vaffixfiletype{ get { return Items["vaffixfiletype"]; } }
		///<summary>
		///资源编码
		///</summary>
		public EntityItem vaffixfilerescode{ get { return Items["vaffixfilerescode"]; } }
		///<summary>
		///附件文件名
		///</summary>
		public EntityItem vaffixfilename{ get { return Items["vaffixfilename"]; } }
		///<summary>
		///附件描述
		///</summary>
		public EntityItem vaffixfileDescrib{ get { return Items["vaffixfileDescrib"]; } }
		///<summary>
		///附件内容
		///</summary>
		public EntityItem maffixfilecontent{ get { return Items["maffixfilecontent"]; } }
		///<summary>
		///附件内容缩略图
		///</summary>
		public EntityItem maffixfilecontentqpb{ get { return Items["maffixfilecontentqpb"]; } }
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
		///合并信息
		///</summary>
		public EntityItem nstatus2{ get { return Items["nstatus2"]; } }
		///<summary>
		///视图控制信息
		///</summary>
		public EntityItem vstatus1{ get { return Items["vstatus1"]; } }
		/// <summary>
		/// The file body and its thumbnail are separate columns, so the body column can be left out
		/// where only the preview is needed.
		/// </summary>
		public hr_bd_affixman()
			:base()
		{
		}
	}
}
