/*
 * Extends the allocation sub-part screen with two extra header values, the end demand date and the
 * actual unissued quantity, and gives it its own head and detail schema names. Two empty
 * subclasses reuse this behaviour unchanged.
 */
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.Common;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.MO;


namespace SelsaRo.U8.MO.UIP
{
    public class RemOrder_MoAllocate_SubPart : Order_MoAllocate_SubPartBase
    {

        public string EndDemDate
        {
            get
            {
                // Returns an empty string when EndDemDate is null. Otherwise it returns the date's
                // long form in the current culture.
                return !__moAllocate.IsPropertyNull("EndDemDate") ? __moAllocate.EndDemDate.ToLongDateString() : string.Empty;
            }
        }

        public string ActUnIssQty
        {
            get
            {
                // Unlike EndDemDate, this has no null check before ToString.
                return __moAllocate.ActUnIssQty.ToString();
            }
        }

        protected override string _HeadUIPSchemaName
        {
            get { return "MO02002_MoAllocate_SubPartHead"; }
        }

        protected override string _DetailUIPSchemaName
        {
            get { return "MO02002_MoAllocate_SubPartDetail"; }
        }

        protected override void _AppendCurrentHeadDataXmlEx(XmlDataCreator xml)
        {
            // The base header data is written first, and the two extra entries are appended after
            // it.
            base._AppendCurrentHeadDataXmlEx(xml);
            xml.AddData("EndDemDate", EndDemDate);
            xml.AddData("ActUnIssQty", ActUnIssQty);
            
        }
    }

    public class MO02002_MoAllocate_SubPart : RemOrder_MoAllocate_SubPart
    {
    }

    public class MO03003_MoAllocate_SubPart : RemOrder_MoAllocate_SubPart
    {
    }
}
