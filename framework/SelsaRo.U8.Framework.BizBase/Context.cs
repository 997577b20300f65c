using System;
using System.Collections;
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
        public ArrayList warnings = new ArrayList();
        private Hashtable items = new Hashtable();
        public object this[string name] { get { return items[name]; } set { items[name] = value; } }
    }
}
