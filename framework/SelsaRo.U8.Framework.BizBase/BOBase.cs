using System;
using SelsaRo.U8.Framework.Log;

namespace SelsaRo.U8.Framework.BizBase
{
    /// <summary>Base of the business objects (BO): each starts with an empty Context of its own.</summary>
    public class BOBase : IContextContainer
    {
        private Context _context = new Context();
        private U8Log _log;

        /// <summary>The log of the business object's class.</summary>
        protected U8Log log
        {
            get
            {
                if (_log == null)
                {
                    _log = new U8Log(GetType().FullName);
                }
                return _log;
            }
        }

        public Context context
        {
            get { return _context; }
            set { _context = value; }
        }
    }
}
