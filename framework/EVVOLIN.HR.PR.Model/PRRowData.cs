using System;
using System.Collections;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>
    /// One row of a piece-rate table: its values by field code (case ignored; reference fields hold a
    /// PRValue), its key, what is to be done with it and the messages of its checks.
    /// </summary>
    [Serializable]
    public class PRRowData : Hashtable
    {
        public string Key = "";
        public bool NeedCheck;
        public OperateType Operate = OperateType.None;
        public string ErrMsg = "";
        /// <summary>the row is stored in the database</summary>
        public bool ExistInBase;

        public PRRowData() : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        protected PRRowData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        /// <summary>A copy of the row, its reference values copied too.</summary>
        public PRRowData MemberDeepClone()
        {
            PRRowData copy = (PRRowData)Activator.CreateInstance(GetType(), true);
            foreach (DictionaryEntry e in this)
            {
                PRValue pv = e.Value as PRValue;
                copy[e.Key] = pv == null ? e.Value : new PRValue { Value = pv.Value, Display = pv.Display };
            }
            copy.Key = Key;
            copy.NeedCheck = NeedCheck;
            copy.Operate = Operate;
            copy.ErrMsg = ErrMsg;
            copy.ExistInBase = ExistInBase;
            return copy;
        }
    }
}
