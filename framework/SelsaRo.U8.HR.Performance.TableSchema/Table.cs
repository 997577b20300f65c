/*
 * Gathers the names and field codes of two performance tables as constants in nested classes, so
 * business code can refer to columns without writing literal strings. Each nested class gives the
 * table name, its key column, the foreign-key column fk_PK_hr_pf_PfTable and its other fields.
 */
namespace SelsaRo.U8.HR.Performance.TableSchema
{
    /// <summary>The codes of the performance tables the business names: each table's name and field codes.</summary>
    public class Table
    {
        /// <summary>考核对象 (the people or departments a table appraises)</summary>
        public class HR_PF_CHECKOBJECT
        {
            public const string TableName = "hr_pf_CheckObject";
            public const string PK_HR_PF_CHECKOBJECT = "PK_hr_pf_CheckObject";
            public const string FK_HR_PF_PFTABLE = "fk_PK_hr_pf_PfTable";
            public const string RPERSON = "rPerson";
            /// <summary>
            /// The constant is named RDEPARTMENT, but the department is kept in the column
            /// cDepCode.
            /// </summary>
            public const string RDEPARTMENT = "cDepCode";
            public const string RPRINCIPAL = "rPrincipal";
            public const string RDPTCHECKPSN = "rDptCheckPsn";
            public const string BAUDITSTATE = "bAuditState";
            public const string BRELEASESTATE = "bReleaseState";
            public const string NOBJECTSTATE = "nObjectState";
            public const string HRTS = "hrts";
        }

        /// <summary>绩效反馈 (the feedback to an appraised person)</summary>
        public class HR_PF_FEEDBACK
        {
            public const string TableName = "hr_pf_FeedBack";
            public const string PK_HR_PF_FEEDBACK = "PK_hr_pf_FeedBack";
            /// <summary>
            /// This has the same value as HR_PF_CHECKOBJECT.FK_HR_PF_PFTABLE, because both tables
            /// link to one parent through a column of the same name.
            /// </summary>
            public const string FK_HR_PF_PFTABLE = "fk_PK_hr_pf_PfTable";
            public const string RFEEDBACKPSN = "rFeedBackPsn";
            public const string RFEEDBACKDPT = "rFeedBackDpt";
            public const string BSUBMITSTATE = "bSubmitState";
            public const string VCHECKOPINION = "vCheckOpinion";
            public const string VOPINIONFORSUP = "vOpinionForSup";
            public const string VOTHEROPINION = "vOtherOpinion";
            public const string VWANTHELP = "vWantHelp";
            public const string VWANTTRAINING = "vWantTraining";
            public const string VNEXTWORK = "vNextWork";
        }
    }
}
