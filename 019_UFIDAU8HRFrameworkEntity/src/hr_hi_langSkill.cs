using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///hr_hi_langSkill ManagedClass
    /// </summary>
    public class hr_hi_langSkill : EntityManaged
    {
        /// <summary>
        /// 主键 for key
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_hi_langSkill
        {
            get
            {
                // The primary key is separate from the employee code, so one employee can hold
                // several language rows.
                return Items["pk_hr_hi_langSkill"];
            }
        }
        /// <summary>
        /// 职员编码 for cPsn_Num
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cPsn_Num
        {
            get
            {
                // The employee code links the row to a person and uses the mixed-case key
                // "cPsn_Num".
                return Items["cPsn_Num"];
            }
        }
        /// <summary>
        /// 序号 for iRecordID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID
        {
            get
            {
                // The sequence number separates one person's language rows.
                return Items["iRecordID"];
            }
        }
        /// <summary>
        /// 更新标志 for blastflag
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem blastflag
        {
            get
            {
                return Items["blastflag"];
            }
        }
        /// <summary>
        /// 字符状态1 for vstatus1
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1
        {
            get
            {
                return Items["vstatus1"];
            }
        }
        /// <summary>
        /// 数字状态2 for nstatus2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2
        {
            get
            {
                return Items["nstatus2"];
            }
        }
        /// <summary>
        /// 语种 for rLangType
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rLangType
        {
            get
            {
                // This is the language type column.
                return Items["rLangType"];
            }
        }
        /// <summary>
        /// 技能等级 for rLang_Lev
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rLang_Lev
        {
            get
            {
                // The level key uses an underscore, "rLang_Lev", while the skill key is all lower
                // case, "rlang_skill". Each must match its column exactly.
                return Items["rLang_Lev"];
            }
        }
        /// <summary>
        /// 技能 for rlang_skill
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rlang_skill
        {
            get
            {
                return Items["rlang_skill"];
            }
        }

    }
}
