using System;
using System.Collections;
using SelsaRo.U8.Framework.Error;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.BizBase
{
    /// <summary>
    /// The context of one business call: the caller's CalledContext, and the warnings the
    /// business layer collects for the caller to show after the call.
    /// </summary>
    [Serializable]
    public class Context
    {
        public CalledContext calledContext;
        public Warnings warnings = new Warnings();
        /// <summary>How often a business object takes a new voucher number when the one it got is already used.</summary>
        public int RepeatTimes = 10;
        private Hashtable items = new Hashtable();
        public object this[string name] { get { return items[name]; } set { items[name] = value; } }
    }
}
