/*
 * Exposes four stored fields of one entity as read-only EntityItem properties, each looked up in
 * base.Items by its own name, with no logic of its own.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_QueryKind : EntityManaged 
    { 
        #region Properties
        public EntityItem  vKindCode
        {
            get
            {
             return base.Items["vKindCode"];
            }
        }
        public EntityItem  vKindName
        {
            get
            {
             return base.Items["vKindName"];
            }
        }
        public EntityItem  LocaleID
        {
            get
            {
             return base.Items["LocaleID"];
            }
        }
        public EntityItem  cSubID
        {
            get
            {
             return base.Items["cSubID"];
            }
        }
        #endregion
    }
}
