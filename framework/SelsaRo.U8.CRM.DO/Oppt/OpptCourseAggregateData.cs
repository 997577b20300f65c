using System;

namespace SelsaRo.U8.CRM.DO.Oppt
{
    /// <summary>The follow-up of an opportunity: the course step being recorded and the one before it.</summary>
    [Serializable]
    public class OpptCourseAggregateData
    {
        public OpptCourseData PreviousCourse { get; set; }

        public OpptCourseData CurrentCourse { get; set; }
    }
}
