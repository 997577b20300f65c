using System;

namespace SelsaRo.U8.Framework.LoginContext
{
    /// <summary>The context of a sub-system (product) sign-in: the context its calls carry.</summary>
    [Serializable]
    public class ProductContext
    {
        public CalledContext calledContext = new CalledContext();
    }
}
