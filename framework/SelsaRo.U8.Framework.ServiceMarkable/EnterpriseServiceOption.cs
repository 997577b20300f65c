namespace SelsaRo.U8.Framework.ServiceMarkable
{
    /// <summary>How a service (or a call to it) runs: its transaction mode and other run options.</summary>
    public enum EnterpriseServiceOption
    {
        None,
        AutoComplete,
        Available,
        BFProhibitIdempotence,
        Client,
        DataNotNeed,
        Disable,
        Disabled,
        Enable,
        EntCommonQuery,
        EntMainOper,
        Functionality,
        IsolationReadCommited,
        Local,
        NoTrackability,
        NoTransaction,
        NotRequired,
        NotSupported,
        Query,
        Read,
        Required,
        required,
        RequiredNew,
        RequiresNew,
        RequiresTransaction,
        Security,
        Supported,
        Terminator,
        TransQuery,
        TransSave,
        Transaction,
        TransactionRequired,
        UseServicedComponentInJ2EE,
        Vote,

        // as the shop-floor executor names them: a facade that runs in a transaction (its _R class),
        // and one that runs without (its _N class)
        GLBussinessObjectTransaction = Required,
        BFProhibitTransaction = NotSupported,
    }
}
