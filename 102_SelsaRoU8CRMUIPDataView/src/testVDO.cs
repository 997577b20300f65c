/*
 * Declares an EntityObject subclass with one float and one string field.
 */
namespace SelsaRo.U8.CRM.UIP.DataView
{
    public class testVDO : Framework.Entity.EntityObject
    {
        private float code;
        private string name;
    }
}
