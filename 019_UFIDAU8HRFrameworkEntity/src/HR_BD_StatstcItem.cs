/*
 * Gives named, read-only access to entries in the inherited Items collection. Each property's
 * getter performs an Items lookup using a literal equal to its name, and nothing is stored or
 * derived here.
 */
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_StatstcItem : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem iStatstcID
        {
            get
            {
                return Items["iStatstcID"];
            }
        }

        public EntityItem iDirID
        {
            get
            {
                return Items["iDirID"];
            }
        }

        public EntityItem cDescription
        {
            get
            {
                return Items["cDescription"];
            }
        }

        public EntityItem iDataType
        {
            get
            {
                return Items["iDataType"];
            }
        }

        public EntityItem cStatstcWay
        {
            get
            {
                return Items["cStatstcWay"];
            }
        }

        public EntityItem cCondExpress
        {
            get
            {
                // The cCondExpress entry is returned as stored. This class neither parses nor
                // evaluates it.
                return Items["cCondExpress"];
            }
        }
	}
}
