using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The ATP rules by id and by code.</summary>
    public partial class ATPRuleRef : BASReferenceObject
    {
        public static readonly ATPRuleRef Instance = new ATPRuleRef();

        private ATPRuleRef() { }

        public ATPRuleRefItem this[int atpId]
        {
            get { return (ATPRuleRefItem)_GetItem(atpId); }
        }

        /// <summary>The rule of the code (not cached: the cache is by id); null when there is none.</summary>
        public ATPRuleRefItem this[string atpCode]
        {
            get
            {
                DataSet ds = BASExecutor.BFBAS870_LoadATPRuleRefByCode(atpCode, this);
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
                return new ATPRuleRefItem(ds.Tables[0].Rows[0]);
            }
        }

        protected override object _LoadItem(object key)
        {
            DataSet ds = BASExecutor.BFBAS870_LoadATPRuleRefByID((int)key, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new ATPRuleRefItem(ds.Tables[0].Rows[0]);
        }
    }
}
