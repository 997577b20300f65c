/*
 * Maps string keys straight onto the inherited Items collection for read-only access. Each getter
 * returns Items indexed by a literal spelled exactly like the property, and no value is kept or
 * computed in this class.
 */
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_AlertInfoItem : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem iAlertID
        {
            get
            {
                return Items["iAlertID"];
            }
        }

        public EntityItem iItemID
        {
            get
            {
                return Items["iItemID"];
            }
        }

        public EntityItem vTableCode
        {
            get
            {
                return Items["vTableCode"];
            }
        }

        public EntityItem vFieldCode
        {
            get
            {
                return Items["vFieldCode"];
            }
        }

        public EntityItem iFieldDataType
        {
            get
            {
                return Items["iFieldDataType"];
            }
        }

        public EntityItem vFieldDesc
        {
            get
            {
                return Items["vFieldDesc"];
            }
        }

        public EntityItem iOrderID
        {
            get
            {
                // iOrderID is read the same way as the other keys. Any ordering based on it
                // happens in callers, since this getter only performs the lookup.
                return Items["iOrderID"];
            }
        }
	}
}
