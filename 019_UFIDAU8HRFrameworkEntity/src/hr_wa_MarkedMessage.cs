/*
 * Exposes three entries of the inherited Items collection (MessageID, MarkTime and BusID) as
 * read-only properties. Each getter indexes Items with its own name and keeps no state.
 */
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_wa_MarkedMessage : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem MessageID
        {
            get
            {
                // Keys in this class use Pascal case, and the literal must match the stored key
                // exactly as Items compares it.
                return Items["MessageID"];
            }
        }

        public EntityItem MarkTime
        {
            get
            {
                return Items["MarkTime"];
            }
        }

        public EntityItem BusID
        {
            get
            {
                return Items["BusID"];
            }
        }
	}
}
