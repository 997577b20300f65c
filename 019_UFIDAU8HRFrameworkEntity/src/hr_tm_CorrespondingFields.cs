/*
 * Wraps one hr_tm_CorrespondingFields record as three EntityItem properties, each reading the
 * inherited Items collection by a key spelled like the property. There is no ID override, so the
 * base class supplies the identifier.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// Entity hr_tm_CorrespondingFields 的摘要说明。
    /// </summary>
    [Serializable]
    public class hr_tm_CorrespondingFields : EntityManaged
    {
        public EntityItem cCode
        {
            get { return Items["cCode"]; }
        }
        public EntityItem cMonthField
        {
            get { return Items["cMonthField"]; }
        }
        public EntityItem cDayField
        {
            get { return Items["cDayField"]; }
        }
    }
}
