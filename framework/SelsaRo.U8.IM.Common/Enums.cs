namespace SelsaRo.U8.IM.Common
{
    /// <summary>The workflow marks of a voucher header: iflowstate, ireturncount.</summary>
    public class Enums
    {
        /// <summary>The voucher's iflowstate.</summary>
        public enum FlowState
        {
            NoCommit = 0
        }

        /// <summary>What a submit does to iflowstate: submitted, or back to not submitted.</summary>
        public enum SubmitMethods
        {
            Unsubmit = FlowState.NoCommit,
            Submit = 1
        }

        /// <summary>How the voucher came into the flow (ireturncount): a first application, or again after it was rejected.</summary>
        public enum FlowTypes
        {
            Submit = -100,
            Rejected = -1
        }
    }
}
