using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///HR_TM_ManHourSystem ManagedClass
    /// </summary>
    [Serializable]
    public class HR_TM_ManHourSystem : EntityManaged
    {
        /// <summary>
        /// 制度编码 for cCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cCode
        {
            get
            {
                // This is the work-hour rule code, which identifies the rule.
                return Items["cCode"];
            }
        } 

        /// <summary>
        /// 制度名称 for vName
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vName
        {
            get
            {
                // This is the rule name.
                return Items["vName"];
            }
        }

        /// <summary>
        /// 是否使用 for bUsed
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bUsed
        {
            get
            {
                // This flag marks whether the rule is in use.
                return Items["bUsed"];
            }
        }	
    }
}
