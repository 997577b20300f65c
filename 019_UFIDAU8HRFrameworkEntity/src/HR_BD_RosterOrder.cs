/*
 * Supplies read-only properties over the inherited Items collection, one per string key. Each
 * getter indexes Items with a literal identical to the property name and returns that EntityItem
 * unchanged.
 */
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_RosterOrder : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem iRosterID
        {
            get
            {
                return Items["iRosterID"];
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

        public EntityItem vFieldName
        {
            get
            {
                return Items["vFieldName"];
            }
        }

        public EntityItem iOrderBy
        {
            get
            {
                // iOrderBy is only looked up here. Nothing in this class sorts by it or validates
                // its value.
                return Items["iOrderBy"];
            }
        }
	}
}
