namespace SelsaRo.U8.WELNOREN.DAC
{
    /// <summary>
    /// The kind of a named SQL command a DAC call runs, as each caller names it. A command runs as
    /// its collection writes it, whatever kind the call names; the kind decides two things only:
    /// which changed rows a _Persist call writes (the groups below), and that ExecStoreFunction
    /// hands back the stored function's return value instead of a row count.
    /// </summary>
    public enum EnumSqlFunctionType
    {
        // no part in _Persist: every change left in the table
        None,
        Unknown,
        Default,
        DefaultFunction,
        NonFunction,
        Select,
        SELECT,
        AUTOSELECT,
        Query,
        QueryView,
        Get,
        Retrieve,
        RETRIEVE,
        RetrieveByCodeID,
        SelectById,
        SelectDataObject,
        DQLSingleRow,
        Table,
        DataAdapterFill,
        ExecuteDataset,
        ExecuteScalar,
        Execute,
        NonQuery,
        SQLStatement,
        BatchSqlString,
        ExecuteEmbededSqlStatement,
        ProcName,
        ProcedureName,
        ProcReturn,
        DBSP,
        StoreProcedure,
        StoredProcedure,
        ExecuteStoreProc,
        StoreProcFunction,
        CallFunction,
        B01,

        /// <summary>Runs a stored function: the call's result is its return value.</summary>
        ExecStoreFunction,

        // _Persist: the deleted rows only (children before parents)
        Delete,
        DeleteWithCondition,
        DeleteDataObjectExpression,
        DataSet,
        ExecuteNonQuery,

        // _Persist: the added and modified rows, not the deleted ones
        Insert,
        INSERT,
        Add,
        InsertDataObject,

        // _Persist: every change left in the table
        Update,
        Save,
        DataRow,
        ExecuteStoredProcedure,
        InsertAndUpdate,
        Persist,
        All,
    }

    /// <summary>The operation whose data permissions limit a DAC query (see DACObject._AddDataAuthControlParams).</summary>
    public enum EnumAuthControlType
    {
        None,
        DataLeaf,
        DataEdit,
        Modify,
        Delete,
        Auditing,
        Unauditing,
        OperAudit,
        CantAudit,
        MomAuth,
        LIST_ALLOCATE,
        EnumAuthControlType_Personnel,
    }
}
