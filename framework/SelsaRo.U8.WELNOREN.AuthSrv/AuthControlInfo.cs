namespace SelsaRo.U8.WELNOREN.AuthSrv
{
    /// <summary>The kinds of data permission a query can be limited by.</summary>
    public enum EnumAuthCatalog
    {
        UserAuth,
        DepartmentAuth,
        PlannerAuth,
        VouchTypeAuth,
    }

    /// <summary>What a data permission leaves the caller: every row, none, or the rows of the listed values.</summary>
    public enum EnumAuthState
    {
        All,
        NegativeAll,
        Normal,
    }

    /// <summary>The form the permission is asked for in: the values a query condition takes.</summary>
    public enum EnumAuthResultType
    {
        ConditionResult,
    }

    /// <summary>One data permission of the caller: its state and, for Normal, the permitted values.</summary>
    public class AuthControlInfo
    {
        private readonly EnumAuthState __controlState;
        private readonly string[] __valueLists;

        public AuthControlInfo(EnumAuthState controlState, string[] valueLists)
        {
            __controlState = controlState;
            __valueLists = valueLists;
        }

        public EnumAuthState ControlState { get { return __controlState; } }

        public string[] ValueLists { get { return __valueLists; } }
    }
}
