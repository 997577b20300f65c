/*
 * Exposes the nTypeCode and vParas entries of the inherited Items collection as read-only,
 * serializable properties.
 */
using System;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework;

namespace UFIDA.U8.HR.Framework.Entity
{
    [Serializable()]
    public class hr_tm_Paras : EntityManaged
    {
        public EntityItem nTypeCode { get { return base.Items["nTypeCode"]; } }		
        public EntityItem vParas { get { return base.Items["vParas"]; } }
    }
}
