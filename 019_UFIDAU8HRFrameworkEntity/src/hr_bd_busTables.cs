/*
 * Exposes the inherited Items collection through read-only properties keyed by literal strings
 * identical to the property names. There is no state beyond what EntityManaged holds.
 */
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// The class is declared as hr_bd_BusTables. Code that refers to it must use this exact casing,
    /// since C# type names are case-sensitive.
    /// </summary>
    public class hr_bd_BusTables : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem pk_hr_bd_busTables
        {
            get
            {
                return Items["pk_hr_bd_busTables"];
            }
        }

        public EntityItem cBusinessID
        {
            get
            {
                return Items["cBusinessID"];
            }
        }

        public EntityItem cTableCode
        {
            get
            {
                return Items["cTableCode"];
            }
        }

        public EntityItem iSysFlag
        {
            get
            {
                return Items["iSysFlag"];
            }
        }
	}
}
