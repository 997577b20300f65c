namespace SelsaRo.U8.Framework.LoginContext
{
    /// <summary>The workflow auditor acting for the signed-in user, when a workflow is in control
    /// (the workflow bridge's AuditorContext implements it).</summary>
    public interface _AuditorContext
    {
        string AuditorId { get; set; }
        string AuditorName { get; set; }
    }
}
