using System;

namespace SelsaRo.U8.Framework.LoginContext
{
    /// <summary>
    /// The in/out parameters of a sign-in service call: Para1 a string (token, error text),
    /// Para2 a flag, Para3 the call's data object.
    /// </summary>
    [Serializable]
    public struct CommonParameters
    {
        public string Para1;
        public bool Para2;
        public object Para3;
    }
}
