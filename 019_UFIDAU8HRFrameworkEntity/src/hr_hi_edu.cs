using System;
using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///教育情况实体
	///</summary>	

    [Serializable]
	public class hr_hi_edu : EntityManaged
	{
        /// <summary>
        /// Overrides the base identity with a fixed table name, so every instance of this class
        /// reports the same ID whatever its field values.
        /// </summary>
        public override string ID
        {
            get
            {
                // This literal must match the table name used by the framework; changing the class
                // name does not change this string.
                return "hr_hi_edu";
            }
        }

		///<summary>
		///主键
		///</summary>
		public EntityItem PK_hr_hi_edu{ get { return Items["PK_hr_hi_edu"]; } }
		///<summary>
		///人员编码
		///</summary>
		public EntityItem cPsn_Num{ get { return Items["cPsn_Num"]; } }
		///<summary>
		///iRecordID
		///</summary>
		public EntityItem iRecordID{ get { return Items["iRecordID"]; } }
		///<summary>
		///blastflag
		///</summary>
		public EntityItem blastflag{ get { return Items["blastflag"]; } }
		///<summary>
		///vstatus1
		///</summary>
		public EntityItem vstatus1{ get { return Items["vstatus1"]; } }
		///<summary>
		///nstatus2
		///</summary>
		public EntityItem nstatus2{ get { return Items["nstatus2"]; } }
		///<summary>
		///入学日期
		///</summary>
		public EntityItem dentranceDate{ get { return Items["dentranceDate"]; } }
		///<summary>
		///毕业日期
		///</summary>
		public EntityItem dgrduateDate{ get { return Items["dgrduateDate"]; } }
		///<summary>
		///学校
		///</summary>
		public EntityItem vschool{ get { return Items["vschool"]; } }
		///<summary>
		///专业
		///</summary>
		public EntityItem rmajor{ get { return Items["rmajor"]; } }
		///<summary>
		///学制
		///</summary>
		public EntityItem nedusystem{ get { return Items["nedusystem"]; } }
		///<summary>
		///学习形式
		///</summary>
		public EntityItem rstudymode{ get { return Items["rstudymode"]; } }
		///<summary>
		///学历代码
		///</summary>
		public EntityItem reducation{ get { return Items["reducation"]; } }
		///<summary>
		///学位代码
		///</summary>
		public EntityItem rdegree{ get { return Items["rdegree"]; } }
		///<summary>
		///授予学位日期
		///</summary>
		public EntityItem ddegreedate{ get { return Items["ddegreedate"]; } }
		///<summary>
		///授予学位单位
		///</summary>
		public EntityItem vdegreeunit{ get { return Items["vdegreeunit"]; } }
		///<summary>
		///证明人
		///</summary>
		public EntityItem vcertifcode{ get { return Items["vcertifcode"]; } }
		///<summary>
		///描述
		///</summary>
		public EntityItem vmemo{ get { return Items["vmemo"]; } }
		/// <summary>
		/// The class is marked Serializable, so any field added to it must itself be serializable
		/// or serializing an instance fails at runtime.
		/// </summary>
		public hr_hi_edu()
			:base()
		{
		}
	}
}
