/*
 * Price attribute type that adds nothing to the double attribute it extends.
 */
namespace UFIDA.U8.UAP.Voucher.Model
{
    public class AttributePrice : AttributeDouble
    {
        public AttributePrice()
        {

        }
    }
}
