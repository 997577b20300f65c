using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Oppt;

namespace SelsaRo.U8.CRM.Persist.Oppt
{
    /// <summary>The persistence of the follow-up steps of an opportunity (Crm_OppCourse).</summary>
    public class OpptCoursePersist : EntityPersist<OpptCourseData>
    {
        public OpptCoursePersist(CalledContext context)
            : base(context, "Crm_OppCourse", "OppID")
        {
        }
    }
}
