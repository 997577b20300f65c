/*
 * Holds the budget module's enumerations as types nested in one class, so callers name them as
 * BGEnum.FormStatusEnum and so on. Several enums set explicit numbers out of declaration order, so
 * the stored integer, not the member's position, identifies it.
 */
namespace SELSARO.U8.Budget.Common
{
    /// <summary>
    /// Define enum
    /// </summary>
    public class BGEnum
    {
        public enum AuditAuthEnum
        {
            CompanyAudit = 0,
            ConglomerateAudit = 1
        }

        public enum ConvertModeEnum
        {
            /// <summary>
            /// Divide is 0, so a default-initialized ConvertModeEnum field reads as divide, not
            /// multiply.
            /// </summary>
            multiply = 1,
            divide=0
        }

        public enum DrawUpOrganizationEnum
        {
            Department =0,
            EntityUnit =1,
            // values of the later version of the rules, joined here
            MainDepartment = 2,
            OwnerOrgan = 3,
            SuperOrgan = 4,
            Group = 5,
            Company = 6
        }
        /// <summary>
        /// Submit and Audit share numbers with RegulateStatus, but NotAudit is 5 here and 4 there,
        /// so the two statuses cannot be cast into each other.
        /// </summary>
        public enum FormStatusEnum
        {
            UnEdit =   0,
            Edit =1,
			Submit=2,
			Audit=3,
			Execute=4,
            NotAudit = 5
        }

        public enum FormTypeEnum
        {
            All = 0,
            Input = 1,
            Query = 2,
			GeneralAnalysis=3,
			CustomAnalysis=4
		}

        public enum HypothesisTypeEnum
        {
            Money = 0,
            Other=1
        }

        public enum ItemTypeEnum
        {
            All=0,
			Business=1,
			AssetDebtInterest=2,
			LossProfit=3,
			CashFlow=4
		}

        /// <summary>
        /// Numbering starts at 1, so default(JobFrequencyEnum) is 0, which has no name.
        /// </summary>
        public enum JobFrequencyEnum
        {
            Day = 1,
			Week=2,
			Month=3
		}

        public enum ReceiveDataTypeEnum
        {
            Sytem = 0,
            FormData = 1,
            FactData = 2,
            Regulate = 3,
            Hypothesis = 4
        }

        public enum RegulateStatus
        {
            UnAudit=0,
			Edit=1,
			Submit=2,
			Audit=3,
            NotAudit = 4
        }

        /// <summary>
        /// No member has the value 2; casting 2 gives an unnamed value.
        /// </summary>
        public enum SendModeEnum
        {
            Online = 0,
            Email = 1,
			File = 3
        }

        public enum SourceEnum
        {
            Download = 1,
            Custom = 0
        }
    }
}
