using System;
using System.Data;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>The items of the work-group wage assignment (types 6 and 7).</summary>
    public class DAWGItem : DAPRFieldBaseClass
    {
        public DAWGItem() : base("ieletype in (6,7)")
        {
        }

        protected override PRField NewField()
        {
            return new WGItem();
        }

        protected override void Fill(PRField f, DataRow row)
        {
            ((WGItem)f).Precision = Text(row["cprecision"]);
        }

        /// <summary>Whether a step of an assignment project gives the item.</summary>
        public bool CheckItemIsBeUsedByAssignProject(WGItem item)
        {
            return Convert.ToInt32(DASrv.Value("select count(*) from wa_wgassignstep where citemname = @p0", item.Code)) > 0;
        }

        public Result CheckFieldNameIsRepeat(WGItem item)
        {
            return CheckNameIsRepeat(item);
        }
    }
}
