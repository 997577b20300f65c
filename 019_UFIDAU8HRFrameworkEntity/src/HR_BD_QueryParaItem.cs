/*
 * Wraps the inherited Items collection in read-only properties, one per string key. Each getter
 * looks up the literal equal to its own name at the moment of the read.
 */
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_QueryParaItem : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem iParaID
        {
            get
            {
                return Items["iParaID"];
            }
        }

        public EntityItem VParaField
        {
            // The key begins with an upper-case V, unlike its neighbours. The literal is passed
            // exactly as written, and whether case matters is up to Items.
            get
            {
                return Items["VParaField"];
            }
        }

        public EntityItem vParaFiedDesc
        {
            get
            {
                // The key here is spelled vParaFiedDesc. A caller that indexes Items directly must
                // use this exact spelling to reach the same entry.
                return Items["vParaFiedDesc"];
            }
        }

        public EntityItem iDataType
        {
            get
            {
                return Items["iDataType"];
            }
        }

        public EntityItem vReferObj
        {
            get
            {
                return Items["vReferObj"];
            }
        }

        public EntityItem cSubID
        {
            get
            {
                return Items["cSubID"];
            }
        }

        public EntityItem bSys
        {
            get
            {
                return Items["bSys"];
            }
        }

        public EntityItem vClsCode
        {
            get
            {
                return Items["vClsCode"];
            }
        }
	}
}
