/*
 * Gives named, read-only access to the items of an EntityManaged record, from iRptCode to iPeriod.
 * Each property indexes the inherited Items collection with a string key equal to its own name and
 * returns that EntityItem. Nothing is cached or checked here.
 */
using UFIDA.U8.HR.Framework.EM ;
namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_RPT_DATAATTRIB_ARC : EntityManaged
    {
        public EntityItem iRptCode
        {
            get { return this.Items["iRptCode"]; }
        }
        public EntityItem vUnit
        {
            get { return this.Items["vUnit"]; }
        }
        public EntityItem dtEndDate
        {
            get { return this.Items["dtEndDate"]; }
        }
        public EntityItem dtStatDate
        {
            get { return this.Items["dtStatDate"]; }
        }
        public EntityItem vOperator
        {
            get { return this.Items["vOperator"]; }
        }
        public EntityItem bIsGather
        {
            get { return this.Items["bIsGather"]; }
        }
        public EntityItem iYear
        {
            get { return this.Items["iYear"]; }
        }
        public EntityItem iPeriod
        {
            get { return this.Items["iPeriod"]; }
        }

    }
}
