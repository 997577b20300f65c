using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace  SelsaRo.U8.CRM.ViewDO.Oppt
{
	/// <summary>
	/// 机会小组视图数据类
	/// </summary>
	[Serializable()]
    public class OpptTeamViewData : EntityObject
	{
		#region 私有变量
		/// <summary>
        /// 职员编码
		/// </summary>
		private string mcPersonCode;
		/// <summary>
        /// 职员名称
		/// </summary>
		private string mcPersonName;
		/// <summary>
        /// 部门名称
		/// </summary>
		private string mcDepName;
		/// <summary>
		/// 机会标识
		/// </summary>
		private string m_OID;
		/// <summary>
		/// 编号
		/// </summary>
		private int mAutoID;
		/// <summary>
		/// 销售机会ID
		/// </summary>
		private string mOppID;
		/// <summary>
		/// 部门编码
		/// </summary>
		private string mcDepCode;
		/// <summary>
		/// 小组成员
		/// </summary>
		private string mcTeamMember;
		/// <summary>
		/// 是否主负责人
		/// </summary>
		private bool mbPrincipal;
		/// <summary>
		/// 建立人
		/// </summary>
		private string mcCreator;
		/// <summary>
		/// 修改人
		/// </summary>
		private string mcRevisor;
		/// <summary>
		/// 修改日期
		/// </summary>
		private DateTime mdModifyDate;
		/// <summary>
		/// 所属功能
		/// </summary>
		private string mcMainFunc;
		/// <summary>
		/// 时间戳
		/// </summary>
		private byte[] mufts;
		#endregion
		#region 属性
		/// <summary>
        /// 职员编码
		/// </summary>
        public string cPersonCode
        {
            get { return this.mcPersonCode; }
            set
            {
                this.mcPersonCode = value;
                // The setter writes both the field and the indexer entry under the property's own
                // name, so the two stay in step; setting only the field would leave the indexer
                // value stale.
                this["cPersonCode"] = value;
            }
        }
        /// <summary>
        /// 职员名称
        /// </summary>
        public string cPersonName
        {
            get { return this.mcPersonName; }
            set
            {
                this.mcPersonName = value;
                this["cPersonName"] = value;
            }
        }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string cDepName
        {
            get { return this.mcDepName; }
            set
            {
                this.mcDepName = value;
                this["cDepName"] = value;
            }
        }
        /// <summary>
        /// 机会标识
        /// </summary>
		public string OID
		{
			get{ return this.m_OID; }
			set
			{
				this.m_OID = value;
				// OID is the opportunity identifier of this team row; the indexer key matches the
				// property name exactly, so renaming one without the other splits the two stores.
				this["OID"] = value;
			}
		}
		/// <summary>
        /// 编号
		/// </summary>
		public int AutoID
		{
			get{ return this.mAutoID; }
			set
			{
				this.mAutoID = value;
				// AutoID is an int, so an unset row carries zero in both the field and the
				// indexer.
				this["AutoID"] = value;
			}
		}
		/// <summary>
        /// 销售机会ID
		/// </summary>
		public string OppID
		{
			get{ return this.mOppID; }
			set
			{
				this.mOppID = value;
				this["OppID"] = value;
			}
		}
		/// <summary>
        /// 部门编码
		/// </summary>
		public string cDepCode
		{
			get{ return this.mcDepCode; }
			set
			{
				this.mcDepCode = value;
				this["cDepCode"] = value;
			}
		}
		/// <summary>
        /// 小组成员
		/// </summary>
		public string cTeamMember
		{
			get{ return this.mcTeamMember; }
			set
			{
				this.mcTeamMember = value;
				this["cTeamMember"] = value;
			}
		}
		/// <summary>
        /// 是否主负责人
		/// </summary>
		public bool bPrincipal
		{
			get{ return this.mbPrincipal; }
			set
			{
				this.mbPrincipal = value;
				// bPrincipal defaults to false, so a row never set reads as a non-principal
				// member.
				this["bPrincipal"] = value;
			}
		}
		/// <summary>
        /// 建立人
		/// </summary>
		public string cCreator
		{
			get{ return this.mcCreator; }
			set
			{
				this.mcCreator = value;
				this["cCreator"] = value;
			}
		}
		/// <summary>
        /// 修改人
		/// </summary>
		public string cRevisor
		{
			get{ return this.mcRevisor; }
			set
			{
				this.mcRevisor = value;
				this["cRevisor"] = value;
			}
		}
		/// <summary>
        /// 修改日期
		/// </summary>
		public DateTime dModifyDate
		{
			get{ return this.mdModifyDate; }
			set
			{
				this.mdModifyDate = value;
				// dModifyDate is a value type; an unset row holds DateTime.MinValue rather than
				// null.
				this["dModifyDate"] = value;
			}
		}
		/// <summary>
        /// 所属功能
		/// </summary>
		public string cMainFunc
		{
			get{ return this.mcMainFunc; }
			set
			{
				this.mcMainFunc = value;
				this["cMainFunc"] = value;
			}
		}
		/// <summary>
        /// 时间戳
		/// </summary>
		public byte[] ufts
		{
			get{ return this.mufts; }
			set
			{
				this.mufts = value;
				// The timestamp array is stored by reference in both places, so changing its bytes
				// afterwards changes what both the field and the indexer see.
				this["ufts"] = value;
			}
		}
		#endregion

	}
}
