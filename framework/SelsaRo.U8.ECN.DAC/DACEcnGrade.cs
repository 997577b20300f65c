/*
 * Reads, navigates, looks up and saves two single-table master lists, grades and reasons, through
 * the SQLCEcnGrade and SQLCEcnReason commands; both classes follow the same pattern. Lookups that
 * return an id or a count go through _Id, so a null or DBNull result comes back as 0. Saving
 * assigns identity values before the rows are written.
 */
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;

namespace SelsaRo.U8.ECN.DAC
{
    /// <summary>The engineering change grades (ecn_ecngrade) (SQLCEcnGrade).</summary>
    public class DACEcnGrade : DACEcnBase
    {
        public int RetrieveById(EcnGradeDs ds, int gradeId)
        {
            return _Fill(ds, ds.EcnGrade.TableName, Module, "SQLCEcnGrade", "EcnGrade", EnumSqlFunctionType.Select, _Parameters("@GradeId", gradeId));
        }

        public int RetrieveByCode(EcnGradeDs ds, string code)
        {
            return _Fill(ds, ds.EcnGrade.TableName, Module, "SQLCEcnGrade", "SelectEcnGradeByCode", EnumSqlFunctionType.Select, _Parameters("@Code", code));
        }

        public int RetrieveAll(EcnGradeDs ds)
        {
            return _Fill(ds, ds.EcnGrade.TableName, Module, "SQLCEcnGrade", "SelectAll", EnumSqlFunctionType.Select, new ExecuteParameters());
        }

        /// <summary>The grade's id in navigation ("First", "Prev", "Next", "Last") from the current one.</summary>
        public int GetNavigateId(string command, int currentId)
        {
            // The command name is built from the direction, e.g. "Next" gives "NextGradeId". When
            // the query yields no value, the result is 0.
            return _Id(_ExecuteScalar(Module, "SQLCEcnGrade", command + "GradeId", EnumSqlFunctionType.Select, _Parameters("@CurrentId", currentId)));
        }

        public int GetIdByCode(string code)
        {
            // 0 when the query yields no value, because _Id maps null and DBNull to 0.
            return _Id(_ExecuteScalar(Module, "SQLCEcnGrade", "GetIdByCode", EnumSqlFunctionType.Select, _Parameters("@Code", code)));
        }

        /// <summary>The number of applications not yet closed that have the grade.</summary>
        public int CountOpenApplies(int gradeId)
        {
            // The command is named "CanBeEdit", but its scalar is read as a count; null becomes 0.
            return _Id(_ExecuteScalar(Module, "SQLCEcnGrade", "CanBeEdit", EnumSqlFunctionType.Select, _Parameters("@Id", gradeId)));
        }

        public void Save(EcnGradeDs ds)
        {
            PKSetterParameter keys = new PKSetterParameter();
            keys.Add(ds, ds.EcnGrade.TableName, "ecn_ecngrade");
            // Identity values are assigned before the write, so added rows have their ids before
            // _Persist runs.
            _SetIdentityValue(keys);
            // One _Persist call with EnumSqlFunctionType.None handles the table. The documents
            // that have lines use separate Delete and Insert passes instead.
            _Persist(ds, ds.EcnGrade.TableName, Module, "SQLCEcnGrade", "EcnGrade", EnumSqlFunctionType.None);
        }
    }

    /// <summary>The engineering change reasons (ecn_ecnreason) (SQLCEcnReason).</summary>
    public class DACEcnReason : DACEcnBase
    {
        public int RetrieveById(EcnReasonDs ds, int reasonId)
        {
            return _Fill(ds, ds.EcnReason.TableName, Module, "SQLCEcnReason", "EcnReason", EnumSqlFunctionType.Select, _Parameters("@ReasonId", reasonId));
        }

        public int RetrieveByCode(EcnReasonDs ds, string code)
        {
            return _Fill(ds, ds.EcnReason.TableName, Module, "SQLCEcnReason", "SelectEcnReasonByCode", EnumSqlFunctionType.Select, _Parameters("@Code", code));
        }

        public int RetrieveAll(EcnReasonDs ds)
        {
            return _Fill(ds, ds.EcnReason.TableName, Module, "SQLCEcnReason", "SelectAll", EnumSqlFunctionType.Select, new ExecuteParameters());
        }

        public int GetNavigateId(string command, int currentId)
        {
            // Same scheme as the grades: "Prev" gives "PrevReasonId", and no value gives 0.
            return _Id(_ExecuteScalar(Module, "SQLCEcnReason", command + "ReasonId", EnumSqlFunctionType.Select, _Parameters("@CurrentId", currentId)));
        }

        public int GetIdByCode(string code)
        {
            return _Id(_ExecuteScalar(Module, "SQLCEcnReason", "GetIdByCode", EnumSqlFunctionType.Select, _Parameters("@Code", code)));
        }

        /// <summary>The number of applications not yet closed that have the reason.</summary>
        public int CountOpenApplies(int reasonId)
        {
            // Read as a count from the "CanBeEdit" command, as for grades.
            return _Id(_ExecuteScalar(Module, "SQLCEcnReason", "CanBeEdit", EnumSqlFunctionType.Select, _Parameters("@Id", reasonId)));
        }

        public void Save(EcnReasonDs ds)
        {
            PKSetterParameter keys = new PKSetterParameter();
            keys.Add(ds, ds.EcnReason.TableName, "ecn_ecnreason");
            _SetIdentityValue(keys);
            // As for grades, the single table is saved in one pass after its identity values are
            // set.
            _Persist(ds, ds.EcnReason.TableName, Module, "SQLCEcnReason", "EcnReason", EnumSqlFunctionType.None);
        }
    }
}
