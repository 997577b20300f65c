/*
 * Maps six entries of a person parameter record to read-only properties. Each getter indexes the
 * inherited Items collection by its own name, and the class is marked serializable.
 */
using System;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework;

namespace UFIDA.U8.HR.Framework.Entity
{
    [Serializable()]
    public class hr_tm_PersonParameters : EntityManaged
    {
        public EntityItem cCode { get { return base.Items["cCode"]; } }		
        public EntityItem vName { get { return base.Items["vName"]; } }		
        public EntityItem rManHourSystem { get { return base.Items["rManHourSystem"]; } }		
        public EntityItem iMinOverTime { get { return base.Items["iMinOverTime"]; } }		
        public EntityItem rLegalHoliday { get { return base.Items["rLegalHoliday"]; } }		
        public EntityItem cDutyCode { get { return base.Items["cDutyCode"]; } }		
    }
}
