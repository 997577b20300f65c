/*
 * Forwards engineering-change requests from client code to the "SelsaRo.U8.ECN.BF" component
 * through static stubs. Each stub follows the same path: build a client action, fill a query or
 * persist parameter bag with named values, run it through BFDExecutor.Execute with the caller's
 * context, then unwrap ret.Datas.DataObject into the declared return type. The two private
 * builders read the calling stub's method name from the stack, so each stub's own name is the
 * operation sent to the server. Reads use QueryParameterBase and the builder without an option,
 * which always passes EnterpriseServiceOption.Security. Writes use PersistParameterBase, mostly
 * with an explicit option. No state is kept between calls.
 */
namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    using System;
    using System.Collections;
    using System.Data;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.Common;
    using SelsaRo.U8.Framework.ServiceMarkable;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DOSchema.ECN;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;
    using SelsaRo.U8.WELNOREN.Exceptions;
    using SelsaRo.U8.WELNOREN.FilterStructs.BOM;
    /// <summary>
    /// Every public method is a thin stub that packs named parameters and forwards them to the
    /// "SelsaRo.U8.ECN.BF" component. The server operation is chosen by the calling method's own
    /// name, so that name, the parameter key strings and the result type must all stay in step with
    /// the server side.
    /// </summary>
    public class ECNExecutor : ExecutorObject
    {
        /// <summary>
        /// The private constructor stops instances from being created; every member is static and
        /// is reached through the type name.
        /// </summary>
        private ECNExecutor()
        {
        }
        /// <summary>
        /// Sends Command and GradeId as query keys and casts the returned object straight to
        /// EcnGradeDs. A null result comes back as null, while a result of any other type throws
        /// InvalidCastException here rather than on the server.
        /// </summary>
        public static EcnGradeDs BFEcnGrade_LoadData(string command, int GradeId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            // The server matches key strings exactly as written, so renaming "Command" or
            // "GradeId" compiles fine but breaks the lookup at run time.
            pb.Add("Command", command);
            pb.Add("GradeId", GradeId);
            // The caller context travels with the request unchanged; this stub adds nothing to it.
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnGradeDs)ret.Datas.DataObject;
        }

        /// <summary>
        /// Same shape as the grade load above, keyed by the numeric Id alone.
        /// </summary>
        public static EcnGradeDs BFEcnGrade_LoadById(int Id, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Id", Id);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnGradeDs)ret.Datas.DataObject;
        }

        /// <summary>
        /// The query bag stays empty, so the operation name read from the stack is all that tells
        /// the server what to return.
        /// </summary>
        public static EcnGradeDs BFEcnGrade_LoadAll(IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnGradeDs)ret.Datas.DataObject;
        }

        /// <summary>
        /// Looks a grade up by its code string under the key "Code"; a null code is added to the
        /// bag as is.
        /// </summary>
        public static EcnGradeDs BFEcnGrade_LoadByCode(string code, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Code", code);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnGradeDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// Convert.ToInt32 accepts any convertible result. A boxed long 7 gives 7, a string "12"
        /// gives 12, and a null result gives 0, so callers see 0 when nothing came back.
        /// </summary>
        public static int BFEcnGrade_GetIdByCode(string code, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Code", code);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// Convert.ToBoolean maps a null result to false and a string "True" to true, so an empty
        /// reply reads as "does not exist".
        /// </summary>
        public static bool BFEcnGrade_IsGradeExist(string code, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Code", code);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToBoolean(ret.Datas.DataObject);
        }

        /// <summary>
        /// The whole dataset goes in DataObject instead of a keyed entry. The integer reply is
        /// converted the same way as the lookups, so null becomes 0.
        /// </summary>
        public static int BFEcnGrade_SaveEcnGrade(EcnGradeDs ecnGradeDs, IContextContainer caller)
        {
            // This overload passes EnterpriseServiceOption.None, unlike the reads, which always
            // get Security from the parameterless builder.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.DataObject = ecnGradeDs;
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// Asks whether the grade with this Id may still be edited; a null reply converts to false.
        /// </summary>
        public static bool BFEcnGrade_CanBeEdit(int Id, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Id", Id);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToBoolean(ret.Datas.DataObject);
        }
        /// <summary>
        /// Reason lookups mirror the grade lookups one for one, with the same key names and
        /// conversions but with EcnReasonDs as the result type.
        /// </summary>
        public static EcnReasonDs BFEcnReason_LoadAll(IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnReasonDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// The reason id travels under "ReasonId", not "Id", so this key differs from the LoadById
        /// stub below even though both carry a reason id.
        /// </summary>
        public static EcnReasonDs BFEcnReason_LoadData(string command, int ReasonId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Command", command);
            pb.Add("ReasonId", ReasonId);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnReasonDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// Same shape as the grade code lookup, with the reply cast directly to EcnReasonDs.
        /// </summary>
        public static EcnReasonDs BFEcnReason_LoadByCode(string code, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Code", code);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnReasonDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// Same shape as the grade id lookup.
        /// </summary>
        public static EcnReasonDs BFEcnReason_LoadById(int Id, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Id", Id);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnReasonDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// A reason code with no match reaches the caller as whatever the server returns,
        /// converted; a null reply gives 0.
        /// </summary>
        public static int BFEcnReason_GetIdByCode(string code, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Code", code);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// A null reply converts to false.
        /// </summary>
        public static bool BFEcnReason_IsReasonExist(string code, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Code", code);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToBoolean(ret.Datas.DataObject);
        }
        /// <summary>
        /// Same as the grade edit check but for reasons; the server tells the two apart only by
        /// operation name.
        /// </summary>
        public static bool BFEcnReason_CanBeEdit(int Id, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Id", Id);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToBoolean(ret.Datas.DataObject);
        }


        /// <summary>
        /// The two BFEcnNote_LoadData overloads send the same operation name, because only the
        /// method name is read from the stack. Only their key sets differ: NoteId plus DocCode
        /// here, NoteCode in the other.
        /// </summary>
        public static EcnNoteDs BFEcnNote_LoadData(string command, int noteId, string docCode, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Command", command);
            pb.Add("NoteId", noteId);
            pb.Add("DocCode", docCode);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnNoteDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// The second overload with the same operation name; it sends Command and NoteCode only.
        /// </summary>
        public static EcnNoteDs BFEcnNote_LoadData(string command, string noteCode, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Command", command);
            pb.Add("NoteCode", noteCode);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnNoteDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// Resolves a note id from a document code; a null reply converts to 0.
        /// </summary>
        public static int BFEcnNote_GetNoteIdByDocCode(string DocCode, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("DocCode", DocCode);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// Employee existence check within the note operations; a null reply gives false.
        /// </summary>
        public static bool BFEcnNote_IsEmplExist(string EmplCode, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("EmplCode", EmplCode);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToBoolean(ret.Datas.DataObject);
        }
        /// <summary>
        /// Department existence check, keyed "DeptCode".
        /// </summary>
        public static bool BFEcnNote_IsDeptExist(string DeptCode, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("DeptCode", DeptCode);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToBoolean(ret.Datas.DataObject);
        }
        /// <summary>
        /// Both the apply header id and the detail id are sent, under the keys "ApplyId" and
        /// "ApplyDId".
        /// </summary>
        public static bool BFEcnNote_IsApplyExist(int ApplyId, int ApplyDId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("ApplyId", ApplyId);
            pb.Add("ApplyDId", ApplyDId);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToBoolean(ret.Datas.DataObject);
        }

        /// <summary>
        /// The whole argument table goes under the single key "Args", and any reply is dropped, so
        /// the stub reports failure only through exceptions from Execute.
        /// </summary>
        public static void BFEcnApply_AduitApply(Hashtable args, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("Args", args);
            BFDExecutor.Execute(clientActionBase, pb, caller);
        }
        /// <summary>
        /// Parameter names and key names differ here: rtnCnt is sent as "ReturnCnt", and Submitor
        /// and SubmitDate keep their names. The byte array goes under "Ufts" exactly as given.
        /// </summary>
        public static void BFEcnApply_SubmitApply(int applyid, int rtnCnt, string docCode, string Submitor, DateTime SubmitDate, byte[] ufts, IContextContainer caller)
        {
            // This is one of the few stubs that asks for EnterpriseServiceOption.Transaction.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.Transaction);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ApplyId", applyid);
            pb.Add("DocCode", docCode);
            pb.Add("Ufts", ufts);
            pb.Add("Submitor", Submitor);
            pb.Add("ReturnCnt", rtnCnt);
            pb.Add("SubmitDate", SubmitDate);
            BFDExecutor.Execute(clientActionBase, pb, caller);
        }

        /// <summary>
        /// Close and Open send the same three keys; only the operation name taken from the stack
        /// tells them apart.
        /// </summary>
        public static void BFEcnApply_CloseApply(int applyid, string docCode, byte[] ufts, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ApplyId", applyid);
            pb.Add("Ufts", ufts);
            pb.Add("DocCode", docCode);
            BFDExecutor.Execute(clientActionBase, pb, caller);
        }

        /// <summary>
        /// Mirror of the close stub, also without a transaction option.
        /// </summary>
        public static void BFEcnApply_OpenApply(int applyid, string docCode, byte[] ufts, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ApplyId", applyid);
            pb.Add("Ufts", ufts);
            pb.Add("DocCode", docCode);
            BFDExecutor.Execute(clientActionBase, pb, caller);
        }

        /// <summary>
        /// The reply is cast to string, so a null reply passes through as null and a non-string
        /// reply throws InvalidCastException.
        /// </summary>
        public static string BFEcnApply_UnAduitApply(Hashtable args, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("Args", args);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (string)ret.Datas.DataObject;
        }
        /// <summary>
        /// The argument type is sent under the key "AuthType". The direct (bool) unbox throws
        /// NullReferenceException on a null reply and InvalidCastException on a boxed int such as
        /// 1, unlike the Convert.ToBoolean stubs.
        /// </summary>
        public static bool BFEcnApply_IsHaveAuth(int ApplyId, int type, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("ApplyId", ApplyId);
            pb.Add("AuthType", type);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (bool)ret.Datas.DataObject;
        }
        /// <summary>
        /// Loads an application by Command, ApplyId and DocCode together; which of them the server
        /// uses is decided there.
        /// </summary>
        public static EcnApplyDs BFEcnApply_LoadData(string command, int ApplyId, string docCode, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Command", command);
            pb.Add("ApplyId", ApplyId);
            pb.Add("DocCode", docCode);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnApplyDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// Same keys as the note existence check, but the reply is an EcnApplyDs.
        /// </summary>
        public static EcnApplyDs BFEcnApply_GetApplyByApplyDId(int ApplyId, int ApplyDId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("ApplyId", ApplyId);
            pb.Add("ApplyDId", ApplyDId);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnApplyDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// Looks the application up by change type and reference id under "EcnType" and
        /// "ReferenceId".
        /// </summary>
        public static EcnApplyDs BFEcnApply_GetApplyByReferenceId(int EcnType, int ReferenceId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("EcnType", EcnType);
            pb.Add("ReferenceId", ReferenceId);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnApplyDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// The keys "code" and "seq" are lower case here, unlike most keys in this class. The reply
        /// must be an int[] or null, otherwise the cast throws.
        /// </summary>
        public static int[] BFEcnApply_GetApplyDIdBySortSeq(string code, int seq, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("code", code);
            pb.Add("seq", seq);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (int[])ret.Datas.DataObject;
        }
        /// <summary>
        /// Employee check within the apply operations; the server receives a different operation
        /// name than BFEcnNote_IsEmplExist.
        /// </summary>
        public static bool BFEcnApply_IsEmplExist(string EmplCode, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("EmplCode", EmplCode);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToBoolean(ret.Datas.DataObject);
        }
        /// <summary>
        /// Saves an application dataset with option None and converts the reply to int, so null
        /// becomes 0.
        /// </summary>
        public static int BFEcnApply_SaveEcnApply(EcnApplyDs ecnApplyDs, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.DataObject = ecnApplyDs;
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// The condition table goes under the single key "Condition"; its contents are passed
        /// through as built by the caller.
        /// </summary>
        public static EcnApplyProcessDs BFEcnApply_GetApplyProcess(Hashtable condition, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Condition", condition);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (EcnApplyProcessDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// Sends six filter values, including two DateTime bounds under "SDate" and "EDate". The
        /// reply is cast to a plain DataSet, not a typed one.
        /// </summary>
        public static DataSet BFEcnApply_GetApplyHeadRefI(string SCode, string ECode, DateTime SDate, DateTime EDate, string Empl, int Grade, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("SCode", SCode);
            pb.Add("ECode", ECode);
            pb.Add("SDate", SDate);
            pb.Add("EDate", EDate);
            pb.Add("Empl", Empl);
            pb.Add("Grade", Grade);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (DataSet)ret.Datas.DataObject;
        }
        /// <summary>
        /// Body rows are fetched by Id and Type; the reply is a plain DataSet.
        /// </summary>
        public static DataSet BFEcnApply_GetApplyBodyRefI(int Id, int Type, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Id", Id);
            pb.Add("Type", Type);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (DataSet)ret.Datas.DataObject;
        }
        /// <summary>
        /// All four checks go under "PartId", "Type", "Flag" and "Data". The reply is unboxed
        /// directly, so it must be a boxed bool.
        /// </summary>
        public static bool BFEcnApply_IsValidPartForEcn(int PartId, int Type, int Flag, string Data, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("PartId", PartId);
            pb.Add("Type", Type);
            pb.Add("Flag", Flag);
            pb.Add("Data", Data);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (bool)ret.Datas.DataObject;
        }
        /// <summary>
        /// This stub and the next both use the key spelled "Applydid" with a lower-case d and i.
        /// </summary>
        public static bool BFEcnApply_IsRefByEcnNote(int applydid, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Applydid", applydid);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (bool)ret.Datas.DataObject;
        }
        public static bool BFEcnApply_IsExistRefNo(int applydid, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Applydid", applydid);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (bool)ret.Datas.DataObject;
        }
        /// <summary>
        /// Here the key is spelled "ApplyDid", with a different casing from the two checks above,
        /// and it must stay as written.
        /// </summary>
        public static DataSet BFEcnApply_GetRefEcnNotes(int applyDid, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("ApplyDid", applyDid);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (DataSet)ret.Datas.DataObject;
        }
        /// <summary>
        /// The process saves send their dataset only as DataObject, and the reply is converted to
        /// int, so a null reply gives 0.
        /// </summary>
        public static int BFEcnProcess_SaveEcnGrade(EcnGradeDs ds, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.DataObject = ds;
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// Same as the grade save in this group, with an EcnReasonDs.
        /// </summary>
        public static int BFEcnProcess_SaveEcnReason(EcnReasonDs ds, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.DataObject = ds;
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// Carries the note dataset as DataObject and the document-number settings under
        /// "AutoDocNoGenerateParam" in the same bag.
        /// </summary>
        public static int BFEcnProcess_SaveEcnNote(EcnNoteDs ds, AutoDocNoGenerateParam docNoGenParam, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("AutoDocNoGenerateParam", docNoGenParam);
            pb.DataObject = ds;
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// Same two-part bag as the note save. Here the dataset is set before the numbering entry
        /// is added.
        /// </summary>
        public static int BFEcnProcess_SaveEcnApply(EcnApplyDs ds, AutoDocNoGenerateParam docNoGenParam, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.DataObject = ds;
            pb.Add("AutoDocNoGenerateParam", docNoGenParam);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// Saves applications without a numbering parameter, unlike BFEcnProcess_SaveEcnApply.
        /// </summary>
        public static int BFEcnProcess_SaveEcnApplys(EcnApplyDs ds, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.DataObject = ds;
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// The BOM dataset type is fully qualified because the DOSchema.BO namespace is not among
        /// the imports. The apply detail id and the byte array travel with it.
        /// </summary>
        public static int BFEcnProcess_SaveEcnBom(SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs ds, int ApplyDId, byte[] ufts, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.DataObject = ds;
            pb.Add("ApplyDId", ApplyDId);
            pb.Add("Ufts", ufts);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// Same bag as the BOM save, with a routing dataset in DataObject.
        /// </summary>
        public static int BFEcnProcess_SaveEcnRouting(PRoutingDs ds, int ApplyDId, byte[] ufts, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.DataObject = ds;
            pb.Add("ApplyDId", ApplyDId);
            pb.Add("Ufts", ufts);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// Runs in a Transaction and expects the reply object to be an EcnApplyDs. That same object
        /// is then returned as a DataSet.
        /// </summary>
        public static DataSet BFEcnProcess_ReleaseProcess(EcnApplyDs ds, IContextContainer caller)
        {

            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.Transaction);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.DataObject = ds;
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            // The cast throws InvalidCastException before the return when the reply is not an
            // EcnApplyDs; a null reply passes both casts and returns null.
            ds = (EcnApplyDs)ret.Datas.DataObject;
            return (DataSet)ret.Datas.DataObject;

        }

        /// <summary>
        /// Asks the server for a BOM dataset built from bomId and type; the reply is cast to the
        /// fully qualified StandardBomDs.
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs BFEcnProcess_BomCopy(int bomId, int type, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("BomId", bomId);
            pb.Add("Type", type);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// The key "proutingId" starts in lower case and must stay that way.
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.SF.PRoutingDs BFEcnProcess_PRoutingCopy(int proutingId, int type, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("proutingId", proutingId);
            pb.Add("Type", type);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (PRoutingDs)ret.Datas.DataObject;
        }

        /// <summary>
        /// Part and version are sent as two integers; the reply is unboxed directly as bool.
        /// </summary>
        public static bool BFEcnProcess_IsValidRoutingPartVersion(int PartId, int Version, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("PartId", PartId);
            pb.Add("Version", Version);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (bool)ret.Datas.DataObject;
        }
        /// <summary>
        /// Same as the version check, with an identification code string in place of the version.
        /// </summary>
        public static bool BFEcnProcess_IsValidRoutingPartIdentCode(int PartId, string IdentCode, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("PartId", PartId);
            pb.Add("IdentCode", IdentCode);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (bool)ret.Datas.DataObject;
        }
        /// <summary>
        /// The bomId argument is sent under the key "EBomId", not "BomId".
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs BFEcnStandardBom_LoadData(string command, int bomId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Command", command);
            pb.Add("EBomId", bomId);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// Returns the next BOM version for a parent; a null reply converts to 0.
        /// </summary>
        public static int BFEcnStandardBom_GetBomNextVersion(int parentId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("ParentId", parentId);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// A lookup with no match yields whatever the server returns, converted to int, with null
        /// giving 0.
        /// </summary>
        public static int BFEcnStandardBom_GetIdByParentVersion(int parentId, int version, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("ParentId", parentId);
            pb.Add("Version", version);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// The version date goes as a DateTime under "VersionDate".
        /// </summary>
        public static int BFEcnStandardBom_GetIdByParentVersionDate(int parentId, DateTime VersionDate, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("ParentId", parentId);
            pb.Add("VersionDate", VersionDate);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// The reply is a plain DataSet and is cast directly.
        /// </summary>
        public static DataSet BFEcnStandardBom_GetBomDsByPartIdInterface(int partId, int bomType, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("PartId", partId);
            pb.Add("BomType", bomType);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (DataSet)ret.Datas.DataObject;
        }
        /// <summary>
        /// Sends BomId together with a scale value under "Scale".
        /// </summary>
        public static DataSet BFEcnStandardBom_GetComponentDsInterface(int bomId, int scale, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("BomId", bomId);
            pb.Add("Scale", scale);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (DataSet)ret.Datas.DataObject;
        }
        /// <summary>
        /// Uses the same "EBomId" key as the standard BOM load, but a different operation name.
        /// </summary>
        public static SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs BFEcnSubstituteBom_LoadData(string command, int bomId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Command", command);
            pb.Add("EBomId", bomId);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// Parent id and identification code resolve to a substitute BOM id; null converts to 0.
        /// </summary>
        public static int BFEcnSubstituteBom_GetIdByParentIdent(int parentId, string IdentCode, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("ParentId", parentId);
            pb.Add("IdentCode", IdentCode);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// Routing keys in this group use lower-case "partId", unlike the BOM group's "ParentId".
        /// </summary>
        public static int BFEcnStdPRouting_GetRoutingNextVersion(int partId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("partId", partId);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// The keys "partId" and "version" are both lower case.
        /// </summary>
        public static int BFEcnStdPRouting_GetIdByVersion(int partId, int version, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("partId", partId);
            pb.Add("version", version);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// The date argument is sent under "VersionEffDate", not under its parameter name.
        /// </summary>
        public static int BFEcnStdPRouting_GetIdByDate(int partId, DateTime versionDate, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("partId", partId);
            pb.Add("VersionEffDate", versionDate);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// This routing stub uses "PartId" with a capital P, unlike the standard routing stubs
        /// around it.
        /// </summary>
        public static int BFEcnSubPRouting_GetIdByIdentCode(int partId, string IdentCode, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("PartId", partId);
            pb.Add("IdentCode", IdentCode);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }
        /// <summary>
        /// Loads a routing dataset by Command and "RoutingId".
        /// </summary>
        public static PRoutingDs BFEcnStdPRouting_LoadData(string command, int routingId, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("Command", command);
            pb.Add("RoutingId", routingId);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return (PRoutingDs)ret.Datas.DataObject;
        }
        /// <summary>
        /// This is the only persist stub built with the parameterless builder, so it runs with
        /// EnterpriseServiceOption.Security instead of None or Transaction.
        /// </summary>
        public static int BFEcnStdPRouting_Save(PRoutingDs routingDs, IContextContainer caller)
        {
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IPersistParameterBase pb = new PersistParameterBase();
            pb.DataObject = routingDs;
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, caller);
            return Convert.ToInt32(ret.Datas.DataObject);
        }


        //批量添加编辑BOM
        public static DataSet BFEcnBomBatch_RetrieveBomList(BatchBomFilter aFilter, IContextContainer aCaller)
        {
            // Retrieval runs under EnterpriseServiceOption.Transaction even though it sends a
            // query bag.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.Transaction);
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("BatchBomFilter", aFilter);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, aCaller);
            // The "as" cast turns a reply of any other type into null instead of throwing, so
            // callers must check for null.
            return ret.Datas.DataObject as DataSet;
        }
        //批量添加编辑BOM
        public static BatchProcessResult BFEcnBomBatch_BatchComponentAdd(DataTable processInfo, object aAddComponentDefine, IContextContainer aCaller)
        {
            // Each batch stub sends the rows to process under "ProcessInfo" and its definition
            // object under its own key. The definition is typed as object, so nothing is checked
            // here.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ProcessInfo", processInfo);
            pb.Add("AddComponentDefine", aAddComponentDefine);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, aCaller);
            // A reply that is not a BatchProcessResult becomes null rather than an exception.
            return ret.Datas.DataObject as BatchProcessResult;

        }
        //批量删件
        public static BatchProcessResult BFEcnBomBatch_BatchComponentDelete(DataTable processInfo, object aComponentDeleteFilter, IContextContainer aCaller)
        {
            // The delete filter goes under "ComponentDeleteFilter".
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ProcessInfo", processInfo);
            pb.Add("ComponentDeleteFilter", aComponentDeleteFilter);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, aCaller);
            return ret.Datas.DataObject as BatchProcessResult;

        }
        //批量替换
        public static BatchProcessResult BFEcnBomBatch_BatchComponentReplace(DataTable processInfo, object aComponentReplaceFilter, IContextContainer aCaller)
        {
            // The replace filter goes under "ComponentReplaceFilter".
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ProcessInfo", processInfo);
            pb.Add("ComponentReplaceFilter", aComponentReplaceFilter);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, aCaller);
            return ret.Datas.DataObject as BatchProcessResult;
        }
        //批量修改
        public static BatchProcessResult BFEcnBomBatch_BatchComponentModify(DataTable processInfo, object aModifyComponentDefine, IContextContainer aCaller)
        {
            // The modify definition goes under "ModifyComponentDefine".
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ProcessInfo", processInfo);
            pb.Add("ModifyComponentDefine", aModifyComponentDefine);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, aCaller);
            return ret.Datas.DataObject as BatchProcessResult;
        }
        //删除Bom
        public static BatchProcessResult BFEcnBomBatch_BatchBomDelete(DataTable processInfo, IContextContainer aCaller)
        {
            // Whole-BOM deletion sends only the process rows, with no definition object.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ProcessInfo", processInfo);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, aCaller);
            return ret.Datas.DataObject as BatchProcessResult;
        }

        //批量替代件
        public static BatchProcessResult BFEcnBomBatch_BatchSubstitutes(DataTable processInfo, object aSubstitutesDefine, IContextContainer aCaller)
        {
            // The substitutes definition is sent as "BatchSubstitutesDefine", so the key name
            // differs from the parameter name.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ProcessInfo", processInfo);
            pb.Add("BatchSubstitutesDefine", aSubstitutesDefine);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, aCaller);
            return ret.Datas.DataObject as BatchProcessResult;
        }
        /// <summary>
        /// 弃审
        /// </summary>
        public static void BFEcnApply_UnSubmitApply(int applyid, string docCode, byte[] ufts, IContextContainer caller)
        {
            // Runs in a Transaction, like the submit stub, and sends the same ApplyId, Ufts and
            // DocCode keys as close and open.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.Transaction);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ApplyId", applyid);
            pb.Add("Ufts", ufts);
            pb.Add("DocCode", docCode);
            BFDExecutor.Execute(clientActionBase, pb, caller);
        }
        /// <summary>
        ///更新工作流状态值 
        /// </summary>
        public static void BFEcnApply_UpdateWorkFlowState(int applyId, string docCode, int verifyState, IContextContainer caller)
        {
            // The new state is sent as an integer under "VerifyState"; there is no reply.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ApplyId", applyId);
            pb.Add("VerifyState", verifyState);
            pb.Add("DocCode", docCode);
            BFDExecutor.Execute(clientActionBase, pb, caller);
        }

        public static void BFEcnApply_RejectApply(int applyId, string docCode, IContextContainer callers)
        {
            // Sends only ApplyId and DocCode, with no byte array, unlike the return stub below.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ApplyId", applyId);
            pb.Add("DocCode", docCode);
            BFDExecutor.Execute(clientActionBase, pb, callers);
        }

        public static void BFEcnApply_Return(int applyId, string docCode, byte[] ufts, IContextContainer callers)
        {
            // Same keys as close and open; only the operation name differs.
            IClientActionBase clientActionBase = __ConstructClientActionBase(EnterpriseServiceOption.None);
            IPersistParameterBase pb = new PersistParameterBase();
            pb.Add("ApplyId", applyId);
            pb.Add("DocCode", docCode);
            pb.Add("Ufts", ufts);
            BFDExecutor.Execute(clientActionBase, pb, callers);
        }
        /// <summary>
        /// 取工作流状态值 
        /// </summary>
        public static int BFEcnApply_GetWorkFlowState(int applyId, IContextContainer callers)
        {
            // The reply is unboxed directly to int, so null throws NullReferenceException and a
            // boxed long throws InvalidCastException, unlike the Convert.ToInt32 stubs.
            IClientActionBase clientActionBase = __ConstructClientActionBase();
            IQueryParameterBase pb = new QueryParameterBase();
            pb.Add("ApplyId", applyId);
            IServiceReturn ret = BFDExecutor.Execute(clientActionBase, pb, callers);
            return (int)ret.Datas.DataObject;
        }
        #region 私有方法
        /// <summary>
        /// 构造执行对象(无事务)
        /// </summary>
        /// <remarks>
        ///类库名，接口名，方法名
        /// </remarks>
        private static IClientActionBase __ConstructClientActionBase()
        {
            // Skipping one frame drops this builder, so frame 0 is the stub that called it. For
            // example, a call from BFEcnGrade_LoadAll yields "BFEcnGrade_LoadAll". A stub must
            // therefore call the builder directly; any helper placed in between would have its own
            // name sent instead.
            System.Diagnostics.StackTrace stackT = new System.Diagnostics.StackTrace(1, false);
            System.Diagnostics.StackFrame stackF;
            stackF = stackF = stackT.GetFrame(0);
            // Every call through this overload gets EnterpriseServiceOption.Security together with
            // the fixed component name.
            return _ConstructClientActionBase("SelsaRo.U8.ECN.BF", stackF.GetMethod().Name, EnterpriseServiceOption.Security);
        }
        /// <summary>
        /// 构造执行对象(有事务选择)
        /// </summary>
        /// <remarks>
        ///类库名，接口名，方法名
        /// </remarks>
        private static IClientActionBase __ConstructClientActionBase(EnterpriseServiceOption transType)
        {
            // Reads the same caller frame as the parameterless builder, so the operation name rule
            // is the same here.
            System.Diagnostics.StackTrace stackT = new System.Diagnostics.StackTrace(1, false);
            System.Diagnostics.StackFrame stackF;
            stackF = stackF = stackT.GetFrame(0);
            // The only difference from the parameterless builder is that the caller's option is
            // passed through instead of Security.
            return _ConstructClientActionBase("SelsaRo.U8.ECN.BF", stackF.GetMethod().Name, transType);
        }

        #endregion
    }
}
