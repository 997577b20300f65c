namespace SelsaRo.U8.CRM.DO.Oppt
{
    /// <summary>The codes of an opportunity's states (base codes of type "OpptState").</summary>
    public sealed class OpptState
    {
        public const string Excutive = "Excutive";
        public const string Succeed = "Succeed";
        public const string Aborted = "Aborted";
        public const string Closed = "Closed";

        private OpptState()
        {
        }
    }
}
