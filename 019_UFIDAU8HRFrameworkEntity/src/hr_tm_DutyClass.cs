/*
 * Seven get-only properties give typed access to keyed items of one entity, each passing its own
 * name to the inherited Items indexer with no conversion or caching.
 */
using System;

using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
    [Serializable()]
    public class hr_tm_DutyClass : EntityManaged {
        public EntityItem cCode { 
            get { return this.Items["cCode"]; } 
        } 
        public EntityItem vName { 
            get { return this.Items["vName"]; } 
        } 
        public EntityItem vDefaultBc { 
            get { return this.Items["vDefaultBc"]; } 
        } 
        /// <summary>
        /// iShiftCycle is returned as a raw EntityItem, and this class applies no range or type
        /// check to it.
        /// </summary>
        public EntityItem iShiftCycle { 
            get { return this.Items["iShiftCycle"]; } 
        } 
        public EntityItem cRestType { 
            get { return this.Items["cRestType"]; } 
        } 
        public EntityItem vTimeUseless { 
            get { return this.Items["vTimeUseless"]; } 
        } 
        public EntityItem cDepCode { 
            get { return this.Items["cDepCode"]; } 
        } 
    }
}
