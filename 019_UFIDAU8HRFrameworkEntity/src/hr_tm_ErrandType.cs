/*
 * Exposes the settings of a business trip type as read-only properties over the inherited Items
 * collection. The serializable mark stays on this class because the attribute is not inherited.
 */
using System;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework;

namespace UFIDA.U8.HR.Framework.Entity
{
    [Serializable()]
    public class hr_tm_ErrandType : EntityManaged
    {
        public EntityItem cCode { get { return base.Items["cCode"]; } }		
        public EntityItem vName { get { return base.Items["vName"]; } }		
        public EntityItem bSumTime { get { return base.Items["bSumTime"]; } }		
        public EntityItem vSumField { get { return base.Items["vSumField"]; } }		
        public EntityItem bCountTime { get { return base.Items["bCountTime"]; } }		
        public EntityItem vCountField { get { return base.Items["vCountField"]; } }		
        public EntityItem bIncludeDuty { get { return base.Items["bIncludeDuty"]; } }		
        public EntityItem bIncludeRest { get { return base.Items["bIncludeRest"]; } }		
        public EntityItem vSumHourField { get { return base.Items["vSumHourField"]; } }		
        /// <summary>
        /// iTimeUnit is read like every other key, by its exact name.
        /// </summary>
        public EntityItem iTimeUnit { get { return base.Items["iTimeUnit"]; } }
    }
}
