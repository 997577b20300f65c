namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>The process records of the work-group assignment (wa_wgassignprocess): the value each step gave each record.</summary>
    public class DAWGAssignProcess : DAWGAssign
    {
        public DAWGAssignProcess() : base("wa_wgassignprocess")
        {
        }
    }
}
