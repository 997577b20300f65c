/*
 * Abstract base for the production-order UI objects. It passes "MOM" to the DPBill constructor,
 * requires subclasses to name their head and detail schemas, and supplies empty hooks for extra
 * XML fields.
 */
using SelsaRo.U8.WELNOREN.DP;

namespace SelsaRo.U8.MO.UIP
{
    public abstract class MOBillUIPBase : DPBill
    {
        public MOBillUIPBase()
            : base("MOM")
        { }


        protected abstract string _HeadUIPSchemaName { get; }

        protected abstract string _DetailUIPSchemaName { get; }

        protected virtual void _AppendCurrentDetailDataXmlEx( DPObject.XmlDataCreator xml )
        { }

        protected virtual void _AppendCurrentHeadDataXmlEx( DPObject.XmlDataCreator xml )
        { }
    }
}
