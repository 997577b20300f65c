using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.ECN.DAC
{
    /// <summary>The steps of an engineering change that reach beyond one document (SQLCEcnProcess).</summary>
    public class DACEcnProcess : DACEcnBase
    {
        private const string Commands = "SQLCEcnProcess";

        /// <summary>Notes on the application line (as of its row version) the BOM or routing it made; 1 when noted, 0 when the line was changed since or its application is no longer open.</summary>
        public int BindEcnRefToApply(int applyDId, int referenceId, byte[] ufts)
        {
            return _ExecuteNonQuery(Module, Commands, "BindEcnRefToApply", _Parameters("@ApplyDId", applyDId, "@ReferenceId", referenceId, "@Ufts", ufts));
        }

        /// <summary>Releases the audited application into the BOMs and routings; what the release reports (table "Result").</summary>
        public DataSet ReleaseProcess(int applyId)
        {
            DataSet ds = new DataSet();
            _Fill(ds, "Result", Module, Commands, "ReleaseProcess", EnumSqlFunctionType.Select,
                _Parameters("@v_AccId", _ContextHelper.UserAccountId, "@v_ApplyId", applyId, "@v_createuser", _ContextHelper.UserId, "@v_createdate", _ContextHelper.OperDate));
            return ds;
        }
    }
}
