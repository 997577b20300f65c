/*
 * Holds the string names the client code uses instead of literals: task names, table and column
 * names, task parameter and result keys, and error resource ids. All are const fields, which the
 * compiler copies into every assembly that uses them, so a changed value reaches callers only once
 * those callers are rebuilt.
 */
namespace SelsaRo.U8.EX.Client.Utils
{
    /// <summary>
    /// Names the process plan controller uses: its tasks (Task_), the result entry of the header
    /// list (TaskResult_), its tables (TableName_), columns (Cols_), the error resource set and the
    /// return value of a task.
    /// </summary>
    public sealed class Consts
    {
        /// <summary>
        /// Each value here is used as a column name, so it has to match the column in the data it
        /// is read from. The text after Cols_ is the value itself, so Cols_ccode is "ccode".
        /// </summary>
        public const string Cols_blineclosed = "blineclosed";
        public const string Cols_cclosestate = "cclosestate";
        public const string Cols_ccode = "ccode";
        public const string Cols_clineclosed = "clineclosed";
        public const string Cols_cmaker = "cmaker";
        public const string Cols_cordercode = "cordercode";
        public const string Cols_cphasecode = "cphasecode";
        public const string Cols_cphasename = "cphasename";
        public const string Cols_cphaseremark = "cphaseremark";
        public const string Cols_cprocesscode = "cprocesscode";
        public const string Cols_cprocessdepcode = "cprocessdepcode";
        public const string Cols_cprocessdepname = "cprocessdepname";
        public const string Cols_cprocessname = "cprocessname";
        public const string Cols_cprocesspersoncode = "cprocesspersoncode";
        public const string Cols_cprocesspersonname = "cprocesspersonname";
        public const string Cols_cprocessremark = "cprocessremark";
        public const string Cols_dactualbegin = "dactualbegin";
        public const string Cols_dactualend = "dactualend";
        public const string Cols_dplanbegin = "dplanbegin";
        public const string Cols_dplanend = "dplanend";
        public const string Cols_guid = "guid";
        public const string Cols_iactualperiod = "iactualperiod";
        public const string Cols_iexecutetime = "iexecutetime";
        public const string Cols_iorder = "iorder";
        public const string Cols_iplanperiod = "iplanperiod";
        public const string Cols_iplansplit = "iplansplit";
        public const string Cols_orderguid = "orderguid";
        public const string Cols_processguid = "processguid";
        /// <summary>
        /// This is the same string as BaseModuleConst.ERRORRESOURCEFILEID, so both names point at
        /// one resource set and have to be changed together.
        /// </summary>
        public const string CommonErrNameRes = "SelsaRo.U8.EX.CommonErrNameRes";
        public const string ReturnValue_OK = "OK";
        public const string TableName_PlanDetail = "PlanDetail";
        public const string TableName_PlanHeader = "PlanHeader";
        public const string TaskResult_ArcHeads = "ArcHeads";
        /// <summary>
        /// Task names travel as plain strings. A changed value no longer matches any assembly still
        /// compiled with the old one.
        /// </summary>
        public const string Task_CloseLine = "CloseLine";
        public const string Task_CopyVoucher = "CopyVoucher";
        public const string Task_GetArcHeads = "GetArcHeads";
        public const string Task_GetFilterString = "GetFilterString";
        public const string Task_OpenLine = "OpenLine";
        public const string Task_RemoveDetail = "RemoveDetail";
    }

    /// <summary>The entries of a task the screen hands in.</summary>
    public sealed class CommonTaskParam
    {
        /// <summary>
        /// The two keys differ only in their first word. Swapping them in a caller still compiles
        /// but exchanges the two entries.
        /// </summary>
        public const string SOURCEDATAINFO = "SOURCEDATAINFO";
        public const string DESTDATAINFO = "DESTDATAINFO";
    }

    /// <summary>The entries of a task's result.</summary>
    public sealed class CommonTaskResultParam
    {
        /// <summary>
        /// Result keys are upper case like the task parameter keys, unlike the mixed-case Task_
        /// names in Consts.
        /// </summary>
        public const string ERROR = "ERROR";
    }

    /// <summary>The error resource ids of the EX client (resource "SelsaRo.U8.EX.Area.Name" for Area_Name).</summary>
    public sealed class UFErrorStringsRef
    {
        /// <summary>
        /// These ids are reached through the nested class, for example
        /// UFErrorStringsRef.Strings.Common_CreateFail.
        /// </summary>
        public sealed class Strings
        {
            public const string Common_CreateFail = "SelsaRo.U8.EX.Common.CreateFail";
            public const string Common_GetDataFail = "SelsaRo.U8.EX.Common.GetDataFail";
            public const string Common_InitializeFail = "SelsaRo.U8.EX.Common.InitializeFail";
            public const string Process_QueryProcessFail = "SelsaRo.U8.EX.Process.QueryProcessFail";
            /// <summary>
            /// Its area is Quotation, so this is a different id from
            /// BaseModuleConst.REMOVE_DETAIL_FAIL, which sits under Common.
            /// </summary>
            public const string Quotation_RemoveDetailFail = "SelsaRo.U8.EX.Quotation.RemoveDetailFail";
        }
    }

    /// <summary>The error resource file and ids of the process phases.</summary>
    public sealed class BaseModuleConst
    {
        /// <summary>
        /// This equals Consts.CommonErrNameRes, and the ids below share its SelsaRo.U8.EX prefix.
        /// </summary>
        public const string ERRORRESOURCEFILEID = "SelsaRo.U8.EX.CommonErrNameRes";
        public const string MODIFYFAIL = "SelsaRo.U8.EX.Common.ModifyFail";
        public const string ADD_DETAIL_FAIL = "SelsaRo.U8.EX.Common.AddDetailFail";
        /// <summary>
        /// Follows the same pattern as UFErrorStringsRef: the prefix, the Common area, then the
        /// failure's name.
        /// </summary>
        public const string REMOVE_DETAIL_FAIL = "SelsaRo.U8.EX.Common.RemoveDetailFail";
    }
}
