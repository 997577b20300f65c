/*
 * Presents the settings of an overtime type as read-only properties over the inherited Items
 * collection. Each getter uses its own name as the lookup key and keeps no copy. The serializable
 * mark is declared here because the attribute is not inherited.
 */
using System;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework;

namespace UFIDA.U8.HR.Framework.Entity
{
    [Serializable()]
    public class hr_tm_OverTimeType : EntityManaged
    {
        public EntityItem cCode { get { return base.Items["cCode"]; } }		
        public EntityItem vName { get { return base.Items["vName"]; } }		
        public EntityItem bSumTime { get { return base.Items["bSumTime"]; } }		
        public EntityItem bCountTime { get { return base.Items["bCountTime"]; } }		
        public EntityItem vSumField { get { return base.Items["vSumField"]; } }		
        public EntityItem vCountField { get { return base.Items["vCountField"]; } }		
        public EntityItem bOverInLegalHoliday { get { return base.Items["bOverInLegalHoliday"]; } }		
        public EntityItem bCanDeduct { get { return base.Items["bCanDeduct"]; } }		
        /// <summary>
        /// nDeductQuotiety is returned as the raw EntityItem, and any numeric conversion is left to
        /// the caller.
        /// </summary>
        public EntityItem nDeductQuotiety { get { return base.Items["nDeductQuotiety"]; } }		
        public EntityItem vPreSumOverField { get { return base.Items["vPreSumOverField"]; } }		
        public EntityItem vCurOverDeductField { get { return base.Items["vCurOverDeductField"]; } }		
        public EntityItem vCurSumOverField { get { return base.Items["vCurSumOverField"]; } }		
        public EntityItem vCurBalanceOverField { get { return base.Items["vCurBalanceOverField"]; } }		
        /// <summary>
        /// iDeductSequence is likewise returned unconverted, looked up by its exact name.
        /// </summary>
        public EntityItem iDeductSequence { get { return base.Items["iDeductSequence"]; } }		
    }
}
