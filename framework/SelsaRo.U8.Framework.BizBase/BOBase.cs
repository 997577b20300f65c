using System;

namespace SelsaRo.U8.Framework.BizBase
{
    /// <summary>Base of the business objects (BO): each starts with an empty Context of its own.</summary>
    public class BOBase : IContextContainer
    {
        private Context _context = new Context();

        public Context context
        {
            get { return _context; }
            set { _context = value; }
        }
    }
}
