namespace SelsaRo.U8.CRM
{
    /// <summary>Codes shared by the CRM's data objects.</summary>
    public sealed class DataConstant
    {
        private DataConstant()
        {
        }

        /// <summary>What is done with an edited record when it is saved: 1 added, 2 changed, 3 deleted.</summary>
        public enum ActionStatus
        {
            ADD = 1,
            MODIFY = 2,
            DELETE = 3
        }
    }
}
