/*
 * Maps one field-display setting to five read-only properties, each returning the EntityItem that
 * the inherited Items collection holds under the same key string as the property name. No member
 * carries a doc comment, so the key strings are the only description of each entry.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///HR_WA_FieldShowSet ManagedClass
    /// </summary>
    public class HR_WA_FieldShowSet : EntityManaged
    {
        public UFIDA.U8.HR.Framework.EM.EntityItem cPsn_num
        {
            get
            {
                return Items["cPsn_num"];
            }
        }

        public UFIDA.U8.HR.Framework.EM.EntityItem cTableCode
        {
            get
            {
                return Items["cTableCode"];
            }
        }

        public UFIDA.U8.HR.Framework.EM.EntityItem FieldID
        {
            get
            {
                return Items["FieldID"];
            }
        }

        public UFIDA.U8.HR.Framework.EM.EntityItem IsVisible
        {
            get
            {
                return Items["IsVisible"];
            }
        }

        public UFIDA.U8.HR.Framework.EM.EntityItem ShowOrder
        {
            get
            {
                return Items["ShowOrder"];
            }
        }

    }
}
