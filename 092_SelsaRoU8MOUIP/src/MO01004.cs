/*
 * Single-data page object bound to "MOM" whose load returns null, whose save reports 1 and whose
 * undo does nothing.
 */
using SelsaRo.U8.WELNOREN.DP;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.MO.UIP
{
    public class MO01004 : DPSingleData
    {
        public MO01004()
            : base("MOM")
        { 
        }

        protected override DataSet _LoadData()
        {
            return null;
        }

        protected override int _Save()
        {
            return 1;
        }

        protected override void _UnDo()
        {
        }
    }
}
